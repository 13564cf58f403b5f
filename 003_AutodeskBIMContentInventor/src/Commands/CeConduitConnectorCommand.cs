/*
 * Conduit variant of the connector command. Each new connector it starts from is a circular
 * connector of conduit type, and its ID and initial name come from the current document's
 * connector manager. Running the command opens a conduit connector dialog that reports back to
 * this command, or brings forward the dialog that is already open.
 */
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Common;

using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CeConduitConnectorCommand : CeConnectorCommand
    {
        public CeConduitConnectorCommand(global::Inventor.Application application) : base(application, CeModelerConstants.ConnectorConduitCommand)
        {
            
        }

        public override CeConnector CreateDefaultConnector()
        {
            // With no active document the null-conditional passes null units to the connector
            // instead of throwing.
            var unitOfMeasure = APIGlobals.GetActiveDocument()?.UnitsOfMeasure;

            // The ID is only fetched here; the base class calls ConfirmNextConnectorId when a
            // connection is processed.
            var newConnector = new CeCircularConnector(
                unitOfMeasure,
                CeDocumentManager.Instance.Current.ConnectorManager.GetNextConnectorId(),
                CeConnectorType.Conduit);

            // The name starts out identical to the ID.
            newConnector.ConnectorName = newConnector.ConnectorId;

            return newConnector;
        }

        protected override void OnExecute(global::Inventor.NameValueMap context)
        {
            // A second run while the command is active creates no second dialog and just re-shows
            // and focuses the open one.
            if (commandIsRunning && connectorDialog != null)
            {
                connectorDialog.Show();
                connectorDialog.Focus();
                return;
            }
            base.OnExecute(context);

            // Built after the base run, so the dialog gets the connector and editing flag as they
            // stand at that point.
            connectorDialog = new CeConduitConnectorDialog(this, connector, isEditing);
            // EnsureHandle creates the window handle so the Inventor main window can be set as
            // owner before the window is shown.
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(connectorDialog);
            helper.EnsureHandle();
            helper.Owner = Utility.CeUtils.GetMainWindow();
            connectorDialog.Show();
            connectorDialog.Activate();
        }        
    }
}
