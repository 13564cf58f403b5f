/*
 * Deletes the subcategories selected in the active document's browser by passing them to the
 * transaction manager's subcategory-delete request. If nothing is selected, it does nothing.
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
    public class CeDeleteSubCategoryCommand : CeCommand
    {
        public CeDeleteSubCategoryCommand(Application application) : base(application, CeModelerConstants.ContextualDeleteSubCategoryCommand)
        { }

        protected override void OnExecute(NameValueMap context)
        {
            var iManager = CeDocumentManager.Instance;


            // The selection comes from the browser of the active document's UI manager. The
            // context map passed to OnExecute is never read.
            var selStatus = iManager.GetDocumentUIManager(Application.ActiveDocument).Browser.GetBrowserSelectStatus();

            var selected = selStatus.SelectedSubCategories;
            // An empty selection skips fetching and running the request entirely, so no delete
            // runs.
            if(selected.Count > 0)
                {
                var request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.SubCategoryDeleteRequestID);
                request.RequestContext = selected;
                request.Execute(Application.ActiveDocument, false, false);
            }
        }
    }
}
