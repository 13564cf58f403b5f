/*
 * Provides the cable tray variant of the connector command. It builds a default multi-shape
 * NutPlate connector. When executed, it either brings an already open connector dialog back to the
 * front, or runs the base setup and opens a new modeless CeCableTrayConnectorDialog owned by the
 * Inventor main window.
 */
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CeCableTrayConnectorCommand : CeConnectorCommand
    {
        public CeCableTrayConnectorCommand(global::Inventor.Application application)
           : base(application, CeModelerConstants.ConnectorCableTrayCommand)
        {

        }

        /// <summary>
        /// Uses the active document's units, or null without one, and the next id from the current
        /// connector manager; the id doubles as the initial name.
        /// </summary>
        public override CeConnector CreateDefaultConnector()
        {
            var document = APIGlobals.GetActiveDocument();
            var documentUnits = document?.UnitsOfMeasure;

            CeConnector connector = new CeMultiShapeConnector(documentUnits, CeDocumentManager.Instance.Current.ConnectorManager.GetNextConnectorId(), CeConnectorType.NutPlate);
            connector.ConnectorName = connector.ConnectorId;

            return connector;
        }

        protected override void OnExecute(NameValueMap context)
        {
            // A repeat click while running reuses the open dialog instead of creating a second
            // one.
            if (commandIsRunning && connectorDialog != null)
            {
                connectorDialog.Show();
                connectorDialog.Focus();
            }
            else
            {
                base.OnExecute(context);
                connectorDialog = new CeCableTrayConnectorDialog(this, connector, isEditing);

                // EnsureHandle creates the dialog's native window so its Owner can be set to the
                // main window before Show.
                var owner = new System.Windows.Interop.WindowInteropHelper(connectorDialog);
                owner.EnsureHandle();
                owner.Owner = CeUtils.GetMainWindow();

                connectorDialog.Show();
                connectorDialog.Activate();
            }
        }
    }
}
