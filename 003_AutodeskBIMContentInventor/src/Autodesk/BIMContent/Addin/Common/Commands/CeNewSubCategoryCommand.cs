/*
 * Starts creating a new subcategory in the active document by running the transaction manager's
 * create-new subcategory request. Unlike the delete and select commands, it never reads the
 * browser selection.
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
    public class CeNewSubCategoryCommand : CeCommand
    {
        public CeNewSubCategoryCommand(Application application) : base(application, CeModelerConstants.ContextualAddSubCategoryCommand)
        { }

        protected override void OnExecute(NameValueMap context)
        {
            var request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.SubCategoryCreateNewRequestID);
            // Set to null on purpose, so the request gets no subcategory collection as its
            // context.
            request.RequestContext = null;
            request.Execute(Application.ActiveDocument, false, false);
        }
    }
}
