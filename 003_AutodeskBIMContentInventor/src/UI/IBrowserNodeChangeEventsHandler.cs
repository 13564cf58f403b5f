/*
 * Callbacks for adding, updating and deleting connector and void body nodes in the browser. Each
 * callback receives the node definition id as a string together with the affected BrowserNode.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.UI
{
    public interface IBrowserNodeChangeEventsHandler
    {
        void OnAddingConnectorNode(string strNodeDefId, BrowserNode node);

        void OnUpdatingConnectorNode(string strNodeDefId, BrowserNode node);

        void OnDeletingConnectorNode(string strNodeDefId, BrowserNode node);

        void OnAddingVoidBodyNode(string strNodeDefId, BrowserNode node);

        void OnUpdatingVoidBodyNode(string strNodeDefId, BrowserNode node);

        void OnDeletingVoidBodyNode(string strNodeDefId, BrowserNode node);
    }
}
