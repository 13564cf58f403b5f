using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Inventor;
using System;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    /// <summary>
    /// Request call when assign element to subcategory
    /// </summary>
    public class CeAssignElementsToSubCategory : CeRequest
    {
        public override string GetInternalName()
        {
            return "AssignElementsToSubCategory";
        }

        public override string GetCommandName()
        {
            return Properties.Resources.IDS_CONTEXTUAL_AssignElementsToSubcategory;
        }

        /// <summary>
        /// The context pairs a subcategory name with the geometry to move into it; each element
        /// leaves the subcategory it was in.
        /// </summary>
        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            if (!(RequestContext is KeyValuePair<string, List<object>> assignment))
                return false;

            var manager = CeDocumentManager.Instance[document]?.ParametersManager;
            var subCategory = manager?.RevitSubCategories.Find(x => x.Name.Equals(assignment.Key, StringComparison.OrdinalIgnoreCase));
            if (subCategory == null)
                return false;

            foreach (dynamic element in assignment.Value)
            {
                manager.GetSubCategoryInfoByGeometryReference(element)?.RemoveGeometryElementReference(element);
                subCategory.AddGeometryElementReference(element);
            }
            CeDocumentManager.Instance.UpdateDocument(document);
            return true;
        }
    }
}
