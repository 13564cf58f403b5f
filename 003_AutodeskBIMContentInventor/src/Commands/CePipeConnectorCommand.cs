/*
 * Runs the pipe connector command by building a default circular pipe connector and opening a
 * modeless pipe connector dialog owned by the main window. Executing again while the command runs
 * and a dialog exists only brings that dialog forward.
 */
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using System.Windows.Interop;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CePipeConnectorCommand : CeConnectorCommand
    {
        public CePipeConnectorCommand(Application application) : base(application, Common.CeModelerConstants.ConnectorPipeCommand)
        {
        }

        public override CeConnector CreateDefaultConnector()
        {
            var activeDoc = APIGlobals.GetActiveDocument();
            var uom = activeDoc?.UnitsOfMeasure;
            // Units come from the active document when one exists, and null is passed otherwise;
            // the id is the next one from the current document's connector manager.
            var connector = new CeCircularConnector(uom, CeDocumentManager.Instance.Current.ConnectorManager.GetNextConnectorId(), CeConnectorType.CeConnectorType_Pipe);
            connector.ConnectorName = connector.ConnectorId;
            return connector;
            
        }

        protected override void OnExecute(NameValueMap context)
        {
            // Reuses the open dialog while the command runs instead of building a new one.
            if (commandIsRunning == true && connectorDialog != null)
            {
                connectorDialog.Show();
                ((System.Windows.UIElement)connectorDialog).Focus();
                return;
            }

            // Call base
            base.OnExecute(context);

            connectorDialog = new CePipeConnectorDialog(this, connector, isEditing);            

            // Set as a child window of the main window
            var interopHelper = new WindowInteropHelper(connectorDialog);
            // The native handle has to exist before Owner can be set, which ties the dialog to the
            // main window.
            interopHelper.EnsureHandle();
            interopHelper.Owner = CeUtils.GetMainWindow();

            connectorDialog.Show();
            connectorDialog.Activate();
        }
    }
}
