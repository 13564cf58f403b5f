/*
 * Keeps a document's transformation elements (UCSs, insertion work points and a placement plane)
 * in a dictionary. It persists that dictionary as JSON in one named document attribute. Each
 * element also gets its own attribute set, named by its ElementId, that stores reference keys for
 * its Inventor object. When loading, the JSON is read through a binder that limits which types may
 * be created. Each element's live object is then reattached: UCSs and work points by name,
 * placement planes by binding their saved reference key. Saving writes the JSON and the
 * per-element sets inside one Inventor transaction, which is aborted and rethrown on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    using Inventor = global::Inventor;

    public class CeTransformationManager : CeManager
    {
        private static readonly string _jsonAttributeSetName = InventorConstants.TransformationManagerAttributeSetName;
        private static readonly string _jsonAttributeName = InventorConstants.TransformationManagerAttributeName;
        private static readonly string _version = "0.0.1";

        /// <summary>
        /// Json.NET uses this constructor, which leaves Document unset. PostDeserialization must
        /// supply the document before any dependency lookup, because the Load methods read
        /// Document.
        /// </summary>
        [JsonConstructor]
        private CeTransformationManager() : base(_jsonAttributeSetName, _jsonAttributeName,_version) { }

        /// <summary>
        /// Please use this method for new Transformation element manager  object.
        /// It will deserialize data from related document , if nothing found it will create blank manager
        /// </summary>
        public CeTransformationManager(Inventor.Document document) : base(_jsonAttributeSetName,  _jsonAttributeName,_version)
        {
            // Must be assigned before DeserializeElements. The Load methods it reaches read this
            // property, not the method's parameter.
            this.Document = document;
            var manager = DeserializeElements(Document);
            // This constructor always leaves Elements non-null. When the attribute is missing or
            // unreadable, it starts with an empty dictionary.
            Elements = manager != null ? manager.Elements : new Common.CeSerializableDictionary<string, CeTransformationElement>();
        }


        /// <summary>
        /// The override exists only to keep Version out of this type's JSON. The value itself is
        /// still held by the base class.
        /// </summary>
        [JsonIgnore]
        public override string Version
        {
            get
            {
                return base.Version;
            }
            set
            {
                base.Version = value;
            }
        }


        [JsonIgnore]
        public Inventor.Document Document { get; set; }

        [JsonProperty]
        public Common.CeSerializableDictionary<string, CeTransformationElement> Elements { get; set; }

        // Use for backward compatibility
        [JsonProperty]
        public bool FlipPlaneNormal { get; set; }
        // Use for backward compatibility
        [JsonProperty]
        public double PlaneOrientationAngle { get; set; }

        /// <summary>
        /// An unknown id reads as null instead of throwing. The setter adds a new entry or replaces
        /// an existing one.
        /// </summary>
        public CeTransformationElement this[string id]
        {
            get
            {
                return Elements.ContainsKey(id) ? Elements[id] : null;
            }
            set
            {
                Elements[id] = value;
            }
        }

        /// <summary>
        /// Deserialize Transformation Element manager object from document
        /// </summary>
        private CeTransformationManager DeserializeElements(Inventor.Document document)
        {
            // TypeNameHandling.All writes and reads a type name for every object. The binder then
            // decides which of those named types may actually be created.
            var settings = new JsonSerializerSettings
            {
                SerializationBinder = new CeTransfromationElementManagerSerializationBinder(),
                TypeNameHandling = TypeNameHandling.All
            };

            CeTransformationManager manager = null;

            string trManagerJson = GetAttributeSet(document, _jsonAttributeSetName, _jsonAttributeName);

            // The `as` cast turns any result that is not a CeTransformationManager into null.
            manager = DeserializeManager(trManagerJson, settings) as CeTransformationManager;

            if (manager != null)
            {
                // On this path, elements whose objects are not found are kept with a null
                // DependentEntity. PostDeserialization removes such elements instead.
                DeserializeElementsDependency(manager);
            }
            return manager;
        }
        /// <summary>
        /// The JSON first passes through the base FixJsonTypes, and an empty result yields null. A
        /// direct deserialize is tried next. On JsonSerializationException, the text is read as a
        /// plain CeManager to obtain its Version, passed through the migration step, and
        /// deserialized again. Any JsonException on that second attempt yields null.
        /// </summary>
        internal override CeManager DeserializeManager(string trManagerJson ,JsonSerializerSettings settings)
        {
            trManagerJson = FixJsonTypes(trManagerJson);
            if (string.IsNullOrEmpty(trManagerJson))
                return null;

            CeTransformationManager manager = null;

            try
            {
                manager = settings == null ? JsonConvert.DeserializeObject<CeTransformationManager>(trManagerJson) : JsonConvert.DeserializeObject<CeTransformationManager>(trManagerJson, settings);
            }
            catch (JsonSerializationException)
            {
                try
                {
                    CeManager manager1 = JsonConvert.DeserializeObject<CeManager>(trManagerJson);
                    var mjson= DeserizalizationDataMigration(trManagerJson, manager1.Version);
                    manager = settings == null ? JsonConvert.DeserializeObject<CeTransformationManager>(mjson) : JsonConvert.DeserializeObject<CeTransformationManager>(mjson, settings);
                }
                catch (JsonException)
                {
                    manager = null;
                }
            }

            return manager;
        }

        /// <summary>
        /// This method is used to find path between versions and migrate to latest version of CeTransformationManager Object
        /// </summary>
        /// <param name="json"></param>
        /// <param name="version">latest version will be come from deserialized object</param>
        private string DeserizalizationDataMigration(string json, string version)
        {
            // Every version, including 0.0.1, falls through to return the input unchanged. A
            // version-specific case would rewrite the text before the retry.
            switch (version)
            {
                case "0.0.1":    
                    break;
                default:
                    break;
            }
            return json;
        }

        /// <summary>
        /// Method will deserialize the dependency object
        /// </summary>
        private void DeserializeElementsDependency(CeTransformationManager trManager)
        {
            // Dispatches on element kind. Elements of kind None match no branch and keep whatever
            // DependentEntity they already had.
            foreach (var item in trManager.Elements.Values)
            {
                if (item.ElementType == API.Revit.TransformationElementType.UCS)
                {
                    LoadUCSDependency(item);
                }
                else if (item.ElementType == API.Revit.TransformationElementType.InsertionPoint)
                {
                    LoadInPointDependency(item);
                }
                else if (item.ElementType == API.Revit.TransformationElementType.PlacementPlane)
                {
                    LoadInPlacementDependency(item);
                }
            }
        }

        internal override void PostDeserialization(Inventor.Document doc)
        {
            Document = doc;
            // The per-kind lookup here mirrors DeserializeElementsDependency, but it runs against
            // the document just assigned.
            foreach (var item in Elements?.Values)
            {
                if (item.ElementType == API.Revit.TransformationElementType.UCS)
                {
                    LoadUCSDependency(item);
                }
                else if (item.ElementType == API.Revit.TransformationElementType.InsertionPoint)
                {
                    LoadInPointDependency(item);
                }
                else if (item.ElementType == API.Revit.TransformationElementType.PlacementPlane)
                {
                    LoadInPlacementDependency(item);
                }
            }
            // The keys are copied into a list first, because removing entries while enumerating
            // the dictionary would throw. For example, a placement plane whose saved key no longer
            // binds ends with a null entity and is dropped.
            var keyList = Elements.Where(entry => entry.Value.DependentEntity == null).Select(entry => entry.Key).ToList();
            foreach (var key in keyList)
            {
                Elements.Remove(key);
            }
        }



        public void SerializeElementManager(Inventor.Document doc)
        {
            // The transaction groups the JSON write and all per-element key sets into one unit.
            // The catch aborts it and rethrows the original exception.
            var transMgr = APIGlobals.Server.TransactionManager.StartTransaction(doc as Inventor._Document, "Serialize Data");
            try
            {
            var settings = new JsonSerializerSettings
            {
                SerializationBinder = new CeTransfromationElementManagerSerializationBinder(),
                TypeNameHandling = TypeNameHandling.All
            };

            string json = JsonConvert.SerializeObject(this, settings);

            SetAttributeSet(Document, _jsonAttributeSetName, _jsonAttributeName, json);

            // Every element gets its key set rewritten. Elements with no live object get a fresh
            // set with no attributes, because SaveDependencyObject adds nothing when the key stays
            // empty.
            foreach (var item in Elements.Values)
            {
                SaveElementDependency(doc, item);

            }

            transMgr.End();
            }
            catch
            {
                transMgr.Abort();
                throw;
            }
        }

        /// <summary>
        /// Rewrites key sets only for elements that have a live object. It does not write the JSON
        /// and does not open a transaction.
        /// </summary>
        internal override void PostSerializeManagerData(Inventor.Document doc)
        {

            foreach (var item in Elements.Values)
            {
                if (item.DependentEntity != null)
                    SaveElementDependency(doc, item);
            }
        }

        /// <summary>
        /// Deletes the manager's JSON attribute set and each element's set. Any exception inside is
        /// swallowed, and the transaction is ended in every case. Elements is cleared afterwards
        /// even if some deletions failed.
        /// </summary>
        internal override void DeleteAttributes(Inventor.Document doc)
        {
            Inventor.AttributeSets attributeSets = doc.AttributeSets;

            var transMgr = APIGlobals.Server.TransactionManager.StartTransaction(doc as Inventor._Document, "Delete Connector Data");
            try
            {
                // Each name is checked first, so only sets that exist are deleted.
                if (attributeSets.NameIsUsed[_jsonAttributeSetName])
                {
                    attributeSets[_jsonAttributeSetName].Delete();
                }

                foreach (var item in Elements.Values)
                {
                    if (attributeSets.NameIsUsed[item.ElementId])
                    {
                        attributeSets[item.ElementId].Delete();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                transMgr.End();
            }

            this.Elements.Clear();
        }


        #region Dependency Manager


        /// <summary>
        /// Any existing set under the element's id is deleted and recreated, so keys from an
        /// earlier save do not remain. A null element is ignored. Any failure surfaces as a new
        /// plain Exception.
        /// </summary>
        private void SaveElementDependency(Inventor.Document document, CeTransformationElement tpElement)
        {

            if (tpElement == null)
            {
                return;
            }

            try
            {
                Inventor.AttributeSets attrSets = document.AttributeSets;

                if (attrSets.NameIsUsed[tpElement.ElementId])
                {
                    attrSets[tpElement.ElementId].Delete();
                }
                Inventor.AttributeSet attrSet = attrSets.Add(tpElement.ElementId, false);

                Inventor.ReferenceKeyManager refKeyManager = document.ReferenceKeyManager;

                SaveDependencyObject(refKeyManager, tpElement, attrSet);
            }
            catch ( Exception )
            {
                throw new Exception();
            }
        }

        private void SaveDependencyObject(Inventor.ReferenceKeyManager referenceKeyManager, CeTransformationElement tpElement, Inventor.AttributeSet attrSet)
        {
            if (tpElement == null)
            {
                return;
            }

            var transObject = tpElement.DependentEntity;
            string entityKeyName = "EntityKey";
            string entityContextDataName = "EntityContextData";

            // Attribute names carry the element kind as a prefix. For example, PlacementPlane
            // gives "PlacementPlaneEntityKey" and "PlacementPlaneEntityContextData".
            // LoadInPlacementDependency rebuilds the same names.
            string prefix = tpElement.ElementType.ToString();
            entityKeyName = $"{prefix}{entityKeyName}";
            entityContextDataName = $"{prefix}{entityContextDataName}";


            try
            {
                byte[] referenceKey = new byte[0];
                byte[] entityContextData = new byte[0];
                // The key bytes are only meaningful together with this context. That is why the
                // context is saved to an array and stored alongside the key.
                int keyContext = referenceKeyManager.CreateKeyContext();

                if (transObject is Inventor.WorkPoint)
                {
                    ((Inventor.WorkPoint)transObject).GetReferenceKey(ref referenceKey, keyContext);
                    referenceKeyManager.SaveContextToArray(keyContext, ref entityContextData);
                }
                else if (transObject is Inventor.UserCoordinateSystem)
                {
                    ((Inventor.UserCoordinateSystem)transObject).GetReferenceKey(ref referenceKey, keyContext);
                    referenceKeyManager.SaveContextToArray(keyContext, ref entityContextData);
                }
                else if (transObject is Inventor.WorkPlane)
                {
                    ((Inventor.WorkPlane)transObject).GetReferenceKey(ref referenceKey, keyContext);
                    referenceKeyManager.SaveContextToArray(keyContext, ref entityContextData);
                }
                // When the object is none of the three handled types (null included), the key
                // stays empty and the set is left with no attributes.
                if (referenceKey.Length != 0)
                {
                    attrSet.Add(entityKeyName, Inventor.ValueTypeEnum.kByteArrayType, referenceKey);
                    attrSet.Add(entityContextDataName, Inventor.ValueTypeEnum.kByteArrayType, entityContextData);
                }
            }
            catch (Exception)
            {

                throw new Exception();
            }
        }


        /// <summary>
        /// The first UCS whose name matches exactly, with case sensitivity, is bound. With no
        /// match, DependentEntity is left unchanged.
        /// </summary>
        private void LoadUCSDependency(CeTransformationElement tpElement)
        {
            Inventor.UserCoordinateSystems ucCollection = Utils.GetUCSCollection(Document);
            if (ucCollection.Count < 1)
                return;
            foreach (Inventor.UserCoordinateSystem ucs in ucCollection)
            {
                if (ucs.Name == tpElement.Name)
                {
                    tpElement.DependentEntity = ucs;
                    return;
                }
            }
        }

        /// <summary>
        /// Unlike UCSs, work points match ignoring case, so an element named "Insert" binds a point
        /// named "INSERT". The first match wins.
        /// </summary>
        private void LoadInPointDependency(CeTransformationElement tpElement)
        {
            Inventor.WorkPoints workPoints = Utils.GetWorkPointsCollection(Document);
            if (workPoints.Count < 1)
                return;
            foreach (Inventor.WorkPoint point in workPoints)
            {
                if (tpElement.Name.Equals(point.Name, StringComparison.OrdinalIgnoreCase))
                {
                    tpElement.DependentEntity = point;
                    return;
                }
            }
        }

        /// <summary>
        /// Placement planes are found through the saved reference key, not by name. The result
        /// stays null when the set is absent, when either attribute is missing, or when binding
        /// throws a COMException. In every one of those cases DependentEntity is overwritten with
        /// null.
        /// </summary>
        private void LoadInPlacementDependency(CeTransformationElement tpElement)
        {
            object result = null;

            Inventor.AttributeSets atSets = Document.AttributeSets;
            var currAttSet = atSets.OfType<Inventor.AttributeSet>().FirstOrDefault(item => item.Name == tpElement.ElementId);
            if(currAttSet!=null)
            {
                string entityKeyName = "EntityKey";
                string entityContextDataName = "EntityContextData";

                string prefix = tpElement.ElementType.ToString();
                entityKeyName = $"{prefix}{entityKeyName}";
                entityContextDataName = $"{prefix}{entityContextDataName}";


                Inventor.ReferenceKeyManager referenceKeyManager = Document.ReferenceKeyManager;
                if (currAttSet.NameIsUsed[entityKeyName] && currAttSet.NameIsUsed[entityContextDataName])
                {
                    byte[] key = (byte[])currAttSet[entityKeyName].Value;
                    byte[] cx = (byte[])currAttSet[entityContextDataName].Value;
                    // The context has to be loaded from its saved bytes before the key can be
                    // bound within it.
                    int context = referenceKeyManager.LoadContextFromArray(ref cx);

                    try
                    {
                        result = referenceKeyManager.BindKeyToObject(ref key, context, out object matchType);
                    }
                    catch (System.Runtime.InteropServices.COMException) { }
                }
            }
            tpElement.DependentEntity = result;
        }
        #endregion

        /// <summary>
        /// Only one placement plane is kept: any existing one is removed before the new plane is
        /// added. The new entry is keyed by the plane's name, not by its ElementId.
        /// </summary>
        public void AddPlacementPlane(Inventor.WorkPlane plane)
        {
            RemovePlacementPlane();

            Elements[plane.Name] = new CeTransformationElement(plane);
        }

        public void RemovePlacementPlane()
        {
            // The matches are copied to a list so the dictionary can be changed while looping over
            // them.
            foreach (var item in Elements.Where(x => x.Value.ElementType == API.Revit.TransformationElementType.PlacementPlane).ToList())
            {
                Elements.Remove(item.Key);
            }
        }
    }

    /// <summary>
    /// Resolves type names found in stored JSON. It rewrites older namespace and assembly names
    /// into current ones and rejects any type outside the allowed set.
    /// </summary>
    public class CeTransfromationElementManagerSerializationBinder : DefaultSerializationBinder
    {
        private const string namespaceStr = "Autodesk.BIMContent";
        public override Type BindToType(string assemblyName, string typeName)
        {
            // this is mean the system is try to convert the CeTransformatonSkeleton into CETransformatManager , they're not able to resolve this exception
            // so if we provide the namespace correctly , that's fine .. we don't need to worry about this ...
            typeName = typeName.Replace("BimContent", namespaceStr);
            typeName = typeName.Replace("BIMContent.API", namespaceStr+".Inventor.API");

            // A name that still lacks the namespace, compared ignoring case, is refused before any
            // type is resolved.
            if (typeName.IndexOf(namespaceStr, StringComparison.OrdinalIgnoreCase) < 0)
            {
                throw new JsonSerializationException("Request type " + typeName + " not supported, please use an CeTransformationElement");
            }
            if (assemblyName.Equals("BIMContent.API"))
            {
                assemblyName = assemblyName.Replace("BIMContent.API", "Autodesk.BIMContent.Inventor.API");
            }
            Type type = base.BindToType(assemblyName, typeName);
            // The resolved type is checked as well, which also covers its generic arguments and
            // array element types.
            if (type == null || !IsSupportedType(type))
            {
                throw new JsonSerializationException("Request type " + typeName + " not supported, please use an CeTransformationElement");
            }
            return type;
        }

        /// <summary>
        /// Arrays are judged by their element type, and generic types need every argument to pass.
        /// Primitives and string are allowed. Other types must sit under the Autodesk.BIMContent
        /// namespace, or be generics from System.Collections.Generic. So Dictionary&lt;string,
        /// CeTransformationElement&gt; passes, but List&lt;object&gt; fails, because object's
        /// namespace is System.
        /// </summary>
        private static bool IsSupportedType(Type type)
        {
            if (type.IsArray)
                return IsSupportedType(type.GetElementType());
            if (type.IsGenericType && !type.GetGenericArguments().All(IsSupportedType))
                return false;
            if (type.IsPrimitive || type == typeof(string))
                return true;
            string ns = type.Namespace ?? string.Empty;
            return ns.StartsWith(namespaceStr, StringComparison.OrdinalIgnoreCase)
                || (type.IsGenericType && ns == "System.Collections.Generic");
        }
    }
}
