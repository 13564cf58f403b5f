/*
 * Copies the built-in category list from RevitBuiltInUtils into fresh RevitCategory objects,
 * carrying over Name, TypeId and Parameters. It can return the whole list or one category looked
 * up by TypeId or by name, and it also maps a few system category TypeIds to family template file
 * names.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;

namespace Autodesk.BIMContent.Inventor.API.Utility
{
    public static class RevitUtils
    {
        /// <summary>
        /// Categories with a null TypeId are left out, so the result can be shorter than the
        /// built-in list; each call builds new wrapper objects.
        /// </summary>
        public static List<IRevitCategory> GetAllRevitCategories()
        {
            List<IRevitCategory> categories = new List<IRevitCategory>();
            List<CeRevitCategory> allRevitCategories = RevitBuiltInUtils.GetAllBuiltInCategory().ToList();
            foreach (CeRevitCategory revitCategory in allRevitCategories)
            {
                if (revitCategory.TypeId != null)
                {
                    categories.Add(new RevitCategory()
                    {
                        Name = revitCategory.Name,
                        TypeId = revitCategory.TypeId,
                        Parameters = revitCategory.Parameters,
                    });
                }
            }

            return categories;
        }

        /// <summary>
        /// Returns the first built-in category whose TypeId equals the argument exactly, or null
        /// when none does.
        /// </summary>
        public static IRevitCategory GetRevitCategoryByTypeId(string categoryTypeId)
        {
            CeRevitCategory ceRevitCategory = RevitBuiltInUtils.GetAllBuiltInCategory().FirstOrDefault(x => x.TypeId == categoryTypeId);
            if (ceRevitCategory == null)
                return null;
            return new RevitCategory()
            {
                Name = ceRevitCategory.Name,
                TypeId = ceRevitCategory.TypeId,
                Parameters = ceRevitCategory.Parameters,
            };
        }

        /// <summary>
        /// Works like the TypeId lookup, but matches on Name with an exact, case-sensitive
        /// comparison; the first match wins.
        /// </summary>
        public static IRevitCategory GetRevitCategoryByName(string categoryName)
        {
            CeRevitCategory ceRevitCategory = RevitBuiltInUtils.GetAllBuiltInCategory().FirstOrDefault(x => x.Name == categoryName);
            if (ceRevitCategory == null)
                return null;
            return new RevitCategory()
            {
                Name = ceRevitCategory.Name,
                TypeId = ceRevitCategory.TypeId,
                Parameters = ceRevitCategory.Parameters,
            };
        }

        /// <summary>
        /// Only the five wall, stair, ceiling, roof and floor TypeIds map to a template, and any
        /// other key gives null. A null key makes Dictionary.TryGetValue throw. The returned names
        /// are the ones TransformationUtils.CalculateMatrixTransformation sends to GenericMatrix.
        /// </summary>
        public static string GetSystemFamilyTemplateName(string systemCategoryTypeId)
        {
            Dictionary<string, string> revitFamilyTemplateNames = new Dictionary<string, string>()
            {
                { "autodesk.revit.category.local:walls-1.0.0", "Wall Imperial.rft" },
                { "autodesk.revit.category.local:stairs-1.0.0", "Stair Imperial.rft" },
                { "autodesk.revit.category.local:ceilings-1.0.0", "Ceiling Imperial.rft" },
                { "autodesk.revit.category.local:roofs-1.0.0", "Roof Imperial.rft" },
                { "autodesk.revit.category.local:floors-1.0.0", "Floor Imperial.rft" },
            };


            return revitFamilyTemplateNames.TryGetValue(systemCategoryTypeId, out var templateName) ? templateName : null;
        }
    }
}
