/*
 * Keeps the add-in's ribbon in place. It rebuilds the BIM Content tab in the part and assembly
 * ribbons whenever Inventor resets the ribbon interface, and it attaches behaviour to ribbon tab
 * activation. The constructor subscribes to three UserInterfaceEvts events and three
 * ComponentManager.ItemInitialized handlers. The part and assembly handlers detach themselves once
 * the BIM Content tab is found, and the drawing handler does so once the Environments tab is
 * found, so until then they retry on every initialized item. RunItemInitialize lets callers run
 * the part or assembly handler directly for the active document. Activating the BIM Content tab
 * brings up the add-in's browser pane, and activating the Environments tab hides the
 * placement-plane button.
 */
using System;
using System.Linq;
using Inventor;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.Windows;

namespace Autodesk.BIMContent.Inventor
{
    public partial class CeUserInterfaceEvents : IDisposable
    {
        #region Class Members
        private readonly global::Inventor.Application application;
        private readonly string clientID;
        /// <summary>
        /// Not readonly because Dispose sets it to null to mark the Inventor events as released.
        /// </summary>
        private UserInterfaceEvents userInterfaceEvts;
        #endregion

        public CeUserInterfaceEvents(global::Inventor.Application application)
        {
            this.application = application;
            clientID = CeAddInGlobals.ClientID;
            userInterfaceEvts = application.UserInterfaceManager.UserInterfaceEvents;
            userInterfaceEvts.OnResetCommandBars += UserInterfaceEvts_OnResetCommandBars;
            userInterfaceEvts.OnResetEnvironments += UserInterfaceEvts_OnResetEnvironments;
            userInterfaceEvts.OnResetRibbonInterface += UserInterfaceEvts_OnResetRibbonInterface;
            ComponentManager.ItemInitialized += ComponentManager_PartItemInitialized;
            ComponentManager.ItemInitialized += ComponentManager_AssemblyItemInitialized;
            ComponentManager.ItemInitialized += ComponentManager_DrawingItemInitialized;
        }

        public void Dispose()
        {
            // The ComponentManager handlers are detached before the null guard, so they are
            // removed even when the Inventor events were already released.
            ComponentManager.ItemInitialized -= ComponentManager_PartItemInitialized;
            ComponentManager.ItemInitialized -= ComponentManager_AssemblyItemInitialized;
            ComponentManager.ItemInitialized -= ComponentManager_DrawingItemInitialized;
            if (userInterfaceEvts == null)
                return;
            userInterfaceEvts.OnResetCommandBars -= UserInterfaceEvts_OnResetCommandBars;
            userInterfaceEvts.OnResetEnvironments -= UserInterfaceEvts_OnResetEnvironments;
            userInterfaceEvts.OnResetRibbonInterface -= UserInterfaceEvts_OnResetRibbonInterface;
            userInterfaceEvts = null;
        }

        /// <summary>
        /// Passes null sender and args, which the handlers never read. Drawing documents are not
        /// handled here, so only part and assembly setup can be forced this way.
        /// </summary>
        public void RunItemInitialize()
        {
            if (application?.ActiveDocument == null)
                return;

            // The ComponentManager Init is handled differently depending on the file/template used.
            if (application.ActiveDocument.DocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                ComponentManager_PartItemInitialized(null, null);
            }
            else if (application.ActiveDocument.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                ComponentManager_AssemblyItemInitialized(null, null);
            }
        }

        /// <summary>
        /// Runs on every ribbon item initialization until the assembly BIM Content tab appears in
        /// ComponentManager.Ribbon.Tabs.
        /// </summary>
        private void ComponentManager_AssemblyItemInitialized(object sender, RibbonItemEventArgs e)
        {
            if (!(application.ActiveDocument is AssemblyDocument))
                return;

            var assemblyRibbon = application.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_ASSEMBLY];
            var assemblyBimContentRibbonTab = assemblyRibbon?.RibbonTabs[CeModelerConstants.RibbonTabName];

