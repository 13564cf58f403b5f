/*
 * Removes one void body from the active document. It reads the browser's selection, and only when
 * a void body node is selected and at least one selected void geometry exists does it set that
 * geometry as the remove request's context and execute the request.
 */
using Autodesk.BIMContent.Inventor.Common;
using Inventor;
using System.Linq;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.UI;

namespace Autodesk.BIMContent.Inventor.Commands
{
    /// <summary>
    /// Command Class that removes the selected void body by executing a request.
    /// </summary>
    public class CeRemoveVoidBodyCommand : CeCommand
    {
        public CeRemoveVoidBodyCommand(Application application) 
            : base(application, CeModelerConstants.ContextualRemoveVoidBodyCommand)
        {
            this.inventorApplication = application;
        }

        protected override void OnExecute(NameValueMap context)
        {
            CeDocumentUIManager documentUiManager = CeDocumentManager.Instance.GetDocumentUIManager(inventorApplication.ActiveDocument);
            var selectStatus = documentUiManager.Browser.GetBrowserSelectStatus();
            // A null or empty geometry list counts as nothing selected, so the index 0 read below
            // always has an element.
            bool voidBodySelected = selectStatus.VoidBodyNodeSelected && selectStatus.SelectedVoidsGeometries != null &&
                                selectStatus.SelectedVoidsGeometries.Any();
            if(!voidBodySelected)
            {
              return;
          }
            var request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.VoidBodyRemoveRequestID) 
                as CeRemoveVoidBodyRequest;
            // Only the first selected geometry is removed; any further selected geometries are
            // ignored.
            request.RequestContext = selectStatus.SelectedVoidsGeometries[0];
            request.Execute(inventorApplication.ActiveDocument, false, false);
        }
    }
}
