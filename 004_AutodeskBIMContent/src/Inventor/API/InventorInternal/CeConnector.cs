/*
 * Holds one connection point on an Inventor part or assembly, along with the state that is saved
 * to JSON and handed to Revit through IRevitConnector. The position and direction are kept twice:
 * once as serializable Point3d/Vector3d values and once as Inventor transient Point/UnitVector
 * objects, and each setter keeps the two in step. RefreshGeometry reads the centre and direction
 * again from the dependent position entity. UpdateWorkPointAxis names the work point and passes it
 * to UpdateWorkPoint, which deletes any earlier point of that name and builds a new one or reuses
 * the user's own work point. OnDeletingConnector removes the work point made for the connector,
 * keyed on WorkPointName and useOriginalWorkPoint.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal.GeometryData;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Serialization;
using Autodesk.BIMContent.Inventor.API.Revit;
using Inventor;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    [Serializable]
    public class CeConnector : IRevitConnector
    {
        /// <summary>
        /// Not serialized; it is set only by the index constructor, so a connector read back from
        /// JSON keeps the default 0.
        /// </summary>
        [JsonIgnore]
        public int Index { get; private set; }

        [JsonProperty]
        public int GraphicsNodeId { get; set; }

        [JsonProperty]
        public string ConnectorName { get; set; }

        [JsonProperty]
        public string ConnectorDescription { get; set; }

        [JsonProperty]
        public int OrderNumber { get; set; }

        [JsonProperty]
        public string ConnectorId { get; set; }

        /// <summary>
        /// True only for the kSickNodeBrowser state; the selected sick state,
        /// kSickNodeBrowserSelected, does not count.
        /// </summary>
        [JsonIgnore]
        public bool IsSick => DisplayState == BrowserNodeDisplayStateEnum.kSickNodeBrowser;

        /// <summary>
        /// Ignored by JSON; it is stored through DisplayStateString, so its value survives a round
        /// trip as the enum name.
        /// </summary>
        [JsonIgnore]
        public BrowserNodeDisplayStateEnum DisplayState { get; set; }

        [JsonProperty]
        public string DisplayStateString
        {
            // Writes the enum member name, and GetDisplayState maps that name back when reading.
            get => DisplayState.ToString();
            set => DisplayState = GetDisplayState(value);
        }

        [JsonProperty]
        public CeConnectorType ConnectorType { get; set; }

        [JsonProperty]
        public CeConnectorGraphicsType ConnectorGraphicsType { get; set; }

        /// <summary>
        /// Returns the serializable Point3d, first refreshed from the Inventor point if one exists.
        /// </summary>
        [JsonProperty]
        public Point3d CenterPoint
        {
            get
            {
                // The coordinates are written into the existing Point3d object, so a caller that
                // kept an earlier returned instance sees the new values.
                if (centerPoint != null)
                {
                    centerPointP3d.X = centerPoint.X;
                    centerPointP3d.Y = centerPoint.Y;
                    centerPointP3d.Z = centerPoint.Z;
                }

                return centerPointP3d;
            }

            set
            {
                // A null value is ignored, so the current point and its Inventor counterpart both
                // stay as they were.
                if (value == null)
                {
                    return;
                }

                centerPointP3d = value;
                // Builds a matching transient Inventor point so that the two representations agree
                // after deserialization or Copy.
                centerPoint = APIGlobals.Server.TransientGeometry.CreatePoint(centerPointP3d.X, centerPointP3d.Y, centerPointP3d.Z);
            }
        }

        [JsonProperty]
        public Vector3d Direction
        {
            get
            {
                // Writes the Inventor unit vector's components into the stored Vector3d object
                // itself.
                if (direction != null)
                {
                    directionV3d.X = direction.X;
                    directionV3d.Y = direction.Y;
                    directionV3d.Z = direction.Z;
                }

                return directionV3d;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                directionV3d = value;
                // Keeps the Inventor unit vector in step with the serializable vector, through the
                // application's TransientGeometry.
                direction = APIGlobals.Server.TransientGeometry.CreateUnitVector(directionV3d.X, directionV3d.Y, directionV3d.Z);
            }
        }

        [JsonProperty]
        public bool ReverseNormal { get; set; }

        [JsonIgnore]
        public object DependentPositionEntity { get; set; }

        [JsonIgnore]
        public object DependentDirectionEntity { get; set; }

        [JsonIgnore]
        public string DependentOccuranceName { get; set; }

        [JsonProperty]
        public string WorkPointName { get; set; }

        [JsonProperty]
        public bool useOriginalWorkPoint { get; set; }

        [JsonProperty]
        public string WorkAxisName { get; set; }

        [JsonProperty]
        public string MateConstrainName { get; set; }

        [JsonProperty]
        public string AngleConstrainName { get; set; }

        [JsonProperty]
        public string CompositeConstrainName { get; set; }

        [JsonProperty]
        public bool IsMovePoint { get; set; }

        [JsonProperty]
        public bool IsRotatePoint { get; set; }

        [JsonProperty]
        public bool IsConnectPoint { get; set; }

        [JsonProperty]
        public bool ChangeHeightCheckBox {get; set;}

        [JsonProperty]
        public bool ChangeWidthCheckBox { get; set; }

        [JsonProperty]
        public bool ChangeDiameterCheckBox { get; set; }

        /// <summary>
        /// The getter derives its value from ConnectorType on every read, so a value assigned
        /// through the setter is replaced on the next get.
        /// </summary>
        [JsonProperty]
        public API.Revit.ConnectorType Type
        {
            get
            {
                // For example, DuctConnector yields Duct; any CeConnectorType not listed here
                // yields None.
                switch (ConnectorType)
                {
                    case CeConnectorType.PipeConnector:
                        this.connectorType = API.Revit.ConnectorType.Pipe;
                        break;
                    case CeConnectorType.DuctConnector:
                        connectorType = API.Revit.ConnectorType.Duct;
                        break;
                    case CeConnectorType.ElectricalConnector:
                        connectorType = API.Revit.ConnectorType.Electrical;
                        break;
                    case CeConnectorType.CableTrayConnector:
                        connectorType = API.Revit.ConnectorType.CableTray;
                        break;
                    case CeConnectorType.ConduitConnector:
                        connectorType = API.Revit.ConnectorType.Conduit;
                        break;
                    default:
                        connectorType = API.Revit.ConnectorType.None;
                        break;
                }

                return connectorType;
            }

            set => connectorType = value;
        }

        [JsonProperty]
        public IEnumerable<IRevitParameter> Parameters
        {
            get => parameters;
            set => parameters = value;
        }

        /// <summary>
        /// Each read rebuilds the reference from current state: the kind of position entity, the
        /// occurrence name, and the centre and direction coordinates.
        /// </summary>
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public IConnectorReference ReferenceInfo
        {
            get
            {
                referenceInfo.Type = GetReferenceObjectType();
                referenceInfo.ReferenceObject = DependentOccuranceName;
                referenceInfo.Direction = new double[] { Direction.X, Direction.Y, Direction.Z };
                // Normal is filled from the same Direction components as Direction.
                referenceInfo.Normal = new double[] { Direction.X, Direction.Y, Direction.Z };
                referenceInfo.CenterPoint = new double[] { CenterPoint.X, CenterPoint.Y, CenterPoint.Z };
                return referenceInfo;
            }
            // The stored field is a CeConnectorReference, so the value assigned must be of that
            // type for the cast to succeed.
            set => referenceInfo = (CeConnectorReference) value;
        }

        /// <summary>
        /// Serializable mirrors of the geometry, returned by CenterPoint and Direction.
        /// </summary>
        private Point3d centerPointP3d;
        private Vector3d directionV3d;

        /// <summary>
        /// Inventor transient point; it stays null until a setter or SetCenterPoint supplies a
        /// value.
        /// </summary>
        private Point centerPoint;

        private UnitVector direction;

        private API.Revit.ConnectorType connectorType;

        /// <summary>
        /// Created up front so that the ReferenceInfo getter always has an object to fill.
        /// </summary>
        private CeConnectorReference referenceInfo = new CeConnectorReference();

        /// <summary>
        /// Starts as an empty List&lt;CeRevitParameter&gt;, the concrete type that Copy expects
        /// when it deep-copies parameters.
        /// </summary>
        private IEnumerable<IRevitParameter> parameters = new List<CeRevitParameter>();

        public CeConnector()
        {
            DisplayState = BrowserNodeDisplayStateEnum.kGlyphNormal;
            GraphicsNodeId = -1; //To indicate Graphics node is not Defined, Default Constructor is only called before Creation.
        }

        /// <summary>
        /// For example, index 3 gives the ConnectorId "ConnectionPoint3".
        /// </summary>
        public CeConnector(int index) : this()
        {
            Index = index;
            ConnectorId = $"ConnectionPoint{Index}";
        }

        /// <summary>
        /// Converts a stored state name back to the enum, for use by the DisplayStateString setter.
        /// </summary>
        private BrowserNodeDisplayStateEnum GetDisplayState(string displayState)
        {
            // Steps through the integer values from kGlyphNormal to kSickNodeBrowserSelected and
            // compares each one's ToString with the input.
            for (var node = BrowserNodeDisplayStateEnum.kGlyphNormal; node <= BrowserNodeDisplayStateEnum.kSickNodeBrowserSelected; node++)
            {
                if (displayState == node.ToString())
                {
                    return node;
                }
            }

            // An unknown or null name falls back to the normal glyph state.
            return BrowserNodeDisplayStateEnum.kGlyphNormal;
        }

        public UnitVector GetDirection()
        {
            return direction;
        }

        /// <summary>
        /// Takes an Inventor vector that has already been computed and rebuilds the serializable
        /// mirror from it; null leaves both unchanged.
        /// </summary>
        protected void SetDirection(UnitVector value)
        {
            if (value != null)
            {
                direction = value;
                directionV3d = new Vector3d(direction.X, direction.Y, direction.Z);
            }
        }

        /// <summary>
        /// Stores the Inventor point and makes a fresh Point3d from its coordinates; a null point
        /// is ignored.
        /// </summary>
        protected void SetCenterPoint(Point cp)
        {
            if (cp != null)
            {
                centerPoint = cp;
                centerPointP3d = new Point3d(centerPoint.X, centerPoint.Y, centerPoint.Z);
            }
        }

        public virtual CeConnector Copy()
        {
            // MemberwiseClone already copies every field shallowly, so the assignments below
            // mainly matter where a setter builds new objects.
            CeConnector copy = (CeConnector)this.MemberwiseClone();
            
            copy.GraphicsNodeId = this.GraphicsNodeId;
            copy.ConnectorName = this.ConnectorName;
            copy.ConnectorDescription = this.ConnectorDescription;
            copy.OrderNumber = this.OrderNumber;
            copy.ConnectorId = this.ConnectorId;

            copy.DisplayState = this.DisplayState;
            copy.ConnectorType = this.ConnectorType;
            copy.ConnectorGraphicsType = this.ConnectorGraphicsType;

            // Going through the setters gives the copy its own Point3d/Vector3d and its own
            // Inventor transient objects, so moving the copy does not move the original.
            copy.CenterPoint = this.CenterPoint == null ? null : new Point3d(this.CenterPoint.X, this.CenterPoint.Y, this.CenterPoint.Z);
            copy.Direction = this.Direction == null ? null : new Vector3d(this.Direction.X, this.Direction.Y, this.Direction.Z);
            copy.ReverseNormal = this.ReverseNormal;
            copy.WorkPointName = this.WorkPointName;
            copy.useOriginalWorkPoint = this.useOriginalWorkPoint;
            copy.WorkAxisName = this.WorkAxisName;

            copy.MateConstrainName = this.MateConstrainName;
            copy.AngleConstrainName = this.AngleConstrainName;
            copy.CompositeConstrainName = this.CompositeConstrainName;

            copy.IsMovePoint = this.IsMovePoint;
            copy.IsRotatePoint = this.IsRotatePoint;
            copy.IsConnectPoint = this.IsConnectPoint;
            // The dependent Inventor entities are shared references; both connectors point at the
            // same model geometry.
            copy.DependentDirectionEntity = this.DependentDirectionEntity;
            copy.DependentPositionEntity = this.DependentPositionEntity;
            copy.Type = this.Type;
            // Each parameter is deep-copied only when Parameters is a List<CeRevitParameter>; with
            // any other collection type the copy ends up with null Parameters.
            copy.Parameters = (this.Parameters as List<CeRevitParameter>)?.Select(p => p.DeepCopy()).ToList();
            // The getter refreshes the original's reference object, and the copy then receives
            // that same instance, not a new one.
            copy.ReferenceInfo = this.ReferenceInfo;
            copy.ChangeHeightCheckBox = this.ChangeHeightCheckBox;
            copy.ChangeWidthCheckBox = this.ChangeWidthCheckBox;
            copy.ChangeDiameterCheckBox = this.ChangeDiameterCheckBox;
            
            return copy;
        }


        /// <summary>
        /// Re-reads centre and direction from the dependent entities, for example after the model
        /// geometry has changed.
        /// </summary>
        public virtual void RefreshGeometry(_Document doc, object dependentPositionEntity = null,object dependentDirectionEntity = null)
        {
            // A null argument keeps the entity stored earlier, so the method can be called with
            // just the document to refresh.
            if(dependentPositionEntity != null)
            {
                DependentPositionEntity = dependentPositionEntity;
            }

            if(dependentDirectionEntity != null)
            {
                DependentDirectionEntity = dependentDirectionEntity;
            }
            else
            {
                // The direction falls back to the position entity only when no direction entity
                // has ever been set, so an entity chosen earlier keeps priority.
                if (DependentDirectionEntity == null)
                {
                    DependentDirectionEntity = DependentPositionEntity;
                }
            }

            Point cp;
            UnitVector dir;

            if (DependentPositionEntity != null)
            {
                UnitsOfMeasure uom = doc.UnitsOfMeasure;
                // Lets a subclass bind the dependency to document parameters before the geometry
                // is read; the base implementation does nothing.
                BindDependencyToParameter(uom, DependentPositionEntity);
            }

            // The centre is always taken from the position entity; the direction entity chosen
            // above is not read in this method.
            cp = Utils.GetCenterPoint(doc, DependentPositionEntity);
            if (cp != null)
            {
                SetCenterPoint(cp);
            }
            dir = Utils.GetConnectionPointDirection(DependentPositionEntity);
            // The direction is applied only when a centre was also found, so a failed centre
            // lookup leaves both values unchanged.
            if (dir != null && cp != null)
            {
                if (ReverseNormal)
                {
                    // Flips the vector in place before storing it, for example (0,0,1) becomes
                    // (0,0,-1).
                    dir.X = -dir.X;
                    dir.Y = -dir.Y;
                    dir.Z = -dir.Z;
                }
                SetDirection(dir);
            }
        }

        /// <summary>
        /// With a connector named "C1", these helpers give "C1_wp", "C1_ax" and the composite name
        /// "iC1".
        /// </summary>
        string getDefaultWorkpointName(string connectorName)
        {
            return $"{connectorName}_wp";
        }

        string getDefaultWorkAxisName(string connectorName)
        {
            return $"{connectorName}_ax";
        }

        string getDefaultCompositeConstrainName(string connectorName)
        {
            return $"i{connectorName}";
        }

        /// <summary>
        /// The constraint names prefix the generated names, for example "iC1_wp" for the mate and
        /// "iC1_ax" for the angle.
        /// </summary>
        string getDefaultMateConstrainName(string wPointName)
        {
            return $"i{wPointName}";
        }

        string getDefaultAngleConstrainName(string wAxisName)
        {
            return $"i{wAxisName}";
        }

        /// <summary>
        /// Classifies the position entity for ReferenceInfo: only a face, or a collection whose
        /// first item is a face, counts as Face; everything else, including vertices and sketch
        /// points, reports Edge.
        /// </summary>
        private ReferenceType GetReferenceObjectType()
        {
            if (DependentPositionEntity is Face)
            {
                return ReferenceType.Face;
            }
            if (DependentPositionEntity is Edge)
            {
                return ReferenceType.Edge;
            }
            if(DependentPositionEntity is Vertex)
            {
                return ReferenceType.Edge;
            }
            if (DependentPositionEntity is SketchPoint)
            {
                return ReferenceType.Edge;
            }
            if (DependentPositionEntity is SketchPoint3D)
            {
                return ReferenceType.Edge;
            }
            if (DependentPositionEntity is ObjectCollection)
            {
                var dependentPositionEntity = (ObjectCollection)DependentPositionEntity;
                // Inventor collections are indexed from 1, so [1] is the first member.
                if (dependentPositionEntity[1] is Face)
                {
                    return ReferenceType.Face;
                }
                else if (dependentPositionEntity[1] is global::Inventor.Sketch)
                {
                    return ReferenceType.Edge;
                }
                else if (dependentPositionEntity[1] is global::Inventor.Edge)
                {
                    return ReferenceType.Edge;
                }
                else if (dependentPositionEntity[1] is global::Inventor.WorkAxis)
                {
                    return ReferenceType.Edge;
                }
                else if (dependentPositionEntity[1] is global::Inventor.SketchLine)
                {
                    return ReferenceType.Edge;
                }
                else if (dependentPositionEntity[1] is global::Inventor.SketchLine3D)
                {
                    return ReferenceType.Edge;
                }
              
            }
            return ReferenceType.Edge;
        }

        /// <summary>
        /// Null or empty arguments fall back to the connector's stored name and entities before the
        /// work point is named.
        /// </summary>
        public virtual void UpdateWorkPointAxis(string connectorName, Document doc, object dependentPositionEntity = null, object dependentDirectionEntity = null)
        {
            if (string.IsNullOrEmpty(connectorName))
            {
                connectorName = ConnectorName;
            }
            if(dependentPositionEntity == null)
            {
                dependentPositionEntity = DependentPositionEntity;
            }
            if(dependentDirectionEntity == null)
            {
                dependentDirectionEntity = DependentDirectionEntity;
            }

            if (dependentDirectionEntity == null)
            {
                dependentDirectionEntity = dependentPositionEntity;
            }
            // The work point and axis names come from the connector name, so renaming a connector
            // also changes the name used to find and delete its work point.
            WorkPointName = getDefaultWorkpointName(connectorName);
            WorkAxisName = getDefaultWorkAxisName(connectorName);

            // Cleared so that UpdateWorkPoint deletes any earlier point with the same name instead
            // of treating it as the user's own.
            useOriginalWorkPoint = false;
            // Only part and assembly documents supply a component definition; for any other
            // document type, baseCompDef is null.
            PartDocument partDoc = doc as PartDocument;
            AssemblyDocument assemblyDoc= doc as AssemblyDocument;
            object baseCompDef = null;
            if (partDoc != null)
            {
                baseCompDef = partDoc.ComponentDefinition;
            }
            else if(assemblyDoc != null) {
                baseCompDef = assemblyDoc.ComponentDefinition;

            }
            UpdateWorkPoint(doc, baseCompDef, dependentPositionEntity, WorkPointName);
        }


        /// <summary>
        /// Returns the work point created or reused for the connector, or null when the entity type
        /// is not handled or creation fails.
        /// </summary>
        public virtual WorkPoint UpdateWorkPoint(Document doc , object baseCompDef , object dependentPositionEntity, string wpName)
        {

            WorkPoints workPoints = null;

            var partCompDef = baseCompDef as PartComponentDefinition;
            var assemblyCompDef = baseCompDef as AssemblyComponentDefinition;
            // An assembly definition is used when given; anything else is treated as a part
            // definition.
            if (assemblyCompDef != null)
            {
                workPoints = assemblyCompDef.WorkPoints;
            }
            else
            {
                workPoints = partCompDef.WorkPoints;
            }

            if (!useOriginalWorkPoint)
            {
                WorkPoint existingWp = null;
                try
                {
                    // The WorkPoints indexer throws when the name is missing, so the exception is
                    // caught and the lookup simply leaves existingWp null.
                    existingWp = workPoints[wpName];
                }
                catch (Exception)
                {

                }
                if (existingWp != null)
                {
                    // The old point is deleted first so the new work point can take the same name
                    // at the end.
                    existingWp.Delete(true);
                }
            }
            WorkPoint newWorkPoint = null;
            WorkPoint existingWorkPoint = null;
            useOriginalWorkPoint = false;
            try
            {
                
                // When the user picked a work point, a new work point is built from the same
                // definition, so the connector owns a named copy that it can hide and delete.
                if (dependentPositionEntity is global::Inventor.WorkPoint)
                {
                    existingWorkPoint = dependentPositionEntity as global::Inventor.WorkPoint;
                    try
                    {
                        WorkPointDefinitionEnum definitionType = existingWorkPoint.DefinitionType;
                        bool bAssociative = true;
                        switch (definitionType)
                        {
                            case WorkPointDefinitionEnum.kCentroidWorkPointDefinition:
                                {
                                    CentroidWorkPointDef centroidWorkPointDef = existingWorkPoint.Definition as CentroidWorkPointDef;
                                    EdgeCollection edges = APIGlobals.Server.TransientObjects.CreateEdgeCollection(System.Type.Missing);
                                    // A centroid can be defined on an edge loop, a single edge, or
                                    // an edge collection; each form is gathered into one
                                    // EdgeCollection for AddAtCentroid.
                                    if (centroidWorkPointDef.Entities is EdgeLoop)
                                    {
                                        foreach (Edge entity in ((dynamic)centroidWorkPointDef.Entities).Edges)
                                        {
                                            edges.Add(entity);
                                        }
                                    }
                                    else
                                    {
                                        var edge = centroidWorkPointDef.Entities as Edge;
                                        if (edge != null)
                                        {
                                            edges.Add(edge);
                                        }
                                        else
                                        {
                                            var edgesCol = centroidWorkPointDef.Entities as EdgeCollection;
                                            if (edgesCol != null)
                                            {
                                                edges = edgesCol;
                                            }
                                        }
                                    }
                                   
                                    newWorkPoint = workPoints.AddAtCentroid(edges,bAssociative);
                                    break;
                                }
                            case WorkPointDefinitionEnum.kCurveAndEntityWorkPointDefinition:
                                {
                                    CurveAndEntityWorkPointDef curveAndEntityWPType = existingWorkPoint.Definition as CurveAndEntityWorkPointDef;
                                    newWorkPoint = workPoints.AddByCurveAndEntity(curveAndEntityWPType.CurveEntity, curveAndEntityWPType.Entity,System.Type.Missing, bAssociative);
                                    break;
                                }
                            case WorkPointDefinitionEnum.kLineAndFaceWorkPointDefinition:
                                {
                                    LineAndFaceWorkPointDef lineAndFaceWPType = existingWorkPoint.Definition as LineAndFaceWorkPointDef;
                                    newWorkPoint = workPoints.AddByCurveAndEntity(lineAndFaceWPType.Line, lineAndFaceWPType.Face, System.Type.Missing, bAssociative);
                                    break;
                                }
                            case WorkPointDefinitionEnum.kMidPointWorkPointDefinition:
                                {
                                    MidPointWorkPointDef midPointWPType = existingWorkPoint.Definition as MidPointWorkPointDef;
                                    newWorkPoint = workPoints.AddByMidPoint(midPointWPType.Edge, bAssociative);
                                    break;
                                }
                            case WorkPointDefinitionEnum.kPointWorkPointDefinition:
                                {
                                    try
                                    {
                                        PointWorkPointDef pointWPType = existingWorkPoint.Definition as PointWorkPointDef;
                                        newWorkPoint = workPoints.AddByPoint(pointWPType.Point, bAssociative);
                                    }
                                    catch (Exception)
                                    {
                                        // Turns any failure here into the same exception, which
                                        // the catch below handles by reusing the original point.
                                        throw new Exception("Unsupported Workpoint");
                                    }
                                    break;
                                }
                            case WorkPointDefinitionEnum.kThreePlanesWorkPointDefinition:
                                {
                                    ThreePlanesWorkPointDef threePlanesWPType = existingWorkPoint.Definition as ThreePlanesWorkPointDef;
                                    newWorkPoint = workPoints.AddByThreePlanes(threePlanesWPType.Plane1, threePlanesWPType.Plane2, threePlanesWPType.Plane3, bAssociative);
                                    break;
                                }
                            case WorkPointDefinitionEnum.kTorusCenterPointWorkPointDefinition:
                                {
                                    TorusCenterPointWorkPointDef torusCenterPointWPType = existingWorkPoint.Definition as TorusCenterPointWorkPointDef;
                                    newWorkPoint = workPoints.AddByTorusCenterPoint(torusCenterPointWPType.Face, bAssociative);
                                    break;
                                }
                            case WorkPointDefinitionEnum.kSphereCenterPointWorkPointDefinition:
                                {
                                    SphereCenterPointWorkPointDef sphereCenterPointWPType = existingWorkPoint.Definition as SphereCenterPointWorkPointDef;
                                    newWorkPoint = workPoints.AddBySphereCenterPoint(sphereCenterPointWPType.Face, bAssociative);
                                    break;
                                }
                            case WorkPointDefinitionEnum.kTwoLinesWorkPointDefinition:
                                {
                                    TwoLinesWorkPointDef twoLinesWPType = existingWorkPoint.Definition as TwoLinesWorkPointDef;
                                    newWorkPoint = workPoints.AddByTwoLines(twoLinesWPType.Line1, twoLinesWPType.Line2, bAssociative);
                                    break;
                                }
                            case WorkPointDefinitionEnum.kFixedWorkPointDefinition:
                                {
                                    FixedWorkPointDef fixWPType = existingWorkPoint.Definition as FixedWorkPointDef;
                                    newWorkPoint = workPoints.AddFixed(fixWPType.Point, bAssociative);
                                    break;                                    
                                }
                            default:
                                // Definition types not listed here are not copied; the throw sends
                                // control to the reuse path below.
                                throw new Exception("Unsupported Workpoint");
                        }
                    }
                    catch (Exception)
                    {
                        // Reuses the user's work point as it is and records its name; with
                        // useOriginalWorkPoint set, it is neither renamed, hidden nor later
                        // deleted.
                        WorkPointName = wpName = existingWorkPoint.Name;
                        newWorkPoint = existingWorkPoint;
                        useOriginalWorkPoint = true;
                    }

                }
                // This is a separate if, not an else, because a WorkPoint entity never matches the
                // face, edge, vertex or sketch-point checks below.
                if (dependentPositionEntity is global::Inventor.Face)
                {
                    Face face = (global::Inventor.Face)dependentPositionEntity;
                    if (face != null)
                    {
                        // Spherical and toroidal faces use Inventor's centre-point definitions, so
                        // the point follows the face.
                        if (face.SurfaceType == SurfaceTypeEnum.kSphereSurface)
                        {
                            newWorkPoint = workPoints.AddBySphereCenterPoint(face, false);
                        }
                        else
                        {
                            if (face.SurfaceType == SurfaceTypeEnum.kTorusSurface)
                            {
                                newWorkPoint = workPoints.AddByTorusCenterPoint(face, false);
                            }
                            else
                            {
                                Edge dummyRef = null;
                                // Other faces are reduced to their edges, and a fixed point is
                                // placed at the centre computed from them.
                                var edgeCollection = Utils.GetEdgeCollection(dependentPositionEntity, out dummyRef);
                                var point = Utils.GetCenterPoint(doc as _Document, edgeCollection);
                                if (point != null)
                                {
                                    newWorkPoint = workPoints.AddFixed(point,true);
                                }
                                else
                                {
                                    //this is to retrieve the center point, if the face is circular and is not part of an solid.
                                    var cp = Utils.GetCenterPointForEdgeCollection(edgeCollection);
                                    if(cp != null)
                                    {
                                        newWorkPoint = workPoints.AddFixed(cp, true);
                                    }
                                }
                            }                            
                        }  
                    }
                }
                else if (dependentPositionEntity is global::Inventor.Edge)
                {
                    // An edge gives a fixed point at its computed centre; if no centre is found,
                    // no work point is created.
                    var cp = Utils.GetCenterPoint(doc as _Document, dependentPositionEntity);
                    if (cp != null)
                    {
                        newWorkPoint = workPoints.AddFixed(cp,true);
                    }
                }
                else if (dependentPositionEntity is global::Inventor.Vertex)
                {
                    Vertex vertex = dependentPositionEntity as Vertex;
                    newWorkPoint = workPoints.AddFixed(vertex.Point, true);
                }
                else if(dependentPositionEntity is global::Inventor.SketchPoint)
                {
                    SketchPoint sketchPoint = dependentPositionEntity as SketchPoint;
                    // A 2D sketch point uses its 3D model-space position, Geometry3d, instead of
                    // its sketch-plane coordinates.
                    newWorkPoint = workPoints.AddFixed(sketchPoint.Geometry3d, false);
                }
                else if(dependentPositionEntity is global::Inventor.SketchPoint3D)
                {
                    SketchPoint3D sketchPoint3D = dependentPositionEntity as SketchPoint3D;
                    newWorkPoint = workPoints.AddFixed(sketchPoint3D.Geometry, false);
                }
            }
            catch (Exception)
            {

            }
            // Only points created here are renamed to wpName and hidden; a reused user point keeps
            // its name and visibility.
            if (newWorkPoint != null && !useOriginalWorkPoint)
            {
                newWorkPoint.Name = wpName;
                newWorkPoint.Visible = false;
            }
            return newWorkPoint;
        }

        /// <summary>
        /// Removes the work point that the connector created; if the user's original point was
        /// reused, it is left in the model.
        /// </summary>
        public virtual void OnDeletingConnector(Document doc)
        {
            if (!useOriginalWorkPoint && !string.IsNullOrEmpty(WorkPointName))
            {
                WorkPoint wp = null;

                WorkPoints workPoints = null;
                // Only part and assembly documents are searched; for other document types nothing
                // is deleted.
                if (doc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                {
                    workPoints = ((PartDocument)doc).ComponentDefinition.WorkPoints;
                }
                else if (doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                {
                    workPoints = ((AssemblyDocument)doc).ComponentDefinition.WorkPoints;
                }

                if (workPoints != null)
                {
                    try
                    {
                        // The lookup is by name, so a work point that was renamed in the model
                        // after creation is not found, and the missing-name exception is ignored.
                        wp = workPoints[WorkPointName];
                    }
                    catch (Exception)
                    {

                    }
                }
                if (wp != null)
                {
                    wp.Delete(true);
                }
            }
        }

        /// <summary>
        /// Hook called by RefreshGeometry with the document's units of measure before the geometry
        /// is read; it does nothing here.
        /// </summary>
        protected virtual void BindDependencyToParameter(UnitsOfMeasure uom, object dependency)
        {
   
        }
    }
}
