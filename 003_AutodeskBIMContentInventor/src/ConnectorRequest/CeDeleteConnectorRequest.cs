/*
 * Deletes connectors whose ids arrive as a string list in the request context. Each existing
 * connector runs its deletion hook and is removed, the document is updated, and then the UI
 * manager is told about each id. The whole commit then repeats once with secondCall set.
 */
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    internal class CeDeleteConnectorRequest : CeRequest
    {
        public override string GetInternalName()
        {
            return CeModelerConstants.ConnectorDeleteRequestID;
        }

        public override string GetCommandName()
        {
            return Resources.DeleteConnectorRequestDisplay;
        }

        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            // Any other context type fails the commit with no changes.
            if (!(this.RequestContext is List<string> connectorIDs))
            {
                return false;
            }

            var connectorManager = CeDocumentManager.Instance[document].ConnectorManager;

            foreach (var connectorID in connectorIDs)
            {
                var connector = connectorManager[connectorID];
                // Unknown ids are skipped here, but they are still passed to the UI manager below.
                if (connector is not null)
                {
                    connector.OnDeletingConnector(CeAddInGlobals.ActiveDocument);
                    connectorManager.Connectors.Remove(connectorID);
                }
            }
            // Update document first then update ui, or Undo will remove the connector body twice.
            CeDocumentManager.Instance.UpdateDocument(document);

            var docuiMngr = CeDocumentManager.Instance.GetDocumentUIManager(document);
            // This returns false even though the connectors are already removed and the document
            // updated.
            if (docuiMngr == null)
            {
                return false;
            }
            foreach (var connectorID in connectorIDs)
            {
                docuiMngr.OnDeletingConnector(connectorID);
            }
            CeUtils.UpdateVoidBodyNodeStatus();
            // The nested call passes secondCall true, so it runs at most once more. Its result is
            // ignored and true is returned.
            if (!secondCall)
            {
                // try again for the typical Duct like connectors
                this.OnCommit(document, secondCall: true);
            }

            return true;
        }
    }
}
