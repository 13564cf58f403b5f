/*
 * Runs the placement plane redefine request on the active document, but only when the browser
 * selection reports a placement plane node.
 */
using Inventor;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Common;

namespace Autodesk.BIMContent.Inventor.Commands
{
    public class CeRedefinePlacementPlaneCommand: CeCommand
    {
        public CeRedefinePlacementPlaneCommand(Application application) : base(application, CeModelerConstants.ContextualRedefinePlacementPlaneCommand)
        {
            // jz is set from the constructor argument and is used to reach the active document in
            // OnExecute.
            jz = application;
        }

        protected override void OnExecute(NameValueMap context)
        {
            // Get Selected Node, ensure it is a placement plane node, otherwise no-op
            var documentManager = CeDocumentManager.Instance;
            var documentUI = documentManager.GetDocumentUIManager(jz.ActiveDocument);
            var browser = documentUI.Browser;
            var status = browser.GetBrowserSelectStatus();

            if (status.PlacementPlaneNodeSelected == true)
            {

                // The request is looked up by its fixed id in the shared transaction manager and
                // executed on the active document.
                var job = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.PlacementPlaneRedefineRequestID);
                job.Execute(jz.ActiveDocument, false, false);
            }
        }
    }
}
