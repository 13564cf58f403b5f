/*
 * Removes all void bodies of the active document by running the remove-all request from the global
 * transaction manager. The request runs only while a void body node is selected in that document's
 * browser, which makes this a contextual action on that node.
 */
using Autodesk.BIMContent.Inventor.Common;
using Inventor;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Utility;

namespace Autodesk.BIMContent.Inventor.Commands
{
    /// <summary>
    /// Command Class that removes all void bodies by executing a request.
    /// </summary>
    public class CeRemoveAllVoidBodiesCommand: CeCommand
    {
        public CeRemoveAllVoidBodiesCommand(Application application):
            base(application, CeModelerConstants.ContextualRemoveAllVoidBodiesCommand)
        {
            this.inventorApplication = application;
        }

        protected override void OnExecute(NameValueMap context)
        {
            var documentUiManager = CeDocumentManager.Instance.GetDocumentUIManager(inventorApplication.ActiveDocument);
            CeBrowserSelectStatus selectStatus = documentUiManager.Browser.GetBrowserSelectStatus();
            // Only the node being selected is checked; which void is selected does not matter,
            // since every one is removed.
            if (selectStatus.VoidBodyNodeSelected)
            {
                CeRequest request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.VoidBodiesRemoveAllRequestID);
                request.Execute(inventorApplication.ActiveDocument, false, false);
            }
        }
    }
}
