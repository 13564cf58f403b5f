using Autodesk.BIMContent.Inventor.API.InventorInternal.Common;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;
using Inventor;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using uom = Inventor.UnitsTypeEnum;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    /// <summary>
    /// Represents a subcategory of Revit category
    /// for which we perform content creation
    /// </summary>
    [Serializable]
    public class CeSubCategoryInfo
    {
        private bool isCustom = false;

        private string name = string.Empty;
        private string typeId = string.Empty;
        private string parentCategoryTypeId = string.Empty;
        private CeSerializableDictionary<string, CeSubCategoryGeometryElement> geometryElementReferences = new CeSerializableDictionary<string, CeSubCategoryGeometryElement>();
        
        // Unique guid
        string _guid = null;

        /// <summary>
        /// category name
        /// </summary>
        [JsonProperty]
        public string Name
        {
            get => name;
            set => name = value;
        }

        /// <summary>
        /// category type id
        /// </summary>
        [JsonProperty]
        public string TypeId
        {
            get => typeId;
            set => typeId = value;
        }

        /// <summary>
        /// Was this subcategory create from BCD category or was it created manually by user
        /// </summary>
        [JsonProperty]
        public bool IsCustom
        {
            get => isCustom;
            set => isCustom = value;
        }

        /// <summary>
        /// Parent category type id
        /// </summary>
        [JsonProperty]
        public string ParentCategoryTypeId
        {
            get => parentCategoryTypeId;
            set => parentCategoryTypeId = value;
        }

        /// <summary>
        /// Set of document name and sketch name to item reference map
        /// </summary>
        [JsonProperty]
        public CeSerializableDictionary<string, CeSubCategoryGeometryElement> GeometryElementReferences
        {
            get => geometryElementReferences;
            set => geometryElementReferences = value;
        }

        /// <summary>
        /// Constructor for test purposes
        /// </summary>
        [JsonConstructor]
        public CeSubCategoryInfo()
        {
        }

        /// <summary>
        /// Constructor internal subcategories
        /// </summary>
        /// <param name="name">Subcategory name</param>
        /// <param name="typeId">Subcategory type id</param>
        /// <param name="parentCategoryTypeId">Subcategory parent category type id</param>
        public CeSubCategoryInfo(string name, string typeId, string parentCategoryTypeId)
        {
            this.name = name ?? string.Empty;
            this.typeId = typeId ?? string.Empty;
            this.parentCategoryTypeId = parentCategoryTypeId ?? string.Empty;
            this.isCustom = false;
        }

        /// <summary>
        /// Constructor for custom subcategories (divisions)
        /// </summary>
        /// <param name="name">Subcategory name</param>
        /// <param name="parentCategoryTypeId">Subcategory parent category type id</param>
        public CeSubCategoryInfo(string name, string parentCategoryTypeId)
        {
            this.name = name ?? string.Empty;
            // Custom subcategories receive a fresh random type id, so two custom subcategories
            // with the same name never share a TypeId.
            this.typeId = Guid.NewGuid().ToString();
            this.parentCategoryTypeId = parentCategoryTypeId ?? string.Empty;
            this.isCustom = true;
        }

        /// <summary>
        /// Constructor from category
        /// </summary>
        /// <param name="category"></param>
        public CeSubCategoryInfo(CeRevitCategory category)
        {
            // The display name is looked up by type id. The raw category name, or an empty string,
            // is passed as the fallback.
            this.name = SubcategoryDisplayNameMapper.GetDisplayName(category.TypeId, category.Name ?? string.Empty);
            this.typeId = category.TypeId ?? string.Empty;
            this.parentCategoryTypeId = category.Parent ?? string.Empty;
            this.isCustom = false;
        }
        
        public void AddGeometryElementReference(ComponentOccurrence elementReference)
        {
            List<string> allParents = Utils.CollectAllParents(elementReference);

            // expecting the term 'FileName' to just be the name of the document 
            // excluding its entire path.
            string docFileName = System.IO.Path.GetFileName(InventorUtils.StripModelStateNameFromDocumentPath(elementReference.ReferencedDocumentDescriptor?.FullDocumentName));

            List<string> parentHierarchy = new List<string>(allParents);
            // The file name is appended after the parents only for the key. The stored Parents
            // list excludes it, so removal has to re-append it to rebuild the key.
            parentHierarchy.Add(docFileName);

            string compositeKey = InventorUtils.GenerateCompositeKey(elementReference._DisplayName, parentHierarchy);

            var geomElement = new CeSubCategoryGeometryElement
            {
                GeometryFilePath = compositeKey,
                Parents = allParents,
                GeometryReferenceName = elementReference._DisplayName,
                DependentEntity = elementReference,
                ReferenceType = GeometryReferenceType.Occurrence
            };

            // Assigning through the indexer means re-adding the same occurrence replaces the
            // earlier entry instead of throwing or duplicating it.
            geometryElementReferences[compositeKey] = geomElement;
        }

        public void AddGeometryElementReference(PlanarSketch elementReference)
        {
            List<string> allParents = Utils.CollectAllParents(elementReference);
            var compositeKey = InventorUtils.GenerateCompositeKey(elementReference.Name, allParents);

            var geomElement = new CeSubCategoryGeometryElement
            {
                GeometryFilePath = compositeKey,
                Parents = allParents,
                GeometryReferenceName = elementReference.Name,
                DependentEntity = elementReference,
                ReferenceType = GeometryReferenceType.PlanarSketch
            };
            
            geometryElementReferences[geomElement.GeometryFilePath] = geomElement;
        }

        public void AddGeometryElementReference(Sketch3D elementReference)
        {
            List<string> allParents = Utils.CollectAllParents(elementReference);
            var compositeKey = InventorUtils.GenerateCompositeKey(elementReference.Name, allParents);

            var geomElement = new CeSubCategoryGeometryElement
            {
                GeometryFilePath = compositeKey,
                Parents = allParents,
                GeometryReferenceName = elementReference.Name,
                DependentEntity = elementReference, 
                ReferenceType = GeometryReferenceType.Sketch3D
            };
            
            geometryElementReferences[geomElement.GeometryFilePath] = geomElement;
        }

        public void AddGeometryElementReference(OccurrencePattern elementReference)
        {
            List<string> allParents = Utils.CollectAllParents(elementReference);
            var compositeKey = InventorUtils.GenerateCompositeKey(elementReference.Name, allParents);

            var geomElement = new CeSubCategoryGeometryElement
            {
                GeometryFilePath = compositeKey,
                Parents = allParents,
                GeometryReferenceName = elementReference.Name,
                DependentEntity = elementReference, 
                ReferenceType = GeometryReferenceType.Pattern
            };
            
            geometryElementReferences[geomElement.GeometryFilePath] = geomElement;
        }

        public void AddGeometryElementReference(SurfaceBody surfaceBody)
        {
            List<string> allParents = Utils.CollectAllParents(surfaceBody);
            // Extract the parent PartComponentDefinition from the surface body's parent.
            PartComponentDefinition? parentPartDef = surfaceBody.Parent as PartComponentDefinition;
            // Bodies whose parent is not a part definition are skipped with a warning, and no
            // reference is added.
            if (parentPartDef == null)
            {
                Logger.Warn($"[SubCategory] SurfaceBody '{surfaceBody.Name}' parent is not a PartComponentDefinition — skipping.");
                return;
            }

            PartDocument? partDocument = parentPartDef.Document as PartDocument;
            if (partDocument == null)
            {
                Logger.Warn($"[SubCategory] SurfaceBody '{surfaceBody.Name}' parent document is not a PartDocument — skipping.");
                return;
            }

            // The reference name is built from the part file name without extension plus the body
            // name, for example "Bracket" and "Solid1" give "Bracket_Solid1.ipt".
            // RemoveGeometryElementReference(SurfaceBody) must build the same name or the key will
            // not match.
            string partFileName = System.IO.Path.GetFileNameWithoutExtension(partDocument.FullDocumentName) + "_" + surfaceBody.Name + ".ipt";

            var compositeKey = InventorUtils.GenerateCompositeKey(partFileName, allParents);

            var geomElement = new CeSubCategoryGeometryElement
            {
                GeometryFilePath = compositeKey,
                Parents = allParents,
                GeometryReferenceName = partFileName,
                DependentEntity = surfaceBody,
                ReferenceType = GeometryReferenceType.SurfaceBody
            };

            geometryElementReferences[geomElement.GeometryFilePath] = geomElement;
        }

        /// <summary>
        /// Gets all geometry element references of a specific type
        /// </summary>
        /// <param name="referenceType">The type of references to filter by</param>
        /// <returns>Dictionary of filtered geometry element references</returns>
        public Dictionary<string, CeSubCategoryGeometryElement> GetGeometryReferencesByType(GeometryReferenceType referenceType)
        {
            var result = new Dictionary<string, CeSubCategoryGeometryElement>();
            
            // Deserialization can set the dictionary to null through the property setter, so every
            // reader guards against null.
            if (geometryElementReferences == null)
                return result;

            foreach (var kvp in geometryElementReferences)
            {
                if (kvp.Value?.ReferenceType == referenceType)
                {
                    result[kvp.Key] = kvp.Value;
                }
            }
            
            return result;
        }

        /// <summary>
        /// Checks if the subcategory has any geometry references of a specific type
        /// </summary>
        /// <param name="referenceType">The type of references to check for</param>
        /// <returns>True if references of the specified type exist</returns>
        public bool HasGeometryReferenceType(GeometryReferenceType referenceType)
        {
            if (geometryElementReferences == null)
                return false;

            return geometryElementReferences.Values.Any(x => x != null && x.ReferenceType == referenceType);
        }

        /// <summary>
        /// Checks if the subcategory has any active sketch geometry references.
        /// This method filters out geometry from sketches or assemblies that are currently suppressed.
        /// </summary>
        /// <returns>True if the subcategory has any active sketch references, false otherwise</returns>
        public bool HasActiveSketches()
        {
            if (geometryElementReferences == null)
                return false;

            // A reference with no DependentEntity counts as active, since entities are not
            // serialized and are null after loading from JSON.
            return geometryElementReferences.Values.Any(geo => 
                geo != null && 
                geo.ReferenceType == GeometryReferenceType.PlanarSketch &&
                (geo.DependentEntity == null || InventorUtils.IsSubCategoryGeometryActive(geo.DependentEntity)));
        }

        /// <summary>
        /// Checks if the subcategory has any active solid geometry references.
        /// This method filters out geometry from components or assemblies that are currently suppressed.
        /// </summary>
        /// <returns>True if the subcategory has any active solid references, false otherwise</returns>
        public bool HasActiveSolids()
        {
            if (geometryElementReferences == null)
                return false;

            // PlanarSketch is counted here as well as in HasActiveSketches, so one active planar
            // sketch makes both checks true.
            return geometryElementReferences.Values.Any(geo => 
                geo != null && 
                (geo.ReferenceType == GeometryReferenceType.Occurrence || geo.ReferenceType == GeometryReferenceType.PlanarSketch || 
                geo.ReferenceType == GeometryReferenceType.Sketch3D || geo.ReferenceType == GeometryReferenceType.Pattern || geo.ReferenceType == GeometryReferenceType.SurfaceBody) && 
                (geo.DependentEntity == null || InventorUtils.IsSubCategoryGeometryActive(geo.DependentEntity)));
        }

        /// <summary>
        /// Checks if the subcategory has any active sketch or solid geometry references.
        /// </summary>
        /// <returns>True if the subcategory has any active geometry references, false otherwise</returns>
        public bool HasActiveGeometryReferences()
        {
            return HasActiveSketches() || HasActiveSolids();
        }

        /// <summary>
        /// Gets the count of active sketch references in this subcategory.
        /// </summary>
        /// <returns>The number of active sketch references</returns>
        public int GetActiveSketchElementCount()
        {
            if (geometryElementReferences == null)
                return 0;

            // The null-conditional check makes null entries compare unequal to PlanarSketch, so
            // they are never counted.
            return geometryElementReferences.Values.Count(geo => 
                geo?.ReferenceType == GeometryReferenceType.PlanarSketch &&
                (geo.DependentEntity == null || InventorUtils.IsSubCategoryGeometryActive(geo.DependentEntity)));
        }

        /// <summary>
        /// Gets the count of active solid references in this subcategory.
        /// </summary>
        /// <returns>The number of active solid references</returns>
        public int GetActiveSolidElementCount()
        {
            if (geometryElementReferences == null)
                return 0;

            // The same type set and activity rule are used as in HasActiveSolids, so this count is
            // nonzero exactly when HasActiveSolids is true.
            return geometryElementReferences.Values.Count(geo => 
                geo != null && 
                (geo.ReferenceType == GeometryReferenceType.Occurrence || geo.ReferenceType == GeometryReferenceType.PlanarSketch || 
                geo.ReferenceType == GeometryReferenceType.Sketch3D || geo.ReferenceType == GeometryReferenceType.Pattern || geo.ReferenceType == GeometryReferenceType.SurfaceBody) && 
                (geo.DependentEntity == null || InventorUtils.IsSubCategoryGeometryActive(geo.DependentEntity)));
        }

        public bool RemoveGeometryElementReference(ComponentOccurrence elementReference)
        {
            if (elementReference == null)
            {
                return false;
            }

            // Without a referenced document path no key can be rebuilt, so false is returned and
            // nothing is removed.
            string? docName = elementReference?.ReferencedDocumentDescriptor?.FullDocumentName;
            if (string.IsNullOrEmpty(docName))
            {
                return false;
            }

            string docFileName = System.IO.Path.GetFileName(InventorUtils.StripModelStateNameFromDocumentPath(docName));
            if (string.IsNullOrEmpty(docFileName))
            {
                return false;
            }

            // The parent list is copied before appending so the list returned by CollectAllParents
            // is not modified.
            List<string> allParents = new List<string>(Utils.CollectAllParents(elementReference));
            allParents.Add(docFileName);

            string compositeKey = InventorUtils.GenerateCompositeKey(elementReference._DisplayName , allParents);
            if (!geometryElementReferences.TryGetValue(compositeKey, out var stored))
            {
                return false;
            }

            // The key already matched, so this extra check rejects removal only when the stored
            // name differs other than by letter case.
            if (!string.Equals(stored.GeometryReferenceName, elementReference._DisplayName, System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return geometryElementReferences.Remove(compositeKey);
        }

        public bool RemoveGeometryElementReference(PlanarSketch elementReference)
        {
            if (elementReference == null)
            {
                return false;
            }

            List<string> allParents = Utils.CollectAllParents(elementReference);
            string compositeKey = InventorUtils.GenerateCompositeKey(elementReference.Name, allParents);
            if (string.IsNullOrEmpty(compositeKey))
            {
                return false;
            }

            if (!geometryElementReferences.TryGetValue(compositeKey, out var stored))
            {
                return false;
            }

            if (!string.Equals(stored.GeometryReferenceName, elementReference.Name, System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return geometryElementReferences.Remove(compositeKey);
        }

        public bool RemoveGeometryElementReference(Sketch3D elementReference)
        {
            if (elementReference == null)
            {
                return false;
            }

            List<string> allParents = Utils.CollectAllParents(elementReference);
            string compositeKey = InventorUtils.GenerateCompositeKey(elementReference.Name, allParents);
            if (string.IsNullOrEmpty(compositeKey))
            {
                return false;
            }

            if (!geometryElementReferences.TryGetValue(compositeKey, out var stored))
            {
                return false;
            }

            if (!string.Equals(stored.GeometryReferenceName, elementReference.Name, System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return geometryElementReferences.Remove(compositeKey);
        }

        public bool RemoveGeometryElementReference(OccurrencePattern elementReference)
        {
            if (elementReference == null)
            {
                return false;
            }

            List<string> allParents = Utils.CollectAllParents(elementReference);
            string compositeKey = InventorUtils.GenerateCompositeKey(elementReference.Name, allParents);
            if (string.IsNullOrEmpty(compositeKey))
            {
                return false;
            }

            if (!geometryElementReferences.TryGetValue(compositeKey, out var stored))
            {
                return false;
            }

            if (!string.Equals(stored.GeometryReferenceName, elementReference.Name, System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return geometryElementReferences.Remove(compositeKey);
        }

        public bool RemoveGeometryElementReference(SurfaceBody surfaceBody)
        {
            var document = (surfaceBody?.Parent as PartComponentDefinition)?.Document;
            if (document == null) 
            {
                return false;
            }

            var partDocument = document as PartDocument;
            if (partDocument == null)
            {
                return false;
            }

            List<string> allParents = Utils.CollectAllParents(surfaceBody);
            // The part name comes from the body's parent part document, as when adding, so the
            // key matches the one that was stored.
            string partFileName = System.IO.Path.GetFileNameWithoutExtension(partDocument.FullDocumentName) + "_" + surfaceBody.Name + ".ipt";
            string compositeKey = InventorUtils.GenerateCompositeKey(partFileName, allParents);
            if (string.IsNullOrEmpty(compositeKey))
            {
                return false;
            }

            if (!geometryElementReferences.TryGetValue(compositeKey, out var stored))
            {
                return false;
            }

            if (!string.Equals(stored.GeometryReferenceName, partFileName, System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return geometryElementReferences.Remove(compositeKey);
        }

        /// <summary>
        /// Creates a clone of this subcategory creating a new instance in place of the original.
        /// </summary>
        /// <returns>Cloned subcategory</returns>
        public CeSubCategoryInfo Clone()
        {
            CeSubCategoryInfo cloned = new CeSubCategoryInfo()
            {
                name = this.name,
                typeId = this.typeId,
                isCustom = this.isCustom,
                parentCategoryTypeId = this.parentCategoryTypeId,
                geometryElementReferences = new CeSerializableDictionary<string, CeSubCategoryGeometryElement>(this.geometryElementReferences),
            };
            return cloned;
        }

        public override string ToString()
        {
            // Calling ToString assigns a GUID as a side effect if none exists yet.
            return string.Format("SubCategory: {0} (TypeId: {1}, Custom: {2}). GUID: {3}", Name, TypeId, IsCustom, GetUniqueGUID());
        }

        /// <summary>
        /// Returns the unique GUID. Generates one if it doesn't exist.
        /// </summary>
        /// <returns>A string representation of the unique identifier.</returns>
        public string GetUniqueGUID()
        {
            // Fall back onto generating GUID at runtime if there's no GUID to extract
            // Less durable vs. being serialized, but at least most of the code will still work.
            // for example, the .json's not allow us to map back to a specific subcategory if that is needed,
            // but other functionality proceeds as expected.
            if (string.IsNullOrEmpty(_guid))
            {
                _guid = Guid.NewGuid().ToString();
            }

            return _guid;
        }
    }

    /// <summary>
    /// Container for various geometry reference types to category or subcategory
    /// </summary>
    [Serializable]
    public class CeSubCategoryGeometryElement
    {
        public CeSubCategoryGeometryElement Copy()
        {
            // The returned element has default values only; no properties are copied from this
            // instance.
            CeSubCategoryGeometryElement cloned = new CeSubCategoryGeometryElement();
            return cloned;
        }

        [JsonProperty]
        public string GeometryReferenceName{ get; set; }

        [JsonProperty]
        public GeometryReferenceType ReferenceType { get; set; }
        
        [JsonProperty]
        public string GeometryFilePath { get; set; }

        /// <summary>
        /// Live Inventor objects are not serialized and are null after loading from JSON.
        /// </summary>
        [JsonIgnore]
        public object DependentEntity { get; set; }

        [JsonProperty]
        public List<string> Parents {get; set; } = new List<string>();
    }

    [Serializable]
    public class CeVoidGeometryElement
    {
        object _dependentEntity;
        string _geometryFilePath;

        public CeVoidGeometryElement Copy()
        {
            // The returned element has default values only; no fields are copied from this
            // instance.
            CeVoidGeometryElement cloned = new CeVoidGeometryElement();
            return cloned;
        }

        [JsonProperty]
        public string GeometryReferenceName{ get; set; }

        [JsonProperty]
        public string Name{ get; set; }

        [JsonProperty]
        public int VoidBodyId{ get; set; }

        public VBNodeDisplayState DisplayState { get; set; }

        [JsonProperty]
        public string GeometryFilePath 
        { 
            get => _geometryFilePath;
            set 
            {
                // Only the file name part of a path is kept, for example "C:\\a\\b.ipt" becomes
                // "b.ipt". Null, empty or whitespace values are stored unchanged.
                _geometryFilePath = string.IsNullOrWhiteSpace(value) ? value : System.IO.Path.GetFileName(value); 
            }
        }

        [JsonIgnore]
        public object DependentEntity 
        { 
            get => _dependentEntity;
            set
            {
                _dependentEntity = value;
            }

        }

        [JsonProperty]
        public List<string> Parents {get; set; } = new List<string>();
    }

    [Serializable]
    class CeCircularConnector : CeConnector
    {
        public CeCircularConnector()
        { 
        }

        internal CeCircularConnector(UnitsOfMeasure uom, int index, CeConnectorType connectorType) : base(index) 
        {
            ConnectorType = connectorType;
            ConnectorGraphicsType = CeConnectorGraphicsType.ConnectorGraphics_Circle;

            // The default diameter is 2.0 in foot units converted to centimeters, so 2 ft gives
            // 60.96 cm and a default Radius of 30.48 cm. Radius is stored in centimeters, the same
            // units as circle.Radius in BindDependencyToParameter.
            var diameter = uom.ConvertUnits(2.0, UnitsTypeEnum.kFootLengthUnits, UnitsTypeEnum.kCentimeterLengthUnits);
            Radius = diameter / 2;
        }

        public override CeConnector Copy()
        {
            // The base Copy must produce a CeCircularConnector for this cast to succeed. Only
            // Radius is added on top of what the base copies.
            CeCircularConnector cloned = (CeCircularConnector)base.Copy();

            cloned.Radius = this.Radius;

            return cloned;
        }

        [JsonProperty]
        internal double Radius { get; set; }

        protected override void BindDependencyToParameter(UnitsOfMeasure uom, object dependency) {

            // Only pipe and conduit connectors follow edge geometry. Other connector types keep
            // their Radius unchanged.
            if (ConnectorType != CeConnectorType.PipeConnector && 
                ConnectorType != CeConnectorType.ConduitConnector) {
                return;
            }

            var edge = dependency as Edge;

            // A null dependency, a non-edge dependency or a non-circular edge leaves both the
            // parameter and Radius untouched.
            if (edge == null || edge.GeometryType != CurveTypeEnum.kCircleCurve)
            {
                return;
            }

            Circle? circle = edge.Geometry as Circle;
            if (circle == null)
            {
                return;
            }

            // This is the first parameter whose Id contains the connectorDiameter marker. If none
            // exists, only Radius is updated.
            var connectorDiameter = Parameters.FirstOrDefault(e => e.Id.Contains($"parameter:connectorDiameter"));

            if (connectorDiameter is not null) {
                // Do not dynamically update diameter if writing parameter metadata (Writing to parameter metadata file)
                // Note: This should not happen as CeCircular connector is only associated to Pipe and Conduit connectors
                if (Radius < 0) {
                    return;
                }

                // The parameter receives the full diameter converted from centimeters to system
                // units, while Radius below keeps the raw centimeter radius. A 5 cm circle radius
                // writes a 10 cm diameter, converted.
                connectorDiameter.Value!.Value = 2 * Utils.ConvertCmToSystem(uom, circle.Radius);
            }

            // set the radius
            Radius = circle.Radius;
        }
    }
}
