/*
 * Passes the connector held in the request context to the document's UI manager, which starts
 * editing it, and then updates the document. Any other context type, or any exception along the
 * way, makes the commit return false.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.UI;
using Inventor;
using System.Windows.Forms;
using Autodesk.BIMContent.Inventor.Properties;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    internal class CeEditConnectorRequest : CeRequest
    {
        #region Public Methods

        public override string GetInternalName()
        {
            return CeModelerConstants.ConnectorEditRequestID;
        }

        public override string GetCommandName()
        {
            return Resources.EditConnectorRequestDisplay;
        }

        /// <summary>
        /// Called after all ConnectorRequest have finished, to perform the edit connector command
        /// </summary>
        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            if (RequestContext is not API.InventorInternal.CeConnector connector)
            {
                return false;
            }

            try
            {
                CeDocumentManager documentManagerInstance = CeDocumentManager.Instance;
                var documentUIManager = documentManagerInstance.GetDocumentUIManager(document);
                // If GetDocumentUIManager returns null, this call throws. The catch turns that
                // into false, and the document is not updated.
                documentUIManager.OnEditingConnector(connector);
                CeDocumentManager.Instance.UpdateDocument(document);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
