/*
 * Acts as the add-in server the host application loads: Activate sets up globals, commands, the
 * ribbon, event wrappers and document UI managers, then brings up the login, cloud configuration,
 * feature flag and analytics services, and Deactivate tears these down again. Flag values come
 * from the flag service when a user is signed in, or otherwise from the defaults in
 * FeatureFlags.AllFeatureFlags. OnFeatureFlagChanged turns them into properties such as
 * BCDExportEnabled and into ribbon panel visibility. The static Instance lets the rest of the
 * add-in read those properties, and sign-in and sign-out events rebuild the flag service so values
 * follow the current user.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.BIMContent.API.Common;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Analytics;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Services;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using MID.AddIn.Common.Analytics;

namespace Autodesk.BIMContent.Inventor
{
    /// <summary>
    /// The GUID string here is the same one Activate assigns to CeAddInGlobals.ClientID.
    /// </summary>
    [Guid("5087DC3E-9AFA-4877-B0FA-D512F3C66CB6")]
    public class StandardAddInServer : ApplicationAddInServer
    {
        /// <summary>
        /// Set near the end of the Activate try block and cleared in Deactivate, so it stays null
        /// if an exception in Activate occurs before that assignment.
        /// </summary>
        public static StandardAddInServer Instance { get; private set; }

        #region dedicated to casting in c#
        /// <summary>
        /// Always returns null, so the host receives no automation object from this add-in.
        /// </summary>
        public object Automation
        {
            get
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Taken from CeAddInGlobals in Activate, then released as a COM object and set to null in
        /// Deactivate.
        /// </summary>
        private Application application = null;
        private CeUserInterfaceEvents userInterfaceEvts;
        private CeApplicationEvents applicationEvents;
        /// <summary>
        /// Read-only access for other add-in code; it is null until ActivateAddinEvents has created
        /// the wrapper.
        /// </summary>
        internal CeApplicationEvents ApplicationEvents { get { return applicationEvents; } }
        private CeUserInputEvents userInputEvents;
        private CeModelingEvents modelingEvents;
        private CePlacementPlaneEnviroment placementEnv;
        private CeVoidBodyEnvironment voidBodyEnv;
        private CeSubCategoryAssignEnvironment subcategoryAssignEnv;
        /// <summary>
        /// These flag properties are forced to false in Activate and then set by
        /// OnFeatureFlagChanged, so they hold meaningful values only after a flag refresh.
        /// </summary>
        internal bool BCDExportEnabled { get; private set; }
        internal bool VoidBodyEnabled { get; private set; }
        internal bool SystemCategoriesEnabled { get; private set; }

        internal bool RFAExportEnabled { get; private set; }

        /// <summary>
        /// Filled only by the "segmentKey" flag and read when analytics is initialized, so flags
        /// must be refreshed before ConnectAnalyticalService runs.
        /// </summary>
        internal string SegmentAPIKey { get; private set; }
        internal bool SubcategoryAssignmentEnabled { get; private set; }
        /// <summary>
        /// Created in Activate before the other services, because the cloud config service is built
        /// from it and both connect methods call it.
        /// </summary>
        private ILoginService loginService;
        private ICloudConfigService cloudConfigService;
        /// <summary>
        /// Null whenever no user is signed in or connecting failed; every reader uses ?. and falls
        /// back to a default.
        /// </summary>
        private IFeatureFlagsService featureFlagsService;

        /// <summary>
        /// The order matters: UI and commands are set up first, the login service must exist before
        /// the cloud config service, and ConnectFeatureFlagsService runs before
        /// ConnectAnalyticalService so the segment key is already set.
        /// </summary>
        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            Logger.Info("Activating add-in...");

            try
            {
                CeAddInGlobals.Server = addInSiteObject.InventorServer;
                CeAddInGlobals.Application = addInSiteObject.Application;

                APIGlobals.Server = addInSiteObject.InventorServer;

                application = CeAddInGlobals.Application;
                CeAddInGlobals.ClientID = "5087DC3E-9AFA-4877-B0FA-D512F3C66CB6";
                // Before BIM content data is read, any pending panel edits are committed and
                // saved, so reads see them; Deactivate clears this hook first.
                BIMContentAPI.OnBeforeReadData = () =>
                {
                    CeAddInGlobals.BIMPanelCommand?.CommitAndSavePendingChanges();
                };
                CeUIManager.Instance.Initialize(application);

                CeAddInGlobals.CeCommandsManager.InitializeCommands();

                // The ribbon and event wrappers are created only when the document manager reports
                // that the UI is not yet initialized, so they are not built twice.
                if (!CeDocumentManager.Instance.IsUIInitialized())
                {
                    CeUIManager.Instance.CreateRibbonInterface();
                    ActivateAddinEvents();
                    // With no active document the first argument is true and the second false;
                    // with one open, the values are reversed.
                    CeAddInGlobals.CeCommandsManager.EnableCommands(CeAddInGlobals.ActiveDocument == null, CeAddInGlobals.ActiveDocument != null);
                }

                // Features start off here until RefreshAllFeatureFlags assigns real values.
                BCDExportEnabled = false;
                RFAExportEnabled = false;
                VoidBodyEnabled = false;
                SystemCategoriesEnabled = false;

                Instance = this;

                CreateLoginService();
                cloudConfigService = new CloudConfigService(loginService);

                ConnectFeatureFlagsService();
                ConnectAnalyticalService();
                InitDocumentUIManagers();
                InitUIStateOnAddinReload();
                // Applies every flag again after the document UI managers and ribbon state are set
                // up, so the flag handlers see the panels that exist by this point.
                RefreshAllFeatureFlags();
            }
            catch (Exception ex)
            {
                // Any failure during setup is shown to the user in a message box and not rethrown,
                // so the final log line still runs.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            Logger.Info("Add-in activated.");
        }

      
        /// <summary>
        /// The data hook is cleared and commands are stopped before services, UI and events are
        /// disposed, so no command or read runs against objects being torn down.
        /// </summary>
        public void Deactivate()
        {
            Logger.Info("Deactivating add-in...");

            BIMContentAPI.OnBeforeReadData = null;
            CeCommandsManager.Instance.StopAllCommands();
            CeCommandsManager.Instance.DisposeAllCommands();
            DisconnectLoginService();
            DisconnectFeatureFlagsService();
            AnalyticsManager.Shutdown();

            // Document UI managers are deinitialized only when a document is active.
            if (CeAddInGlobals.ActiveDocument != null)
            {
                CeDocumentManager.Instance.DeInitializeUIManagers();
            }

            CeUIManager.Instance.DeleteRibbonInterface();
            CeUIManager.Instance.Reset();

            DeactivateAddinEvents();
            if (Marshal.IsComObject(application)) Marshal.ReleaseComObject(application);
            application = null;

            // Collecting and then waiting for finalizers lets remaining COM wrappers release their
            // references before the host unloads the add-in.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Instance = null;

            Logger.Info("Add-in deactivated.");
        }

        /// <summary>
        /// Does nothing; commands are created and enabled through the commands manager in Activate.
        /// </summary>
        public void ExecuteCommand(int CommandID)
        {
            return;
           
        }

        /// <summary>
        /// Returns null before Activate creates the service and after Deactivate disposes it.
        /// </summary>
        public ILoginService GetLoginService()
        {
            return loginService;
        }

        public ICloudConfigService GetCloudConfigService()
        {
            return cloudConfigService;
        }

        /// <summary>
        /// Dynamically binds or unbinds (in case of dynamic addins) commands that user interface uses.
        /// </summary>
        private void ActivateAddinEvents()
        {
            // Each wrapper is constructed only when its field is null, so a second call does not
            // create duplicates.
            if (userInterfaceEvts == null)
                userInterfaceEvts = new CeUserInterfaceEvents(application);
            if (applicationEvents == null)
                applicationEvents = new CeApplicationEvents(application);
            if (userInputEvents == null)
                userInputEvents = new CeUserInputEvents(application);
            if (modelingEvents == null)
                modelingEvents = new CeModelingEvents(application);
            if (placementEnv == null)
                placementEnv = new CePlacementPlaneEnviroment(application);
            if (voidBodyEnv == null)
                voidBodyEnv = new CeVoidBodyEnvironment(application);
            if (subcategoryAssignEnv == null)
                subcategoryAssignEnv = new CeSubCategoryAssignEnvironment(application);
        }

        /// <summary>
        /// Disposes all the document events.
        /// </summary>
        private void DeactivateAddinEvents()
        {
            userInterfaceEvts?.Dispose();
            applicationEvents?.Dispose();
            userInputEvents?.Dispose();
            modelingEvents?.Dispose();
            placementEnv?.Dispose();
            voidBodyEnv?.Dispose();
            subcategoryAssignEnv?.Dispose();
        }

        /// <summary>
        /// Connects events for all open documents
        /// </summary>
        private void InitDocumentUIManagers()
        {
            DocumentsEnumerator visibleDocs = CeAddInGlobals.Application.Documents.VisibleDocuments;
            // Returns early when no documents are visible.
            if (visibleDocs.Count == 0)
                return;
            foreach (Document doc in visibleDocs)
            {
                // Only assembly and part documents are registered, and every one of them is added
                // to the document manager.
                if (doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject ||
                    doc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                {
                    var documentManager = CeDocumentManager.Instance;
                    documentManager.AddDocument(doc);
                    // When Inventor starts . and this add-in is one of the visible addins the ActiveDocument object can be null
                    // In such a case, a user document manager would be added to. this document twice. So we do nothing as it will go through
                    // the OnActiveDocumentChange later . When this event is fired, we will add the UII mnansger to the document
                    // It a document is really active when Inventor starts, the OnActiveDocumentChange will not be called.

                    if (!(CeAddInGlobals.ActiveDocument != doc))
                    {
                        // The UI manager is attached only to the document that is currently
                        // active, using the connector and void geometry managers from
                        // documentManager.Current.
                        documentManager.AddDocumentUIManager(doc,
                            documentManager.Current.ConnectorManager,
                            documentManager.Current.VoidGeometryManager);
                    }
                }
            }
        }

        /// <summary>
        /// Needs userInterfaceEvts to have been created by ActivateAddinEvents, and does nothing
        /// when no documents are visible.
        /// </summary>
        public void InitUIStateOnAddinReload()
        {
            DocumentsEnumerator visibleDocs = CeAddInGlobals.Application.Documents.VisibleDocuments;
            if (visibleDocs.Count == 0)
                return;
            CeUtils.UpdateRibbonButtonsState();
            userInterfaceEvts.RunItemInitialize();
        }

        /// <summary>
        /// Subscribes to sign-in and sign-out before any service connects, so a later change in
        /// login state rebuilds the flag and analytics services.
        /// </summary>
        private void CreateLoginService()
        {
            this.loginService = new LoginService();
            this.loginService.OnUserLoggedIn += LoginService_OnUserLoggedIn;
            this.loginService.OnUserLoggedOut += LoginService_OnUserLoggedOut;
        }

        private void DisconnectLoginService()
        {
            // A second call finds the field null and does nothing; handlers are removed before
            // Dispose so no event reaches this object afterwards.
            if (this.loginService != null)
            {
                this.loginService.OnUserLoggedIn -= LoginService_OnUserLoggedIn;
                this.loginService.OnUserLoggedOut -= LoginService_OnUserLoggedOut;

                this.loginService.Dispose();
                this.loginService = null;
            }
        }

        private void LoginService_OnUserLoggedIn(object sender, EventArgs e)
        {
            Logger.Info("User signed in.");

            // Flags are connected first so that the segment key and the enableAdpAnalytics flag
            // are current when analytics starts.
            ConnectFeatureFlagsService();
            ConnectAnalyticalService();
        }

        private void LoginService_OnUserLoggedOut(object sender, EventArgs e)
        {
            Logger.Info("User signed out.");

            // Sign-out drops the existing service and reconnects so the flags fall back to
            // defaults.
            DisconnectFeatureFlagsService();
            // With no user signed in, this call creates no service and only reruns
            // RefreshAllFeatureFlags; analytics is not touched on sign-out.
            ConnectFeatureFlagsService();
        }

        private void ConnectFeatureFlagsService()
        {
            Logger.Info("START ConnectFeatureFlagsService");

            try
            {
                // The identity service is created and disposed on every call, even when no user is
                // signed in.
                using (IIdentityService identityService = new IdentityService(this.cloudConfigService.IdentityApiBaseUrl))
                {
                    if (this.loginService.IsUserLoggedIn())
                    {
                        LoginInfo loginInfo = this.loginService.GetLoginInfo();

                        string ldMobileKey = this.cloudConfigService.LDMobileKey;
                        // Blocks on the async call; an exception here is caught below and the
                        // previous flag service is left in place.
                        string analyticsId = identityService.GetAnalyticsIdAsync(loginInfo).Result;
                        // Any old service is disposed and unsubscribed before the new one is
                        // created, so the change handler is never attached twice.
                        DisconnectFeatureFlagsService();

                        this.featureFlagsService = new FeatureFlagsService(ldMobileKey, analyticsId, this.cloudConfigService.LDClientStreamUrl);
                        this.featureFlagsService.OnFeatureFlagValueChanged += FeatureFlagsService_OnFeatureFlagValueChanged;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the refresh below still runs and applies the defaults
                // wherever no service is available.
                Logger.Error("Failed to connect feature flag service: ", ex);
            }

            RefreshAllFeatureFlags();

            Logger.Info("END ConnectFeatureFlagsService");
        }

        private void ConnectAnalyticalService()
        {
            Logger.Info("START ConnectAnalyticalService");

            // Analytics is set up only for a signed-in user; otherwise the method returns without
            // initializing AnalyticsManager.
            if (!this.loginService.IsUserLoggedIn())
            {
                Logger.Info("No user is logged in.");
                return;
            }

            LoginInfo loginInfo = this.loginService.GetLoginInfo();
            // featureFlagsService is null when connecting failed even though the user is signed
            // in; in that case analytics is treated as disabled.
            bool isEnabled = this.featureFlagsService?.GetFeatureFlagValue<bool>("enableAdpAnalytics", false) ?? false;

            // The Inventor version to send to the analytics service is the major version, ex: "2026"
            // This doesn't match other API calls which require 4-digit format, ex: "2026.0"
            string inventorVersion = string.Empty;
            inventorVersion = "2026";

            string clientId = "{327183A2-A841-48E4-9854-1616BED6B758}";

            // The add-in version sent to analytics is the version read from the MIDAddin.dll file.
            string addInVersion = CeUtils.GetDllVersion("MIDAddin.dll");

            AnalyticsConfiguration configuration = AnalyticsEvents.CreateConfiguration();
            // Uses SegmentAPIKey as last set by the "segmentKey" flag; it is null if that flag
            // never supplied a non-empty string.
            AnalyticsManager.Initialize(loginInfo.UserId, this.SegmentAPIKey, inventorVersion, clientId, addInVersion, isEnabled, configuration);

            Logger.Info("END ConnectAnalyticalService");
        }


        private void DisconnectFeatureFlagsService()
        {
            Logger.Info("START DisconnectFeatureFlagsService");

            if (this.featureFlagsService != null)
            {
                // The handler is removed before Dispose so a late change event cannot reach a
                // disposed service.
                this.featureFlagsService.OnFeatureFlagValueChanged -= FeatureFlagsService_OnFeatureFlagValueChanged;

                this.featureFlagsService.Dispose();
                this.featureFlagsService = null;
            }

            Logger.Info("END DisconnectFeatureFlagsService");
        }

        private void RefreshAllFeatureFlags()
        {
            Logger.Info("START RefreshAllFeatureFlags");

            foreach (KeyValuePair<string, object> pair in FeatureFlags.AllFeatureFlags)
            {
                // Try to get the feature flag with this name from LaunchDarkly,
                // using the default value as a fallback.
                object defaultValue = pair.Value;
                // When no feature flags service exists (nobody signed in, or connecting failed),
                // the default value from the table is applied.
                object newValue = this.featureFlagsService?.GetFeatureFlagValue<object>(pair.Key, defaultValue) ?? defaultValue;

                // Sets the value
                OnFeatureFlagChanged(pair.Key, newValue);

                Logger.Info($"Set feature flag with key={pair.Key} to: {pair.Value}");
            }

            Logger.Info("END RefreshAllFeatureFlags");
        }

        /// <summary>
        /// Forwards live flag changes from the service to OnFeatureFlagChanged.
        /// </summary>
        private void FeatureFlagsService_OnFeatureFlagValueChanged(object sender, FeatureFlagEventArgs e)
        {
            OnFeatureFlagChanged(e.FeatureFlagData.Key, e.FeatureFlagData.Value);
        }

        /// <summary>
        /// Keys not matched below are ignored, and any value that is not a bool, such as null or
        /// the string "true", gives false for the boolean flags.
        /// </summary>
        private void OnFeatureFlagChanged(string featureFlagKey, object newValue)
        {
            if (featureFlagKey == "enable-bcd-file-export")
            {
                this.BCDExportEnabled = (newValue as bool?).GetValueOrDefault();
                CeUtils.UpdateBCDExportCommandEnableState();
                // Panel visibility is changed only when the panel exists, so a flag applied before
                // the ribbon is built only updates the property and the command state.
                if (CeUIManager.Instance.PanelExists(CeModelerConstants.RibbonDevName))
                {
                    CeUIManager.Instance.SetPanelVisible(this.BCDExportEnabled, CeModelerConstants.RibbonDevName);
                }
            }
            else if (featureFlagKey == "enable-rfa-file-export")
            {
                this.RFAExportEnabled = (newValue as bool?).GetValueOrDefault();
                CeUtils.UpdateRFAExportCommandEnableState();
                // Disabling the flag also hides the RFA export window if it is showing.
                if (!this.RFAExportEnabled)
                {
                    // Close the window if open
                    try
                    {
                        // If the window lookup or the change to Visible throws, the empty catch
                        // ignores it and the panel update below still runs.
                        DockableWindow win = this.application.UserInterfaceManager.DockableWindows[CeModelerConstants.ExportRFAWindow];
                        if (win.Visible)
                            win.Visible = false;
                    }
                    catch { }
                }
                if (CeUIManager.Instance.PanelExists(CeModelerConstants.RibbonExportName))
                {
                    CeUIManager.Instance.SetPanelVisible(this.RFAExportEnabled, CeModelerConstants.RibbonExportName);
                }
            }
            else if (featureFlagKey == "enableVoidBodies")
            {
                this.VoidBodyEnabled = (newValue as bool?).GetValueOrDefault();
                CeUtils.UpdateVoidBodyCommandEnableState();
                if (CeUIManager.Instance.PanelExists(CeModelerConstants.RibbonVoidBodyDefName))
                {
                    CeUIManager.Instance.SetPanelVisible(this.VoidBodyEnabled, CeModelerConstants.RibbonVoidBodyDefName);
                }
            }
            else if (featureFlagKey == "enableSystemCategories")
            {
                this.SystemCategoriesEnabled = (newValue as bool?).GetValueOrDefault();
            }
            else if (featureFlagKey == "segmentKey")
            {
                var segmentValue = newValue as string;
                // A null or empty value keeps the previous key, so a missing flag never clears a
                // key already received.
                if (!string.IsNullOrEmpty(segmentValue))
                {
                    this.SegmentAPIKey = segmentValue;
                }
            }
            else if (featureFlagKey == "enableSubcategoryAssignment")
            {
                this.SubcategoryAssignmentEnabled = (newValue as bool?).GetValueOrDefault();
            }
        }
    }
}
