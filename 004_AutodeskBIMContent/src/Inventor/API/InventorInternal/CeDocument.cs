/*
 * Loads, holds and saves the BIM metadata of an Inventor part or assembly. The metadata is stored
 * as one JSON string in a document attribute, with the connector, parameter, transformation and
 * void-geometry managers nested inside it. Construction reads that JSON, or builds fresh managers
 * from the model when there is none or it cannot be read. It then calls PostDeserialization on
 * each loaded manager with the live document. SerializeDocument writes the JSON back and lets each
 * manager write its own attributes, all inside a single transaction. IsUpdateParametersRequired
 * and Update compare the stored Revit parameters with the current Inventor parameters and
 * properties that CollectDocumentInformation gathers.
 */
using Autodesk.BIMContent.BCD.Common;
using Autodesk.BIMContent.Inventor.API.Common.Utility;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;
using Inventor;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    /// <summary>
    /// Manages BCD meta data inside inventor. Services:
    /// 
    /// 1. Deserialization of BCD meta data from Inventor's Attribute Sets.
    /// 2. Serialization of BCD meta data into Inventor's Attribute Sets.
    /// 3. Collect parameters and properties from the opened inventor document.
    /// </summary>
    [Serializable()]
    public class CeDocument : CeManager
    {
        #region Fields 

        private static readonly string _jsonAttributeSetName = InventorConstants.DocumentAttributeSetName;
        private static readonly string _jsonAttributeName = InventorConstants.DocumentAttributeName;

        /// <summary>
        /// Version stamped into every serialized document through the base Version property; on a
        /// failed parse, the stored value is read back and handed to the migration step.
        /// </summary>
        private static readonly string _version = "0.0.1";

        /// <summary>
        /// Passed to the CeParametersManager that is built when no JSON is stored, so it has to be
        /// assigned before DeserializeDocument runs.
        /// </summary>
        private readonly bool _setDefaultData;

        #endregion Fields 

        /// <summary>
        /// Document associcated with this serialized class.
        /// </summary>
        [JsonIgnore]
        public Document Document { get; private set; }

        /// <summary>
        /// Connector manager manages inventor geometries tagged as connectors and info parameters for connectors.
        /// </summary>
        [JsonProperty]
        public CeConnectorManager ConnectorManager { get; set; }

        /// <summary>
        /// Parameters manager manages inventor and built-in properties and parameters as Revit parameters.
        /// </summary>
        [JsonProperty]
        public CeParametersManager ParametersManager { get; set; }

        [JsonProperty]
        public CeTransformationManager TransformationManager { get; set; }

        [JsonProperty]
        public CeVoidGeometryManager VoidGeometryManager { get; set; }


        public static bool isPartDocument { get { return true; } }

        #region Constructors 

        /// <summary>
        /// Parameterless constructor used for the fresh instance in DeserializeDocument and
        /// available to Json.NET; it leaves Document and all managers unset.
        /// </summary>
        public CeDocument() : base(_jsonAttributeSetName, _jsonAttributeName, _version) { }

        public CeDocument(Document document) : this(document, false) { }

        public CeDocument(Document document, bool setDefaultData) :
            base(_jsonAttributeSetName, _jsonAttributeName, _version)
        {
            Document = document;
            // Documents other than parts and assemblies return here with every manager still null,
            // so any member that touches a manager would meet null for them.
            if (Document.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject &&
                Document.DocumentType != DocumentTypeEnum.kPartDocumentObject)
            {
                return;
            }

            _setDefaultData = setDefaultData;
            // Yields either the stored instance or a fresh one. If building fresh managers fails
            // with a serialization error, DeserializeDocument has already put new managers on this
            // instance and returns null, so the copy below is skipped.
            CeDocument m = DeserializeDocument(Document);
            if (m != null)
            {
                ConnectorManager = m.ConnectorManager;
                // Document is marked JsonIgnore, so the live document reaches each copied manager
                // only through these PostDeserialization calls.
                ConnectorManager.PostDeserialization(Document);
                ParametersManager = m.ParametersManager;
                ParametersManager.PostDeserialization(Document);
                TransformationManager = m.TransformationManager;
                TransformationManager.PostDeserialization(Document);
                VoidGeometryManager = m.VoidGeometryManager;
                VoidGeometryManager.PostDeserialization(Document);
            }
            _setDefaultData = setDefaultData;
        }

        #endregion Constructors 

        #region Methods 

        #region Deserialization 

        /// <summary>
        /// Returns the stored CeDocument when the attribute holds JSON. When it is empty, or holds
        /// JSON that cannot be read (which is then deleted), returns a new CeDocument with fresh
        /// managers built from the model.
        /// </summary>
        private CeDocument DeserializeDocument(Document doc)
        {
            CeDocument obj = null;

            // read the manager data
            string trManagerJson = GetAttributeSet(doc, _jsonAttributeSetName, _jsonAttributeName);
            // A missing attribute set or attribute comes back as an empty string, so both cases
            // take this branch.
            if (String.IsNullOrEmpty(trManagerJson))
            {
                try
                {
                    obj = new CeDocument();
                    // Fresh managers read their content from the model itself rather than from
                    // stored JSON.
                    obj.ParametersManager = new CeParametersManager(doc, _setDefaultData);
                    obj.ConnectorManager = new CeConnectorManager(doc);
                    obj.TransformationManager = new CeTransformationManager(doc);
                    obj.VoidGeometryManager = new CeVoidGeometryManager(doc);
                }
                catch (Exception e)
                {
                    // Only a JsonSerializationException is absorbed here. Each manager's attribute
                    // set is deleted, through the manager when this instance has one and by set
                    // name otherwise. New managers are put on this instance and null is returned;
                    // any other exception is rethrown.
                    if (e is JsonSerializationException)
                    {
                        obj = null;
                        if (ConnectorManager == null)
                        {
                            CeManager.DeleteManagerData(doc, InventorConstants.ConnectorManagerAttributeSetName);
                        }
                        else
                        {
                            ConnectorManager.DeleteAttributes(doc);
                        }
                        if (ParametersManager == null)
                        {
                            CeManager.DeleteManagerData(doc, InventorConstants.ParameterManagerAttributeSetName);
                        }
                        else
                        {
                            ParametersManager.DeleteAttributes(doc);
                        }
                        if (TransformationManager == null)
                        {
                            CeManager.DeleteManagerData(doc, InventorConstants.TransformationManagerAttributeSetName);
                        }
                        else
                        {
                            TransformationManager.DeleteAttributes(doc);
                        }
                        if (VoidGeometryManager == null)
                        {
                            CeManager.DeleteManagerData(doc, InventorConstants.VoidGeometryManagerAttributeSetName);
                        }
                        else
                        {
                            VoidGeometryManager.DeleteAttributes(doc);
                        }
                        // In this recovery path the parameters manager is built without the
                        // default-data flag.
                        ConnectorManager = new CeConnectorManager(doc);
                        ParametersManager = new CeParametersManager(doc);
                        TransformationManager = new CeTransformationManager(doc);
                        VoidGeometryManager = new CeVoidGeometryManager(doc);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            else
            {
                // TypeNameHandling.All with this binder matches the settings SerializeDocument
                // writes with, so the stored $type entries resolve back to classes.
                JsonSerializerSettings jSetting = new JsonSerializerSettings
                {
                    SerializationBinder = new CeConnectorManagerSerializationBinder(),
                    TypeNameHandling = TypeNameHandling.All
                };
                try
                {
                    obj = DeserializeManager(trManagerJson, jSetting) as CeDocument;
                }
                catch (JsonException)
                {
                    // Unreadable document data is dropped, so the call below takes the branch
                    // without stored JSON and builds the managers from their own data.
                    CeManager.DeleteManagerData(doc, _jsonAttributeSetName);
                    return DeserializeDocument(doc);
                }
                // When the stored JSON has no void geometry manager, one is built from the model
                // so the constructor's PostDeserialization call has a target.
                if (obj.VoidGeometryManager == null)
                {
                    obj.VoidGeometryManager = new CeVoidGeometryManager(doc);
                }
            }
            return obj;
        }

        /// <summary>
        /// Returns null for empty input; otherwise returns the parsed CeDocument, which may still
        /// be null if the JSON parses to nothing.
        /// </summary>
        internal override CeManager DeserializeManager(string documentJson, JsonSerializerSettings settings)
        {
            if (String.IsNullOrEmpty(documentJson))
            {
                return null;
            }

            CeDocument manager = null;
            try
            {
                manager = settings == null ?
                    JsonConvert.DeserializeObject<CeDocument>(documentJson) :
                    JsonConvert.DeserializeObject<CeDocument>(documentJson, settings);
            }
            catch (JsonSerializationException)
            {
                // On a JsonSerializationException the text is read again as the base class just to
                // get its Version, run through the migration step and parsed once more. A second
                // failure propagates, and DeserializeDocument handles any JsonException by
                // deleting the stored data.
                CeManager managerVersion = JsonConvert.DeserializeObject<CeManager>(documentJson);
                string fixedJsonData = this.DeserizalizationDataMigration(documentJson, managerVersion.Version);
                manager = settings == null ?
                    JsonConvert.DeserializeObject<CeDocument>(fixedJsonData) :
                    JsonConvert.DeserializeObject<CeDocument>(fixedJsonData, settings);
            }
            if (manager == null)
            {
                return null;
            }

            return manager;
        }

        #endregion Deserialization 

        #region Serialization 

        /// <summary>
        /// Removes the document-level JSON set in its own transaction, then asks each manager to
        /// remove its own attributes; all four managers must be non-null.
        /// </summary>
        internal override void DeleteAttributes(Document doc)
        {
            Transaction transaction = APIGlobals.Server.TransactionManager.StartTransaction(doc as _Document, "Delete Document information");
            AttributeSets attributeSets = Document.AttributeSets;
            if (attributeSets.get_NameIsUsed(_jsonAttributeSetName))
            {
                attributeSets.get_Item(_jsonAttributeSetName).Delete();
            }
            transaction.End();

            ConnectorManager.DeleteAttributes(doc);
            ParametersManager.DeleteAttributes(doc);
            TransformationManager.DeleteAttributes(doc);
            VoidGeometryManager.DeleteAttributes(doc);
        }

        public void SerializeDocument(Document doc)
        {
            // Every write below shares this transaction; any exception aborts it and is rethrown,
            // so the writes are rolled back together.
            Transaction transaction = APIGlobals.Server.TransactionManager.StartTransaction(doc as _Document, "Serialize Data");
            try
            {

            JsonSerializerSettings jSetting = new JsonSerializerSettings
            {
                SerializationBinder = new CeConnectorManagerSerializationBinder(),
                TypeNameHandling = TypeNameHandling.All
            };
            // Serializes the whole object graph, the four managers included, as one string with
            // type names.
            string obj = JsonConvert.SerializeObject(this, jSetting);

            // SetAttributeSet replaces the whole set, so nothing else stored under that set name
            // survives.
            SetAttributeSet(doc, _jsonAttributeSetName, _jsonAttributeName, obj);
            ConnectorManager.PostSerializeManagerData(doc);
            ParametersManager.PostSerializeManagerData(doc);
            TransformationManager.PostSerializeManagerData(doc);
            VoidGeometryManager.PostSerializeManagerData(doc);
            transaction.End();
            }
            catch
            {
                transaction.Abort();
                throw;
            }
        }

        /// <summary>
        /// Returns true at the first parameter that needs an update or reports a change, checking
        /// the family type name first, then instance parameters, then type parameters. Returns
        /// false only when none differ.
        /// </summary>
        public bool IsUpdateParametersRequired()
        {
            CollectDocumentInformation(out List<Parameter> inventorParameters, out List<Property> inventorProperties);

            if (UpdateUtils.RevitParameterRequiresUpdate(ParametersManager.FamilyTypeNameParameter, inventorParameters, inventorProperties, out bool typeNameChanged) || typeNameChanged) return true;
            foreach (var param in ParametersManager.RevitParameters)
            {
                if (UpdateUtils.RevitParameterRequiresUpdate(param, inventorParameters, inventorProperties, out bool paramChanged) || paramChanged) return true;
            }
            foreach (var param in ParametersManager.RevitTypeParameters)
            {
                if (UpdateUtils.RevitParameterRequiresUpdate(param, inventorParameters, inventorProperties, out bool paramChanged) || paramChanged) return true;
            }
            return false;
        }

        internal bool Update()
        {
            CollectDocumentInformation(out List<Parameter> inventorParameters, out List<Property> inventorProperties);

            // UpdateParameters takes and returns a list, so the single type-name parameter is
            // wrapped in one and First takes it back out.
            ParametersManager.FamilyTypeNameParameter = UpdateUtils.UpdateParameters(new List<CeRevitParameter> { ParametersManager.FamilyTypeNameParameter }, inventorParameters, inventorProperties, out bool typeNameUpdated).First();
            // An empty or invalid type name falls back to "Standard", the same default the export
            // uses; a model with no BIM data has no type name to set.
            if (ParametersManager.FamilyTypeNameParameter != null)
                ParametersManager.FamilyTypeNameParameter.RawValue = UpdateUtils.GetValidatedStringOrDefaultValue(ParametersManager.FamilyTypeNameParameter.AsString(), "Standard");

            ParametersManager.RevitParameters = UpdateUtils.UpdateParameters(ParametersManager.RevitParameters, inventorParameters, inventorProperties, out bool parametersUpdated);
            ParametersManager.RevitTypeParameters = UpdateUtils.UpdateParameters(ParametersManager.RevitTypeParameters, inventorParameters, inventorProperties, out bool typeParametersUpdated);

            // Any one of the three lists reporting a change marks the document as updated;
            // connector results are OR-ed in below.
            bool updated = parametersUpdated | typeParametersUpdated | typeNameUpdated;

            foreach (var conn in ConnectorManager.Connectors.Values)
            {
                // Connector parameters are cast to CeRevitParameter so they can go through the
                // same update as the document parameters.
                conn.Parameters = UpdateUtils.UpdateParameters(conn.Parameters.Cast<CeRevitParameter>().ToList(), inventorParameters, inventorProperties, out bool connectorUpdated);
                updated |= connectorUpdated;
            }

            // Geometry is refreshed in a separate pass, after every connector's parameters have
            // been updated.
            foreach (var conn in ConnectorManager.Connectors.Values)
            {
                conn.RefreshGeometry(Document as _Document);
            }

            return updated;
        }

        /// <summary>
        /// Gathers the model parameters plus all built-in text, built-in numeric and user-defined
        /// properties of a part or assembly. For any other document type, the parameter list comes
        /// back null and the property list empty.
        /// </summary>
        internal void CollectDocumentInformation(out List<Parameter> inventorParameters, out List<Property> inventorProperties)
        {
            inventorParameters = new List<Parameter>();
            inventorProperties = new List<Property>();

            List<Parameter> inventorParams = null;
            PropertySets propertySet = null;

            if (Document is PartDocument pDoc)
            {
                inventorParams = pDoc.ComponentDefinition.Parameters.Cast<Parameter>().ToList();
                propertySet = pDoc.PropertySets;
            }
            else if (Document is AssemblyDocument aDoc)
            {
                inventorParams = aDoc.ComponentDefinition.Parameters.Cast<Parameter>().ToList();
                propertySet = aDoc.PropertySets;
            }

            inventorParameters = inventorParams;

            if (propertySet != null)
            {
                propertySet.GetBuiltInTextProperties(inventorProperties);
                propertySet.GetBuiltInNumericProperties(inventorProperties);
                // The user-defined property set is looked up by a name taken from the resources
                // dictionary.
                var propertySetProps = propertySet[UpdateUtils._propsResourcesDict["PROPERTY_SET_Inventor_User_Defined_Properties"]];
                inventorProperties.AddRange(propertySetProps.Cast<Property>());
            }
        }

        private string DeserizalizationDataMigration(string json, string version)
        {
            return json;
        }

        #endregion Serialization
        #endregion Methods
    }
}
