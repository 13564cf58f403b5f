/*
 * Names the feature flags and keeps a table of their default values, keyed by those names.
 */
namespace Autodesk.BIMContent
{
    using System.Collections.Generic;

    internal static class FeatureFlags
    {
        public const string ENABLE_DX_EXPORT = "enable-dx-export";
        public const string ENFORCE_REVIT_CLASSIFICATION = "enforce-revit-classification";
        public const string ENABLE_BCD_FILE_EXPORT = "enable-bcd-file-export";
        public const string ENABLE_RFA_FILE_EXPORT = "enable-rfa-file-export";
        /// <summary>
        /// The keys mix kebab-case and camelCase spellings, so lookups should use these constants
        /// rather than retyped strings.
        /// </summary>
        public const string ENABLE_VOID_BODIES = "enableVoidBodies";
        public const string ENABLE_SYSTEM_CATEGORIES = "enableSystemCategories";
        public const string SEGMENT_KEY = "segmentKey";
        public const string ENABLE_SUBCATEGORY_ASSIGNMENT = "enableSubcategoryAssignment";
        public const string ENABLE_ADP_ANALYTICS = "enableAdpAnalytics";

        /// <summary>
        /// Every flag defaults to false except SEGMENT_KEY, which holds a string and defaults to
        /// empty. Values are typed object so boolean and string entries can share one dictionary.
        /// Readonly only fixes the reference, so entries can still be changed at runtime.
        /// </summary>
        public static readonly Dictionary<string, object> AllFeatureFlags = new Dictionary<string, object>()
        {
            { ENABLE_DX_EXPORT, false },
            { ENFORCE_REVIT_CLASSIFICATION, false },
            { ENABLE_BCD_FILE_EXPORT, false },
            { ENABLE_RFA_FILE_EXPORT, false },
            { ENABLE_VOID_BODIES, false },
            { ENABLE_SYSTEM_CATEGORIES, false },
            { ENABLE_SUBCATEGORY_ASSIGNMENT, false },
            { SEGMENT_KEY, string.Empty },
            { ENABLE_ADP_ANALYTICS, false}
        };
    }
}
