/*
 * Runs the transaction manager's select-elements request on the subcategories selected in the
 * active document's browser. It follows the same steps as the delete command: read the selection,
 * check that it is not empty, then execute.
 */
using Autodesk.BIMContent.Inventor;
using Autodesk.BIMContent.Inventor.Dialog.Model;
using Autodesk.BIMContent.Inventor.Common.Extensions;
using Autodesk.BIMContent.Inventor.Commands;
using Inventor;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Common;

namespace Autodesk.BIMContent.Addin.Common.Commands
{
    public class CeSelectSubCategoryElementsCommand : CeCommand
    {
        public CeSelectSubCategoryElementsCommand(Application application) : base(application, CeModelerConstants.ContextualSelectSubCategoryElementsCommand)
        { }

        protected override void OnExecute(NameValueMap context)
        {
            var iManager = CeDocumentManager.Instance;
            var selStatus = iManager.GetDocumentUIManager(Application.ActiveDocument).Browser.GetBrowserSelectStatus();
            var selected = selStatus.SelectedSubCategories;

            // With zero selected subcategories, the request is never fetched or run, so the
            // command silently does nothing.
            if (selected.Count > 0)
            {
                var request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.SubCategorySelectElementsRequestID);
                // The request gets the selection collection itself as its context. The context
                // parameter of OnExecute is not used.
                request.RequestContext = selected;
                request.Execute(Application.ActiveDocument, false, false);
            }
        }
    }
}
