using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.API.Utility
{
    /// <summary>
    /// Maps Revit subcategory names to display names shown in the Inventor UI.
    /// Only entries that change the name are added to the override dictionary.
    /// </summary>
    public static class SubcategoryDisplayNameMapper
    {
        // Key: subcategory TypeId.
        // Value: display name to show instead of the default name.
        // Only add entries where the new name differs from the Revit DisplayName.
        private static readonly Dictionary<string, string> NameOverrides = new Dictionary<string, string>
        {
            { "autodesk.revit.category.family:bridgeGirders-1.0.0", "Primarys" },
        };

        /// <summary>
        /// Returns the display name for a subcategory TypeId.
        /// Falls back to the provided defaultName if no override exists.
        /// </summary>
        /// <param name="typeId">Subcategory TypeId</param>
        /// <param name="defaultName">Name used when no override exists</param>
        public static string GetDisplayName(string typeId, string defaultName)
        {
            // A null or empty TypeId skips the lookup, because the dictionary throws on a null
            // key. defaultName comes back unchanged and may itself be null.
            if (string.IsNullOrEmpty(typeId))
            {
                return defaultName;
            }

            // The match is ordinal and case-sensitive, so a TypeId that differs only in case gets
            // defaultName.
            return NameOverrides.TryGetValue(typeId, out var overridden) ? overridden : defaultName;
        }

        /// <summary>
        /// Returns true if an override exists for the given TypeId.
        /// </summary>
        public static bool HasOverride(string typeId)
        {
            // This uses the same guard as GetDisplayName, so it never throws and gives false for a
            // null or empty TypeId.
            return !string.IsNullOrEmpty(typeId) && NameOverrides.ContainsKey(typeId);
        }
    }
}
