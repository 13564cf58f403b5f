/*
 * Keeps the connectors of an Inventor document. It stores them as one JSON string in a named
 * document attribute, and stores each connector's position and direction geometry as reference
 * keys in its own attribute set, named by the connector id. Loading reads the JSON through a
 * binder that limits which types may be created, then binds each saved key back to a model object
 * and either refreshes the connector or disables it. PostDeserialization also tries to heal a lost
 * position reference by picking the nearest face, edge or vertex of the occurrence that was saved.
 * Saving writes the JSON first and then each connector's keys, inside one transaction, and new
 * connector ids are reserved with GetNextConnectorId and committed with ConfirmNextConnectorId.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal.Common;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Inv = Inventor;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal { 
  /// <summary>
  /// Connectors are kept in a dictionary keyed by connector id, and the same id names the attribute
  /// set that holds that connector's geometry keys.
  /// </summary>
  [Serializable]
  public class CeConnectorManager : CeManager {
    #region Private Members
    private static readonly string _jsonAttributeSetName = InventorConstants.ConnectorManagerAttributeSetName;
    private static readonly string _jsonAttributeName = InventorConstants.ConnectorManagerAttributeName;
    /// <summary>
    /// The version string handed to the base manager; the fallback path in DeserializeManager reads
    /// the stored Version back out of the JSON.
    /// </summary>
    private static readonly string _version = "0.0.1";
    #endregion

    #region Constructors
    /// <summary>
    /// Leaves Document and Connectors unset, so code that uses this constructor, such as DeepCopy,
    /// must assign them itself.
    /// </summary>
    public CeConnectorManager() : base(_jsonAttributeSetName, _jsonAttributeName, _version) { }
    /// <summary>
    /// When the document holds no manager JSON, or the JSON comes back empty after FixJsonTypes,
    /// the connector set starts empty and NextConnectorId stays 0.
    /// </summary>
    public CeConnectorManager(Inv.Document document) : base(_jsonAttributeSetName, _jsonAttributeName, _version){
      Document = document;

      CeConnectorManager deserializedManager = DeserializConnectors(Document);
      if (deserializedManager != null) {
        Connectors = deserializedManager.Connectors;
        NextConnectorId = deserializedManager.NextConnectorId;
      }
      else {
        Connectors = new CeSerializableDictionary<string, CeConnector>();
      }
    }
       
    #endregion

    #region Interface

    #region Properties

    /// <summary>
    /// Version is left out of this class's JSON output.
    /// </summary>
    [JsonIgnore]
    public override string Version { get { return base.Version; } set { base.Version = value; } }
    [JsonProperty]
    public CeSerializableDictionary<string, CeConnector> Connectors { get; set; }
    [JsonProperty]
    public int NextConnectorId { get; set; }
    /// <summary>
    /// Holds the id reserved by GetNextConnectorId until ConfirmNextConnectorId commits it; it is
    /// never serialized.
    /// </summary>
    [JsonIgnore]
    private int TempConnectorId { get; set; }

    [JsonIgnore]
    public Inv.Document Document { get; set; }
    #endregion

    #region Public Serialization Methods

    // Get the connector manager serialized in the document
    private CeConnectorManager DeserializConnectors(Inv.Document document) {
      // TypeNameHandling.Auto writes and reads $type only where the runtime type differs from the
      // declared one, and every such name goes through the binder; SerializeConnectorManager uses
      // the same settings so that saved and loaded JSON match.
      JsonSerializerSettings settings = new JsonSerializerSettings {
        SerializationBinder = new CeConnectorManagerSerializationBinder(), 
        TypeNameHandling = TypeNameHandling.Auto
      };

      CeConnectorManager connectorManager = null;
      String connectorManagerJson = GetAttributeSet(document, _jsonAttributeSetName, _jsonAttributeName);

      if (!String.IsNullOrEmpty(connectorManagerJson)) {
        // Deserialize manager
        connectorManager = DeserializeManager(connectorManagerJson, settings) as CeConnectorManager;
        
        // A null result means nothing usable was stored, and the constructor then starts with an
        // empty connector set.
        if(connectorManager != null) {
          // Deserialization of the geometry of each connector
          DeserializeConnectorDependency(connectorManager, document as Inv._Document);
        }
      }

      return connectorManager; 
    }
    /// <summary>
    /// Passes the JSON through FixJsonTypes, then deserializes it. On a JsonSerializationException
    /// it reads only the base manager to get the stored Version, runs the text through
    /// DeserizalizationDataMigration and tries once more. An exception on that second attempt
    /// reaches the caller.
    /// </summary>
    internal override CeManager DeserializeManager(String connectorManagerJson, JsonSerializerSettings settings) {

      connectorManagerJson = FixJsonTypes(connectorManagerJson);

      if (String.IsNullOrEmpty(connectorManagerJson)) {
        return null; 
      }

      CeConnectorManager deserializedObject = null;
      try{
        // Deserialize manager
        deserializedObject = (settings == null) ?
                JsonConvert.DeserializeObject<CeConnectorManager>(connectorManagerJson) 
              : JsonConvert.DeserializeObject<CeConnectorManager>(connectorManagerJson, settings);
      }
      catch(JsonSerializationException) {
        // This read uses no binder settings and serves only to pull out the Version field.
        CeManager parentDeserializedObject = JsonConvert.DeserializeObject<CeManager>(connectorManagerJson);
        string migratedJson = DeserizalizationDataMigration(connectorManagerJson, parentDeserializedObject.Version);
        deserializedObject = (settings == null) ?
                JsonConvert.DeserializeObject<CeConnectorManager>(migratedJson)
              : JsonConvert.DeserializeObject<CeConnectorManager>(migratedJson, settings);
      }

      return deserializedObject;
    }
    private string DeserizalizationDataMigration(string json, string version) {
      return json;
    }
    /// <summary>
    /// For each connector, binds the saved position and direction keys. A connector whose position
    /// key cannot be bound is disabled. This path does not try healing and does not re-enable
    /// connectors; the direction object may be null when it reaches RefreshGeometry.
    /// </summary>
    private void DeserializeConnectorDependency(CeConnectorManager connectorManager, Inv._Document doc) {
      foreach (CeConnector connector in connectorManager.Connectors.Values) {
        object profileRefObject = LoadDependency(doc, connector.ConnectorId);
        object profileDirObject = LoadDependency(doc, connector.ConnectorId, true);

        // If can't find dependent geometry, just disable the connector
        if (profileRefObject != null) {
          // do refresh geometry
          connector.RefreshGeometry(doc, profileRefObject, profileDirObject);
        }
        else {
          connector.DisplayState = Inv.BrowserNodeDisplayStateEnum.kDisplayStateDisabled;
        }
      }
    }

    /// <summary>
    /// Runs after the document is loaded. The order of steps is: bind the keys, heal a missing
    /// position reference, refresh the geometry, then repair the id counter. A connector that was
    /// disabled but now finds its geometry is set back to transparent.
    /// </summary>
    internal override void PostDeserialization(Inv.Document doc) {
      Document = doc;
      foreach (CeConnector connector in Connectors.Values) {
        object profileRefObject = LoadDependency(doc, connector.ConnectorId);
        object profileDirObject = LoadDependency(doc, connector.ConnectorId, true);

        // If can't find dependent geometry, try to heal the connector by utilizing the backup reference profile object
        if (profileRefObject == null) {
          // Healing goes through many COM calls, and any exception from it is treated as no match,
          // so the connector ends up disabled.
          try {
            profileRefObject = TryHealDependency(doc, connector);
          }
          catch (Exception) {
            profileRefObject = null;
          }
        }

        // If can't find dependent geometry, just disable the connector
        if (profileRefObject != null) {
          connector.RefreshGeometry(doc as Inv._Document, profileRefObject, profileDirObject);
          // Records the occurrence that owns the bound object; SaveConnectorDependency writes this
          // name under RefNameKey, and TryHealDependency searches for it later.
          connector.DependentOccuranceName = Utils.GetReferenceObjectName(profileRefObject);

          if(connector.DisplayState == Inv.BrowserNodeDisplayStateEnum.kDisplayStateDisabled) {
            connector.DisplayState = Inv.BrowserNodeDisplayStateEnum.kTransparent;
          }
        }
        else {
          connector.DisplayState = Inv.BrowserNodeDisplayStateEnum.kDisplayStateDisabled;
        }
      }

      // Repairs a counter that is missing or too low by taking the highest numeric key suffix. For
      // example, keys ConnectionPoint3 and ConnectionPoint7 with NextConnectorId 0 give 7, so the
      // next reserved id is 8.
      if((NextConnectorId == 0 && Connectors.Values.Count > 0) || (NextConnectorId < Connectors.Values.Count)) {
        NextConnectorId = FindLatestConnectorIndex();
      }
    }
    /// <summary>
    /// Writes the manager JSON, then every connector's dependency set, all in one transaction. If
    /// anything throws, the transaction is aborted and the exception is rethrown, so no partial
    /// write is kept.
    /// </summary>
    public void SerializeConnectorManager(Inv.Document doc) {
      Inv.Transaction trans = APIGlobals.Server.TransactionManager.StartTransaction(doc as Inv._Document, "Serialize Data");
      try {

      JsonSerializerSettings settings = new JsonSerializerSettings { 
        SerializationBinder = new CeConnectorManagerSerializationBinder(),
        TypeNameHandling = TypeNameHandling.Auto
      };
      String json = JsonConvert.SerializeObject(this, settings);
      SetAttributeSet(doc, _jsonAttributeSetName, _jsonAttributeName, json);

      foreach (CeConnector connector in Connectors.Values) {
        SaveConnectorDependency(doc, connector);
      }

      trans.End();
      }
      catch {
        trans.Abort();
        throw;
      }
    }

    /// <summary>
    /// Writes only the per-connector dependency sets, with no JSON and no transaction of its own.
    /// </summary>
    internal override void PostSerializeManagerData(Inv.Document doc) {
      foreach (CeConnector connector in Connectors.Values) {
        SaveConnectorDependency(doc, connector);
      }
    }

    /// <summary>
    /// Does nothing unless both the position and the direction entity are set, and in that case any
    /// earlier set for this id is left as it is. Any failure is rethrown as a plain Exception with
    /// no message.
    /// </summary>
    private void SaveConnectorDependency(Inv.Document document, CeConnector cpDef) {
      if (cpDef == null || cpDef.DependentPositionEntity == null || cpDef.DependentDirectionEntity == null) {
        return;
      }

      try {
        // Delete the older save data with the same key
        Inv.AttributeSets attrSets = document.AttributeSets;
        // Removing the old set means the rebuilt set holds only the keys written now, and no stale
        // values remain.
        if (attrSets.get_NameIsUsed(cpDef.ConnectorId)) {
          attrSets.get_Item(cpDef.ConnectorId).Delete();
        }

        // Create the attribute set
        Inv.AttributeSet attrSet = attrSets.Add(cpDef.ConnectorId);

        // Saving the reference name key
        string refNameKey = "RefNameKey";
        // The occurrence name is saved first, so healing can still use it if writing the geometry
        // keys fails later.
        attrSet.Add(refNameKey, Inv.ValueTypeEnum.kStringType, cpDef.DependentOccuranceName);
        
        // Save the dependent profile 
        Inv.ReferenceKeyManager refKeyManager = document.ReferenceKeyManager;
        SaveDependencyObject(refKeyManager, cpDef, attrSet);

        // Save the direction reference
        SaveDependencyObject(refKeyManager, cpDef, attrSet, true);
      }
      catch (Exception){
        throw new Exception();
      }
    }
    /// <summary>
    /// Finds the connector's attribute set by a linear scan of names. It then reads the key and
    /// context blobs under the Ref or Dir names that SaveDependencyObject wrote, and binds them to
    /// a model object. It returns null when the set or either blob is missing, or when binding
    /// raises a COMException; other exceptions reach the caller.
    /// </summary>
    private object LoadDependency(Inv.Document doc, String cpID, bool isDirection = false) {
      object dependentProfileRef = null;

      // Find the attribute set bound to the connector
      Inv.AttributeSets attrMgr = doc.AttributeSets;
      Inv.AttributeSet attrSet = null;
      foreach (Inv.AttributeSet attr in attrMgr) {
        if (attr.Name == cpID) {
          attrSet = attr;
          break;
        }
      }

      if (attrSet != null) {
        string refKeyObj = "RefEntityKey";
        string refKeyContext = "RefEntityContextData";

        //Heal Direction Points
        if (isDirection) {
          refKeyObj = "DirEntityKey";
          refKeyContext = "DirEntityContextData";
        }

        Inv.ReferenceKeyManager keyManager = doc.ReferenceKeyManager;

        if (attrSet.get_NameIsUsed(refKeyObj) && attrSet.get_NameIsUsed(refKeyContext)) {
          // Get back the saved binary data
          byte[] bindKeyData = (byte[])attrSet.get_Item(refKeyObj).Value;
          byte[] keyContextData = (byte[])attrSet.get_Item(refKeyContext).Value;

          // Restore the key context and retrieve the object
          int refKeyContext2;
          object soughtProfileRef;

          // The context has to be loaded first, because binding takes the key together with the
          // context handle that this call returns.
          refKeyContext2 = keyManager.LoadContextFromArray(ref keyContextData);
          try {
            // The result comes from the return value; the out argument is not used afterwards.
            dependentProfileRef = keyManager.BindKeyToObject(ref bindKeyData, refKeyContext2, out soughtProfileRef);
          }
          catch (COMException) {
            // In case we can't bind to the profile or the sketch. We can still use the connector. 
          }
        }
      }
      return dependentProfileRef;
    }
    
    /// <summary>
    /// Gets a reference key and its context blob for the chosen entity. Only Face, Edge, WorkPoint,
    /// Vertex and WorkAxis are handled; any other type leaves the key empty, and nothing is added.
    /// Every exception is swallowed, so a failed save shows up later as LoadDependency returning
    /// null.
    /// </summary>
    private void SaveDependencyObject(Inv.ReferenceKeyManager referenceKeyManager, CeConnector cpDef, Inv.AttributeSet attrSet, bool isDirection = false) {
      if (cpDef == null || (isDirection && cpDef.DependentDirectionEntity == null) || (!isDirection && cpDef.DependentPositionEntity == null)) {
        return;
      }

      object dependency = isDirection ? cpDef.DependentDirectionEntity : cpDef.DependentPositionEntity;

      // Save the reference keys
      string refKeyObject = "EntityKey";
      string refKeyContext = "EntityContextData";

      //Heal Direction Points
      string keyPrefix = isDirection ? "Dir" : "Ref";

      // With isDirection true the names become DirEntityKey and DirEntityContextData, which are
      // exactly the names LoadDependency reads for direction.
      refKeyObject = String.Format("{0}{1}", keyPrefix, refKeyObject);
      refKeyContext = String.Format("{0}{1}", keyPrefix, refKeyContext);

      try {
        byte[] refData = new byte[0];
        byte[] refContext = new byte[0];


        // Each entity gets its own key context, and that context is saved with the key because
        // binding needs it reloaded.
        int keyContext = referenceKeyManager.CreateKeyContext();

        // Get profile data blob
        if (dependency is Inv.Face) {
          ((Inv.Face)dependency).GetReferenceKey(ref refData, keyContext);
          referenceKeyManager.SaveContextToArray(keyContext, ref refContext);
        }
        else if (dependency is Inv.Edge) {
          ((Inv.Edge)dependency).GetReferenceKey(ref refData, keyContext);
          referenceKeyManager.SaveContextToArray(keyContext, ref refContext);
        }
        else if (dependency is Inv.WorkPoint) {
          ((Inv.WorkPoint)dependency).GetReferenceKey(ref refData, keyContext);
          referenceKeyManager.SaveContextToArray(keyContext, ref refContext);
        }
        else if (dependency is Inv.Vertex) {
          ((Inv.Vertex)dependency).GetReferenceKey(ref refData, keyContext);
          referenceKeyManager.SaveContextToArray(keyContext, ref refContext);
        }
        else if (dependency is Inv.WorkAxis) {
          ((Inv.WorkAxis)dependency).GetReferenceKey(ref refData, keyContext);
          referenceKeyManager.SaveContextToArray(keyContext, ref refContext);
        }

        // An empty key means the entity type was not one of those handled, so no attributes are
        // written.
        if (refData.Length != 0) {
          // Save the key and its context to the attribute set
          attrSet.Add(refKeyObject, Inv.ValueTypeEnum.kByteArrayType, refData);
          attrSet.Add(refKeyContext, Inv.ValueTypeEnum.kByteArrayType, refContext);
        }
      }
      catch (Exception) {
      }

    }
    /// <summary>
    /// Deletes the manager JSON set and each connector's dependency set inside one transaction,
    /// then resets the id counter to 0. The Connectors dictionary itself is not cleared.
    /// </summary>
    internal override void DeleteAttributes(Inv.Document doc) {
      Inv.AttributeSets attrSets = doc.AttributeSets;
      Inv.Transaction trans = APIGlobals.Server.TransactionManager.StartTransaction(doc as Inv._Document, "Delete Connector Data");

      // delete the master connector manager
      if (attrSets.get_NameIsUsed(_jsonAttributeSetName)) {
        attrSets.get_Item(_jsonAttributeSetName).Delete();
      }

      // delete the connector dependency
      foreach (CeConnector connector in Connectors.Values) {
        if (attrSets.get_NameIsUsed(connector.ConnectorId)) {
          attrSets.get_Item(connector.ConnectorId).Delete();
        }
      }

      trans.End();

      NextConnectorId = 0;
    }
    #endregion

    #region Heal methods
    // Tries to find a replacement for a broken dependency: the face, edge or vertex of the
    // saved occurrence that lies closest to the connector's center point.
    private object TryHealDependency(Inv.Document doc, CeConnector connectorToHeal) {
      Inv.AttributeSets attrSets = doc.AttributeSets;
      Inv.AttributeSet refInfoAttribSet = null;

      //1. Try to get hold of the attribute where we saved the backup reference info in case that the dependency is broken:
      foreach (Inv.AttributeSet attrSet in attrSets) {
        if (attrSet.Name == connectorToHeal.ConnectorId) {
          refInfoAttribSet = attrSet;
          break;
        }
      }

      if (refInfoAttribSet == null) {
        return null;
      }

      // 2. Check if this attribute contains the occurrence name we saved under RefNameKey
      const string refNameKey = "RefNameKey";
      if (!refInfoAttribSet.get_NameIsUsed(refNameKey)) {
        return null;
      }

      // Healing works only in a part or assembly document, and only when model-state edits apply
      // to all members; in any other case it returns null.
      Inv.PartDocument partDoc = doc as Inv.PartDocument;
      Inv.AssemblyDocument asmDoc = doc as Inv.AssemblyDocument;

      Inv.ComponentOccurrences componentOccurrences = null;
      Inv.ModelStates modelStates = null;
      if (partDoc != null) {
        componentOccurrences = partDoc.ComponentDefinition.Occurrences;
        modelStates = partDoc.ComponentDefinition.ModelStates;
      }
      else if (asmDoc != null) {
        componentOccurrences = asmDoc.ComponentDefinition.Occurrences;
        modelStates = asmDoc.ComponentDefinition.ModelStates;
      }

      if (componentOccurrences == null || modelStates == null || modelStates.MemberEditScope != Inv.MemberEditScopeEnum.kEditAllMembers) {
        return null;
      }

      // 3. Get hold of the occurrence that the dependency object was located in, using the name we saved before
      string occurrenceName = (string)refInfoAttribSet.get_Item(refNameKey).Value;
      Inv.ComponentOccurrence theComponent = null;
      foreach (Inv.ComponentOccurrence oc in componentOccurrences) {
        // The first occurrence whose display name equals the saved name is used.
        if (oc._DisplayName.Equals(occurrenceName)) {
          theComponent = oc;
          break;
        }
      }

      if (theComponent == null) {
        return null;
      }

      // 4. Locate the object to be healed, closest to the current connector location
      Inv.Point conPoint = APIGlobals.Server.TransientGeometry.CreatePoint(connectorToHeal.CenterPoint.X, connectorToHeal.CenterPoint.Y, connectorToHeal.CenterPoint.Z);
      // Starting at MaxValue makes the first candidate win. Because the test is <=, a later
      // candidate at the same distance replaces an earlier one. Faces are checked first, then
      // edges, then vertices, so a vertex and a face both 0.5 away leave the vertex as the result.
      double distSqr = Double.MaxValue;
      dynamic theObject = null;

      foreach (Inv.SurfaceBody sb in theComponent.SurfaceBodies) {
        // Bodies that are not solid or are transient are skipped; if no body is left, the result
        // stays null.
        if (!sb.IsSolid || sb.IsTransient) {
          continue;
        }

        foreach (Inv.Face face in sb.Faces) {
          double dSqr = Utils.GetCenterPoint(doc as Inv._Document, face).DistanceTo(conPoint);
          if (dSqr <= distSqr) {
            distSqr = dSqr;
            theObject = face;
          }
        }

        foreach (Inv.Edge edge in sb.Edges) {
          Inv.Point pt = Utils.GetCenterPoint(doc as Inv._Document, edge);
          // Edges that have no center point are left out.
          if (pt != null) {
            double dSqr = pt.DistanceTo(conPoint);
            if (dSqr <= distSqr) {
              distSqr = dSqr;
              theObject = edge;
            }
          }
        }

        foreach (Inv.Vertex vert in sb.Vertices) {
          double dSqr = Utils.GetCenterPoint(doc as Inv._Document, vert).DistanceTo(conPoint);
          if (dSqr <= distSqr) {
            distSqr = dSqr;
            theObject = vert;
          }
        }
      }

      return theObject;
    }
    
    #endregion

    #region PublicGetters
    /// <summary>
    /// The getter returns null for an unknown id instead of throwing; the setter adds the connector
    /// or replaces an existing one.
    /// </summary>
    public CeConnector this[String connectorId] {
      get {
        if (!Connectors.ContainsKey(connectorId))
          return null;

        return Connectors[connectorId];
      }
      set {
        Connectors[connectorId] = value;
      }
    }
    /// <summary>
    /// Reserves an id without changing NextConnectorId, so calling this twice returns the same
    /// value. For example, with NextConnectorId 4 it returns 5, and ConfirmNextConnectorId then
    /// stores 5.
    /// </summary>
    public int GetNextConnectorId() {
      TempConnectorId = NextConnectorId;
      return ++TempConnectorId;
    }
    /// <summary>
    /// Commits the last reserved id. On a new instance with nothing reserved, this sets the counter
    /// to 0.
    /// </summary>
    public void ConfirmNextConnectorId() {
      NextConnectorId = TempConnectorId;
    }
    /// <summary>
    /// Returns 0 when there are no connectors or when no GraphicsNodeId is above 0.
    /// </summary>
    public int GetMaxConnectorGraphicsId() {
      int maxGraphicsId = 0;
      foreach(KeyValuePair<string, CeConnector> connPair in Connectors) {
        if(connPair.Value.GraphicsNodeId > maxGraphicsId) {
          maxGraphicsId = connPair.Value.GraphicsNodeId;
        }
      }

      return maxGraphicsId;
    }

    /// <summary>
    /// Takes the digits at the end of keys ending in ConnectionPoint followed by a number; other
    /// keys count as 0. For example, Pipe_ConnectionPoint12 gives 12. It needs at least one key,
    /// since Max throws on an empty sequence, and a run of digits too large for an int makes
    /// int.Parse throw.
    /// </summary>
    private int FindLatestConnectorIndex() {
      var regex = new Regex(@"ConnectionPoint(\d+)$");

      return Connectors.Keys.Select(key =>
      {
        var m = regex.Match(key);
        if (!m.Success) {
          return 0;
        }

        return int.Parse(m.Groups[1].Value);
      }).Max();
    }
    public bool HasConnectorType(CeConnectorType ct) {

      foreach (String con in Connectors.Keys) {
        if (Connectors[con].ConnectorType == ct) {
          return true;
        }
      }

      return false;
    }
    /// <summary>
    /// Returns matches in the dictionary's enumeration order; when no type is given, it lists pipe
    /// connectors.
    /// </summary>
    public List<CeConnector> GetConnectors(CeConnectorType ct = CeConnectorType.PipeConnector) {
      List<CeConnector> connectors = new List<CeConnector>();

      foreach (String con in Connectors.Keys) {
        if (Connectors[con].ConnectorType == ct) {
          connectors.Add(Connectors[con]);
        }
      }

      return connectors;
    }
    /// <summary>
    /// Compares ConnectorName, not the key, and the comparison is ordinal and case-sensitive; a
    /// connector whose name is null throws here.
    /// </summary>
    public bool IsConnectorExist(string connectorName) {
      foreach (KeyValuePair<string, CeConnector> conn in Connectors) {
        if (conn.Value.ConnectorName.Equals(connectorName, StringComparison.Ordinal)) {
          return true;
        }
      }

      return false;
    }
    #endregion

    /// <summary>
    /// The copy gets a new dictionary but the same connector objects and the same Document. Adding
    /// or removing keys in the copy does not touch this manager, but editing a connector changes
    /// both; TempConnectorId is not copied.
    /// </summary>
    internal CeConnectorManager DeepCopy() {
      CeConnectorManager copy = new CeConnectorManager();
      copy.Document = Document;
      copy.NextConnectorId = NextConnectorId;

      copy.Connectors = new CeSerializableDictionary<string, CeConnector>();
      foreach (KeyValuePair<string, CeConnector> connectorPair in Connectors) {
        copy.Connectors[connectorPair.Key] = connectorPair.Value;
      }

      return copy;
    }
    /// <summary>
    /// Refills the existing dictionary instead of replacing it, so any code holding this Connectors
    /// instance sees the new contents; the connector objects are shared with the source manager.
    /// </summary>
    internal void SetData(CeConnectorManager manager) {
      Document = manager.Document;
      NextConnectorId = manager.NextConnectorId;

      Connectors.Clear();
      foreach(var connectorPair in manager.Connectors) {
        Connectors[connectorPair.Key] = connectorPair.Value;
      }
    }
    #endregion
  }

  /// <summary>
  /// Rewrites older type and assembly names to current ones, then allows only types that resolve to
  /// generic List or to the Autodesk.BIMContent namespace, and arrays and generic arguments of
  /// those.
  /// </summary>
  public class CeConnectorManagerSerializationBinder : DefaultSerializationBinder {
    private const string namespaceStr = "Autodesk.BIMContent";
    private const string listStr = "System.Collections.Generic.List";
    public override Type BindToType(string assemblyName, string typeName) {
      typeName = typeName.Replace("BimContent", namespaceStr);
      typeName = typeName.Replace("BIMContent.API.InventorInternal.", "BIMContent.Inventor.API.InventorInternal.");
      typeName = typeName.Replace(".Data.", ".Inventor.API.InventorInternal.");
      typeName = typeName.Replace("BIMContent.API", "Autodesk.BIMContent.Inventor.API");
      typeName = typeName.Replace("CeMultyShapeConnector", "CeMultiShapeConnector");
      typeName = typeName.Replace("System.Private.CoreLib", "mscorlib");

      // Checks which core library name can resolve String on the running runtime.
      Type stringType2 = Type.GetType("System.String, System.Private.CoreLib");
      Type stringType = Type.GetType("System.String, mscorlib");


      if (typeName.Contains("System.Private.CoreLib"))
      {
        if (stringType2 == null && stringType == null)
        {
          throw new JsonSerializationException("Request type " + typeName + " not supported, please use an CeConnector");
        }

        if (stringType2 == null)
        {
          typeName = typeName.Replace("System.Private.CoreLib", "mscorlib");
        }
        else if (stringType == null)
        {
          typeName = typeName.Replace("mscorlib", "System.Private.CoreLib");
        }
      }


      // A first test on the name text alone, ignoring case. For example, a name such as
      // System.String, mscorlib is rejected here even though IsAllowedType would accept string.
      if (typeName.IndexOf(listStr, StringComparison.OrdinalIgnoreCase) < 0 &&
          typeName.IndexOf(namespaceStr, StringComparison.OrdinalIgnoreCase) < 0) {
        throw new JsonSerializationException("Request type " + typeName + " not supported, please use an CeConnector");
      }

      // Only the exact old assembly name is rewritten.
      if (assemblyName.Equals("BIMContent.API")) {
        assemblyName = assemblyName.Replace("BIMContent.API", "Autodesk.BIMContent.Inventor.API");
      }
      if (assemblyName.Equals("System.Private.CoreLib"))
      {
        if (stringType2 == null && stringType == null)
        {
          throw new JsonSerializationException("Request type " + typeName + " not supported, please use an CeConnector");
        }

        if (stringType2 == null)
        {
          assemblyName = assemblyName.Replace("System.Private.CoreLib", "mscorlib");
        }
        else if (stringType == null)
        {
          assemblyName = assemblyName.Replace("mscorlib", "System.Private.CoreLib");
        }
      }

      // The resolved type is checked again, so a name that passed the text test but resolves
      // outside the allowed set is still rejected.
      Type resolvedType = base.BindToType(assemblyName, typeName);
      if (!IsAllowedType(resolvedType)) {
        throw new JsonSerializationException("Request type " + typeName + " not supported, please use an CeConnector");
      }

      return resolvedType;
    }

    /// <summary>
    /// Checks the type recursively. Arrays are judged by their element type, and a generic type
    /// needs List&lt;&gt; or an in-namespace definition plus allowed arguments. For example,
    /// List&lt;CeConnector&gt; passes, but Dictionary&lt;string, CeConnector&gt; fails because its
    /// definition lies in System.Collections.Generic.
    /// </summary>
    private static bool IsAllowedType(Type type) {
      if (type == null) {
        return false;
      }

      if (type.IsArray) {
        return IsAllowedType(type.GetElementType());
      }

      if (type.IsGenericType) {
        Type definition = type.GetGenericTypeDefinition();
        if (definition != typeof(List<>) && !IsInContentNamespace(definition)) {
          return false;
        }

        return type.GetGenericArguments().All(IsAllowedType);
      }

      if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal)) {
        return true;
      }

      return IsInContentNamespace(type);
    }

    /// <summary>
    /// Accepts the namespace itself or any namespace below it, ignoring case; a namespace that only
    /// starts with the same letters, such as Autodesk.BIMContentX, is rejected.
    /// </summary>
    private static bool IsInContentNamespace(Type type) {
      string ns = type.Namespace;
      return ns != null &&
             (ns.Equals(namespaceStr, StringComparison.OrdinalIgnoreCase) ||
              ns.StartsWith(namespaceStr + ".", StringComparison.OrdinalIgnoreCase));
    }
  }
}
