/*
 * Runs the void body redefine request on the active document, but only when that document's
 * browser reports a selected void body node; otherwise the command does nothing.
 */
using Autodesk.BIMContent.Inventor.Common;
using Inventor;
using Autodesk.BIMContent.Inventor.ConnectorRequest;

namespace Autodesk.BIMContent.Inventor.Commands
{
    public class CeRedefineVoidBodyCommand : CeCommand
    {
        public CeRedefineVoidBodyCommand(Application application) : base(application, CeModelerConstants.ContextualRedefineVoidBodyCommand)
        {
            // Kept so that OnExecute can read the document that is active at the time the command
            // runs.
            inventorApplication = application;
        }

        protected override void OnExecute(NameValueMap context)
        {
            CeDocumentManager documentManager = CeDocumentManager.Instance;
            var selectStatus = documentManager.GetDocumentUIManager(inventorApplication.ActiveDocument).Browser.GetBrowserSelectStatus();
            if (selectStatus.VoidBodyNodeSelected)
            {
                // The request is fetched by ID from the global transaction manager on each run
                // rather than held by the command.
                CeRequest request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.VoidBodyRedefineRequestID);
                request.Execute(inventorApplication.ActiveDocument, false, false);
            }
        }
    }
}
