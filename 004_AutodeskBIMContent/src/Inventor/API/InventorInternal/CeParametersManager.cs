using Autodesk.BIMContent.BCD;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;
using Inventor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    /// <summary>
    ///     This class find and contains all Revit parameters from the Inventor document.
    /// </summary>
    [Serializable]
    public class CeParametersManager : CeManager
    {
        private List<CeRevitParameter> parameters = new List<CeRevitParameter>();
        private List<CeRevitParameter> typeParameters = new List<CeRevitParameter>();
        private string behaviorTypeFileName = string.Empty;
        private string revitCategoryTypeId = string.Empty;
        private string revitFamilyName = string.Empty;
        private string revitCategoryName = string.Empty;
        private List<CeSubCategoryInfo> subCategoryInfos = new List<CeSubCategoryInfo>();
        private CeRevitParameter familyTypeNameParameter;

        [JsonIgnore]
        internal Document Document { get; set; }

        [JsonIgnore]
        public IRevitBehavior BehaviorType
        {
            get { return RevitBuiltInUtils.GetRevitBehavior(behaviorTypeFileName); }
            set { behaviorTypeFileName = value?.TemplateName; }
        }

        [JsonIgnore]
        public CeRevitCategory RevitCategory
        {
            get
            {
                // If either behavior or the category name is empty, we don't enough information to find the category.
                if (string.IsNullOrEmpty(behaviorTypeFileName) || string.IsNullOrEmpty(revitCategoryTypeId))
                {
                    return null;
                }

                return RevitBuiltInUtils.GetCategoryFromBehavior(BehaviorType, revitCategoryTypeId);
            }
            set { revitCategoryTypeId = value?.TypeId; }
        }

        private static readonly string _jsonAttributeSetName = InventorConstants.ParameterManagerAttributeSetName;
        private static readonly string _jsonAttributeName = InventorConstants.ParameterManagerAttributeName;
        private static readonly string _version = "0.0.1";
        
        [JsonIgnore]
        public override string Version
        {
            get => base.Version;
            set => base.Version = value;
        }

        [JsonProperty]
        public string RevitCategoryName
        {
            get { return revitCategoryName; }
            set { revitCategoryName = value; }
        }

        [JsonProperty]
        public string BehaviorTypeFileName
        {
            get { return behaviorTypeFileName; }
            set { behaviorTypeFileName = value; }
        }

        [JsonProperty]
        public string RevitCategoryTypeId
        {
            get { return revitCategoryTypeId; }
            set { revitCategoryTypeId = value; }
        }

        [JsonProperty]
        public string RevitFamilyName
        {
            get { return revitFamilyName; }
            set { revitFamilyName = value; }
        }

        [JsonProperty]
        public CeRevitParameter FamilyTypeNameParameter
        {
            get { return familyTypeNameParameter; }
            set { familyTypeNameParameter = value; }
        }

        [JsonProperty]
        public List<CeRevitParameter> RevitParameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        [JsonProperty]
        public List<CeRevitParameter> RevitTypeParameters
        {
            get { return typeParameters; }
            set { typeParameters = value; }
        }

        [JsonProperty]
        public List<CeSubCategoryInfo> RevitSubCategories
        {
            get { return subCategoryInfos; }
            set { subCategoryInfos = value; }
        }

        [JsonConstructor]
        public CeParametersManager() : base(_jsonAttributeSetName, _jsonAttributeName, _version)
        {

        }

        public CeParametersManager(Document document) : this(document, false) { }

        /// <summary>
        ///     Pass true to have the parameters manager to have something useful in it, as the manager never gets default behavior
        ///     data.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="needToSetDefaultData"></param>
        public CeParametersManager(Document document, bool needToSetDefaultData) : base(_jsonAttributeSetName, _jsonAttributeName, _version)
        {
            Document = document;

            var json = GetAttributeSet(Document, _jsonAttributeSetName, _jsonAttributeName);
            if (!needToSetDefaultData && string.IsNullOrEmpty(json))
            {
                return;
            }
            
            // An empty saved string only reaches here when default data was requested;
            // DeserializeManager then routes it through the pre-0.0.1 migration, which fills in
            // the generic-model defaults.
            var deserialized = DeserializeManager(json, null) as CeParametersManager;
			
            if (deserialized != null)
            {
                // Only a stored behavior counts as usable data; without one the fields keep their
                // empty defaults and no geometry is relinked.
                if (!string.IsNullOrEmpty(deserialized?.BehaviorTypeFileName))
                {
                    BehaviorTypeFileName = deserialized.BehaviorTypeFileName;
                    RevitCategoryTypeId = deserialized.RevitCategoryTypeId;
                    FamilyTypeNameParameter = deserialized.FamilyTypeNameParameter;
                    RevitParameters = deserialized.RevitParameters;
                    RevitTypeParameters = deserialized.RevitTypeParameters;
                    RevitFamilyName = deserialized.RevitFamilyName;
                    RevitCategoryName = deserialized.RevitCategoryName;
                    RevitSubCategories = deserialized.RevitSubCategories ?? new List<CeSubCategoryInfo>();

                    // Deserialize and restore subcategory and element dependencies
                    DeserializeSubCategoryElementsDependencies(Document);
                }
            }
        }

        /// <summary>
        /// Get the Sub Category with the given name
        /// </summary>
        /// <param name="subCategoryName"></param>
        /// <returns>The subcategory info, or null if not found</returns>
        public CeSubCategoryInfo this[string subCategoryName]
        {
            get
            {
                // Name matching is ordinal and case-sensitive, unlike the case-insensitive
                // ordering used when sorting custom subcategories.
                if (!subCategoryInfos.Any(x => x.Name.Equals(subCategoryName)))
                    return null;

                return subCategoryInfos.FirstOrDefault(x => x.Name.Equals(subCategoryName));
            }
        }

        /// <summary>
        /// Get Sub Category exist or not
        /// </summary>
        /// <param name="subCategoryName"></param>
        /// <returns>true or false</returns>
        public bool IsSubCategoryExist(string subCategoryName)
        {
            return subCategoryInfos.Any(x => x.Name.Equals(subCategoryName));
        }

        /// <summary>
        /// Add Sub Category
        /// </summary>
        /// <param name="subCategory"></param>
        /// <returns> true or false </returns>
        public bool AddSubCategory(CeSubCategoryInfo subCategory)
        {
            // Names must be unique; a duplicate or null item is rejected and the list is left
            // unchanged.
            if (subCategory == null || IsSubCategoryExist(subCategory.Name))
                return false;

            subCategoryInfos.Add(subCategory);
            // Every add re-sorts the list so built-in entries stay first in their existing order
            // and custom entries follow alphabetically.
            SortCustomSubCategories();
            return true;
        }

        /// <param name="name">The name of the subcategory</param>
        /// <param name="typeId">The built-in Revit category type ID</param>
        /// <param name="parentCategoryTypeId">The parent category type ID</param>
        /// <returns></returns>
        public CeSubCategoryInfo AddSubCategory(string name, string typeId, string parentCategoryTypeId)
        {
            // Unlike the other overloads this one only builds the info object; the caller must
            // still add it, for example through AddSubCategory(CeSubCategoryInfo).
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(typeId) || string.IsNullOrEmpty(parentCategoryTypeId) || IsSubCategoryExist(name))
                return null;

            return new CeSubCategoryInfo(name, typeId, parentCategoryTypeId);
        }

        /// <summary>
        /// Add a custom subcategory
        /// </summary>
        /// <param name="name">The name of the custom subcategory</param>
        /// <param name="parentCategoryTypeId">The parent category type ID (required for UI display)</param>
        /// <returns>The created subcategory info or null if failed</returns>
        public CeSubCategoryInfo AddCustomSubCategory(string name, string parentCategoryTypeId)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(parentCategoryTypeId) || IsSubCategoryExist(name))
                return null;

            var customSubCategory = new CeSubCategoryInfo(name, parentCategoryTypeId);
            subCategoryInfos.Add(customSubCategory);
            SortCustomSubCategories();
            return customSubCategory;
        }

        /// <summary>
        /// Remove Sub Category
        /// </summary>
        /// <param name="subCategoryName"></param>
        /// <returns>true or false</returns>
        public bool RemoveSubCategory(string subCategoryName)
        {
            // An unknown name makes Find return null; Remove(null) then returns false, since null
            // entries are dropped whenever the list is sorted.
            return subCategoryInfos.Remove(subCategoryInfos.Find(x => x.Name.Equals(subCategoryName)));
        }

        /// <summary>
        /// Gets all subcategories defined in this parameters manager.
        /// </summary>
        /// <returns>List of all subcategory info objects.</returns>
        public List<CeSubCategoryInfo> GetAllSubCategories()
        {
            // Returns the live list, so changes made by the caller act directly on this manager.
            return RevitSubCategories;
        }

        /// <summary>
        /// Gets all subcategories that reference geometry of the specified type
        /// </summary>
        /// <param name="referenceType">The geometry reference type to filter by</param>
        /// <returns>List of subcategories that have at least one element reference of the specified type</returns>
        public List<CeSubCategoryInfo> GetSubCategoriesByReferenceType(GeometryReferenceType referenceType)
        {
            var result = new List<CeSubCategoryInfo>();

            if (RevitSubCategories == null)
                return result;

            foreach (var subCategory in RevitSubCategories)
            {
                if (subCategory?.HasGeometryReferenceType(referenceType) == true)
                {
                    result.Add(subCategory);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the total count of subcategories that have at least one active sketch reference
        /// </summary>
        /// <returns>Count of subcategories with active sketch references</returns>
        public int GetSubCategoriesWithSketchesCount()
        {
            if (RevitSubCategories == null)
                return 0;

            return RevitSubCategories.Count(sc => sc?.HasActiveSketches() == true);
        }

        /// <summary>
        /// Gets the total count of subcategories that have at least one active solid reference
        /// </summary>
        /// <returns>Count of subcategories with active solid references</returns>
        public int GetSubCategoriesWithSolidsCount()
        {
            if (RevitSubCategories == null)
                return 0;

            return RevitSubCategories.Count(sc => sc?.HasActiveSolids() == true);
        }

        /// <summary>
        /// Gets the total count of sketch elements across all subcategories that have active sketch references
        /// </summary>
        /// <returns>Total count of active sketch elements in all subcategories</returns>
        public int GetTotalSketchElementCount()
        {
            if (RevitSubCategories == null)
                return 0;

            return RevitSubCategories.Sum(sc => sc?.GetActiveSketchElementCount() ?? 0);
        }

        /// <summary>
        /// Gets the total count of solid elements across all subcategories that have active solid references
        /// </summary>
        /// <returns>Total count of active solid elements in all subcategories</returns>
        public int GetTotalSolidElementCount()
        {
            if (RevitSubCategories == null)
                return 0;

            return RevitSubCategories.Sum(sc => sc?.GetActiveSolidElementCount() ?? 0);
        }

        /// <summary>
        /// Gets the total count of subcategories that have at least one active geometry reference
        /// </summary>
        /// <returns>Count of subcategories with any active geometry references</returns>
        public int GetSubCategoriesWithActiveElementsCount()
        {
            if (RevitSubCategories == null)
                return 0;

            return RevitSubCategories.Count(sc => sc?.HasActiveGeometryReferences() == true);
        }

        /// <summary>
        /// Gets the total count of built-in subcategories that have at least one active geometry reference
        /// </summary>
        /// <returns>Count of built-in subcategories with any active geometry references</returns>
        public int GetBuiltInSubCategoriesWithActiveElementsCount()
        {
            if (RevitSubCategories == null)
                return 0;

            return RevitSubCategories.Count(sc => sc?.HasActiveGeometryReferences() == true && !sc.IsCustom);
        }

        /// <summary>
        /// Gets the total count of custom subcategories that have at least one active geometry reference
        /// </summary>
        /// <returns>Count of custom subcategories with any active geometry references</returns>
        public int GetCustomSubCategoriesWithActiveElementsCount()
        {
            if (RevitSubCategories == null)
                return 0;

            return RevitSubCategories.Count(sc => sc?.HasActiveGeometryReferences() == true && sc.IsCustom);
        }

        /// <summary>
        /// Sorts the subcategories to place custom subcategories at the end, sorted alphabetically.
        /// This preserves the original ID order for built-in subcategories.
        /// </summary>
        internal void SortCustomSubCategories()
        {
            if (subCategoryInfos == null || subCategoryInfos.Count == 0)
                return;

            // Separate built-in and custom subcategories
            var builtInCategories = new List<CeSubCategoryInfo>();
            var customCategories = new List<CeSubCategoryInfo>();

            // Null entries are dropped here, so sorting also removes any nulls from the list.
            foreach (var category in subCategoryInfos)
            {
                if (category != null)
                {
                    if (category.IsCustom)
                    {
                        customCategories.Add(category);
                    }
                    else
                    {
                        builtInCategories.Add(category);
                    }
                }
            }

            // Sort only the custom categories alphabetically by name
            customCategories.Sort((x, y) => string.Compare(x?.Name ?? string.Empty, y?.Name ?? string.Empty, StringComparison.OrdinalIgnoreCase));

            // Clear and rebuild the list with built-in first, then custom (sorted)
            subCategoryInfos.Clear();
            subCategoryInfos.AddRange(builtInCategories);
            subCategoryInfos.AddRange(customCategories);
        }

        /// <summary>
        /// Returns null rather than an empty list when no geometry kind is in use, so callers must
        /// handle both null cases.
        /// </summary>
        public List<string> GetSubcategoryElementTypesUsed()
        {
            if (RevitSubCategories == null)
                return null;

            var elementTypesUsed = new HashSet<string>();

            foreach (var subCategory in RevitSubCategories)
            {
                if (subCategory?.GeometryElementReferences == null)
                    continue;

                // Access the GeometryElementReferences dictionary and get all values
                foreach (var geomElement in subCategory.GeometryElementReferences.Values)
                {
                    if (geomElement == null)
                        continue;

                    // An element with no linked entity still counts; only a linked entity that
                    // reports itself inactive is skipped.
                    if (geomElement.DependentEntity != null && !geomElement.DependentEntity.IsSubCategoryGeometryActive())
                        continue;

                    string elementType = MapGeometryElementToAnalyticsString(geomElement);

                    if (elementType != null)
                        elementTypesUsed.Add(elementType);
                }
            }

            return elementTypesUsed.Count > 0 ? elementTypesUsed.ToList() : null;
        }

        private string MapGeometryElementToAnalyticsString(CeSubCategoryGeometryElement geoElement)
        {
            switch (geoElement.ReferenceType)
            {
                case GeometryReferenceType.PlanarSketch:
                    return "planar sketch";
                case GeometryReferenceType.Pattern:
                    return "pattern";
                case GeometryReferenceType.Sketch3D:
                    return "3D sketch";
                case GeometryReferenceType.Occurrence:
                    // An occurrence whose linked document path ends in ".iam" counts as a
                    // subassembly; anything else, including an unlinked occurrence, counts as a
                    // part.
                    return IsOccurrenceSubassembly(geoElement.DependentEntity) ? "subassembly" : "part";
                default:
                    return null;
            }
        }

        private bool IsOccurrenceSubassembly(object dependentEntity)
        {
            if (dependentEntity is ComponentOccurrence occurrence)
            {
                var filePath = occurrence.ReferencedDocumentDescriptor?.FullDocumentName;
                if (!string.IsNullOrEmpty(filePath))
                {
                    return filePath.EndsWith(".iam", StringComparison.OrdinalIgnoreCase);
                }
            }
            return false;
        }

        private bool IsOccurrenceActive(CeSubCategoryGeometryElement geoElement)
        {
            // An element that has not been relinked yet is counted as active.
            return geoElement.DependentEntity == null || geoElement.DependentEntity.IsSubCategoryGeometryActive();
        }

        private bool IsOccurrenceSubassemblyElement(CeSubCategoryGeometryElement geoElement, bool isSubassembly)
        {
            if (geoElement.DependentEntity != null)
            {
                return IsOccurrenceSubassembly(geoElement.DependentEntity) == isSubassembly;
            }
            else
            {
                // Without a linked entity the stored path decides the kind: a path such as
                // "Sub.iam::Bolt:1" or one ending in ".iam" counts as a subassembly.
                var filePath = geoElement.GeometryFilePath;
                if (string.IsNullOrEmpty(filePath))
                    return false;

                return (filePath.IndexOf(".iam::", StringComparison.OrdinalIgnoreCase) >= 0 ||
                       filePath.EndsWith(".iam", StringComparison.OrdinalIgnoreCase)) == isSubassembly;
            }
        }

        /// <summary>
        /// Gets the total count of planar sketch geometry elements across all subcategories that have active sketch references
        /// </summary>
        /// <returns>Total count of active planar sketch elements in all subcategories</returns>
        public int GetPlanarSketchElementCount()
        {
            return GetElementCountByType(GeometryReferenceType.PlanarSketch);
        }

        /// <summary>
        /// Gets the total count of pattern geometry elements across all subcategories that have active pattern references
        /// </summary>
        /// <returns>Total count of active pattern elements in all subcategories</returns>
        public int GetPatternElementCount()
        {
            return GetElementCountByType(GeometryReferenceType.Pattern);
        }

        /// <summary>
        /// Gets the total count of part occurrence geometry elements across all subcategories that have active occurrence references
        /// </summary>
        /// <returns>Total count of active part occurrence elements in all subcategories</returns>
        public int GetPartElementCount()
        {
            return GetOccurrenceCountByDocumentType(isSubassembly: false);
        }

        /// <summary>
        /// Gets the total count of subassembly occurrence geometry elements across all subcategories that have active occurrence references
        /// </summary>
        /// <returns>Total count of active subassembly occurrence elements in all subcategories</returns>
        public int GetSubassemblyElementCount()
        {
            return GetOccurrenceCountByDocumentType(isSubassembly: true);
        }

        private int GetElementCountByType(GeometryReferenceType referenceType)
        {
            if (RevitSubCategories == null)
                return 0;

            int count = 0;

            foreach (var subCategory in RevitSubCategories)
            {
                if (subCategory?.GeometryElementReferences == null)
                    continue;

                foreach (var geomElement in subCategory.GeometryElementReferences.Values)
                {
                    if (geomElement?.ReferenceType == referenceType)
                    {
                        if (geomElement.DependentEntity == null || geomElement.DependentEntity.IsSubCategoryGeometryActive())
                        {
                            count++;
                        }
                    }
                }
            }

            return count;
        }

        private int GetOccurrenceCountByDocumentType(bool isSubassembly)
        {
            if (RevitSubCategories == null)
                return 0;

            int count = 0;

            foreach (var subCategory in RevitSubCategories)
            {
                if (subCategory?.GeometryElementReferences == null)
                    continue;

                foreach (var geomElement in subCategory.GeometryElementReferences.Values)
                {
                    if (geomElement != null && 
                        geomElement.ReferenceType == GeometryReferenceType.Occurrence &&
                        IsOccurrenceActive(geomElement) &&
                        IsOccurrenceSubassemblyElement(geomElement, isSubassembly))
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Gets the subcategory info that references the specified geometry reference object
        /// </summary>
        /// <param name="geometryReference">Geometry reference object (ComponentOccurrence, PlanarSketch, Sketch3D, OccurrencePattern, or SurfaceBody)</param>
        /// <returns>The subcategory info object that contains this geometry reference, or null if not found</returns>
        public CeSubCategoryInfo GetSubCategoryInfoByGeometryReference(object geometryReference)
        {
            if (geometryReference == null || RevitSubCategories == null)
                return null;

            // Handle ComponentOccurrence references
            if (geometryReference is ComponentOccurrence occurrence)
            {
                // The key must be built the same way as in CheckDependency, from the parent chain
                // plus the referenced file name, or stored paths will not match.
                var parents = Utils.CollectAllParents(occurrence);
                // The model-state part of the path is removed before taking the file name, so one
                // file in different model states gives the same key.
                var fileName = System.IO.Path.GetFileName(occurrence.ReferencedDocumentDescriptor?.FullDocumentName.StripModelStateNameFromDocumentPath());
                var fileNameWithParents = new List<string>(parents);
                fileNameWithParents.Add(fileName);
                string compositeKey = occurrence._DisplayName.GenerateCompositeKey(fileNameWithParents);

                foreach (var subCategory in RevitSubCategories)
                {
                    if (subCategory?.GeometryElementReferences != null)
                    {
                        var foundElement = subCategory.GeometryElementReferences.Values.FirstOrDefault(x =>
                            x?.GeometryFilePath != null &&
                            x.ReferenceType == GeometryReferenceType.Occurrence &&
                            x.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                            (x.DependentEntity is ComponentOccurrence elementOcc ?
                                elementOcc._DisplayName.Equals(occurrence._DisplayName, StringComparison.OrdinalIgnoreCase) :
                                x.GeometryReferenceName.Equals(occurrence._DisplayName, StringComparison.OrdinalIgnoreCase)));
                        // The first matching subcategory wins; if the same geometry is stored
                        // under two subcategories, later ones are never returned.
                        if (foundElement != null)
                        {
                            // Restore missing dependency during lookup since it's needed for occurrence lookups
                            if (foundElement.DependentEntity == null)
                            {
                                // A lookup that finds an unlinked element links it to the queried
                                // object, so this getter also changes stored state.
                                foundElement.DependentEntity = occurrence;
                            }
                            return subCategory;
                        }
                    }
                }
            }
            // Handle PlanarSketch references
            else if (geometryReference is PlanarSketch sketch)
            {
                var parents = Utils.CollectAllParents(sketch);
                string compositeKey = sketch.Name.GenerateCompositeKey(parents);

                foreach (var subCategory in RevitSubCategories)
                {
                    if (subCategory?.GeometryElementReferences != null)
                    {
                        var foundElement = subCategory.GeometryElementReferences.Values.FirstOrDefault(x =>
                            x?.GeometryFilePath != null &&
                            x.ReferenceType == GeometryReferenceType.PlanarSketch &&
                            x.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                            (x.DependentEntity is PlanarSketch elementSketch ?
                                elementSketch.Name.Equals(sketch.Name, StringComparison.OrdinalIgnoreCase) :
                                x.GeometryReferenceName.Equals(sketch.Name, StringComparison.OrdinalIgnoreCase)));
                        if (foundElement != null)
                        {
                            // Restore missing dependency during lookup
                            if (foundElement.DependentEntity == null)
                            {
                                foundElement.DependentEntity = sketch;
                            }
                            return subCategory;
                        }
                    }
                }
            }
            // Handle Sketch3D references
            else if (geometryReference is Sketch3D sketch3d)
            {
                var parents = Utils.CollectAllParents(sketch3d);
                string compositeKey = sketch3d.Name.GenerateCompositeKey(parents);

                foreach (var subCategory in RevitSubCategories)
                {
                    if (subCategory?.GeometryElementReferences != null)
                    {
                        var foundElement = subCategory.GeometryElementReferences.Values.FirstOrDefault(x =>
                            x?.GeometryFilePath != null &&
                            x.ReferenceType == GeometryReferenceType.Sketch3D &&
                            x.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                            (x.DependentEntity is Sketch3D elementSketch3d ?
                                elementSketch3d.Name.Equals(sketch3d.Name, StringComparison.OrdinalIgnoreCase) :
                                x.GeometryReferenceName.Equals(sketch3d.Name, StringComparison.OrdinalIgnoreCase)));
                        if (foundElement != null)
                        {
                            // Restore missing dependency during lookup
                            if (foundElement.DependentEntity == null)
                            {
                                foundElement.DependentEntity = sketch3d;
                            }
                            return subCategory;
                        }
                    }
                }
            }
            // Handle OccurrencePattern references
            else if (geometryReference is OccurrencePattern pattern)
            {
                var parents = Utils.CollectAllParents(pattern);
                string compositeKey = pattern.Name.GenerateCompositeKey(parents);

                foreach (var subCategory in RevitSubCategories)
                {
                    if (subCategory?.GeometryElementReferences != null)
                    {
                        var foundElement = subCategory.GeometryElementReferences.Values.FirstOrDefault(x =>
                            x?.GeometryFilePath != null &&
                            x.ReferenceType == GeometryReferenceType.Pattern &&
                            x.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                            (x.DependentEntity is OccurrencePattern elementPattern ?
                                elementPattern.Name.Equals(pattern.Name, StringComparison.OrdinalIgnoreCase) :
                                x.GeometryReferenceName.Equals(pattern.Name, StringComparison.OrdinalIgnoreCase)));
                        if (foundElement != null)
                        {
                            // Restore missing dependency during lookup
                            if (foundElement.DependentEntity == null)
                            {
                                foundElement.DependentEntity = pattern;
                            }
                            return subCategory;
                        }
                    }
                }
            }
            // Handle SurfaceBody references
            else if (geometryReference is SurfaceBody surfaceBody)
            {
                var parents = Utils.CollectAllParents(surfaceBody);
                
                // For SurfaceBodies, the reference name is built from the part document name and the body name
                var partCompDef = surfaceBody.Parent as PartComponentDefinition;
                if (partCompDef == null) return null;
                
                var partDoc = partCompDef.Document as PartDocument;
                if (partDoc == null) return null;
                
                var docName = System.IO.Path.GetFileNameWithoutExtension(partDoc.FullDocumentName);
                // The reference name for a body is "<part name>_<body name>.ipt", for example
                // "Frame_Solid1.ipt" for body "Solid1" in "Frame.ipt".
                string referenceName = docName + "_" + surfaceBody.Name + ".ipt";
                string compositeKey = referenceName.GenerateCompositeKey(parents);

                foreach (var subCategory in RevitSubCategories)
                {
                    if (subCategory?.GeometryElementReferences != null)
                    {
                        var foundElement = subCategory.GeometryElementReferences.Values.FirstOrDefault(x =>
                            x?.GeometryFilePath != null &&
                            x.ReferenceType == GeometryReferenceType.SurfaceBody &&
                            x.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                            (x.DependentEntity is SurfaceBody elementSurfaceBody ?
                                elementSurfaceBody.Name.Equals(surfaceBody.Name, StringComparison.OrdinalIgnoreCase) :
                                x.GeometryReferenceName.Equals(referenceName, StringComparison.OrdinalIgnoreCase)));
                        if (foundElement != null)
                        {
                            // Restore missing dependency during lookup
                            if (foundElement.DependentEntity == null)
                            {
                                foundElement.DependentEntity = surfaceBody;
                            }
                            return subCategory;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Determines if the provided occurrence pattern has any assigned element
        /// </summary>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public bool IsPatternOccurrenceHasAssignedChildren(object inputObj)
        {
            if (inputObj == null)
                return false;

            var pattern = inputObj as OccurrencePattern;
            if (pattern == null)
                return false;

            foreach (OccurrencePatternElement patternElement in pattern.OccurrencePatternElements)
            {
                foreach (ComponentOccurrence occ in patternElement.Occurrences)
                {
                    // Use the fast lookup function to check if this occurrence has an assigned subcategory
                    if (!(GetSubCategoryInfoByGeometryReference(occ) is CeSubCategoryInfo subCategoryInfo))
                        continue;

                    // Found at least one occurrence that has an associated subcategory, no further evaluation required.
                    return true;
                }
            }
            return false;
        }
        internal override CeManager DeserializeManager(string parametersManagerJson, JsonSerializerSettings settings)
        {
            CeParametersManager ceParametersManager;
            try
            {
                // A null or empty string is treated as a failed read so that it falls into the
                // migration path below instead of returning null.
                ceParametersManager = settings == null
                    ? JsonConvert.DeserializeObject<CeParametersManager>(parametersManagerJson)
                    : JsonConvert.DeserializeObject<CeParametersManager>(parametersManagerJson, settings);
                
                if (string.IsNullOrEmpty(parametersManagerJson) || ceParametersManager == null)
                {
                    throw new JsonSerializationException();
                }
            }
            catch (JsonSerializationException)
            {
                string version;
                if (string.IsNullOrEmpty(parametersManagerJson))
                {
                    version = DeserizalizationDataMigration(parametersManagerJson, null);
                }
                else
                {
                    // The saved text is read a second time as the base manager type only to learn
                    // its Version, which picks the migration step.
                    var commonManager = JsonConvert.DeserializeObject<CeManager>(parametersManagerJson);
                    version = DeserizalizationDataMigration(parametersManagerJson, commonManager?.Version);
                }
                // The migrated text is read again with the same settings; on the 0.0.1 path it is
                // the original text, so a failure there is not caught a second time.
                ceParametersManager = settings == null
                    ? JsonConvert.DeserializeObject<CeParametersManager>(version)
                    : JsonConvert.DeserializeObject<CeParametersManager>(version, settings);
            }
            return ceParametersManager;
        }

        internal void SerializeParameters(Document doc)
        {
            // Need to wrap it in its own transaction, because sometimes this is getting triggered without a transaction
            // in place.
            var transaction = APIGlobals.Server.TransactionManager.StartTransaction(doc , "Serialize Data");
            try
            {

            // Everything marked JsonProperty is written, including RevitCategoryName, and the
            // loading constructor copies it back.
            var json = JsonConvert.SerializeObject(this);

            // The attribute is written to the stored Document, while the transaction is opened on
            // the doc argument; both must be the same document.
            SetAttributeSet(Document, _jsonAttributeSetName, _jsonAttributeName, json);

            transaction.End();
            }
            catch
            {
                transaction.Abort();
                throw;
            }
        }

        internal override void DeleteAttributes(Document doc)
        {
            // Need to wrap it in its own transaction, because sometimes this can be called without a transaction.
            var transaction = APIGlobals.Server.TransactionManager.StartTransaction(doc, "Delete Parameters");

            var attributeSets = Document.AttributeSets;
            // The attribute set is only deleted when it exists, so calling this twice does not
            // fail.
            if (attributeSets.NameIsUsed[_jsonAttributeSetName])
            {
                attributeSets[_jsonAttributeSetName].Delete();
            }
            
            transaction.End();

            // The in-memory state is cleared only after the transaction ends, so the object stays
            // empty even when no set was stored.
            RevitParameters.Clear();
            RevitTypeParameters.Clear();
            FamilyTypeNameParameter = null;
            RevitCategoryTypeId = string.Empty;
            BehaviorTypeFileName = string.Empty;
            RevitFamilyName = string.Empty;
            RevitSubCategories.Clear();
        }

        internal void SetBehaviourToGeneric(Document doc)
        {
            BehaviorTypeFileName = "Generic Model.rft";
            BehaviorType = RevitBuiltInUtils.GetRevitBehavior(BehaviorTypeFileName);
            // Reads the stored category TypeId, leaving the category empty when none is set yet; the
            // category is looked up again under the new generic behavior.
            RevitCategory = string.IsNullOrEmpty(RevitCategoryTypeId) ? null : RevitBuiltInUtils.GetCategoryFromBehavior(BehaviorType, RevitCategoryTypeId);
        }

        private string DeserizalizationDataMigration(string json, string version)
        {
            // Only an exact "0.0.1" match is passed through unchanged; any other value, including
            // null, is treated as older data.
            if (version == "0.0.1")
            {
                return json;
            }

            return deserializePre001Version(json);
        }

        internal override void PostDeserialization(Document doc)
        {
            Document = doc;
            
            // Deserialize and restore subcategory and element dependencies
            DeserializeSubCategoryElementsDependencies(doc);
            
            // Ensure custom subcategories are sorted after deserialization
            SortCustomSubCategories();
        }

        /// <summary>
        /// Fills every missing top-level field with the generic-model defaults, so even an empty or
        /// unparsable string yields a manager with a behavior, category, family name and empty
        /// parameter lists.
        /// </summary>
        private string deserializePre001Version(string managerJson)
        {
            JObject managerObject;
            try
            {
                // Unparsable text is not an error here; it is replaced by an empty object and so
                // becomes pure defaults.
                managerObject = JObject.Parse(managerJson);
            }
            catch
            {
                managerObject = null;
            }

            managerObject = managerObject ?? new JObject();

            if (managerObject["RevitCategoryName"] == null)
            {
                managerObject.Add("RevitCategoryName", "Generic Models");
            }

            if (managerObject["BehaviorTypeFileName"] == null)
            {
                managerObject.Add("BehaviorTypeFileName", "Generic Model.rft");
            }

            if (managerObject["RevitCategoryTypeId"] == null)
            {
                managerObject.Add("RevitCategoryTypeId", "autodesk.revit.category.family:genericModel-1.0.0");
            }

            if (managerObject["RevitFamilyName"] == null)
            {
                managerObject.Add("RevitFamilyName", "Family 1");
            }

            var revitParameters = managerObject["RevitParameters"] as JArray ?? new JArray();
            var validatedParameters = new JArray();
            // Each element is cast to JObject, so a non-object entry in the array throws here.
            foreach (JObject parameter in revitParameters)
            {
                // An entry with no "Value" comes back as null and is added as a null slot, keeping
                // the array length unchanged.
                validatedParameters.Add(validateParameterPre001Version(parameter));
            }
            managerObject["RevitParameters"] = validatedParameters;

            var revitTypeParameters = managerObject["RevitTypeParameters"] as JArray ?? new JArray();
            var validatedTypeParameters = new JArray();
            foreach (JObject parameter in revitTypeParameters)
            {
                validatedTypeParameters.Add(validateParameterPre001Version(parameter));
            }
            managerObject["RevitTypeParameters"] = validatedTypeParameters;

            return managerObject.ToString(Formatting.None);
        }

        private JObject validateParameterPre001Version(JObject item)
        {
            var value = item["Value"];
            if (value == null)
            {
                return null;
            }

            // Saved parameters of type "enum" are stored as "INT32" from now on.
            if (value["Type"].Value<string>().Equals("enum"))
            {
                value["Type"] = "INT32";
            }

            // Writes the value under the lower-case key "value" as well, alongside the existing
            // "Value".
            item["value"] = value;
            return item;
        }

        /// <summary>
        /// Rehydrates inventor object dependencies on this business object.
        /// This should be called whenever the document is changed so that the dependencies are still pointing to
        /// their correct inventor API objects.
        /// </summary>
        public void RehydrateDependencies()
        {
            // Without a Document there is nothing to search, so entries stay unlinked until one is
            // set.
            if (Document != null)
            {
                // Restore geometry element dependencies
                FindSubCategoryElements(Document);
            }
        }

        private void DeserializeSubCategoryElementsDependencies(Document doc)
        {
            FindSubCategoryElements(doc);
        }

        private void FindSubCategoryElements(Document doc)
        {
            // Process each subcategory and its elements
            foreach (var subCategory in subCategoryInfos)
            {
                // Each stored element is matched by comparing its stored path with a key built
                // from a live object, ignoring model state, plus a case-insensitive name check.
                foreach (var scElement in subCategory.GeometryElementReferences.Values)
                {
                    switch (doc.DocumentType)
                    {
                        // Handle Assembly documents
                        case DocumentTypeEnum.kAssemblyDocumentObject:
                            AssemblyDocument assemblyDoc = (AssemblyDocument)doc;

                            // Handle occurrences for assemblies
                            if (scElement.ReferenceType == GeometryReferenceType.Occurrence)
                            {
                                // Every component definition of the assembly is walked; the break
                                // only leaves the current definition's loop, so a later definition
                                // can relink the same element again.
                                foreach (ComponentDefinition compDef in assemblyDoc.ComponentDefinitions)
                                {
                                    // Check for internal occurrences
                                    foreach (ComponentOccurrence occ in compDef.Occurrences)
                                    {
                                        if (CheckDependency(occ, scElement) || ProcessOccurrence(doc, occ, scElement))
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            // Handle planar sketches for assemblies
                            if (scElement.ReferenceType == GeometryReferenceType.PlanarSketch)
                            {
                                foreach (PlanarSketch sketch in assemblyDoc.ComponentDefinition.Sketches)
                                {
                                    var parents = Utils.CollectAllParents(sketch);
                                    string compositeKey = sketch.Name.GenerateCompositeKey(parents);

                                    if (scElement.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                                        scElement.GeometryReferenceName.Equals(sketch.Name, StringComparison.OrdinalIgnoreCase))
                                    {
                                        scElement.DependentEntity = sketch;
                                        break;
                                    }
                                }
                            }

                            // Handle occurrence patterns for assemblies
                            if (scElement.ReferenceType == GeometryReferenceType.Pattern)
                            {
                                foreach (OccurrencePattern pattern in assemblyDoc.ComponentDefinition.OccurrencePatterns)
                                {
                                    var parents = Utils.CollectAllParents(pattern);
                                    string compositeKey = pattern.Name.GenerateCompositeKey(parents);

                                    if (scElement.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                                        scElement.GeometryReferenceName.Equals(pattern.Name, StringComparison.OrdinalIgnoreCase))
                                    {
                                        scElement.DependentEntity = pattern;
                                        break;
                                    }
                                }
                            }
                            // Not handling work features and surface bodies for assembly as we need to verify if this is actually needed. 
                            break;

                        // Handle Part documents
                        case DocumentTypeEnum.kPartDocumentObject:
                            PartDocument partDoc = (PartDocument)doc;

                            // Handle occurrences for part documents (rare, but possible)
                            if (scElement.ReferenceType == GeometryReferenceType.Occurrence)
                            {
                                foreach (ComponentOccurrence occ in partDoc.ComponentDefinition.Occurrences)
                                {
                                    if (CheckDependency(occ, scElement))
                                    {
                                        break;
                                    }
                                }
                            }

                            // Handle planar sketches for parts
                            if (scElement.ReferenceType == GeometryReferenceType.PlanarSketch)
                            {
                                foreach (PlanarSketch sketch in partDoc.ComponentDefinition.Sketches)
                                {
                                    var parents = Utils.CollectAllParents(sketch);
                                    string compositeKey = sketch.Name.GenerateCompositeKey(parents);

                                    if (scElement.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                                        scElement.GeometryReferenceName.Equals(sketch.Name, StringComparison.OrdinalIgnoreCase))
                                    {
                                        scElement.DependentEntity = sketch;
                                        break;
                                    }
                                }
                            }

                            // Handle 3D sketches for parts
                            if (scElement.ReferenceType == GeometryReferenceType.Sketch3D)
                            {
                                foreach (Sketch3D sketch3d in partDoc.ComponentDefinition.Sketches3D)
                                {
                                    var parents = Utils.CollectAllParents(sketch3d);
                                    string compositeKey = sketch3d.Name.GenerateCompositeKey(parents);

                                    if (scElement.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                                        scElement.GeometryReferenceName.Equals(sketch3d.Name, StringComparison.OrdinalIgnoreCase))
                                    {
                                        scElement.DependentEntity = sketch3d;
                                        break;
                                    }
                                }
                            }

                            // Handle occurrence patterns for parts
                            if (scElement.ReferenceType == GeometryReferenceType.Pattern)
                            {
                                // The loop reads the occurrence patterns of the part definition.
                                foreach (OccurrencePattern pattern in partDoc.ComponentDefinition.OccurrencePatterns)
                                {
                                    var parents = Utils.CollectAllParents(pattern);
                                    string compositeKey = pattern.Name.GenerateCompositeKey(parents);

                                    if (scElement.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey) &&
                                        scElement.GeometryReferenceName.Equals(pattern.Name, StringComparison.OrdinalIgnoreCase))
                                    {
                                        scElement.DependentEntity = pattern;
                                        break;
                                    }
                                }
                            }
                            // Not handling work features and surface bodies for part as we need to verify if this is actually needed.
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Descends only into subassemblies named in the element's parent list, keeping the search
        /// to the branch that holds the stored geometry.
        /// </summary>
        private bool ProcessOccurrence(Document doc, ComponentOccurrence occ, CeSubCategoryGeometryElement scElement)
        {
            // If this occurrence is a part document, process occurrence depedencies.
            if (occ.DefinitionDocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                if (CheckDependency(occ, scElement))
                {
                    return true;
                }
            }
            // if this occurrence is a sub assembly, iterate through it's children occurrences.
            else if (occ.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                string compositeKeyInfo = occ._DisplayName;

                if (!scElement.Parents.Contains(compositeKeyInfo))
                {
                    return false;
                }

                foreach (ComponentOccurrence subOcc in occ.Definition.Occurrences)
                {
                    if (ProcessOccurrence(doc, subOcc, scElement))
                    {
                        return true;
                    }
                }

                // Handle pattern dependency for sub assembly
                if (ProcessPatternOccurrence(scElement))
                {
                    return true;
                }
            }

            return false;
        }

        private bool ProcessPatternOccurrence(CeSubCategoryGeometryElement scElement)
        {
            // This cast assumes the stored Document is an assembly; a part document makes it
            // throw.
            var assemblyDoc = (AssemblyDocument)Document;

            if ((assemblyDoc.ComponentDefinition?.OccurrencePatterns) == null)
                return false;

            foreach (OccurrencePattern pattern in assemblyDoc.ComponentDefinition?.OccurrencePatterns)
            {
                try
                {
                    foreach (OccurrencePatternElement patternElement in pattern.OccurrencePatternElements)
                    {
                        foreach (ComponentOccurrence occ in patternElement.Components)
                        {
                            if (CheckDependency(occ, scElement))
                            {
                                return true;
                            }
                        }
                    }
                }

                catch
                { }

            }

            return false;
        }

        private bool CheckDependency(ComponentOccurrence occ, CeSubCategoryGeometryElement scElement)
        {
            if (occ == null)
                return false;

            // Only process supported geometry types for subcategory elements
            if (!occ.IsValidSubCategoryGeometryType())
                return false;

            // Generate composite key for this occurrence
            var parents = Utils.CollectAllParents(occ);
            var fileName = System.IO.Path.GetFileName(occ.ReferencedDocumentDescriptor?.FullDocumentName.StripModelStateNameFromDocumentPath());
            var fileNameWithParents = new List<string>(parents);
            fileNameWithParents.Add(fileName);
            string compositeKey = occ._DisplayName.GenerateCompositeKey(fileNameWithParents);

            // Check if this occurrence matches the element's geometry reference
            if (!scElement.GeometryFilePath.AreCompositeKeysEquivalentIgnoringModelState(compositeKey))
                return false;

            // A matching path alone is not enough; the display name must also match, ignoring
            // case.
            if (!occ._DisplayName.Equals(scElement.GeometryReferenceName, StringComparison.OrdinalIgnoreCase))
                return false;

            // Found a match - set the dependency
            scElement.DependentEntity = occ;

            return true;
        }
    }
}
