/*
 * Decides whether a selection of geometry covers every removable piece of some subcategory in the
 * current document. One method counts, for a single subcategory, the referenced entities that are
 * valid, active, part of the document and still resolve back to that subcategory by name. The
 * other method groups the selection by resolved subcategory and compares each group's size with
 * that count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Utility;

namespace Autodesk.BIMContent.Inventor.Utility;

internal static class SubCategorySelectionUtils
{
    public static int CountRemovableGeometryInCurrentDocument(
        CeParametersManager paramMgr,
        global::Inventor.Document document,
        CeSubCategoryInfo subCategory)
    {
        if (paramMgr == null || document == null || subCategory?.GeometryElementReferences == null)
        {
            return 0;
        }

        paramMgr.RehydrateDependencies();
        return subCategory.GeometryElementReferences.Values
            .Count(geometryReference =>
            {
                var dependentEntity = geometryReference?.DependentEntity;
                if (dependentEntity == null ||
                    !InventorUtils.IsValidSubCategoryGeometryType(dependentEntity) ||
                    !InventorUtils.IsSubCategoryGeometryActive(dependentEntity) ||
                    !InventorUtils.IsItemComponentOfCurrentDocument(dependentEntity, document))
                {
                    return false;
                }

                // A reference counts only if its entity still resolves to a subcategory with the
                // same name, compared ignoring case.
                var resolvedSubCategory = paramMgr.GetSubCategoryInfoByGeometryReference(dependentEntity);
                return resolvedSubCategory != null &&
                       string.Equals(
                           resolvedSubCategory.Name,
                           subCategory.Name,
                           StringComparison.OrdinalIgnoreCase);
            });
    }

    public static bool AnyAffectedSubcategoryFullySelected(
        CeParametersManager paramMgr,
        global::Inventor.Document document,
        IReadOnlyList<object> selectionList)
    {
        if (paramMgr == null || document == null || selectionList == null || selectionList.Count == 0)
        {
            return false;
        }

        // Each name is gathered once, and the set compares names case-sensitively.
        var affectedSubcategoryNames = new HashSet<string>(StringComparer.Ordinal);
        foreach (var item in selectionList)
        {
            if (item == null || !InventorUtils.IsValidSubCategoryGeometryType(item))
            {
                continue;
            }

            var subCategory = paramMgr.GetSubCategoryInfoByGeometryReference(item);
            if (subCategory != null)
            {
                affectedSubcategoryNames.Add(subCategory.Name);
            }
        }

        foreach (var subCategoryName in affectedSubcategoryNames)
        {
            var subCategory = paramMgr[subCategoryName];
            if (subCategory == null)
            {
                continue;
            }

            // Subcategories with nothing removable in this document are skipped, so a zero count
            // never counts as fully selected.
            var removableInDocument = CountRemovableGeometryInCurrentDocument(paramMgr, document, subCategory);
            if (removableInDocument == 0)
            {
                continue;
            }

            // Counts every selected item that resolves to this name, compared case-sensitively.
            // Example: 3 removable pieces with all 3 selected gives 3 >= 3 and returns true;
            // selecting 2 of 3 does not.
            var affectedInSelection = selectionList.Count(item =>
            {
                var resolvedSubCategory = paramMgr.GetSubCategoryInfoByGeometryReference(item);
                return resolvedSubCategory != null && string.Equals(resolvedSubCategory.Name, subCategoryName, StringComparison.Ordinal);
            });

            if (affectedInSelection >= removableInDocument)
            {
                return true;
            }
        }

        return false;
    }
}
