using Autodesk.BIMContent.Inventor.API.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    /// <summary>
    /// Singleton manager for category-subcategory compatibility mappings
    /// Loads RevitSubcategoryAssignments.json and provides validation methods
    /// </summary>
    public class CeSubCategoryCompatibilityManager
    {
        /// <summary>
        /// Created once on first access to Instance and never reset, so a failed load stays failed
        /// for the life of the process.
        /// </summary>
        private static CeSubCategoryCompatibilityManager _instance;
        private static readonly object _threadLock = new object();

        /// <summary>
        /// Format template for the embedded resource name; the file name below is substituted into
        /// the placeholder.
        /// </summary>
        private readonly string _resPath = "Autodesk.BIMContent.Inventor.API.Resources.{0}";
        private readonly string _subcategoryAssignmentsJsonFile = "RevitSubcategoryAssignments.json";

        /// <summary>
        /// Keys are category type IDs and values the subcategory type IDs allowed under them;
        /// lookups are case-sensitive because both collections use the default string comparer.
        /// </summary>
        private readonly Dictionary<string, HashSet<string>> _categoryToSubcategoryMap;

        private bool _isLoaded = false;
        private bool _loadFailed = false;

        /// <summary>
        /// Singleton instance property with thread-safe lazy initialization
        /// </summary>
        public static CeSubCategoryCompatibilityManager Instance
        {
            get
            {
                // Fast path without taking the lock once the instance exists.
                if (_instance != null)
                    return _instance;

                lock (_threadLock)
                {
                    // Checked again inside the lock so two threads racing past the first check do
                    // not both construct and load the mappings.
                    if (_instance == null)
                    {
                        _instance = new CeSubCategoryCompatibilityManager();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Private constructor to enforce singleton pattern
        /// </summary>
        private CeSubCategoryCompatibilityManager()
        {
            _categoryToSubcategoryMap = new Dictionary<string, HashSet<string>>();
            // Loading runs inside the constructor, so the first caller of Instance pays for
            // reading and parsing the JSON.
            LoadMappings();
        }


        /// <summary>
        /// Check if a subcategory is compatible with a specific category
        /// </summary>
        /// <param name="subcategoryTypeId">Subcategory Type ID</param>
        /// <param name="categoryTypeId">Category Type ID</param>
        /// <returns>True if compatible</returns>
        public bool IsSubcategoryCompatibleWithCategory(string subcategoryTypeId, string categoryTypeId)
        {
            return IsSubcategoryCompatibleWithCategory(subcategoryTypeId, categoryTypeId, false);
        }

        /// <summary>
        /// Check if a subcategory is compatible with a specific category (with custom subcategory support)
        /// </summary>
        /// <param name="subcategoryTypeId">Subcategory Type ID</param>
        /// <param name="categoryTypeId">Category Type ID</param>
        /// <param name="isCustomSubcategory">If true, bypass validation (allow any custom subcategory)</param>
        /// <returns>True if compatible or custom subcategory</returns>
        public bool IsSubcategoryCompatibleWithCategory(string subcategoryTypeId, string categoryTypeId, bool isCustomSubcategory)
        {
            // Custom subcategories are allowed on any category
            if (isCustomSubcategory)
            {
                // Custom subcategories skip every check, including whether the mappings loaded at
                // all.
                return true;
            }

            // If JSON failed to load, block all subcategory assignments
            if (_loadFailed || !_isLoaded)
            {
                Logger.Error("SubcategoryCompatibilityManager: Mappings not loaded, blocking assignments");
                return false;
            }

            // Handle null/empty TypeIds
            if (string.IsNullOrEmpty(subcategoryTypeId) || string.IsNullOrEmpty(categoryTypeId))
            {
                Logger.Warn($"SubcategoryCompatibilityManager: Null or empty TypeId - Category: '{categoryTypeId}', Subcategory: '{subcategoryTypeId}'");
                return false;
            }

            // Check if category exists in mappings
            if (!_categoryToSubcategoryMap.ContainsKey(categoryTypeId))
            {
                // A category absent from the JSON is treated the same as one with an empty list:
                // nothing is allowed.
                Logger.Warn($"SubcategoryCompatibilityManager: Category '{categoryTypeId}' not found in mappings, blocking subcategory assignments");
                return false;
            }

            return _categoryToSubcategoryMap[categoryTypeId].Contains(subcategoryTypeId);
        }

        /// <summary>
        /// Get all compatible subcategories for a category
        /// </summary>
        /// <param name="categoryTypeId">Category Type ID</param>
        /// <returns>Collection of compatible subcategory Type IDs</returns>
        public IEnumerable<string> GetCompatibleSubcategories(string categoryTypeId)
        {
            // If JSON failed to load, return empty - no subcategories allowed
            if (_loadFailed || !_isLoaded)
            {
                return Enumerable.Empty<string>();
            }

            // Handle null/empty categoryTypeId
            if (string.IsNullOrEmpty(categoryTypeId))
            {
                return Enumerable.Empty<string>();
            }

            if (_categoryToSubcategoryMap.ContainsKey(categoryTypeId))
            {
                // Returns the live internal set; a caller that casts it back to HashSet could
                // change the mappings for everyone.
                return _categoryToSubcategoryMap[categoryTypeId];
            }

            Logger.Warn($"SubcategoryCompatibilityManager: Category '{categoryTypeId}' not found in mappings");
            return Enumerable.Empty<string>(); // Return empty if category not found
        }

        /// <summary>
        /// Check if a category has any compatible subcategories
        /// </summary>
        /// <param name="categoryTypeId">Category Type ID</param>
        /// <returns>True if category has compatible subcategories</returns>
        public bool HasCompatibleSubcategories(string categoryTypeId)
        {
            // If JSON failed to load, no subcategories are allowed
            if (_loadFailed || !_isLoaded || string.IsNullOrEmpty(categoryTypeId))
            {
                return false;
            }

            // A category mapped to an empty array counts as having no compatible subcategories.
            return _categoryToSubcategoryMap.ContainsKey(categoryTypeId) &&
                   _categoryToSubcategoryMap[categoryTypeId].Count > 0;
        }

        /// <summary>
        /// Get diagnostic information about loaded mappings
        /// </summary>
        /// <returns>Number of categories with mappings</returns>
        public int GetMappedCategoryCount()
        {
            // Counts entries even after a failed load, so a partial load before an exception can
            // give a nonzero count while IsLoaded is false.
            return _categoryToSubcategoryMap.Count;
        }

        /// <summary>
        /// Check if mappings were loaded successfully
        /// </summary>
        /// <returns>True if mappings are loaded and available</returns>
        public bool IsLoaded()
        {
            return _isLoaded && !_loadFailed;
        }

        /// <summary>
        /// Load subcategory assignments from embedded JSON resource
        /// </summary>
        private void LoadMappings()
        {
            string jsonContent = null;

            try
            {
                using (Stream stream = Utils.GetResPath(string.Format(_resPath, _subcategoryAssignmentsJsonFile)))
                {
                    if (stream == null)
                    {
                        Logger.Error("SubcategoryCompatibilityManager: Failed to load resource stream for RevitSubcategoryAssignments.json");
                        _loadFailed = true;
                        return;
                    }

                    using (StreamReader reader = new StreamReader(stream))
                    {
                        jsonContent = reader.ReadToEnd();
                    }
                }

                // An empty resource is a failure, not an empty mapping, so the manager stays
                // unloaded.
                if (string.IsNullOrEmpty(jsonContent))
                {
                    Logger.Error("SubcategoryCompatibilityManager: RevitSubcategoryAssignments.json is empty");
                    _loadFailed = true;
                    return;
                }

                // Parse JSON
                JObject root = JObject.Parse(jsonContent);
                var mappingsObject = root["mappings"] as JObject;

                if (mappingsObject == null)
                {
                    Logger.Error("SubcategoryCompatibilityManager: 'mappings' property not found in JSON");
                    _loadFailed = true;
                    return;
                }

                // Process each category and its subcategories
                foreach (var categoryProperty in mappingsObject)
                {
                    string categoryTypeId = categoryProperty.Key;
                    var subcategoryArray = categoryProperty.Value as JArray;

                    // A category whose value is not an array is skipped with a warning; the rest
                    // of the file still loads.
                    if (subcategoryArray == null)
                    {
                        Logger.Warn($"SubcategoryCompatibilityManager: Invalid subcategory array for category '{categoryTypeId}'");
                        continue;
                    }

                    // Load all subcategories into HashSet for O(1) lookup
                    var subcategorySet = new HashSet<string>();
                    foreach (var subcategory in subcategoryArray)
                    {
                        string subcategoryTypeId = subcategory.Value<string>();
                        // Null or empty entries are dropped, and duplicates collapse in the set.
                        if (!string.IsNullOrEmpty(subcategoryTypeId))
                        {
                            subcategorySet.Add(subcategoryTypeId);
                        }
                    }

                    // Indexer assignment means a repeated category key keeps the last list read.
                    _categoryToSubcategoryMap[categoryTypeId] = subcategorySet;
                }

                // Set only after every category is processed; any exception above leaves it false.
                _isLoaded = true;
                Logger.Info($"SubcategoryCompatibilityManager: Successfully loaded {_categoryToSubcategoryMap.Count} category mappings");
            }
            catch (Exception ex)
            {
                Logger.Error($"SubcategoryCompatibilityManager: Failed to load mappings - {ex.Message}", ex);
                // Any parse or read error marks the load failed, which makes every compatibility
                // check return false.
                _loadFailed = true;
            }
        }
    }
}
