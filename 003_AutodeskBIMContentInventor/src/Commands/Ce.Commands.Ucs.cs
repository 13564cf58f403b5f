/*
 * Runs Inventor's built-in UCS command from the add-in's own button. Starting disables the button,
 * launches the built-in control definition if it exists, then stops at once, which re-enables the
 * button.
 */
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CeUCSCommand : CeCommand
    {

        #region constructors
        public CeUCSCommand(global::Inventor.Application application)
            : base(application, CeModelerConstants.BIMUCSCommand)
        {
        }
        #endregion

        #region protected override methods

        protected override void StartCommand()
        {
            base.StartCommand();
            ButtonDefinition.Enabled = false;
            ControlDefinition controlDef = CeAddInGlobals.Application.CommandManager.ControlDefinitions[
                CeModelerConstants.UCSCommand];
            // A missing control definition is skipped, and StopCommand still runs.
            if (controlDef != null)
            {
                controlDef.Execute2(true);
            }
            StopCommand();
        }

        public override void StopCommand()
        {
            base.StopCommand();
            ButtonDefinition.Enabled = true;
        }

        public void OnClose()
        {
            // Closing has the same effect as stopping, so the button is enabled again.
            StopCommand();
        }
        #endregion
    }
}
