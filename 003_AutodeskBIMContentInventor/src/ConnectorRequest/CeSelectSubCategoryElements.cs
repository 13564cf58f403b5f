/*
 * Selects in the document the geometry tied to the sub-categories named in RequestContext.
 * OnCommit rehydrates the parameters manager's dependencies, then matches each name against its
 * Revit sub-categories while ignoring case. It puts the dependent entities of each match's
 * geometry element references into an object collection and hands that collection to the
 * document's selection set.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Utility;
using System;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    public class CeSelectSubCategoryElements : CeRequest
    {
        #region CeRequest

        public override string GetCommandName()
        {
            return Properties.Resources.SelectSubCategoryElementsRequestDisplay;
        }

        public override string GetInternalName()
        {
            return CeModelerConstants.SubCategorySelectElementsRequestID;
        }

        protected override bool OnCommit(global::Inventor.Document document, bool secondCall = false)
        {
            var subCategoryNames = RequestContext as List<string>;
            // A missing context, or one that is not a list of strings, makes the request fail.
            if (subCategoryNames == null)
                return false;

            CeParametersManager parametersManager = CeDocumentManager.Instance[document]?.ParametersManager;
            // Also fails when the document has no entry in the document manager or that entry has
            // no parameters manager.
            if (parametersManager == null)
                return false;

            parametersManager.RehydrateDependencies();

            foreach (var subCategoryName in subCategoryNames)
            {
                // Find returns the first sub-category whose name matches; a name with no match is
                // skipped.
                var nodeSubCategory = parametersManager.RevitSubCategories.Find(x => x.Name.Equals(subCategoryName, StringComparison.OrdinalIgnoreCase));

                if (nodeSubCategory != null)
                {
                    global::Inventor.ObjectCollection objs = CeAddInGlobals.Application.TransientObjects.CreateObjectCollection();
                    foreach (var referenceObj in nodeSubCategory.GeometryElementReferences)
                    {
                        // References that are not sub-category geometry elements, or that have no
                        // dependent entity, are left out of the collection.
                        var entity = (referenceObj.Value as CeSubCategoryGeometryElement)?.DependentEntity;
                        if (entity != null)
                            objs.Add(entity);
                    }
                    // SelectMultiple is called once for each matched sub-category.
                    document.SelectSet.SelectMultiple(objs);
                }
            }
            // An empty name list still reports success without selecting anything.
            return true;
        }
        #endregion
    }
}