            // Returning here keeps the handler subscribed, so the lookup is tried again on the
            // next initialized item.
            if (ComponentManager.Ribbon.Tabs == null || assemblyBimContentRibbonTab == null)
                return;

            // When the Environments tab is activated the placement plane button is hidden.
            var manageTab = ComponentManager.Ribbon.Tabs.FirstOrDefault(item => item.Id.Equals("id_TabEnvironments"));
            // EnvironmentsTabActivated detaches itself on its first call, so the button is hidden
            // on the first activation after each subscription.
            if (manageTab != null)
                manageTab.Activated += EnvironmentsTabActivated;

            // When the BIM Content ribbon tab is activated its browser pane is shown.
            var bimContentTab = ComponentManager.Ribbon.Tabs.FirstOrDefault(item => item.Id.Equals(assemblyBimContentRibbonTab.InternalName));
            // The tab is matched by comparing the ribbon item Id with the Inventor tab's
            // InternalName.
            if (bimContentTab != null)
            {
                bimContentTab.Activated += BIMDefinitionTabActivated;
                // The handler detaches only after the BIM Content hook is in place. If the
                // Environments tab was found earlier, it can be hooked again on later calls.
                ComponentManager.ItemInitialized -= ComponentManager_AssemblyItemInitialized;
            }
        }

        /// <summary>
        /// Mirrors the assembly handler, but uses the part ribbon and requires a PartDocument.
        /// </summary>
        private void ComponentManager_PartItemInitialized(object sender, RibbonItemEventArgs e)
        {
            if (!(application.ActiveDocument is PartDocument))
                return;

            var partRibbon = application.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_PART];
            var partBimContentRibbonTab = partRibbon?.RibbonTabs[CeModelerConstants.RibbonTabName];

            if (ComponentManager.Ribbon.Tabs == null || partBimContentRibbonTab == null)
                return;

            // When the Environments tab is activated the placement plane button is hidden.
            var manageTab = ComponentManager.Ribbon.Tabs.FirstOrDefault(item => item.Id.Equals("id_TabEnvironments"));
            if (manageTab != null)
                manageTab.Activated += EnvironmentsTabActivated;

