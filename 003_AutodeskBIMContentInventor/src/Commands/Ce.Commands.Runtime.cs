/*
 * Wires Inventor button definitions to runtime commands keyed by a command id and, when a button
 * is clicked, runs the matching work. CeRuntimeCommandHandler is a process-wide singleton holding
 * two dictionaries keyed by the same id: one for the button and one for the exact delegate
 * attached to its OnExecute event, so a later unregister can detach it. On click the id is
 * resolved against the current document's subcategories into a SubCategoryCommandData and routed
 * by command type. For AddToSubCategory the selected items are checked and the subcategory
 * environment is entered. Dispose detaches every registered handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;

namespace Autodesk.BIMContent.Inventor.Commands
{
    /// <summary>
    /// Custom command data for runtime command registration
    /// </summary>
    public class CustomCommandData : IRuntimeCommandData
    {
        public RuntimeCommandType CommandType { get; }
        public string CommandId { get; }
        public Dictionary<string, object> CustomProperties { get; }

        public CustomCommandData(
            string commandId,
            RuntimeCommandType commandType,
            Dictionary<string, object> customProperties = null)
        {
            // A null id throws at construction, while a null property map is replaced by an empty
            // one, so CustomProperties is never null.
            CommandId = commandId ?? throw new ArgumentNullException(nameof(commandId));
            CommandType = commandType;
            CustomProperties = customProperties ?? new Dictionary<string, object>();
        }
    }

    /// <summary>
    /// Handles runtime execution of dynamically registered commands
    /// </summary>
    public class CeRuntimeCommandHandler : IDisposable
    {
        /// <summary>
        /// Created lazily on the first read of Instance using CeAddInGlobals.Application, so that
        /// global must already be set before any caller touches Instance.
        /// </summary>
        private static CeRuntimeCommandHandler instance;
        private static readonly object lockObject = new object();
        
        /// <summary>
        /// Keeps the exact delegate instance added to each button's OnExecute, because removing an
        /// event handler needs that same delegate; a new lambda with the same body would not match.
        /// </summary>
        private readonly Dictionary<string, ButtonDefinitionSink_OnExecuteEventHandler> eventHandlers;
        /// <summary>
        /// Keyed by command id, and kept in step with eventHandlers by register and unregister.
        /// </summary>
        private readonly Dictionary<string, ButtonDefinition> registeredButtons;
        private readonly Application application;

        private CeRuntimeCommandHandler(Application app)
        {
            application = app;
            eventHandlers = new Dictionary<string, ButtonDefinitionSink_OnExecuteEventHandler>();
            registeredButtons = new Dictionary<string, ButtonDefinition>();
        }

        public static CeRuntimeCommandHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObject)
                    {
                        // The second null check inside the lock stops two threads that both saw
                        // null outside it from each creating an instance.
                        if (instance == null)
                        {
                            instance = new CeRuntimeCommandHandler(CeAddInGlobals.Application);
                        }
                    }
                }
                return instance;
            }
        }

        #region Command Registration

        /// <summary>
        /// Runs the command's logic when its button is clicked; a command id registered again
        /// replaces the earlier button.
        /// </summary>
        public void RegisterRuntimeCommand(ButtonDefinition buttonDef, IRuntimeCommandData commandData)
        {
            // A null button, null data or empty id is ignored silently rather than thrown.
            if (buttonDef == null || commandData == null || string.IsNullOrEmpty(commandData.CommandId))
                return;

            // Detaching any earlier registration first means a repeated id leaves at most one
            // handler attached, and the old button no longer runs this command.
            UnregisterRuntimeCommand(commandData.CommandId);
            // The lambda captures only the id, and the data object passed in is not stored; the
            // command data is looked up again at click time by GetCommandData.
            ButtonDefinitionSink_OnExecuteEventHandler handler = context => OnRuntimeCommandExecute(commandData.CommandId, context);
            buttonDef.OnExecute += handler;
            registeredButtons[commandData.CommandId] = buttonDef;
            eventHandlers[commandData.CommandId] = handler;
        }

        #endregion

        #region Command Unregistration

        /// <summary>
        /// Unregister a previously registered runtime command
        /// </summary>
        public void UnregisterRuntimeCommand(string commandId)
        {
            if (string.IsNullOrEmpty(commandId))
                return;

            // An entry is removed only when both dictionaries hold the id; an unknown id does
            // nothing.
            if (registeredButtons.TryGetValue(commandId, out ButtonDefinition buttonDef))
            {
                if (eventHandlers.TryGetValue(commandId, out ButtonDefinitionSink_OnExecuteEventHandler handler))
                {
                    // Unwire event
                    buttonDef.OnExecute -= handler;
                    
                    registeredButtons.Remove(commandId);
                    eventHandlers.Remove(commandId);

                    Logger.Debug($"Unregistered runtime command: {commandId}");
                }
            }
        }

        /// <summary>
        /// Get all currently registered command IDs
        /// </summary>
        public List<string> GetAllRegisteredCommandIds()
        {
            // Returns a copy, so a caller may unregister commands while iterating over the result.
            return new List<string>(registeredButtons.Keys);
        }

        #endregion

        #region Runtime Command Execution

        /// <summary>
        /// Generic handler for runtime command execution
        /// Routes to specific command logic based on command data
        /// </summary>
        private void OnRuntimeCommandExecute(string commandId, NameValueMap context)
        {
            // Exceptions are logged and not rethrown, so a failing command does not propagate out
            // of the Inventor click callback.
            try
            {
                Logger.Debug($"Executing runtime command: {commandId}");

                // Get command data from active category
                var commandData = GetCommandData(commandId);
                if (commandData == null)
                {
                    Logger.Warn($"No command data found for command: {commandId}");
                    return;
                }

                // Route to appropriate handler
                ExecuteRuntimeCommandLogic(commandData, context);
            }
            catch (Exception ex)
            {
                Logger.Error($"Error executing runtime command {commandId}: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Get command data for a specific commandId
        /// </summary>
        private IRuntimeCommandData GetCommandData(string commandId)
        {
            // Resolution uses whichever document is current at click time, so the same id can
            // resolve in one document and return null in another.
            var currentDoc = CeDocumentManager.Instance.Current;
            var parametersManager = currentDoc?.ParametersManager;

            if (parametersManager?.RevitSubCategories != null)
            {
                foreach (var subCategory in parametersManager.RevitSubCategories)
                {
                    // The first subcategory whose TypeId equals the id wins; this is the same
                    // value SubCategoryCommandData exposes as CommandId.
                    if (subCategory.TypeId == commandId)
                    {
                        return new SubCategoryCommandData(subCategory);
                    }
                }
            }

            // Null when there is no current document, no parameters manager, no subcategory list
            // or no match; the caller then logs a warning and stops.
            return null;
        }

        /// <summary>
        /// Execute logic based on command data type
        /// </summary>
        private void ExecuteRuntimeCommandLogic(IRuntimeCommandData commandData, NameValueMap context)
        {
            // Only AddToSubCategory is handled; any other command type falls through with no
            // action.
            switch (commandData.CommandType)
            {
                case RuntimeCommandType.AddToSubCategory:
                    ExecuteAddToSubCategoryLogic(commandData, context);
                    break;
            }
        }

        #endregion

        #region Command-Specific Logic

        /// <summary>
        /// Execute subcategory assignment logic
        /// </summary>
        private void ExecuteAddToSubCategoryLogic(IRuntimeCommandData commandData, NameValueMap context)
        {
            // Command data of any other concrete type is ignored.
            var subCategoryData = commandData as SubCategoryCommandData;
            if (subCategoryData == null)
                return;

            var subCategory = subCategoryData.SubCategory;
            if (subCategory == null)
                return;

            Logger.Debug($"Adding selected items to subcategory: {subCategory.Name}");

            var documentManager = CeDocumentManager.Instance;
            var parametersManager = documentManager.Current.ParametersManager;

            //  VALIDATION GUARD (category-subcategory compatibility)
            // Skip validation for custom subcategories as they are user-defined and should always work
            if (!subCategory.IsCustom)
            {
                // A non-custom subcategory needs a Revit category to be checked against; without
                // one, the assignment is blocked.
                if (parametersManager.RevitCategory == null)
                {
                    Logger.Warn("SubcategoryAssignment: Blocked assignment - RevitCategory is null");
                    return;
                }


                string revitCategoryTypeId = parametersManager.RevitCategory.TypeId;

                bool isCompatible = CeSubCategoryCompatibilityManager.Instance.IsSubcategoryCompatibleWithCategory(
                    subCategory.TypeId, revitCategoryTypeId, subCategory.IsCustom);

                if (!isCompatible)
                {
                    Logger.Warn($"SubcategoryAssignment: Blocked assignment of subcategory '{subCategory.Name}' " +
                               $"(TypeId: {subCategory.TypeId}) to category '{revitCategoryTypeId}' — not compatible");
                    return;
                }
            }
            // /  VALIDATION GUARD

            // Get active selection
            var selectSet = ((Document)application.ActiveDocument).SelectSet;

            // An empty selection ends the method here, before the browser is prepared or the
            // environment changes.
            if (selectSet.Count == 0)
            {
                Logger.Debug("No items selected in SelectSet, subcategory assignment skipped");
                return;
            }

            // Assignment work
            var document = application.ActiveDocument;
            // Only assembly and part documents supply an EnvironmentManager; any other document
            // type leaves this null, and the method returns at the check below.
            EnvironmentManager environmentManager = (document as AssemblyDocument)?.EnvironmentManager
                                                    ?? (document as PartDocument)?.EnvironmentManager;

            global::Inventor.Environment currentEnvironment = application.UserInterfaceManager.Environments[
                CeModelerConstants.EnvironmentSubCategory];

            if (environmentManager == null)
                return;

            var browserManager = CeDocumentManager.Instance.GetDocumentUIManager(document);
            // The browser is prepared with the selection and subcategory name before the items are
            // checked, so this step runs even when the user later cancels.
            browserManager.Browser.SetupAssignEnvironment(selectSet, subCategory.Name);

            foreach (var item in selectSet)
            {
                // An item fails if its geometry type is unsupported, its subcategory geometry is
                // not active, or it is not a component of the active document.
                if (!item.IsValidSubCategoryGeometryType() || 
                    !item.IsSubCategoryGeometryActive() || 
                    !item.IsItemComponentOfCurrentDocument((Document)application.ActiveDocument))
                {
                    // Eight parts: three text lines joined by newlines, then two newlines to leave
                    // a blank line before the closing question.
                    string warningMessage = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}",
                        "Selection contains elements that cannot be assigned to",
                        System.Environment.NewLine,
                        "subcategories. Supported elements are unconsumed",
                        System.Environment.NewLine,
                        "sketches, parts, and components.",
                        System.Environment.NewLine, System.Environment.NewLine,
                        "Unsupported elements would be omitted. Proceed?");

                    string warningTitle = "Contains Element(s) Not Assignable";
                    System.Windows.MessageBoxResult warningResult = Dialog.CeMessageBox.ShowOKCancel(
                        warningMessage,
                        warningTitle,
                        "Ok",
                        "Cancel",
                        System.Windows.MessageBoxImage.Information);
                    // Cancel, or a dismissed dialog (None), aborts the whole assignment; OK breaks
                    // out of the loop, so the prompt appears at most once however many items fail.
                    if (warningResult == System.Windows.MessageBoxResult.Cancel)
                    {
                        return;
                    }
                    else if (warningResult == System.Windows.MessageBoxResult.None)
                    {
                        return;
                    }

                    break;
                }
            }

            // The switch into the subcategory environment happens only after the compatibility
            // guard, the selection checks and the user's consent.
            environmentManager.SetCurrentEnvironment(currentEnvironment, "");

            // Update status bar
            CeAddInGlobals.Application.StatusBarText = string.Format(Properties.Resources.STATUS_BAR_SUB_ELEMENT_SELECTED_REASSIGNED_FORMAT, subCategory.Name);
        }

        #endregion

        #region Disposal

        public void Dispose()
        {
            // Unregister all runtime commands on dispose
            var commandIds = new List<string>(registeredButtons.Keys);
            // Iterates over a copy of the keys because UnregisterRuntimeCommand removes entries,
            // and changing a Dictionary while enumerating it throws.
            foreach (var commandId in commandIds)
            {
                UnregisterRuntimeCommand(commandId);
            }

            // Clearing afterwards also drops any button whose handler entry was missing, which
            // UnregisterRuntimeCommand leaves in place.
            registeredButtons.Clear();
            eventHandlers.Clear();
        }

        #endregion
    }
}
