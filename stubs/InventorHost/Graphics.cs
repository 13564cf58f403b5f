// Part of the stand-in host (stands in for the host program): client graphics kept as lists: graphics
// collections of nodes of primitives, and the data sets (coordinates, normals, colours, indices) the
// primitives use. Nothing is drawn; ids, the node tree and Delete behave, and the runner prints them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InventorHost
{
    public partial class ClientGraphicsCollection : Items<ClientGraphics>, Inventor.ClientGraphicsCollection
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public ClientGraphics this[object Index] => Index is int i ? list[i - 1] : list.FirstOrDefault(g => g.ClientId == (string)Index) ?? throw new ArgumentException("No client graphics " + Index);

        public Inventor.ClientGraphics Add(string ClientId) => New(ClientId);

        /// <summary>
        /// AddNonTransacting behaves exactly as Add here. In the host only what Add makes takes
        /// part in undo transactions, which this stub does not keep.
        /// </summary>
        public Inventor.ClientGraphics AddNonTransacting(string ClientId) => New(ClientId);

        /// <summary>The owner's data sets: a client's data sets are kept while its graphics hold a node.</summary>
        internal GraphicsDataSetsCollection DataSets { get; set; }

        private ClientGraphics New(string clientId)
        {
            if (list.Any(g => g.ClientId == clientId)) throw new ArgumentException("Client graphics " + clientId + " exist");
            var g = new ClientGraphics(clientId, () => list.RemoveAll(x => x.ClientId == clientId), () => DataSets?.List.FirstOrDefault(d => d.ClientId == clientId)?.List.Clear());
            list.Add(g);
            return g;
        }
    }

    public partial class ClientGraphics : Items<GraphicsNode>, Inventor.ClientGraphics
    {
        private readonly Action delete, emptied;

        public ClientGraphics(string clientId, Action delete, Action emptied = null)
        {
            ClientId = clientId;
            this.delete = delete;
            this.emptied = emptied;
        }

        public string ClientId { get; }

        public bool Visible { get; set; } = true;

        public Inventor.GraphicsNode AddNode(int Id)
        {
            if (list.Any(n => n.Id == Id)) throw new ArgumentException($"Node {Id} exists in {ClientId}");
            var node = new GraphicsNode(Id, n => { list.Remove(n); if (list.Count == 0) emptied?.Invoke(); });
            list.Add(node);
            return node;
        }

        public Inventor.GraphicsNode get_ItemById(int Id) => list.FirstOrDefault(n => n.Id == Id) ?? throw new ArgumentException($"No node {Id} in {ClientId}");

        Inventor.GraphicsNode Inventor.ClientGraphics.this[int Index] => this[Index];

        public void Delete() => delete?.Invoke();
    }

    public partial class GraphicsNode : Items<GraphicsPrimitive>, Inventor.GraphicsNode
    {
        private readonly Action<GraphicsNode> delete;

        public GraphicsNode(int id, Action<GraphicsNode> delete)
        {
            Id = id;
            this.delete = delete;
        }

        public int Id { get; }

        public string DisplayName { get; set; }

        public override string ToString() => "graphics " + DisplayName;

        public bool Selectable { get; set; } = true;

        public bool Visible { get; set; } = true;

        public bool VisibleInActiveEditObject { get; set; } = true;

        public Inventor.Matrix Transformation { get; set; } = new Matrix();

        object Inventor.GraphicsNode.this[int Index] => this[Index];

        private GraphicsPrimitive New(string kind, object geometry = null)
        {
            var p = new GraphicsPrimitive(kind, geometry, x => list.Remove(x));
            list.Add(p);
            return p;
        }

        public Inventor.LineGraphics AddLineGraphics() => New("lines");

        public Inventor.LineStripGraphics AddLineStripGraphics() => New("line strip");

        public Inventor.PointGraphics AddPointGraphics() => New("points");

        public Inventor.TextGraphics AddTextGraphics() => New("text");

        public Inventor.TriangleGraphics AddTriangleGraphics() => New("triangles");

        public Inventor.TriangleFanGraphics AddTriangleFanGraphics() => New("triangle fan");

        public Inventor.TriangleStripGraphics AddTriangleStripGraphics() => New("triangle strip");

        public Inventor.CurveGraphics AddCurveGraphics(object Curve) => New("curve", Curve);

        public Inventor.SurfaceGraphics AddSurfaceGraphics(object Surface) => New("surface", Surface);

        public void Delete() => delete(this);
    }

    /// <summary>One primitive of any kind; it keeps the data sets and settings the add-in gives it.</summary>
    public partial class GraphicsPrimitive : Inventor.LineGraphics, Inventor.LineStripGraphics, Inventor.PointGraphics, Inventor.TextGraphics,
        Inventor.TriangleGraphics, Inventor.TriangleFanGraphics, Inventor.TriangleStripGraphics, Inventor.CurveGraphics, Inventor.SurfaceGraphics
    {
        private readonly Action<GraphicsPrimitive> delete;

        /// <summary>
        /// One class serves every primitive kind, so a primitive can be cast to any of the
        /// primitive interfaces and every setter is accepted whatever Kind is, whereas each of the
        /// host's primitives supports only its own interface.
        /// </summary>
        public GraphicsPrimitive(string kind, object geometry, Action<GraphicsPrimitive> delete)
        {
            Kind = kind;
            Geometry = geometry;
            this.delete = delete;
        }

        public string Kind { get; }

        public object Geometry { get; }

        public Inventor.GraphicsCoordinateSet CoordinateSet { get; set; }

        public Inventor.GraphicsColorSet ColorSet { get; set; }

        public Inventor.GraphicsNormalSet NormalSet { get; set; }

        public Inventor.Color Color { get; set; }

        public bool BurnThrough { get; set; }

        public double LineWeight { get; set; } = 1;

        public Inventor.LineDefinitionSpaceEnum LineDefinitionSpace { get; set; }

        public string Text { get; set; }

        public Inventor.Point Anchor { get; set; }

        public bool Visible { get; set; } = true;

        /// <summary>
        /// Only the anchor point is kept; Behavior and PixelScale are ignored, whereas the host
        /// applies them when it draws the primitive as the view changes.
        /// </summary>
        public void SetTransformBehavior(Inventor.Point AnchorPoint, Inventor.DisplayTransformBehaviorEnum Behavior, double PixelScale = 1)
        {
            Anchor = AnchorPoint;
        }

        public void Delete() => delete(this);

        public override string ToString() =>
            Kind + (CoordinateSet is GraphicsDataSet c ? $" ({c.Values.Length / 3} points)" : "") + (Text != null ? $" \"{Text}\"" : "") + (Geometry != null ? " " + Geometry.GetType().Name : "");
    }

    public partial class GraphicsDataSetsCollection : Items<GraphicsDataSets>, Inventor.GraphicsDataSetsCollection
    {
        Inventor.GraphicsDataSets Inventor.GraphicsDataSetsCollection.this[int Index] => this[Index];

        public Inventor.GraphicsDataSets Add(string ClientId) => New(ClientId);

        /// <summary>
        /// As with client graphics, AddNonTransacting and Add do the same here, with no undo
        /// transaction in either case.
        /// </summary>
        public Inventor.GraphicsDataSets AddNonTransacting(string ClientId) => New(ClientId);

        private GraphicsDataSets New(string clientId)
        {
            if (list.Any(d => d.ClientId == clientId)) throw new ArgumentException("Data sets " + clientId + " exist");
            var sets = new GraphicsDataSets(clientId, s => list.Remove(s));
            list.Add(sets);
            return sets;
        }
    }

    public partial class GraphicsDataSets : Items<GraphicsDataSet>, Inventor.GraphicsDataSets
    {
        private readonly Action<GraphicsDataSets> delete;

        public GraphicsDataSets(string clientId, Action<GraphicsDataSets> delete)
        {
            ClientId = clientId;
            this.delete = delete;
        }

        public string ClientId { get; }

        Inventor.GraphicsDataSet Inventor.GraphicsDataSets.this[int Index] => this[Index];

        public Inventor.GraphicsDataSet get_ItemById(int Id) => list.First(s => s.Id == Id);

        private GraphicsDataSet New(int id, string kind)
        {
            if (list.Any(s => s.Id == id)) throw new ArgumentException($"Data set {id} exists in {ClientId}");
            var set = new GraphicsDataSet(id, kind, s => list.Remove(s));
            list.Add(set);
            return set;
        }

        public Inventor.GraphicsCoordinateSet CreateCoordinateSet(int Id) => New(Id, "coordinates");

        public Inventor.GraphicsNormalSet CreateNormalSet(int Id) => New(Id, "normals");

        public Inventor.GraphicsColorSet CreateColorSet(int Id) => New(Id, "colors");

        public Inventor.GraphicsIndexSet CreateIndexSet(int Id) => New(Id, "indices");

        public void Delete() => delete(this);
    }

    public partial class GraphicsDataSet : Inventor.GraphicsDataSet, Inventor.GraphicsCoordinateSet, Inventor.GraphicsNormalSet, Inventor.GraphicsColorSet, Inventor.GraphicsIndexSet
    {
        private readonly Action<GraphicsDataSet> delete;
        private readonly List<Inventor.Color> colors = new List<Inventor.Color>();

        public GraphicsDataSet(int id, string kind, Action<GraphicsDataSet> delete)
        {
            Id = id;
            Kind = kind;
            this.delete = delete;
            Color = new Inventor.IndexedProperty<int, Inventor.Color>(i => colors[i - 1], set_Color);
        }

        public int Id { get; }

        public string Kind { get; }

        public double[] Values { get; private set; } = new double[0];

        public int Count => Kind == "colors" ? colors.Count : Kind == "indices" ? Values.Length : Values.Length / 3;

        public Inventor.IndexedProperty<int, Inventor.Color> Color { get; }

        public Inventor.Color this[int Index] => colors[Index - 1];

        public void PutCoordinates(ref double[] Coordinates) => Values = (double[])Coordinates.Clone();

        public void PutNormals(ref double[] Normals) => Values = (double[])Normals.Clone();

        public void Add(int Index, byte Red, byte Green, byte Blue) => set_Color(Index, new InventorHost.Color { Red = Red, Green = Green, Blue = Blue, Opacity = 1 });

        public void set_Color(int Index, Inventor.Color Color)
        {
            while (colors.Count < Index) colors.Add(null);
            colors[Index - 1] = Color;
        }

        public void Delete() => delete(this);
    }

    public partial class InteractionGraphics : Inventor.InteractionGraphics
    {
        public ClientGraphics Preview { get; } = new ClientGraphics("Preview", null);

        public Inventor.ClientGraphics PreviewClientGraphics => Preview;

        public Inventor.GraphicsDataSets GraphicsDataSets { get; } = new GraphicsDataSets("Interaction", null);
    }
}
