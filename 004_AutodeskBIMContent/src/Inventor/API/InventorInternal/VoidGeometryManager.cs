/*
 * Keeps the set of void bodies for an Inventor document, stored as JSON in a document attribute
 * and keyed by body name. The document constructor reads that JSON through Deserialize and
 * DeserializeManager. The binder at the end of the file limits the types the JSON may name, and a
 * failed first read gets a second try through a version step. PostDeserialization, given the live
 * document, re-links each stored body to a component occurrence by searching nested assemblies and
 * occurrence patterns, and marks any body left without a match as Sick. CreateVoidBodyGeometry and
 * RemoveAllVoidBodies add and clear bodies, sharing the NextVoidBodyId counter.
 */
using System;
using System.Linq;
using System.Security;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Common;
using Autodesk.BIMContent.Inventor.API.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Inventor;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    [Serializable]
    public class CeVoidGeometryManager : CeManager
    {
        /// <summary>
        /// The attribute set name, the attribute name and the version string all go to the base
        /// constructor, which uses them to locate and label the stored JSON.
        /// </summary>
        private static readonly string _jsonAttributeSetName = InventorConstants.VoidGeometryManagerAttributeSetName;
        private static readonly string _jsonAttributeName = InventorConstants.VoidGeometryManagerAttributeName;
        private static readonly string _version = "0.0.1";

        /// <summary>
        /// Leaves VoidBodies null and Document unset; Json.NET uses this constructor when reading,
        /// and DeepCopy fills the properties itself.
        /// </summary>
        public CeVoidGeometryManager() : base(_jsonAttributeSetName, _jsonAttributeName, _version)
        {
        }

        public CeVoidGeometryManager(Document document) :
            base(_jsonAttributeSetName, _jsonAttributeName, _version)
        {
            // Document is set before Deserialize runs. The loaded manager only carries data, and
            // just its VoidBodies and NextVoidBodyId are kept.
            Document = document;
            var deserializedVoidBodyManager = Deserialize(Document);
            if (deserializedVoidBodyManager != null)
            {
                VoidBodies = deserializedVoidBodyManager.VoidBodies;
                NextVoidBodyId = deserializedVoidBodyManager.NextVoidBodyId;
            } 
            else 
            {
                // With no stored JSON the manager starts empty and the counter at 0, so the first
                // created body gets id 1.
                VoidBodies = new CeSerializableDictionary<string, CeVoidGeometryElement>();
                NextVoidBodyId = 0;
            }
        }

        /// <summary>
        /// Builds a new manager with the same Document and counter, and a new dictionary holding
        /// the same key/value pairs, so later adds or removes on one dictionary do not show in the
        /// other.
        /// </summary>
        internal CeVoidGeometryManager DeepCopy()
        {
            var deepCopy = new CeVoidGeometryManager
            {
                Document = Document,
                NextVoidBodyId = NextVoidBodyId,
                VoidBodies = new CeSerializableDictionary<string, CeVoidGeometryElement>()
            };

            foreach (var vb in VoidBodies)
            {
                deepCopy.VoidBodies[vb.Key] = vb.Value;
            }

            return deepCopy;
        }

        [JsonIgnore]
        public override string Version
        {
            get { return base.Version; }
            set { base.Version = value; }
        }

        [JsonProperty] public CeSerializableDictionary<string, CeVoidGeometryElement> VoidBodies { get; set; }

        [JsonProperty] public int NextVoidBodyId { get; set; }

        [JsonIgnore] private int TempVoidBodyId { get; set; }

        [JsonIgnore] public Document Document { get; set; }

        /// <summary>
        /// Looks up a body by name, the same key CreateVoidBodyGeometry stores under; a missing key
        /// gives null instead of throwing, and setting adds or replaces the entry.
        /// </summary>
        public CeVoidGeometryElement this[string voidBodyId]
        {
            get => VoidBodies.ContainsKey(voidBodyId) ? VoidBodies[voidBodyId] : null;
            set => VoidBodies[voidBodyId] = value;
        }

        /// <summary>
        /// Returns null when the attribute is missing or empty. TypeNameHandling.All makes Json.NET
        /// act on type names written in the JSON, and the binder limits those names to what
        /// IsAllowedType accepts.
        /// </summary>
        private CeVoidGeometryManager Deserialize(Document document)
        {
            CeVoidGeometryManager manager = null;
            string vbManagerJson = GetAttributeSet(document, _jsonAttributeSetName, _jsonAttributeName);

            if (string.IsNullOrEmpty(vbManagerJson))
            {
                return manager;
            }

            var cstbjs = new JsonSerializerSettings
            {
                SerializationBinder = new CeVoidGeometryManagerSerializationBinder(),
                TypeNameHandling = TypeNameHandling.All
            };

            manager = DeserializeManager(vbManagerJson, cstbjs) as CeVoidGeometryManager;

            return manager;
        }

        /// <summary>
        /// FixJsonTypes runs first; if its result is null or empty, null is returned. A
        /// JsonSerializationException on the first read, which includes a type the binder rejects,
        /// leads to a second path: the JSON is read as a plain CeManager only to get its Version,
        /// passed through DeserizalizationDataMigration, and read again with the same settings. An
        /// exception on that second read is not caught here.
        /// </summary>
        internal override CeManager DeserializeManager(string vbManagerJson, JsonSerializerSettings settings)
        {
            vbManagerJson = FixJsonTypes(vbManagerJson);

            if (string.IsNullOrEmpty(vbManagerJson))
            {
                return null;
            }

            CeVoidGeometryManager manager = null;
            try
            {
                manager = settings == null
                    ? JsonConvert.DeserializeObject<CeVoidGeometryManager>(vbManagerJson)
                    : JsonConvert.DeserializeObject<CeVoidGeometryManager>(vbManagerJson, settings);
            }
            catch (JsonSerializationException)
            {
                CeManager ceManager = JsonConvert.DeserializeObject<CeManager>(vbManagerJson);
                var mData = DeserizalizationDataMigration(vbManagerJson, ceManager.Version);
                manager = settings == null
                    ? JsonConvert.DeserializeObject<CeVoidGeometryManager>(mData)
                    : JsonConvert.DeserializeObject<CeVoidGeometryManager>(mData, settings);
            }

            return manager;
        }

        private string DeserizalizationDataMigration(string json, string version)
        {
            if (version == "0.0.1")
            {
                return json;
            }

            return json;
        }

        /// <summary>
        /// Document is set before the search because ProcessPatternOccurrence reads the Document
        /// property, not its own argument. Any failure writes a message to the console and is
        /// rethrown.
        /// </summary>
        internal override void PostDeserialization(Document doc)
        {
            try
            {
                Document = doc;
                SimplifyFindOccurrence(doc);
            }
            catch
            {
                Console.Write("Post Deserialization Failed");
                throw;
            }
        }

        /// <summary>
        /// In an assembly, every occurrence of every component definition goes through
        /// ProcessOccurrence. In a part, the loop over the definition's occurrences stops at the
        /// first CheckDependency match. Other document types do no search. A body whose
        /// DependentEntity is still null afterwards is marked Sick, and a matched body keeps its
        /// stored display state.
        /// </summary>
        private void SimplifyFindOccurrence(Document doc)
        {
            foreach (CeVoidGeometryElement vb in VoidBodies.Values)
            {
                switch (doc.DocumentType)
                {
                    case DocumentTypeEnum.kAssemblyDocumentObject:
                        AssemblyDocument assemblyDocument = doc as AssemblyDocument;

                        foreach (ComponentDefinition rootlevelDefinition in assemblyDocument.ComponentDefinitions)
                        {
                            foreach (ComponentOccurrence occ in rootlevelDefinition.Occurrences)
                            {
                                ProcessOccurrence(doc, occ, vb);
                            }
                        }

                        break;

                    case DocumentTypeEnum.kPartDocumentObject:
                        foreach (ComponentOccurrence occ in ((PartDocument)doc).ComponentDefinition.Occurrences)
                        {
                            if (CheckDependency(occ, vb))
                            {
                                break;
                            }
                        }

                        break;
                }

                if (vb.DependentEntity == null) //if no dependency found
                {
                    vb.DisplayState = VBNodeDisplayState.Sick;
                }
            }
        }

        /// <summary>
        /// Returns true once CheckDependency matches at or below occ. A part occurrence is tested
        /// directly. An assembly occurrence is entered only if its display name is listed in
        /// vb.Parents. Its children are then searched depth first, and after that the occurrence
        /// patterns of the top-level document. Any other definition type returns false.
        /// </summary>
        private bool ProcessOccurrence(Document doc, ComponentOccurrence occ, CeVoidGeometryElement vb)
        {
            if (occ.DefinitionDocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                if (CheckDependency(occ, vb))
                {
                    return true;
                }
            }
            else if (occ.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                var parentName = occ._DisplayName;
                if (!vb.Parents.Contains(parentName))
                {
                    return false;
                }

                foreach (ComponentOccurrence lowerLevelOcc in occ.Definition.Occurrences)
                {
                    if (ProcessOccurrence(doc, lowerLevelOcc, vb))
                    {
                        return true;
                    }
                }

                if (ProcessPatternOccurrence(vb))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Searches each component of each element of every occurrence pattern on the manager's
        /// Document, not on the sub-assembly being processed, and stops at the first match. A
        /// pattern whose elements throw is skipped and the next one is tried.
        /// </summary>
        private bool ProcessPatternOccurrence(CeVoidGeometryElement vb)
        {
            AssemblyDocument assemblyDocument = Document as AssemblyDocument;
            if ((assemblyDocument.ComponentDefinition as
                AssemblyComponentDefinition)?.OccurrencePatterns == null)
            {
                return false;
            }

            foreach (OccurrencePattern patternOcc in (assemblyDocument.ComponentDefinition as
                AssemblyComponentDefinition)?.OccurrencePatterns)
            {
                try
                {
                    foreach (OccurrencePatternElement element in patternOcc.OccurrencePatternElements)
                    {
                        foreach (ComponentOccurrence patternElementOcc in element.Components)
                        {
                            if (CheckDependency(patternElementOcc, vb))
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Host pattern may throw exception on some cases. e.g. rectangular pattern of a certain size may fail
                    continue;
                }
            }

            return false;
        }

        /// <summary>
        /// Both tests must pass. First, the referenced document's file name, after InventorUtils
        /// strips any model state, must contain vb.GeometryFilePath as a case-sensitive substring;
        /// for example, a file name of Bolt.ipt passes for a stored path of Bolt. Second, the
        /// display name must equal GeometryReferenceName, ignoring case. On success the occurrence
        /// becomes the body's DependentEntity, which is the only place the search records its
        /// result.
        /// </summary>
        private bool CheckDependency(ComponentOccurrence occ, CeVoidGeometryElement vb)
        {
            if (occ == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(vb.GeometryFilePath))
            {
                return false;
            }
            if (!System.IO.Path.GetFileName(InventorUtils.StripModelStateNameFromDocumentPath(occ.ReferencedDocumentDescriptor.FullDocumentName)).Contains(vb.GeometryFilePath))
            {
                return false;
            }
            if (!occ._DisplayName.Equals(vb.GeometryReferenceName, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            vb.DependentEntity = occ;
            return true;
        }

        /// <summary>
        /// The counter is incremented before use, so with NextVoidBodyId at 0 the new body gets id
        /// 1 and the name "Void Body 1", and the counter stays at 1. A null occurrence still
        /// creates a body, with no reference name and a Sick state.
        /// </summary>
        public CeVoidGeometryElement CreateVoidBodyGeometry(ComponentOccurrence vbOccurence)
        {
            CeVoidGeometryElement newVb = new CeVoidGeometryElement
            {
                VoidBodyId = ++NextVoidBodyId,
                Name = "Void Body " + NextVoidBodyId,
                GeometryReferenceName = vbOccurence?._DisplayName,
                DependentEntity = vbOccurence,
                DisplayState = vbOccurence != null ? VBNodeDisplayState.Valid : VBNodeDisplayState.Sick
            };

            VoidBodies[newVb.Name] = newVb;

            return newVb;
        }

        /// <summary>
        /// Turns transparency off on each linked occurrence before clearing; the counter goes back
        /// to 0, so numbering restarts at "Void Body 1".
        /// </summary>
        public void RemoveAllVoidBodies()
        {
            foreach (CeVoidGeometryElement vb in VoidBodies.Values)
            {
                var occ = vb.DependentEntity as ComponentOccurrence;
                if (occ != null)
                {
                    occ.Transparent = false;
                }
            }

            VoidBodies.Clear();
            NextVoidBodyId = 0;
        }
    }

    /// <summary>
    /// Each type named in the JSON is resolved by the default binder and then checked by
    /// IsAllowedType; a null or rejected type raises JsonSerializationException, which stops that
    /// read.
    /// </summary>
    public class CeVoidGeometryManagerSerializationBinder : DefaultSerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = base.BindToType(assemblyName, typeName);
            if (!IsAllowedType(type))
            {
                throw new JsonSerializationException($"Type '{typeName}' is not allowed in void geometry data.");
            }

            return type;
        }

        /// <summary>
        /// Arrays are judged by their element type. A generic type passes only when its definition
        /// is a program type, a System.Collections.Generic type or Nullable&lt;&gt;, and every type
        /// argument passes in turn. For example, List&lt;string&gt; passes, while
        /// List&lt;object&gt; fails because object meets no rule.
        /// </summary>
        private static bool IsAllowedType(Type type)
        {
            if (type == null)
            {
                return false;
            }

            if (type.IsArray)
            {
                return IsAllowedType(type.GetElementType());
            }

            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                if (!IsProgramType(definition)
                    && definition.Namespace != "System.Collections.Generic"
                    && definition != typeof(Nullable<>))
                {
                    return false;
                }

                return type.GetGenericArguments().All(IsAllowedType);
            }

            return IsProgramType(type)
                || type.IsPrimitive
                || type.IsEnum
                || type == typeof(string)
                || type == typeof(decimal)
                || type == typeof(DateTime)
                || type == typeof(Guid);
        }

        /// <summary>
        /// The namespace prefix test is ordinal and therefore case-sensitive.
        /// </summary>
        private static bool IsProgramType(Type type)
        {
            return type.Assembly == typeof(CeVoidGeometryManagerSerializationBinder).Assembly
                || (type.Namespace != null && type.Namespace.StartsWith("Autodesk.BIMContent.", StringComparison.Ordinal));
        }
    }
}
