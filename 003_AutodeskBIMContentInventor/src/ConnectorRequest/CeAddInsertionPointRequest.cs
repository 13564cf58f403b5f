using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Inventor;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    /// <summary>
    /// Request call when add insetion point
    /// </summary>
    internal class CeAddInsertionPointRequest : CeRequest
    {
        public override string GetInternalName()
        {
            return "AddInsertionPoint";
        }

        public override string GetCommandName()
        {
            return Properties.Resources.Browser_InsertionPoint_Name;
        }

        /// <summary>
        /// The context is the work point that becomes the insertion point of the BIM definition.
        /// </summary>
        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            if (!(RequestContext is WorkPoint workPoint))
                return false;

            workPoint.Name = Properties.Resources.Browser_InsertionPoint_Name;
            CeDocumentManager.Instance[document].TransformationManager.Elements[workPoint.Name] = new CeTransformationElement(workPoint);
            CeDocumentManager.Instance[document].SerializeDocument(document);
            return true;
        }
    }
}
