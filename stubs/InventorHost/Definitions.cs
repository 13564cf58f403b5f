// Part of the stand-in host (stands in for the host program): part and assembly component definitions
// and what they hold (bodies, faces, edges, work features, coordinate systems, sketches, parameters,
// occurrences), built from the model file and written back to it. Every entity has a path in its
// document ("Solid1/Top", "XY Plane", "Bracket:1"), which is also its reference key.
// A member that no add-in reaches throws NotSupportedException plainly.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InventorHost
{
    public abstract partial class ComponentDefinition : Inventor.ComponentDefinition
    {
        public abstract Inventor.ObjectTypeEnum Type { get; }

        protected ComponentDefinition(HostDocument document)
        {
            Doc = document;
            Points = new WorkPoints(this);
        }

        internal HostDocument Doc { get; }

        public Inventor.Document Document => Doc;

        public object Parent => Doc;

        public Inventor.AttributeSets AttributeSets { get; } = new AttributeSets();

        public Parameters ParameterList { get; } = new Parameters();

        public Inventor.Parameters Parameters => ParameterList;

        public SurfaceBodies Bodies { get; } = new SurfaceBodies();

        public Inventor.SurfaceBodies SurfaceBodies => Bodies;

        public WorkPlanes Planes { get; } = new WorkPlanes();

        public Inventor.WorkPlanes WorkPlanes => Planes;

        public WorkPoints Points { get; }

        public Inventor.WorkPoints WorkPoints => Points;

        public UserCoordinateSystems Ucs { get; } = new UserCoordinateSystems();

        public Inventor.UserCoordinateSystems UserCoordinateSystems => Ucs;

        public PlanarSketches SketchList { get; } = new PlanarSketches();

        public Inventor.PlanarSketches Sketches => SketchList;

        public ComponentOccurrences OccurrenceList { get; } = new ComponentOccurrences();

        public Inventor.ComponentOccurrences Occurrences => OccurrenceList;

        public Inventor.ModelStates ModelStates => modelStates ??= new ModelStates(Doc, StateNames);
        private ModelStates modelStates;

        /// <summary>The model states besides the primary one, as the model file names them.</summary>
        internal List<string> StateNames { get; private set; }

        public Inventor.ClientGraphicsCollection ClientGraphicsCollection => clientGraphics ??= new ClientGraphicsCollection { DataSets = (GraphicsDataSetsCollection)Doc.GraphicsDataSetsCollection };
        private ClientGraphicsCollection clientGraphics;

        public Inventor.OccurrencePatterns OccurrencePatterns { get; } = new OccurrencePatterns();

        public Inventor.BIMComponent BIMComponent => new BIMComponent(Doc);

        internal IEnumerable<ComponentOccurrence> AllOccurrences => OccurrenceList.List.SelectMany(o => new[] { o }.Concat(o.AllSubOccurrences));

        internal void Load(ModelFile model)
        {
            foreach (var b in model.Bodies) Bodies.List.Add(new SurfaceBody(this, b));
            foreach (var p in model.WorkPlanes) Planes.List.Add(Sets(new WorkPlane(this, p.Name, V(p.Origin), V(p.XAxis), V(p.YAxis)), p.AttributeSets));
            foreach (var p in model.WorkPoints) Points.List.Add(Sets(new WorkPoint(this, p.Name, V(p.Point)), p.AttributeSets));
            foreach (var u in model.UserCoordinateSystems) Ucs.List.Add(new UserCoordinateSystem(this, u.Name, V(u.Origin), V(u.XAxis), V(u.YAxis)));
            foreach (var s in model.Sketches) SketchList.List.Add(new PlanarSketch(this, s.Name, Planes.List.FirstOrDefault(p => p.Name == s.Plane), s.Points));
            foreach (var p in model.Parameters) ParameterList.Add(new Parameter(this, p, (UnitsOfMeasure)Doc.UnitsOfMeasure));
            HostDocument.LoadSets(AttributeSets, model.DefinitionAttributeSets);
            StateNames = model.ModelStates;
        }

        /// <summary>Empties what Load fills, before a snapshot is loaded again.</summary>
        internal void Clear()
        {
            Bodies.List.Clear();
            Planes.List.Clear();
            Points.List.Clear();
            Ucs.List.Clear();
            SketchList.List.Clear();
            ParameterList.List.Clear();
            ((AttributeSets)AttributeSets).Clear();
        }

        internal void Remove(object entity)
        {
            foreach (System.Collections.IList items in new System.Collections.IList[] { Bodies.List, Planes.List, Points.List, Ucs.List, SketchList.List, ParameterList.List }) items.Remove(entity);
        }

        internal void Save(ModelFile model)
        {
            foreach (var b in Bodies.List)
            {
                foreach (var f in b.FaceList.List) f.Data.AttributeSets = Saved(f.AttributeSets);
                foreach (var e in b.EdgeList.List) e.Data.AttributeSets = Saved(e.AttributeSets);
            }
            model.Bodies = Bodies.List.Select(b => b.Data).ToList();
            model.WorkPlanes = Planes.List.Select(p => new WorkPlaneData { Name = p.Name, Origin = A(p.Origin), XAxis = A(p.XAxis), YAxis = A(p.YAxis), AttributeSets = Saved(p.AttributeSets) }).ToList();
            model.WorkPoints = Points.List.Select(p => new WorkPointData { Name = p.Name, Point = A(p.Point), AttributeSets = Saved(p.AttributeSets) }).ToList();
            model.UserCoordinateSystems = Ucs.List.Select(u => new UcsData { Name = u.Name, Origin = A(u.OriginPoint), XAxis = A(u.XAxis), YAxis = A(u.YAxis) }).ToList();
            model.Sketches = SketchList.List.Select(s => new SketchData { Name = s.Name, Plane = s.PlaneName, Points = s.PointList.Count == 0 ? null : s.PointList.Select(p => new WorkPointData { Name = p.Name, Point = p.At }).ToList() }).ToList();
            model.Parameters = ParameterList.List.Select(p => p.Data).ToList();
            model.DefinitionAttributeSets = HostDocument.SaveSets(AttributeSets);
            model.Occurrences = OccurrenceList.List.Select(o => o.Data).ToList();
            model.ModelStates = StateNames;
        }

        /// <summary>An entity with the attribute sets its model file holds.</summary>
        internal static T Sets<T>(T entity, List<AttributeSetData> sets)
        {
            HostDocument.LoadSets(((dynamic)entity).AttributeSets, sets);
            return entity;
        }

        private static List<AttributeSetData> Saved(Inventor.AttributeSets sets) => HostDocument.SaveSets(sets) is var saved && saved.Count > 0 ? saved : null;

        internal static Point V(double[] a) => a == null ? null : new Point(a[0], a[1], a[2]);

        internal static double[] A(Inventor.Point p) => p == null ? null : new[] { p.X, p.Y, p.Z };

        internal static double[] A(Inventor.UnitVector p) => p == null ? null : new[] { p.X, p.Y, p.Z };

        /// <summary>kind: face, edge, body, workplane, point (work point), sketchpoint (sketch/point), vertex (edge/start or edge/end), ucs, sketch, parameter, occurrence.</summary>
        public object Find(string kind, string path)
        {
            object found = kind switch
            {
                "face" => Bodies.List.SelectMany(b => b.FaceList.List).FirstOrDefault(f => f.Path == path),
                "edge" => Bodies.List.SelectMany(b => b.EdgeList.List).FirstOrDefault(e => e.Path == path),
                "body" => Bodies.List.FirstOrDefault(b => b.Name == path),
                "workplane" => Planes.List.FirstOrDefault(p => p.Name == path),
                "point" => Points.List.FirstOrDefault(p => p.Name == path),
                "sketchpoint" => SketchList.List.SelectMany(s => s.PointList).FirstOrDefault(p => p.Path == path),
                "vertex" => Bodies.List.SelectMany(b => b.EdgeList.List).Where(e => path.StartsWith(e.Path + "/")).Select(e => new Vertex(e, path.EndsWith("/end") ? e.EndPoints.Last() : e.EndPoints.First())).FirstOrDefault(),
                "ucs" => Ucs.List.FirstOrDefault(u => u.Name == path),
                "sketch" => SketchList.List.FirstOrDefault(s => s.Name == path),
                "parameter" => ParameterList.List.FirstOrDefault(p => p.Name == path),
                "occurrence" => AllOccurrences.FirstOrDefault(o => o.Path == path),
                _ => throw new ArgumentException("No kind of entity " + kind),
            };
            return found ?? throw new ArgumentException($"No {kind} '{path}' in {Doc.DisplayName}");
        }

        public string PathOf(object entity) => entity switch
        {
            Face f => "face:" + f.Path,
            Edge e => "edge:" + e.Path,
            SurfaceBody b => "body:" + b.Name,
            WorkPlane p => "workplane:" + p.Name,
            WorkPoint p => "point:" + p.Name,
            UserCoordinateSystem u => "ucs:" + u.Name,
            PlanarSketch s => "sketch:" + s.Name,
            Parameter p => "parameter:" + p.Name,
            ComponentOccurrence o => "occurrence:" + o.Path,
            _ => throw new ArgumentException("No reference key for " + entity?.GetType().Name),
        };
    }

    public partial class PartComponentDefinition : ComponentDefinition, Inventor.PartComponentDefinition
    {
        public PartComponentDefinition(HostDocument document) : base(document) { }

        public override Inventor.ObjectTypeEnum Type => Inventor.ObjectTypeEnum.kPartComponentDefinitionObject;

        public Inventor.PartFeatures Features => new PartFeatures(this);
    }

    public partial class AssemblyComponentDefinition : ComponentDefinition, Inventor.AssemblyComponentDefinition
    {
        public AssemblyComponentDefinition(HostDocument document) : base(document) { }

        public override Inventor.ObjectTypeEnum Type => Inventor.ObjectTypeEnum.kAssemblyComponentDefinitionObject;

        public Inventor.ComponentOccurrence ActiveOccurrence => null;
    }

    public partial class OccurrencePatterns : Items<object>, Inventor.OccurrencePatterns { }

    /// <summary>The building component export: no translator is in this host, so the target gets the component's model file.</summary>
    public partial class BIMComponent : Inventor.BIMComponent
    {
        private readonly HostDocument document;

        public BIMComponent(HostDocument document) => this.document = document;

        public void ExportBuildingComponent(object Target) => document.Write((string)Target);
    }

    /// <summary>The features that the add-ins add: a base body copied into the part (the model file holds bodies, not the features that made them).</summary>
    public partial class PartFeatures : Inventor.PartFeatures, Inventor.NonParametricBaseFeatures
    {
        private readonly PartComponentDefinition definition;

        public PartFeatures(PartComponentDefinition definition) => this.definition = definition;

        public Inventor.NonParametricBaseFeatures NonParametricBaseFeatures => this;

        /// <summary>Reached only for a body of several shells, which a model file does not hold.</summary>
        public Inventor.DeleteFaceFeatures DeleteFaceFeatures => throw Server.NotInHost(nameof(DeleteFaceFeatures));

        public object Add(Inventor.SurfaceBody BaseSolid, object Definition)
        {
            var body = new SurfaceBody(definition, ((SurfaceBody)BaseSolid).CopyData());
            definition.Bodies.List.Add(body);
            definition.Doc.Dirty = true;
            return body;
        }
    }

    public partial class SurfaceBodies : Items<SurfaceBody, Inventor.SurfaceBody>, Inventor.SurfaceBodies { }

    public partial class Faces : Items<Face, Inventor.Face>, Inventor.Faces { }

    public partial class FaceShells : Items<FaceShell, Inventor.FaceShell>, Inventor.FaceShells
    {
        public FaceShells(IEnumerable<FaceShell> shells) : base(shells) { }
    }

    public partial class FaceShell : Inventor.FaceShell { }

    public partial class Edges : Items<Edge, Inventor.Edge>, Inventor.Edges { }

    public partial class SurfaceBody : Inventor.SurfaceBody
    {
        public SurfaceBody(ComponentDefinition owner, BodyData data)
        {
            Owner = owner;
            Data = data;
            foreach (var e in data.Edges) EdgeList.List.Add(ComponentDefinition.Sets(new Edge(this, e), e.AttributeSets));
            foreach (var f in data.Faces) FaceList.List.Add(ComponentDefinition.Sets(new Face(this, f), f.AttributeSets));
        }

        internal ComponentDefinition Owner { get; }

        internal BodyData Data { get; }

        public string Name => Data.Name;

        public object Parent => Owner;

        /// <summary>
        /// Every body reports itself solid in this stub, unlike Inventor, where a surface
        /// (non-solid) body gives false.
        /// </summary>
        public bool IsSolid => true;

        /// <summary>A copy that no part holds (TransientBRep.Copy).</summary>
        public bool IsTransient => Owner == null;

        internal BodyData CopyData() => Newtonsoft.Json.JsonConvert.DeserializeObject<BodyData>(Newtonsoft.Json.JsonConvert.SerializeObject(Data));

        public bool Visible { get; set; } = true;

        public Faces FaceList { get; } = new Faces();

        /// <summary>The model file holds no shells: a body's faces make one shell.</summary>
        public Inventor.FaceShells FaceShells => new FaceShells(new[] { Shell });

        internal FaceShell Shell { get; } = new FaceShell();

        public Edges EdgeList { get; } = new Edges();

        public Inventor.Faces Faces => FaceList;

        public Inventor.Edges Edges => EdgeList;

        public Inventor.Box RangeBox
        {
            get
            {
                // The box covers only edge end points and each face's PointOnFace, and a circular
                // edge adds only its centre. Inventor's RangeBox encloses the whole body, so this
                // box can be smaller than the body.
                var points = EdgeList.List.SelectMany(e => e.EndPoints).Concat(FaceList.List.Select(f => f.PointOnFace)).ToList();
                if (points.Count == 0) throw new InvalidOperationException($"Body {Name} has no extent");
                var box = new Box(points[0].Copy(), points[0].Copy());
                foreach (var p in points) box.Extend(p);
                return box;
            }
        }
    }

    public partial class Face : Inventor.Face
    {
        public Face(SurfaceBody body, FaceData data)
        {
            Body = body;
            Data = data;
            var origin = ComponentDefinition.V(data.Origin) ?? new Point(0, 0, 0);
            UnitVector Dir(double[] a) => a == null ? new UnitVector(0, 0, 1) : new UnitVector(a[0], a[1], a[2]);
            (object, Inventor.SurfaceTypeEnum) geometry = data.Surface switch
            {
                "plane" => ((object)new Plane(origin, Dir(data.Normal)), Inventor.SurfaceTypeEnum.kPlaneSurface),
                "cylinder" => (new Cylinder { BasePoint = origin, AxisVector = Dir(data.Axis) }, Inventor.SurfaceTypeEnum.kCylinderSurface),
                "cone" => (new Cone { BasePoint = origin, AxisVector = Dir(data.Axis) }, Inventor.SurfaceTypeEnum.kConeSurface),
                "sphere" => (new Sphere { CenterPoint = origin }, Inventor.SurfaceTypeEnum.kSphereSurface),
                "torus" => (new Torus { CenterPoint = origin, AxisVector = Dir(data.Axis) }, Inventor.SurfaceTypeEnum.kTorusSurface),
                _ => throw new ArgumentException($"Face {data.Name}: no surface kind '{data.Surface}'"),
            };
            (Surface, SurfaceType) = geometry;
        }

        internal SurfaceBody Body { get; }

        internal FaceData Data { get; }

        internal object Surface { get; }

        public string Path => Body.Name + "/" + Data.Name;

        public string InternalName => Path;

        public Inventor.SurfaceBody Parent => Body;

        public Inventor.FaceShell FaceShell => Body.Shell;

        public Inventor.SurfaceTypeEnum SurfaceType { get; }

        public dynamic Geometry => Surface;

        /// <summary>A face bounded by edges has the range of their end points.</summary>
        public Inventor.SurfaceEvaluator Evaluator
        {
            get
            {
                var ends = ((Edges)Edges).List.SelectMany(e => e.EndPoints).ToList();
                if (ends.Count == 0) return new SurfaceEvaluator(Surface);
                var box = new Box(ends[0].Copy(), ends[0].Copy());
                foreach (var p in ends) box.Extend(p);
                return new SurfaceEvaluator(Surface, box);
            }
        }

        public Inventor.Edges Edges => new Edges().With(Data.Edges.Select(n => Body.EdgeList.List.First(e => e.Data.Name == n)));

        public Inventor.EdgeLoops EdgeLoops => new EdgeLoops(new EdgeLoop((Edges)Edges));

        /// <summary>The point the face's edges surround, or its surface's origin.</summary>
        public Inventor.Point PointOnFace
        {
            get
            {
                var ends = ((Edges)Edges).List.SelectMany(e => e.EndPoints).ToList();
                if (ends.Count > 0 && SurfaceType == Inventor.SurfaceTypeEnum.kPlaneSurface)
                    return new Point(ends.Average(p => p.X), ends.Average(p => p.Y), ends.Average(p => p.Z));
                return ComponentDefinition.V(Data.Origin) ?? new Point(0, 0, 0);
            }
        }

        public void GetReferenceKey(ref byte[] ReferenceKey, int KeyContext = 0) => ReferenceKey = ReferenceKeyManager.Key(Body.Owner.PathOf(this));

        public override string ToString() => "face " + Path;
    }

    internal static class ItemsExtensions
    {
        public static T With<T, TItem>(this T items, IEnumerable<TItem> add) where T : Items<TItem>
        {
            items.List.AddRange(add);
            return items;
        }
    }

    public partial class EdgeLoops : Items<EdgeLoop, Inventor.EdgeLoop>, Inventor.EdgeLoops
    {
        public EdgeLoops(params EdgeLoop[] loops) : base(loops) { }
    }

    public partial class EdgeLoop : Inventor.EdgeLoop
    {
        public EdgeLoop(Edges edges) => Edges = edges;

        public Inventor.Edges Edges { get; }
    }

    public partial class Edge : Inventor.Edge
    {
        public Edge(SurfaceBody body, EdgeData data)
        {
            Body = body;
            Data = data;
            if (data.Curve == "circle")
            {
                Curve = new Circle { Center = ComponentDefinition.V(data.Center), Normal = new UnitVector(data.Normal[0], data.Normal[1], data.Normal[2]), Radius = data.Radius };
                GeometryType = Inventor.CurveTypeEnum.kCircleCurve;
            }
            else
            {
                Curve = new LineSegment(ComponentDefinition.V(data.Start), ComponentDefinition.V(data.End));
                GeometryType = Inventor.CurveTypeEnum.kLineSegmentCurve;
            }
        }

        internal SurfaceBody Body { get; }

        internal EdgeData Data { get; }

        internal object Curve { get; }

        public string Path => Body.Name + "/" + Data.Name;

        public Inventor.SurfaceBody Parent => Body;

        public object Geometry => Curve;

        public Inventor.CurveTypeEnum GeometryType { get; }

        internal IEnumerable<Inventor.Point> EndPoints => Curve is LineSegment s ? new[] { s.StartPoint, s.EndPoint } : new[] { ((Circle)Curve).Center };

        public Inventor.CurveEvaluator Evaluator => new CurveEvaluator(Curve);

        public void GetReferenceKey(ref byte[] ReferenceKey, int KeyContext = 0) => ReferenceKey = ReferenceKeyManager.Key(Body.Owner.PathOf(this));

        public override string ToString() => "edge " + Path;
    }

    public partial class Vertex : Inventor.Vertex
    {
        private readonly Edge edge;

        public Vertex(Edge edge, Inventor.Point point)
        {
            this.edge = edge;
            Point = point;
        }

        public Inventor.Point Point { get; }

        public void GetReferenceKey(ref byte[] ReferenceKey, int KeyContext = 0) => ReferenceKey = ReferenceKeyManager.Key(edge.Body.Owner.PathOf(edge) + "@" + ComponentDefinition.A(Point)[0]);

        public override string ToString() => "vertex " + edge.Path + " at " + Point;
    }

    /// <summary>Length and end points of a line segment or a full circle.</summary>
    public partial class CurveEvaluator : Inventor.CurveEvaluator
    {
        private readonly object curve;

        public CurveEvaluator(object curve) => this.curve = curve;

        private double Length => curve is LineSegment s ? s.Length : 2 * Math.PI * ((Circle)curve).Radius;

        public void GetParamExtents(out double MinParam, out double MaxParam)
        {
            MinParam = 0;
            MaxParam = 1;
        }

        public void GetEndPoints(ref double[] StartPoint, ref double[] EndPoint)
        {
            var (a, b) = curve is LineSegment s ? (s.StartPoint, s.EndPoint) : (Ring(0), Ring(0));
            StartPoint = ComponentDefinition.A(a);
            EndPoint = ComponentDefinition.A(b);
        }

        public void GetLengthAtParam(double FromParam, double ToParam, out double Length) => Length = (ToParam - FromParam) * this.Length;

        public void GetStrokes(double FromParam, double ToParam, double Tolerance, out int VertexCount, out double[] VertexCoordinates)
        {
            int n = curve is LineSegment ? 2 : 25;
            var points = Enumerable.Range(0, n).Select(i => At(FromParam + (ToParam - FromParam) * i / (n - 1))).ToList();
            VertexCount = n;
            VertexCoordinates = points.SelectMany(ComponentDefinition.A).ToArray();
        }

        private Inventor.Point At(double t)
        {
            if (curve is LineSegment s)
                return new Point(s.StartPoint.X + t * (s.EndPoint.X - s.StartPoint.X), s.StartPoint.Y + t * (s.EndPoint.Y - s.StartPoint.Y), s.StartPoint.Z + t * (s.EndPoint.Z - s.StartPoint.Z));
            return Ring(2 * Math.PI * t);
        }

        private Inventor.Point Ring(double angle)
        {
            var c = (Circle)curve;
            var helper = Math.Abs(c.Normal.X) < 0.9 ? new UnitVector(1, 0, 0) : new UnitVector(0, 1, 0);
            var x = c.Normal.CrossProduct(helper).CrossProduct(c.Normal);
            return new Arc3d(c.Center, c.Normal, x, c.Radius, angle, 0).StartPoint;
        }
    }

    public partial class WorkPlanes : Items<WorkPlane>, Inventor.WorkPlanes
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public WorkPlane this[object Index] => Index is int i ? list[i - 1] : list.First(p => p.Name == (string)Index);
    }

    public partial class WorkPlane : Inventor.WorkPlane
    {
        public WorkPlane(ComponentDefinition owner, string name, Inventor.Point origin, Inventor.Point xAxis, Inventor.Point yAxis)
        {
            Owner = owner;
            Name = name;
            Origin = origin;
            XAxis = new UnitVector(xAxis.X, xAxis.Y, xAxis.Z);
            YAxis = new UnitVector(yAxis.X, yAxis.Y, yAxis.Z);
        }

        internal ComponentDefinition Owner { get; }

        public string Name { get; set; }

        internal Inventor.Point Origin { get; }

        internal UnitVector XAxis { get; }

        internal UnitVector YAxis { get; }

        public object Parent => Owner;

        public Inventor.Application Application => Owner.Doc.Host;

        public bool Visible { get; set; } = true;

        public Inventor.Plane Plane => new Plane(Origin.Copy(), XAxis.CrossProduct(YAxis));

        public void GetPosition(out Inventor.Point Origin, out Inventor.UnitVector XAxis, out Inventor.UnitVector YAxis)
        {
            Origin = this.Origin.Copy();
            XAxis = this.XAxis.Copy();
            YAxis = this.YAxis.Copy();
        }

        /// <summary>
        /// RetainDependents is ignored, and only this plane leaves the list. In Inventor, a false
        /// value also deletes the features that depend on the plane. The document is not marked
        /// dirty here either.
        /// </summary>
        public void Delete(bool RetainDependents = false) => Owner.Planes.List.Remove(this);

        public void GetReferenceKey(ref byte[] ReferenceKey, int KeyContext = 0) => ReferenceKey = ReferenceKeyManager.Key(Owner.PathOf(this));

        public override string ToString() => "work plane " + Name;
    }

    public partial class WorkPoints : Items<WorkPoint, Inventor.WorkPoint>, Inventor.WorkPoints
    {
        private readonly ComponentDefinition owner;

        public WorkPoints(ComponentDefinition owner) => this.owner = owner;

        /// <summary>
        /// Only a name is taken here, and an unknown name throws ArgumentException. Inventor's Item
        /// also accepts a one-based integer index.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.WorkPoint this[string Index] => list.FirstOrDefault(p => p.Name == Index) ?? throw new ArgumentException("No work point " + Index);

        private WorkPoint New(Inventor.Point point, Inventor.WorkPointDefinitionEnum type, object definition, bool construction)
        {
            var p = new WorkPoint(owner, "Work Point" + (list.Count + 1), point) { DefinitionType = type, Definition = definition, Construction = construction };
            owner.Doc.Change("Work Point", () => list.Add(p));
            return p;
        }

        public Inventor.WorkPoint AddFixed(Inventor.Point Point) => AddFixed(Point, false);

        public Inventor.WorkPoint AddByPoint(Inventor.Point Point, bool Construction) => AddByPoint((object)Point, Construction);

        public Inventor.WorkPoint AddFixed(Inventor.Point Point, bool Construction) => New(Point.Copy(), Inventor.WorkPointDefinitionEnum.kFixedWorkPointDefinition, null, Construction);

        public Inventor.WorkPoint AddByPoint(object Point, bool Construction) =>
            New(Point is Inventor.WorkPoint w ? w.Point : Point is Inventor.Vertex v ? v.Point : (Inventor.Point)Point, Inventor.WorkPointDefinitionEnum.kPointWorkPointDefinition, Point, Construction);

        public Inventor.WorkPoint AddByMidPoint(Inventor.Edge Edge, bool Construction = false) =>
            New(((Edge)Edge).Curve is LineSegment s ? s.MidPoint : ((Circle)((Edge)Edge).Curve).Center, Inventor.WorkPointDefinitionEnum.kMidPointWorkPointDefinition, Edge, Construction);

        public Inventor.WorkPoint AddBySphereCenterPoint(Inventor.Face Face, bool Construction = false) =>
            New(((Sphere)((Face)Face).Surface).CenterPoint.Copy(), Inventor.WorkPointDefinitionEnum.kSphereCenterPointWorkPointDefinition, Face, Construction);

        public Inventor.WorkPoint AddByTorusCenterPoint(Inventor.Face Face, bool Construction = false) =>
            New(((Torus)((Face)Face).Surface).CenterPoint.Copy(), Inventor.WorkPointDefinitionEnum.kTorusCenterPointWorkPointDefinition, Face, Construction);

        public Inventor.WorkPoint AddAtCentroid(Inventor.EdgeCollection EdgeCollection, bool Construction = false)
        {
            var points = EdgeCollection.Cast<Edge>().SelectMany(e => e.EndPoints).ToList();
            return New(new Point(points.Average(p => p.X), points.Average(p => p.Y), points.Average(p => p.Z)), Inventor.WorkPointDefinitionEnum.kCentroidWorkPointDefinition, EdgeCollection, Construction);
        }
    }

    public partial class WorkPoint : Inventor.WorkPoint
    {
        public WorkPoint(ComponentDefinition owner, string name, Inventor.Point point)
        {
            Owner = owner;
            Name = name;
            Point = point;
        }

        internal ComponentDefinition Owner { get; }

        public string Name { get; set; }

        public Inventor.Point Point { get; }

        public object Parent => Owner;

        public Inventor.Application Application => Owner.Doc.Host;

        public bool Visible { get; set; } = true;

        public bool Construction { get; set; }

        public Inventor.WorkPointDefinitionEnum DefinitionType { get; set; } = Inventor.WorkPointDefinitionEnum.kFixedWorkPointDefinition;

        public object Definition { get; set; }

        public void Delete() => Owner.Points.List.Remove(this);

        /// <summary>
        /// RetainDependents is ignored here, as in WorkPlane.Delete. Inventor would also delete the
        /// point's dependents when it is false.
        /// </summary>
        public void Delete(bool RetainDependents) => Delete();

        public void GetReferenceKey(ref byte[] ReferenceKey, int KeyContext = 0) => ReferenceKey = ReferenceKeyManager.Key(Owner.PathOf(this));

        public override string ToString() => "work point " + Name;
    }

    public partial class UserCoordinateSystems : Items<UserCoordinateSystem, Inventor.UserCoordinateSystem>, Inventor.UserCoordinateSystems
    {
        /// <summary>A UCS at a point, its axes along the model's.</summary>
        internal UserCoordinateSystem Add(ComponentDefinition owner, Inventor.Point origin)
        {
            var u = new UserCoordinateSystem(owner, "UCS" + (list.Count + 1), origin.Copy(), new Point(1, 0, 0), new Point(0, 1, 0));
            owner.Doc.Change("UCS", () => list.Add(u));
            return u;
        }
    }

    public partial class UserCoordinateSystem : Inventor.UserCoordinateSystem
    {
        public UserCoordinateSystem(ComponentDefinition owner, string name, Inventor.Point origin, Inventor.Point xAxis, Inventor.Point yAxis)
        {
            Owner = owner;
            Name = name;
            OriginPoint = origin;
            XAxis = new UnitVector(xAxis.X, xAxis.Y, xAxis.Z);
            YAxis = new UnitVector(yAxis.X, yAxis.Y, yAxis.Z);
        }

        internal ComponentDefinition Owner { get; }

        public string Name { get; set; }

        internal Inventor.Point OriginPoint { get; }

        internal UnitVector XAxis { get; }

        internal UnitVector YAxis { get; }

        public Inventor.Matrix Transformation
        {
            get
            {
                var m = new Matrix();
                m.SetCoordinateSystem(OriginPoint, XAxis.AsVector(), YAxis.AsVector(), XAxis.CrossProduct(YAxis).AsVector());
                return m;
            }
        }

        /// <summary>
        /// Each call builds a new WorkPoint that is not in the part's WorkPoints. Inventor returns
        /// the coordinate system's own origin work point, the same object each time. The same holds
        /// for the three plane properties below.
        /// </summary>
        public Inventor.WorkPoint Origin => new WorkPoint(Owner, Name + " Origin", OriginPoint);

        public Inventor.WorkPlane XYPlane => new WorkPlane(Owner, Name + " XY", OriginPoint, XAxis.AsVector().AsPoint(), YAxis.AsVector().AsPoint());

        public Inventor.WorkPlane XZPlane => new WorkPlane(Owner, Name + " XZ", OriginPoint, XAxis.AsVector().AsPoint(), XAxis.CrossProduct(YAxis).AsVector().AsPoint());

        public Inventor.WorkPlane YZPlane => new WorkPlane(Owner, Name + " YZ", OriginPoint, YAxis.AsVector().AsPoint(), XAxis.CrossProduct(YAxis).AsVector().AsPoint());

        public void Delete() => Owner.Ucs.List.Remove(this);

        /// <summary>
        /// Both flags are ignored, and only the UCS leaves the list. In Inventor they decide
        /// whether dependents and the UCS's work features are kept.
        /// </summary>
        public void Delete(bool RetainDependents, bool RetainWorkFeatures) => Delete();

        public void GetReferenceKey(ref byte[] ReferenceKey, int KeyContext = 0) => ReferenceKey = ReferenceKeyManager.Key(Owner.PathOf(this));
    }

    internal static class PointExtensions
    {
        public static Inventor.Point AsPoint(this Inventor.Vector v) => new Point(v.X, v.Y, v.Z);
    }

    public partial class PlanarSketches : Items<PlanarSketch>, Inventor.PlanarSketches { }

    public partial class PlanarSketch : Inventor.PlanarSketch
    {
        private readonly ComponentDefinition owner;
        private readonly WorkPlane plane;

        public PlanarSketch(ComponentDefinition owner, string name, WorkPlane plane, List<WorkPointData> points = null)
        {
            this.owner = owner;
            this.plane = plane;
            Name = name;
            PointList = points?.Select(p => new SketchPoint(this, p.Name, p.Point)).ToList() ?? new List<SketchPoint>();
        }

        public string Name { get; set; }

        internal List<SketchPoint> PointList { get; }

        internal string PlaneName => plane?.Name;

        public object Parent => owner;

        /// <summary>
        /// Consumed is always false here. In Inventor it is true once a feature has used the
        /// sketch.
        /// </summary>
        public bool Consumed => false;

        public object PlanarEntity => plane;

        public Inventor.Plane PlanarEntityGeometry => plane?.Plane;

        public Inventor.Matrix SketchToModelTransform
        {
            get
            {
                var m = new Matrix();
                if (plane != null) m.SetCoordinateSystem(plane.Origin, plane.XAxis.AsVector(), plane.YAxis.AsVector(), plane.XAxis.CrossProduct(plane.YAxis).AsVector());
                return m;
            }
        }

        public Inventor.Matrix ModelToSketchTransform
        {
            get
            {
                var m = SketchToModelTransform;
                m.Invert();
                return m;
            }
        }
    }

    /// <summary>A point of a sketch, at [x, y] in the sketch's plane.</summary>
    public partial class SketchPoint : Inventor.SketchPoint
    {
        public SketchPoint(PlanarSketch sketch, string name, double[] at)
        {
            Sketch = sketch;
            Name = name;
            At = at;
        }

        internal PlanarSketch Sketch { get; }

        public string Name { get; }

        internal double[] At { get; }

        public string Path => Sketch.Name + "/" + Name;

        public Inventor.Point Geometry3d
        {
            get
            {
                var p = new Point(At[0], At[1], 0);
                p.TransformBy(Sketch.SketchToModelTransform);
                return p;
            }
        }

        public override string ToString() => "sketch point " + Path;
    }

    public partial class ComponentOccurrences : Items<ComponentOccurrence, Inventor.ComponentOccurrence>, Inventor.ComponentOccurrences, Inventor.ComponentOccurrencesEnumerator { }

    public partial class ComponentOccurrence : Inventor.ComponentOccurrence
    {
        public ComponentOccurrence(object parent, ComponentOccurrence parentOccurrence, OccurrenceData data, HostDocument document)
        {
            Parent = parent;
            ParentOccurrence = parentOccurrence;
            Data = data;
            Document = document;
            var m = new Matrix();
            if (data.Transform != null)
            {
                var t = data.Transform;
                m.PutMatrixData(ref t);
            }
            Transformation = m;
            if (document is AssemblyDocument a)
                foreach (var o in a.Definition.OccurrenceList.List)
                    SubOccurrenceList.List.Add(new ComponentOccurrence(this, this, o.Data, o.Document));
        }

        internal OccurrenceData Data { get; }

        internal HostDocument Document { get; }

        public string Name => Data.Name;

        public string _DisplayName => Data.Name;

        public string Path => ParentOccurrence == null ? Name : ((ComponentOccurrence)ParentOccurrence).Path + "/" + Name;

        public object Parent { get; }

        public Inventor.ComponentOccurrence ParentOccurrence { get; }

        public Inventor.Matrix Transformation { get; set; }

        public bool Suppressed => Data.Suppressed;

        public bool Visible { get; set; } = true;

        public bool Transparent { get; set; }

        /// <summary>
        /// Always false here, and OccurrencePatterns starts empty. In Inventor this is true for an
        /// occurrence that is an element of a pattern.
        /// </summary>
        public bool IsPatternElement => false;

        public Inventor.DocumentTypeEnum DefinitionDocumentType => Document.DocumentType;

        public Inventor.ComponentDefinition Definition => Document is PartDocument p ? p.Definition : (ComponentDefinition)((AssemblyDocument)Document).Definition;

        public Inventor.DocumentDescriptor ReferencedDocumentDescriptor => new DocumentDescriptor(Document);

        internal ComponentOccurrences SubOccurrenceList { get; } = new ComponentOccurrences();

        public Inventor.ComponentOccurrencesEnumerator SubOccurrences => SubOccurrenceList;

        internal IEnumerable<ComponentOccurrence> AllSubOccurrences => SubOccurrenceList.List.SelectMany(o => new[] { o }.Concat(o.AllSubOccurrences));

        public Inventor.SurfaceBodies SurfaceBodies => Document is PartDocument p ? p.Definition.Bodies : new SurfaceBodies();

        /// <summary>
        /// The geometry comes back unchanged, not as a proxy. Inventor returns a proxy that places
        /// the geometry in the assembly, through this occurrence's transformation. Here, callers
        /// get the part-space object itself.
        /// </summary>
        public void CreateGeometryProxy(object Geometry, out object Result) => Result = Geometry;

        public override string ToString() => "occurrence " + Path;
    }

    public partial class DocumentDescriptor : Inventor.DocumentDescriptor
    {
        private readonly HostDocument document;

        public DocumentDescriptor(HostDocument document) => this.document = document;

        public string FullDocumentName => document.FullDocumentName;
    }
}
