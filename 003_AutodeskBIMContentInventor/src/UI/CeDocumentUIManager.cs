/*
 * Gives a document one entry point for its browser UI by passing every call to a single
 * CeBrowserOperator, which is created for that document and disposed with it. UpdateResources
 * refreshes the placement plane and group nodes before syncing connector and void body nodes.
 * Connector add, edit and delete notifications are passed on so that single changes touch only
 * their own node.
 */
using System;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Inventor;

namespace Autodesk.BIMContent.Inventor.UI
{
    /// <summary>
    /// This class encapsulates how to access, add/delete/update UI from high level abstraction. 
    /// </summary>
    public class CeDocumentUIManager : IDisposable
    {
        private readonly Document document;

        private readonly CeBrowserOperator browserOp;

        public CeDocumentUIManager(Document document)
        {
            this.document = document;
            browserOp = new CeBrowserOperator(document);
        }

        public void Dispose()
        {
            browserOp.Dispose();
        }

        public void InitializeUI(CeConnectorManager connMgr, CeVoidGeometryManager vbMgr)
        {
            browserOp.InitializeBrowser();
            // Order matters here: InitializeBrowser marks the node cache stale, so this update
            // first clears and refills the id-to-node maps from the tree, then adds, updates or
            // removes connector nodes against them.
            browserOp.UpdateBrowser(connMgr, vbMgr);
        }

        public void UpdateResources(CeConnectorManager connMgr, CeVoidGeometryManager vbMgr)
        {
            browserOp.UpdateBrowserResources(connMgr, vbMgr);
        }

        public void DeInitializeUI()
        {
            browserOp.DeinitializeBrowser();
        }

        public void Refresh()
        {
            browserOp.RefreshBrowser();
        }

        public void OnAddingConnector(CeConnector connector)
        {
            browserOp.OnAddingConnector(connector);
        }

        public void OnEditingConnector(CeConnector connector)
        {
            browserOp.OnEditingConnector(connector);
        }

        public void OnDeletingConnector(string connectorId)
        {
            browserOp.OnDeletingConnector(connectorId);
        }

        public CeBrowser Browser
        {
            get { return browserOp.Browser; }
        }
    }
}
