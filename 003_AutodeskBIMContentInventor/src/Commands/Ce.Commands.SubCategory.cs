/*
 * Adapts a subcategory into runtime command data that GetCommandData can return; the command id is
 * the subcategory's TypeId, the same key used to find it, and the type defaults to
 * AddToSubCategory.
 */
using System;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    public class SubCategoryCommandData : IRuntimeCommandData
    {
        public CeSubCategoryInfo SubCategory { get; }

        // IRuntimeCommandData implementation
        public RuntimeCommandType CommandType { get; }

        public string CommandId => SubCategory.TypeId;

        public SubCategoryCommandData(CeSubCategoryInfo subCategory,
                                       RuntimeCommandType commandType = RuntimeCommandType.AddToSubCategory)
        {
            // A null subcategory throws, so CommandId can always read TypeId.
            SubCategory = subCategory ?? throw new ArgumentNullException(nameof(subCategory));
            CommandType = commandType;
        }
    }
}
