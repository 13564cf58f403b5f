/*
 * Shows an export page inside a dockable Inventor panel and toggles it on and off. Executing while
 * the command runs stops it, and otherwise starts it. The first start builds the export window and
 * the panel. Later starts reuse both and navigate the window to the export URL from the cloud
 * configuration. The panel's hide event is watched, so closing the panel by hand also stops the
 * command, and Dispose saves the export history before tearing everything down.
 */
using System;
using System.Windows.Forms;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Icons;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CeExportRFACommand : CeCommand
    {
        private DockableWindow _dockableWindow;
        private CeExportRFAWindow _exportRFAWindow;
        /// <summary>
        /// Stored once so that StartCommand subscribes and StopCommand unsubscribes the very same
        /// handler object.
        /// </summary>
        private readonly DockableWindowsEventsSink_OnHideEventHandler dockableWindowsEventsSink_OnHideEventHandler;

        public CeExportRFACommand(global::Inventor.Application application) : base(application, CeModelerConstants.BIMExportRFACommand)
        {
            dockableWindowsEventsSink_OnHideEventHandler = DockableWindowsEventsSink_OnHide;
        }

        public override void Dispose()
        {
            base.Dispose();
            if (_exportRFAWindow is not null)
            {
                _exportRFAWindow.ExportHistory?.Save();
                _exportRFAWindow.Close();
                _exportRFAWindow = null;
            }

            if (_dockableWindow is not null)
            {
                // Any failure while deleting the panel is swallowed, so Dispose still clears the
                // reference.
                try { _dockableWindow.Delete(); }
                catch { }
                _dockableWindow = null;
            }
        }

        protected override void OnExecute(NameValueMap context)
        {
            // A second execution while running acts as the "off" half of the toggle and hides the
            // panel.
            if (commandIsRunning)
            {
                StopCommand();
                return;
            }

            StartCommand();
        }

        protected override void StartCommand()
        {
            base.StartCommand();
            var userInterfaceManager = jz.UserInterfaceManager;
            if (_exportRFAWindow == null)
            {
                try
                {
                    // If creation throws, the error is shown and the command is stopped.
                    _exportRFAWindow = new CeExportRFAWindow(CeAddInGlobals.Application);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    base.StopCommand();
                    return;
                }
            }
            else
            {
                // Runs only when the window already exists. A fresh start of a reused window
                // reloads the configured export page.
                var exportRFAConfig = StandardAddInServer.Instance.GetCloudConfigService().RFAExportUrl;
                _exportRFAWindow.NavigateTo(exportRFAConfig);

            }
            if (_dockableWindow == null)
            {
                // The panel is created only once and the export window's handle is parented into
                // it. Floating and top docking are disabled for it.
                _dockableWindow = userInterfaceManager.DockableWindows.Add(CeAddInGlobals.ClientID, CeModelerConstants.ExportRFAWindow,
               Resources.ExportRFAWindowDisplayName);
                _dockableWindow.AddChild(_exportRFAWindow.WindowHandle);
                _dockableWindow.DisabledDockingStates = DockingStateEnum.kFloat | DockingStateEnum.kDockTop;

            }
            // Left docking is forced only while the user has not customized the panel, so a
            // placement the user chose is kept.
            if (!_dockableWindow.IsCustomized)
                _dockableWindow.DockingState = DockingStateEnum.kDockLeft;
            _dockableWindow.Visible = true;
            _exportRFAWindow.Show();
            // StopCommand removes this subscription, so each start/stop pair leaves no extra
            // handlers behind.
            userInterfaceManager.DockableWindows.Events.OnHide += dockableWindowsEventsSink_OnHideEventHandler;
        }

        public override void StopCommand()
        {
            base.StopCommand();
            jz.UserInterfaceManager.DockableWindows.Events.OnHide -= dockableWindowsEventsSink_OnHideEventHandler;
            if (_dockableWindow is not null)
            {
                _dockableWindow.Visible = false;
            }
        }

        private void DockableWindowsEventsSink_OnHide(
            DockableWindow DockableWindow,
            EventTimingEnum BeforeOrAfter,
            NameValueMap Context,
            out HandlingCodeEnum HandlingCode)
        {
            // Reacts only after the hide has happened and only for this command's panel. Hide
            // events from other panels pass through untouched.
            if (BeforeOrAfter == EventTimingEnum.kAfter && DockableWindow == _dockableWindow)
            {
                if (commandIsRunning)
                {
                    StopCommand();
                }
            }

            // The event is always reported as not handled, so the hide itself goes ahead.
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
        }
    }
}
