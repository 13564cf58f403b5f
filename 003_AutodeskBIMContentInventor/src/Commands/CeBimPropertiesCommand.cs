/*
 * Runs the BIM properties panel as a toggled command. Starting it builds a CeBimPropertiesWindow,
 * hosts it in a floating Inventor dockable window, and registers handlers with the document
 * browser and CeDocumentManager so placement-plane and parameter changes refresh the panel;
 * stopping it tears all of that down again. The constructor subscribes to model-state, environment
 * and document-activation events, which stay live until Dispose and switch the panel between
 * enabled and disabled. The panel is editable in a primary model state and disabled while the
 * placement plane environment is active. Hiding the dockable window, or the dialog's close and
 * apply callbacks, end the command through StopCommand.
 */
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using ModelState = Inventor.ModelState;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CeBimPropertiesCommand : CeCommand, IPropertiesDialogEventsHandler
    {
        /// <summary>
        /// Created in StartCommand and deleted in StopCommand; the OnHide handler compares against
        /// it to react only to this command's window.
        /// </summary>
        private global::Inventor.DockableWindow m_dockableWindow;
        /// <summary>
        /// Null whenever the command is not running, so the handlers below check it before touching
        /// the window.
        /// </summary>
        private CeBimPropertiesWindow propertiesWindow;
        /// <summary>
        /// Delegates are kept in fields so that the identical instances added in the constructor or
        /// StartCommand are the ones removed in Dispose or StopCommand.
        /// </summary>
        private readonly DockableWindowsEventsSink_OnHideEventHandler dockableWindowsEventsSink_OnHideEventHandler;
        private readonly ModelStateEventsSink_OnActivateModelStateEventHandler modelStateEventsSink_OnActivateModelStateEventHandler;
        private readonly UserInterfaceEventsSink_OnEnvironmentChangeEventHandler userInterfaceEventsSink_OnEnvironmentChangeEventHandler;
        private readonly ApplicationEventsSink_OnActivateDocumentEventHandler applicationEventsSink_OnActivateDocumentEventHandlerDelegate;
        private readonly UI.CeBrowser.PlacementPlaneUpdateHandler placementPlaneUpdateHandler;
        private readonly UI.CeBrowser.BIMPropertiesUpdateHandler propertiesUpdateHandler;
        private readonly CeDocumentManager.BIMPropertiesDisableHandler propertiesDisableHandler;
        private Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider.RevitDataManager revitDataManager;

        /// <summary>
        /// These three subscriptions are made at construction, before the command ever runs, and
        /// are removed only in Dispose; the browser and panel handlers are merely created here and
        /// attached in StartCommand.
        /// </summary>
        public CeBimPropertiesCommand(Application application) : base(application, CeModelerConstants.BIMPropertiesCommand)
        {
            dockableWindowsEventsSink_OnHideEventHandler = DockableWindowsEventsSink_OnHide;
            modelStateEventsSink_OnActivateModelStateEventHandler = UserInputEvents_OnActivateModelState;
            userInterfaceEventsSink_OnEnvironmentChangeEventHandler = UserInterfaceEvents_OnEnvironmentChange;
            applicationEventsSink_OnActivateDocumentEventHandlerDelegate = ApplicationEventsSink_OnActivateDocument;
            placementPlaneUpdateHandler = Browser_OnUpdatePlacementPlane;
            propertiesUpdateHandler = App_OnUpdatBIMPropertiesParametersView;
            propertiesDisableHandler = UserInput_OnBIMPropertiesDisable;
            application.ModelStateEvents.OnActivateModelState += modelStateEventsSink_OnActivateModelStateEventHandler;
            application.UserInterfaceManager.UserInterfaceEvents.OnEnvironmentChange += userInterfaceEventsSink_OnEnvironmentChangeEventHandler;
            application.ApplicationEvents.OnActivateDocument += applicationEventsSink_OnActivateDocumentEventHandlerDelegate;
        }

        /// <summary>
        /// This and the next two handlers are called back by the browser and document manager; each
        /// does nothing while the panel is closed or hidden.
        /// </summary>
        private void Browser_OnUpdatePlacementPlane()
        {
            if (propertiesWindow == null || !propertiesWindow.IsVisible) return;
            propertiesWindow.PlacementPlaneUpdate();
        }

        private void UserInput_OnBIMPropertiesDisable(bool isEnable)
        {
            if (propertiesWindow == null || !propertiesWindow.IsVisible) return;
            propertiesWindow.IsEnabled = isEnable;
        }

        private void App_OnUpdatBIMPropertiesParametersView()
        {
            if (propertiesWindow == null || !propertiesWindow.IsVisible) return;
            propertiesWindow.UpdateBIMPropertiesView();
        }

        /// <summary>
        /// Acts only before the placement plane environment changes state while the panel exists:
        /// activating or resuming it disables the panel, suspending it re-enables it, and other
        /// states leave the panel unchanged.
        /// </summary>
        private void UserInterfaceEvents_OnEnvironmentChange(Environment Environment, EnvironmentStateEnum EnvironmentState, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            if (BeforeOrAfter == EventTimingEnum.kAfter || !Environment.InternalName.Equals(CeModelerConstants.EnviromentPlacementPlane) || propertiesWindow == null) {
                HandlingCode = HandlingCodeEnum.kEventHandled;
                return;
            }
            if (EnvironmentState == EnvironmentStateEnum.kActivateEnvironmentState || EnvironmentState == EnvironmentStateEnum.kResumeEnvironmentState) {
                propertiesWindow.IsEnabled = false;
            }
            else {
               if (EnvironmentState == EnvironmentStateEnum.kSuspendEnvironmentState) {
                propertiesWindow.IsEnabled = true;
                }
            }
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        /// <summary>
        /// Ignores documents other than parts and assemblies; for those, the before phase disables
        /// the panel and the after phase re-evaluates it for the newly active document.
        /// </summary>
        private void ApplicationEventsSink_OnActivateDocument(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap Context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventNotHandled;

            if (documentObject.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject && documentObject.DocumentType != DocumentTypeEnum.kPartDocumentObject)
            {
                handlingCode = HandlingCodeEnum.kEventHandled;
                return;
            }

            if(propertiesWindow == null) return;

            if (beforeOrAfter == EventTimingEnum.kBefore)
            {
                // Before activation, a context entry named EnterSubstitute with a non-null value
                // leaves the panel as it is; otherwise the panel is disabled until the after phase
                // decides.
                if (Context.Count != 0)
                {
                    // NameValueMap is indexed from 1, so the loop runs 1..Count inclusive.
                    for (int i = 1; i <= Context.Count; i++)
                    {
                        if (Context.Name[i] == "EnterSubstitute" && Context.Value["EnterSubstitute"] != null) return;
                    }
                }
                propertiesWindow.IsEnabled = false;
            }
            else
            {
                // Enables the panel only when the new document's active model state is primary.
                PropertiesWindowState((Document)documentObject);

                // Only in a primary model state is a UI manager created on demand for the
                // document, borrowing the current document's connector and void geometry managers,
                // and the placement plane handler attached to its browser.
                if (!CeUtils.DocumentInPrimaryState()) return;
                var docUIManager = CeDocumentManager.Instance.GetDocumentUIManager(documentObject);
                if (docUIManager == null)
                {
                    CeDocumentManager.Instance.AddDocumentUIManager(documentObject, CeDocumentManager.Instance.Current.ConnectorManager, CeDocumentManager.Instance.Current.VoidGeometryManager);
                }
                CeDocumentManager.Instance.GetDocumentUIManager(documentObject).Browser.SetPlacementPlaneUpdateHandler(placementPlaneUpdateHandler);
            }
        }

        /// <summary>
        /// Removes the constructor's subscriptions, then lets the base unhook the ribbon button.
        /// </summary>
        public override void Dispose()
        {
            application.ModelStateEvents.OnActivateModelState -= modelStateEventsSink_OnActivateModelStateEventHandler;
            application.UserInterfaceManager.UserInterfaceEvents.OnEnvironmentChange -= userInterfaceEventsSink_OnEnvironmentChangeEventHandler;
            application.ApplicationEvents.OnActivateDocument -= applicationEventsSink_OnActivateDocumentEventHandlerDelegate;
            base.Dispose();
        }

        /// <summary>
        /// Toggles rather than using the base restart, so a second click on the button closes the
        /// panel.
        /// </summary>
        protected override void OnExecute(NameValueMap context)
        {
            if (commandIsRunning)
            {
                StopCommand();
            }
            else
            {
                StartCommand();
            }
        }

        protected override void StartCommand()
        {
            // The base marks the button pressed, hides browser connectors and sets
            // commandIsRunning.
            base.StartCommand();

            // The active document is refreshed before its UI manager is looked up; the handlers
            // attached here are the ones StopCommand removes.
            CeDocumentManager.Instance.RefreshDocument(application.ActiveDocument);

            var docManager = CeDocumentManager.Instance.GetDocumentUIManager(application.ActiveDocument);
            docManager.Browser.SetPlacementPlaneUpdateHandler(placementPlaneUpdateHandler);
            docManager.Browser.SetBIMPropertiesParametersViewUpdateHandler(propertiesUpdateHandler);
            CeDocumentManager.Instance.SetBIMPropertiesDisableHandler(propertiesDisableHandler);

            // The sorting dictionary is shared add-in state created once and kept across runs.
            if (CeAddInGlobals.ParametersSorting == null)
                CeAddInGlobals.ParametersSorting = new System.Collections.Generic.Dictionary<Document, Dialog.Model.ParametersSorting>();

            revitDataManager = Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider.RevitDataManager.GetInstance();

            propertiesWindow = new CeBimPropertiesWindow(application.ActiveDocument, this);

            // Publishes the window's view model globally for this run; it is null if the
            // DataContext does not implement the interface, and StopCommand clears it.
            CeAddInGlobals.BIMPanelCommand = propertiesWindow.DataContext as IPropertiesCommandEventHandler;

            UserInterfaceManager manager = application.UserInterfaceManager;

            // The WPF window is hosted through its native handle; OnHide is subscribed per run and
            // unsubscribed in StopCommand.
            m_dockableWindow = manager.DockableWindows.Add(CeAddInGlobals.ClientID, CeModelerConstants.BIMPropertiesWindow, Inventor.Properties.Resources.BIMPropertiesWindowDisplayName);
            m_dockableWindow.AddChild(propertiesWindow.WindowHandle);
            manager.DockableWindows.Events.OnHide += dockableWindowsEventsSink_OnHideEventHandler;

            m_dockableWindow.DockingState = DockingStateEnum.kFloat;
            m_dockableWindow.Visible = true;

            propertiesWindow.Show();

            // A part or assembly in a non-primary model state opens the panel disabled; other
            // document types or a missing component definition leave it enabled.
            ModelState modelState = null;
            AssemblyDocument assemblyDocument = application.ActiveDocument as AssemblyDocument;
            PartDocument partDocument = application.ActiveDocument as PartDocument;
            if (assemblyDocument != null)
            {
                AssemblyComponentDefinition assemblyComponentDefinition = assemblyDocument.ComponentDefinition;
                modelState = assemblyComponentDefinition?.ModelStates.ActiveModelState;
            }
            else if (partDocument != null)
            {
                PartComponentDefinition partComponentDefinition = partDocument.ComponentDefinition;
                modelState = partComponentDefinition?.ModelStates.ActiveModelState;
            }
            if (modelState != null && modelState.ModelStateType != ModelStateTypeEnum.kPrimaryModelStateType)
                propertiesWindow.IsEnabled = false;
        }
        
        /// <summary>
        /// The base call clears commandIsRunning first, so if deleting the dockable window raises
        /// OnHide, that handler does not call StopCommand again.
        /// </summary>
        public override void StopCommand()
        {
            base.StopCommand();
            propertiesWindow?.ReleaseAllReferences();
            propertiesWindow?.Close();
            propertiesWindow = null;
            CeAddInGlobals.BIMPanelCommand = null;
            m_dockableWindow?.Delete();
			// When the active document has no UI manager, these removals are skipped.
			CeDocumentManager.Instance.GetDocumentUIManager(application.ActiveDocument)?.Browser.RemovePlacementPlaneUpdateHandler(placementPlaneUpdateHandler);
			CeDocumentManager.Instance.GetDocumentUIManager(application.ActiveDocument)?.Browser.RemoveBIMPropertiesParametersViewUpdateHandler(propertiesUpdateHandler);
			CeDocumentManager.Instance.RemoveBIMPropertiesDisableHandler(propertiesDisableHandler);
            UserInterfaceManager manager = application.UserInterfaceManager;
            manager.DockableWindows.Events.OnHide -= dockableWindowsEventsSink_OnHideEventHandler;
		}

        /// <summary>
        /// Closing the dialog ends the whole command, including the dockable window.
        /// </summary>
        public void OnClose()
        {
            StopCommand();
        }

        /// <summary>
        /// Hiding this command's dockable window while it runs stops the command; other windows and
        /// the before phase are ignored.
        /// </summary>
        private void DockableWindowsEventsSink_OnHide(DockableWindow DockableWindow, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            if (BeforeOrAfter == EventTimingEnum.kAfter)
            {
                if (DockableWindow == m_dockableWindow && commandIsRunning) {
                    StopCommand();
                }
            }

            HandlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        /// <summary>
        /// In the after phase, refreshes ribbon buttons and then sets the panel: enabled for a
        /// primary state, disabled when a non-primary state is the active document's current one.
        /// </summary>
        private void UserInputEvents_OnActivateModelState(_Document DocumentObject, ModelState ModelState, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {

            if (BeforeOrAfter == EventTimingEnum.kAfter)
            {
                string currentModelState = application.ActiveDocument.ModelStateName;
                CeUtils.UpdateRibbonButtonsState();
                if (ModelState.ModelStateType == ModelStateTypeEnum.kPrimaryModelStateType)
                {
                    if (propertiesWindow != null)
                        propertiesWindow.IsEnabled = true;
                }
                else if (ModelState.Name.Equals(currentModelState)) {
                    // Set after UpdateRibbonButtonsState so the BIM properties button stays
                    // enabled in a non-primary state.
                    CeUIManager.Instance[CeModelerConstants.BIMPropertiesCommand].Enabled = true;
                    if (propertiesWindow != null)
                        propertiesWindow.IsEnabled = false;
                }
            }

            HandlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        /// <summary>
        /// Callers must ensure the window exists. For parts and assemblies the panel is enabled
        /// only if the active model state is primary; a missing definition or model state disables
        /// it, and other document types are left unchanged.
        /// </summary>
        private void PropertiesWindowState(Document doc)
        {
            if (doc == null) return;

            if (doc is PartDocument)
            {
                var partDoc = (PartDocument)doc;
                if (partDoc.ComponentDefinition != null &&
                    partDoc.ComponentDefinition.ModelStates?.ActiveModelState?.ModelStateType == ModelStateTypeEnum.kPrimaryModelStateType)
                {
                    propertiesWindow.IsEnabled = true;
                }
                else
                {
                    propertiesWindow.IsEnabled = false;
                }
                
            }

            if (doc is AssemblyDocument)
            {
                var assemblyDoc = (AssemblyDocument)doc;
                if (assemblyDoc.ComponentDefinition != null &&
                    assemblyDoc.ComponentDefinition.ModelStates?.ActiveModelState?.ModelStateType == ModelStateTypeEnum.kPrimaryModelStateType)
                {
                    propertiesWindow.IsEnabled = true;
                }
                else
                {
                    propertiesWindow.IsEnabled = false;
                }

            }
        }

        /// <summary>
        /// These forwarders do nothing while the panel is not open.
        /// </summary>
        public void UpdateTheme()
        {
            propertiesWindow?.UpdateTheme();
        }

        public void OnClick(object sender)
        {
            propertiesWindow?.Formula_Click(sender);
        }

        public void CommitEdit()
        {
            propertiesWindow?.CommitDataEdit();
        }

        /// <summary>
        /// Applying closes the panel by stopping the command.
        /// </summary>
        public void OnApply()
        {
            StopCommand();
        }

        public void OnOK()
        {
        }

        public void OnCancel()
        {
        }
    }
}
