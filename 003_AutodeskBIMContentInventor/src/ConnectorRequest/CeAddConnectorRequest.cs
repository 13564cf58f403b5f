/*
 * Commits a connector carried in the request context. It registers the connector in the document's
 * connector manager under its id and rebuilds the document. On success it notifies the document UI
 * manager; if the rebuild throws, it rolls back the registration and reports failure.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.UI;
using Inventor;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    public class CeAddConnectorRequest : CeRequest
    {
        public override string GetInternalName()
        {
            return CeModelerConstants.ConnectorCreateRequestID;
        }

        public override string GetCommandName()
        {
            return Resources.AddConnectorRequestDisplay;
        }

        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            bool result = true;
            // When the context is not a connector, nothing happens and the commit still returns
            // true.
            if (RequestContext is CeConnector connector)
            {
                CeConnector newConnector = connector;
                CeConnectorManager connectorManager = CeDocumentManager.Instance[document].ConnectorManager;

                connectorManager.Connectors.Add(newConnector.ConnectorId, newConnector);

                try
                {
                    CeDocumentManager.Instance.UpdateDocument(document);
                }
                catch (System.Exception)
                {
                    result = false;
                }

                if (!result)
                {
                    // Undoes the registration made before the update, so a failed commit leaves
                    // the manager's collection as it was.
                    connectorManager.Connectors.Remove(newConnector.ConnectorId);
                }
                else
                {
                    // The single-item list only feeds the loop below, so the UI manager is
                    // notified exactly once, for the new connector.
                    var list = new List<CeConnector>(1);
                    list.Add(newConnector);
                    CeDocumentUIManager docuiMngr = CeDocumentManager.Instance.GetDocumentUIManager(document);
                    foreach (CeConnector connectorElem in list)
                    {
                        docuiMngr.OnAddingConnector(connectorElem);
                    }
                }
            }
            return result;
        }
    }
}