            // When the BIM Content ribbon tab is activated its browser pane is shown.
            var bimContentTab = ComponentManager.Ribbon.Tabs.FirstOrDefault(item => item.Id.Equals(partBimContentRibbonTab.InternalName));
            if (bimContentTab != null)
            {
                bimContentTab.Activated += BIMDefinitionTabActivated;
                ComponentManager.ItemInitialized -= ComponentManager_PartItemInitialized;
            }
        }

        /// <summary>
        /// Drawings have no BIM Content tab, so only the Environments hook is made. The handler
        /// stays subscribed until that tab exists.
        /// </summary>
        private void ComponentManager_DrawingItemInitialized(object sender, RibbonItemEventArgs e)
        {
            if (!(application.ActiveDocument is DrawingDocument))
                return;

            if (ComponentManager.Ribbon.Tabs == null)
                return;

            // When the Environments tab is activated the placement plane button is hidden.
            var manageTab = ComponentManager.Ribbon.Tabs.FirstOrDefault(item => item.Id.Equals("id_TabEnvironments"));
            if (manageTab != null)
            {
                manageTab.Activated += EnvironmentsTabActivated;
                ComponentManager.ItemInitialized -= ComponentManager_DrawingItemInitialized;
            }
        }

        /// <summary>
        /// Activates the first browser pane whose InternalName equals the add-in's pane name and
        /// stops. If none matches, nothing happens.
        /// </summary>
        private void BIMDefinitionTabActivated(object sender, EventArgs e)
        {
            var browserPanes = ((Document)application.ActiveDocument).BrowserPanes;
            foreach (BrowserPane browserPane in browserPanes)
            {
                if (browserPane.InternalName.Equals(CeModelerConstants.BrowserPaneName))
                {
                    browserPane.Activate();
                    return;
                }
            }
        }

        private void EnvironmentsTabActivated(object sender, EventArgs e)
        {
            var tabHandler = sender as Autodesk.Windows.RibbonTab;
            // Looks for the Environments panel whose source AutomationName is "Begin". Any missing
            // tab, panel or source turns the result into null through the null-conditional chain.
            var panelSource = tabHandler?.Panels.FirstOrDefault(p => p.Source.AutomationName == "Begin")?.Source;

            var buttonPlacementPlane = panelSource?.FindItem(CeModelerConstants.EnviromentPlacementPlane);
            if (buttonPlacementPlane != null)
                buttonPlacementPlane.IsVisible = false;
            // Detaches after the first activation whether or not the button was found, so it runs
            // once per subscription.
            tabHandler.Activated -= EnvironmentsTabActivated;
        }

        private void UserInterfaceEvts_OnResetCommandBars(ObjectsEnumerator commandBars, NameValueMap context)
        {
            // Do Nothing
        }

        private void UserInterfaceEvts_OnResetEnvironments(ObjectsEnumerator environments, NameValueMap context)
        {
            // Do Nothing
        }

        /// <summary>
        /// Rebuilds the part ribbon first and then the assembly ribbon, each through the overload
        /// below.
        /// </summary>
        private void UserInterfaceEvts_OnResetRibbonInterface(NameValueMap context)
        {
            UserInterfaceEvts_OnResetRibbonInterface(context, CeModelerConstants.BMP_PART);
            UserInterfaceEvts_OnResetRibbonInterface(context, CeModelerConstants.BMP_ASSEMBLY);
        }

        /// <summary>
        /// Adds the BIM Content tab to the named ribbon. Its panels are created in this order:
        /// Simplify (assembly only), Family Definition, MEP (assembly only), Panel, Update and
        /// Export. The Simplify panel gets no buttons here.
        /// </summary>
        private void UserInterfaceEvts_OnResetRibbonInterface(NameValueMap context, string baseRibbonName)
        {
            var uiManager = application.UserInterfaceManager;
            var modelRibbon = uiManager.Ribbons[baseRibbonName];
            // The tab uses the clientID captured in the constructor, while the panels read
            // CeAddInGlobals.ClientID at call time.
            var bimContentRibbonTab = modelRibbon.RibbonTabs.Add(Resources.BIM_CONTENT_Utilities, CeModelerConstants.RibbonTabName, clientID);
            if (baseRibbonName == CeModelerConstants.BMP_ASSEMBLY)
            {
                bimContentRibbonTab.RibbonPanels.Add(Resources.BIM_SIMPLIFY_Panel, CeModelerConstants.RibbonSimplifyPanelName, CeAddInGlobals.ClientID);
            }
            var bimContentFamilyDefPanel = bimContentRibbonTab.RibbonPanels.Add(Resources.BIM_FamilyDef_Panel, CeModelerConstants.RibbonFamilyDefName, CeAddInGlobals.ClientID);
            // Each control definition is looked up by name and cast with as, so a definition that
            // is not a ButtonDefinition is passed to AddButton as null.
            bimContentFamilyDefPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.BIMUCSCommand] as ButtonDefinition);
            bimContentFamilyDefPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.BIMWorkPointCommand] as ButtonDefinition);
            bimContentFamilyDefPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.BIMPlacementPlaneCommand] as ButtonDefinition);
            bimContentFamilyDefPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.BIMVoidBodyCommand] as ButtonDefinition);

            if (baseRibbonName == CeModelerConstants.BMP_ASSEMBLY)
            {
                // Only the assembly ribbon gets the MEP panel, which holds five connector buttons
                // for cable tray, conduit, duct, pipe and electrical.
                var bimContentMEPPanel = bimContentRibbonTab.RibbonPanels.Add(Resources.BIM_MEP_Panel, CeModelerConstants.RibbonMEPPanelName, CeAddInGlobals.ClientID);
                bimContentMEPPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.ConnectorCableTrayCommand] as ButtonDefinition);
                bimContentMEPPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.ConnectorConduitCommand] as ButtonDefinition);
                bimContentMEPPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.ConnectorDuctCommand] as ButtonDefinition);
                bimContentMEPPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.ConnectorPipeCommand] as ButtonDefinition);
                bimContentMEPPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.ConnectorElectricalCommand] as ButtonDefinition);
            }
            var bimContentPanelPanel = bimContentRibbonTab.RibbonPanels.Add(Resources.BIM_Panel_Panel, CeModelerConstants.RibbonPanelName, CeAddInGlobals.ClientID);
            bimContentPanelPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.BIMPropertiesCommand] as ButtonDefinition);

            var bimContentUpdatePanel = bimContentRibbonTab.RibbonPanels.Add(Resources.BIM_Update_Panel, CeModelerConstants.RibbonUpdatePanelName, CeAddInGlobals.ClientID);
            bimContentUpdatePanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.ContextualRemoveMIDParametersCommand] as ButtonDefinition);

            var bimContentExportPanel = bimContentRibbonTab.RibbonPanels.Add(Resources.BIM_Export_Panel, CeModelerConstants.RibbonExportName, CeAddInGlobals.ClientID);
            bimContentExportPanel.CommandControls.AddButton(application.CommandManager.ControlDefinitions[CeModelerConstants.BIMExportRFACommand] as ButtonDefinition);
        }
        /// <summary>
        /// Returns true if the context marks undo, redo, drag or preview, despite the method's
        /// name. A null or empty context returns false. For example, a map with a Drag entry set to
        /// true returns true, and a map whose only entry is Undo set to false returns false.
        /// </summary>
        private bool IsUndoOrRedoContext(NameValueMap context)
        {
            var isUndoRedoContext = false;

            if (context != null)
            {
                // NameValueMap indexing is 1-based, so the loop runs from 1 to Count inclusive.
                for (var i = 1; i <= context.Count; i++)
                {
                    var name = context.Name[i];
                    if (name.Equals(Resources.MID_Inventor_Content_Undo, StringComparison.Ordinal))
                    {
                        // The value is read by name rather than by index i. A value that is not a
                        // bool leaves the flag unchanged.
                        var undoValue = context.Value[Resources.MID_Inventor_Content_Undo];
                        if (undoValue is bool)
                            isUndoRedoContext = (bool)undoValue;
                    }
                    else if (name.Equals(Resources.MID_Inventor_Content_Redo, StringComparison.Ordinal))
                    {
                        var redoValue = context.Value[Resources.MID_Inventor_Content_Redo];
                        if (redoValue is bool)
                            isUndoRedoContext = (bool)redoValue;
                    }
                    else if (name.Equals(Resources.MID_Inventor_Content_ReasonForEvent, StringComparison.Ordinal))
                    {
                        var reasonForEventValue = context.Value[Resources.MID_Inventor_Content_ReasonForEvent];
                        // A reason counts only when it is a string equal to the Undo or Redo
                        // resource text. Any other type leaves the flag unchanged.
                        if (reasonForEventValue is string)
                        {
                            var reasonForEventValue1 = reasonForEventValue as string;
                            isUndoRedoContext = reasonForEventValue1.Equals(Resources.MID_Inventor_Content_Undo, StringComparison.Ordinal) ||
                                                reasonForEventValue1.Equals(Resources.MID_Inventor_Content_Redo, StringComparison.Ordinal);
                        }
                    }
                    else if (name.Equals(Resources.MID_Inventor_Content_Drag, StringComparison.Ordinal))
                    {
                        var dragValue = context.Value[Resources.MID_Inventor_Content_Drag];
                        if (dragValue is bool)
                            isUndoRedoContext = (bool)dragValue;
                    }
                    else if (name.Equals(Resources.MID_Inventor_Content_Preview, StringComparison.Ordinal))
                    {
                        var previewValue = context.Value[Resources.MID_Inventor_Content_Preview];
                        if (previewValue is bool)
                            isUndoRedoContext = (bool)previewValue;
                    }

                    // Stops at the first entry that sets the flag, so no later entry can reset it
                    // to false.
                    if (isUndoRedoContext)
                        break;
                }
            }
            return isUndoRedoContext;
        }
    }
}
