using System.Windows.Forms;
using Autodesk.BIMContent.Inventor.Common;
using Inventor;
using Autodesk.BIMContent.Inventor.Properties;

namespace Autodesk.BIMContent.Inventor.Commands
{
    /// <summary>
    /// Command to rename a sub category
    /// </summary>
    public class CeRenameSubCategoryCommand : CeCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CeRenameSubCategoryCommand"/> class.
        /// </summary>
        /// <param name="application">The inventor application instance</param>
        public CeRenameSubCategoryCommand(global::Inventor.Application application)
            : base(application, CeModelerConstants.ContextualRenameSubCategoryCommand)
        {
        }

        /// <summary>
        /// Execute the command functionality
        /// </summary>
        /// <param name="context"></param>
        protected override void OnExecute(NameValueMap context)
        {
            var doc = (Document)jz.ActiveDocument;
            var selectSet = doc.SelectSet;
            // A rename target is recorded only when exactly one item is selected and it is a
            // client browser node.
            if (selectSet.Count == 1) {
                var select2 = selectSet[1];
                if (select2 is ClientBrowserNodeDefinition clientBrowserNode){
                    var documentManager = CeDocumentManager.Instance;
                    var documentUIManager = documentManager.GetDocumentUIManager(jz.ActiveDocument);
                    documentUIManager?.Browser?.SetPendingRenameNode(clientBrowserNode);
                }
                // The status text is set for any single selection, even one that is not a browser
                // node.
                CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUB_RENAME;
            }
            // F2 is always sent to start the browser's in-place edit, whatever the selection.
            SendKeys.SendWait("{F2}");
        }
    }
}
