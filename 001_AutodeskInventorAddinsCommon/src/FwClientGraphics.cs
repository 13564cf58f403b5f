/*
 * Manages one Inventor client-graphics container and one graphics data-set container, and builds
 * nodes and primitives (triangles, fans, lines, points, text, disks) inside them. A subclass
 * supplies the two owning collections. Both containers are created lazily on first use under a
 * suffixed client id. Every node is cached by its id in a dictionary, so later calls can reuse,
 * replace or delete it. Coordinate and color sets draw their ids from one counter, which resets
 * when the data sets are deleted. Release tears everything down and bumps the id suffix, so the
 * next creation uses a fresh id; Rebuild is Release followed by the subclass's Update.
 */
using System;
using System.Collections.Generic;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Subclasses supply the two owning collections and override Update to draw. Callers then use
    /// the Create and GetOrCreate helpers, which all go through the node cache and the lazily
    /// created containers.
    /// </summary>
    public abstract class FwClientGraphics
    {
        /// <summary>
        /// Null until first needed and again after Release; getOrCreateGraphics recreates it on
        /// demand.
        /// </summary>
        private ClientGraphics m_graphics;
        /// <summary>
        /// Appended to ClientId to form the id used for both containers; each Release increments
        /// it.
        /// </summary>
        private int m_clientIdSuffix = 1;

        private GraphicsDataSets m_datasets;
        /// <summary>
        /// Next id handed to an auto-numbered coordinate or color set. It is post-incremented on
        /// each use and reset to 1 in DeleteDataSets.
        /// </summary>
        private int m_lastDataSetId = 1;

        protected abstract ClientGraphicsCollection GraphicsCollection { get; }

        protected abstract GraphicsDataSetsCollection DataSetsCollection { get; }
        /// <summary>
        /// For example, ClientId "Sketch" with suffix 1 gives "Sketch1"; after one Release it
        /// becomes "Sketch2".
        /// </summary>
        private string DynamicClientId => ClientId + m_clientIdSuffix;
        public string ClientId { get; private set; }
        public bool Transacted { get; private set; }

        /// <summary>
        /// Scratch geometry that CreateDiskGraphics reuses on every call instead of allocating new
        /// transient objects. Overlapping calls would overwrite each other's values.
        /// </summary>
        private Point m_centerPoint = FwTransientDataUtils.CreatePoint(0, 0, 0);
        private Vector m_normalVector = FwTransientDataUtils.CreateVector(0, 0, 0);
        private Vector m_perpNormalVector = FwTransientDataUtils.CreateVector(0, 0, 0);
        private Point m_edgePoint = FwTransientDataUtils.CreatePoint(0, 0, 0);
        private Matrix m_rotationMatrix = FwTransientDataUtils.CreateIdentityMatrix();

        protected FwClientGraphics(string clientId, bool transacted)
        {
            ClientId = clientId;
            Transacted = transacted;
        }

        /// <summary>
        /// Lazily creates the data sets the first time any set is requested, so callers never get
        /// null here.
        /// </summary>
        protected GraphicsDataSets DataSets
        {
            get
            {
                if (m_datasets == null)
                {
                    CreateDataSets();
                }
                return m_datasets;
            }
        }

        /// <summary>
        /// With verifyGraphics set, an existing container is probed by reading its ClientId. A
        /// COMException means the native object is gone, so the reference is dropped and a new
        /// container is created under the same dynamic id.
        /// </summary>
        protected ClientGraphics getOrCreateGraphics(bool verifyGraphics = false)
        {
            if (m_graphics == null)
            {
                CreateGraphics();
            }
            else if (verifyGraphics)
            {
                try
                {
                    var clientId = m_graphics.ClientId; // try making a dummy call to test that the object is still valid
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    m_graphics = null;
                    CreateGraphics();
                }
            }

            return m_graphics;
        }

        /// <summary>
        /// True when the owning collection holds a container whose ClientId equals the current
        /// suffixed id.
        /// </summary>
        private bool GraphicsExists()
        {
            foreach (ClientGraphics graphics in GraphicsCollection)
            {
                if (graphics.ClientId == DynamicClientId) return true;
            }
            return false;
        }

        private ClientGraphics CreateGraphics()
        {
            if (m_graphics == null)
            {
                // Transacted chooses between the collection's Add and AddNonTransacting; the
                // existing container is returned untouched if already set.
                m_graphics = Transacted ? GraphicsCollection.Add(DynamicClientId) :
                                          GraphicsCollection.AddNonTransacting(DynamicClientId);
            }

            return m_graphics;
        }

        private GraphicsDataSets CreateDataSets()
        {
            if (m_datasets == null)
            {
                // Uses the same dynamic id and the same transaction choice as the graphics
                // container.
                m_datasets = Transacted ? DataSetsCollection.Add(DynamicClientId) :
                                          DataSetsCollection.AddNonTransacting(DynamicClientId);
            }

            return m_datasets;
        }

        public void Rebuild(FwChangeContext context)
        {
            // Releasing first discards all nodes and sets and advances the id suffix, so Update
            // draws into freshly created containers.
            Release();
            Update(context);
        }

        public virtual void Update(FwChangeContext context)
        {
        }

        /// <summary>
        /// Teardown runs in this order: data sets, then cached nodes, then the container. A
        /// COMException from the container delete is swallowed, and the suffix advances even when
        /// nothing existed.
        /// </summary>
        public virtual void Release()
        {
            DeleteDataSets();
            DeleteNodes();
            if (m_graphics != null)
            {
                try
                {
                    m_graphics.Delete();
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // The graphics were already deleted elsewhere.
                }
            }
            m_graphics = null;
            m_clientIdSuffix++;
        }

        private Dictionary<int, GraphicsNode> m_nodes = new Dictionary<int, GraphicsNode>();
        /// <summary>
        /// Removes the cache entry before deleting the native node; unknown ids are ignored.
        /// </summary>
        public void DeleteNode(int nodeId)
        {
            if (m_nodes.TryGetValue(nodeId, out var node))
            {
                m_nodes.Remove(nodeId);
                node.Delete();
            }
        }

        public void DeleteNodes()
        {
            foreach (var node in m_nodes.Values)
            {
                node.Delete();
            }
            m_nodes.Clear();
        }

        /// <summary>
        /// Returns null when no node with that id is cached.
        /// </summary>
        public GraphicsNode GetNode(int nodeId)
        {
            m_nodes.TryGetValue(nodeId, out var node);
            return node;
        }

        public GraphicsNode GetOrCreateNode(int nodeId, bool selectable = false)
        {
            // A cached node keeps its original Selectable value; the argument applies only to a
            // newly created node.
            if (!m_nodes.TryGetValue(nodeId, out var node))
            {
                node = getOrCreateGraphics().AddNode(nodeId);
                node.Selectable = selectable;
                m_nodes.Add(nodeId, node);
            }

            return node;
        }

        /// <summary>
        /// Unlike GetOrCreateNode, this always returns a new empty node. Any cached node with the
        /// same id is deleted first, so its primitives disappear.
        /// </summary>
        public GraphicsNode ReplaceOrCreateNode(int nodeId, bool selectable = false)
        {
            // Replace the node if it has already been created.
            if (m_nodes.TryGetValue(nodeId, out var node))
            {
                m_nodes.Remove(nodeId);
                node.Delete();
                node = null;
            }

            node = getOrCreateGraphics().AddNode(nodeId);
            node.Selectable = selectable;
            m_nodes.Add(nodeId, node);

            return node;
        }

        public void SetNodeSelectable(int nodeId, bool selectable)
        {
            if (m_nodes.TryGetValue(nodeId, out var node))
            {
                node.Selectable = selectable;
            }
        }

        /// <summary>
        /// Returns false without creating anything when the data sets do not exist yet. It walks
        /// the collection with 1-based indexes.
        /// </summary>
        public bool HasDataSet(int id)
        {
            if (m_datasets != null)
            {
                int datasetCount = m_datasets.Count;
                for (int i = 1; i <= datasetCount; i++)
                {
                    if (m_datasets[i].Id == id) return true;
                }
            }

            return false;
        }

        public void DeleteDataSets()
        {
            if (m_datasets != null)
            {
                // The counter resets together with the container, so ids restart at 1 in the next
                // data-set container.
                m_datasets.Delete();
                m_datasets = null;
                m_lastDataSetId = 1;
            }
        }

        /// <summary>
        /// Each call consumes one id from the shared counter; with a fresh counter the first set
        /// gets id 1 and the next gets 2. Vertices are flat x, y, z triples.
        /// </summary>
        public GraphicsCoordinateSet CreateCoordinateSet(double[] vertices)
        {
            GraphicsCoordinateSet coordinates = this.DataSets.CreateCoordinateSet(m_lastDataSetId++);

            double[] coords = vertices;
            coordinates.PutCoordinates(ref coords);

            return coordinates;
        }

        /// <summary>
        /// The default opacity of 2 lies outside 0..1, so by default no transparency is applied.
        /// </summary>
        public GraphicsColorSet CreateColorSet(byte r, byte g, byte b, double opacity = 2)
        {
            return CreateColorSet(m_lastDataSetId++, r, g, b, opacity);
        }

        public GraphicsColorSet CreateColorSet(int datasetId, byte r, byte g, byte b, double opacity = 2)
        {
            var colors = this.DataSets.CreateColorSet(datasetId);
            colors.Add(1, r, g, b);
            // Only an opacity within 0..1 replaces entry 1 with a color carrying that opacity. For
            // example, 0.5 gives a half-transparent color, while 2 or -1 keep the plain RGB entry
            // from Add.
            if (0 <= opacity && opacity <= 1)
            {
                var color = FwTransientDataUtils.TransientObjects.CreateColor(r, g, b, opacity);
                colors.set_Color(1, color);
            }

            return colors;
        }


        //-------------------DataSet methods------------------------
        public GraphicsIndexSet CreateGraphicsIndexSet(int datasetId)
        {
            // The caller picks the id here; this does not advance the shared counter.
            return DataSets.CreateIndexSet(datasetId);
        }

        //-------------------NodeGraphic methods------------------------
        public TriangleGraphics CreateTriangleGraphics(int nodeId, double[] vertices, bool replace = false)
        {
            // With replace, the node is emptied first; otherwise the triangles are added alongside
            // whatever the node already holds. The other Create helpers follow the same pattern.
            var node = replace ? ReplaceOrCreateNode(nodeId) : GetOrCreateNode(nodeId);
            var triGraphics = node.AddTriangleGraphics();
            triGraphics.CoordinateSet = CreateCoordinateSet(vertices);

            return triGraphics;
        }

        public LineStripGraphics CreateLineStripGraphics(int nodeId, double[] vertices, bool replace = false)
        {
            var node = replace ? ReplaceOrCreateNode(nodeId) : GetOrCreateNode(nodeId);
            var lineStripGfx = node.AddLineStripGraphics();
            lineStripGfx.CoordinateSet = CreateCoordinateSet(vertices);
            return lineStripGfx;
        }

        public LineGraphics CreateLineGraphics(int nodeId, double[] vertices, bool replace = false)
        {
            var node = replace ? ReplaceOrCreateNode(nodeId) : GetOrCreateNode(nodeId);
            var lineGraphics = node.AddLineGraphics();
            lineGraphics.CoordinateSet = CreateCoordinateSet(vertices);
            return lineGraphics;
        }

        /// <summary>
        /// Get a specific line segment over the current node collection. 
        /// Used for replaceible live feedback graphics.
        /// </summary>
        /// <param name="nodeId">The node id to look up</param>
        /// <param name="vertices">The vertices defining a line.</param>
        /// <param name="replace">Whether to replace/overwrite the existing graphics</param>
        /// <param name="isFirstGraphics">Start at the first or last index in the node</param>
        /// <returns></returns>
        public LineGraphics GetOrCreateLineGraphics(int nodeId, double[] vertices, bool replace = false, bool isFirstGraphics = true)
        {
            // If the node's first or last primitive is a LineGraphics, it is returned unchanged
            // and vertices are ignored. Only otherwise is a new line added from them.
            var node = replace ? ReplaceOrCreateNode(nodeId) : GetOrCreateNode(nodeId);
            if (node.Count > 0)
            {
                // Node indexes are 1-based, so node[node.Count] is the last primitive.
                var lineGraphics = isFirstGraphics ? node[1] as LineGraphics : node[node.Count] as LineGraphics;
                if (lineGraphics != null)
                {
                    return lineGraphics;
                }
            }
            var line = node.AddLineGraphics();
            line.CoordinateSet = CreateCoordinateSet(vertices);

            return line;
        }

        public LineGraphics CreatePixelSizePointGraphics(int nodeId, double[] vertices, int pixelSize, bool replace = false)
        {
            // This holds the number of doubles, not points. Each x, y, z triple expands to 18
            // doubles: six endpoints of three axis-aligned segments offset by ±0.1. So Length*6
            // fits exactly; for example, 2 points give 6 doubles and 36 entries.
            int numPoints = vertices.Length;
            double[] crossHairVertices = new double[numPoints * 6];

            int j = 0;
            for (int i = 0; i < numPoints; i += 3)
            {
                crossHairVertices[j++] = vertices[i] - 0.1;
                crossHairVertices[j++] = vertices[i + 1];
                crossHairVertices[j++] = vertices[i + 2];

                crossHairVertices[j++] = vertices[i] + 0.1;
                crossHairVertices[j++] = vertices[i + 1];
                crossHairVertices[j++] = vertices[i + 2];

                crossHairVertices[j++] = vertices[i];
                crossHairVertices[j++] = vertices[i + 1] - 0.1;
                crossHairVertices[j++] = vertices[i + 2];

                crossHairVertices[j++] = vertices[i];
                crossHairVertices[j++] = vertices[i + 1] + 0.1;
                crossHairVertices[j++] = vertices[i + 2];

                crossHairVertices[j++] = vertices[i];
                crossHairVertices[j++] = vertices[i + 1];
                crossHairVertices[j++] = vertices[i + 2] - 0.1;

                crossHairVertices[j++] = vertices[i];
                crossHairVertices[j++] = vertices[i + 1];
                crossHairVertices[j++] = vertices[i + 2] + 0.1;
            }

            var fb = CreateLineGraphics(nodeId, crossHairVertices, replace);
            // The lines are placed in screen line definition space, and their weight is taken from
            // pixelSize.
            fb.LineDefinitionSpace = LineDefinitionSpaceEnum.kScreenLineDefinitionSpace;
            fb.LineWeight = pixelSize;

            return fb;
        }

        //-------------------PointGraphics methods------------------------
        public PointGraphics CreatePointGraphics(int nodeId, bool replace = false)
        {
            var node = replace ? ReplaceOrCreateNode(nodeId) : GetOrCreateNode(nodeId);
            return node.AddPointGraphics();
        }

        public PointGraphics CreatePointGraphics(int nodeId, double[] vertices, bool replace = false)
        {
            // Adds the point primitive first, then attaches a new auto-numbered coordinate set to
            // it.
            var pointGraphics = CreatePointGraphics(nodeId, replace);
            pointGraphics.CoordinateSet = CreateCoordinateSet(vertices);

            return pointGraphics;
        }

        //-------------------TriangleFanGraphics methods------------------------
        public TriangleFanGraphics CreateTriangleFanGraphics(int nodeId, bool replace = false)
        {
            var node = replace ? ReplaceOrCreateNode(nodeId) : GetOrCreateNode(nodeId);
            return node.AddTriangleFanGraphics();
        }

        public TriangleFanGraphics CreateTriangleFanGraphics(int nodeId, double[] vertices, bool replace = false)
        {
            var fanGraphics = CreateTriangleFanGraphics(nodeId, replace);
            fanGraphics.CoordinateSet = CreateCoordinateSet(vertices);

            return fanGraphics;
        }

        /// <summary>
        /// Builds a triangle fan approximating a disk of the given radius, centered at (x, y, z)
        /// with normal (i, j, k).
        /// </summary>
        public TriangleFanGraphics CreateDiskGraphics(int nodeId, double x, double y, double z,
                double i, double j, double k, double radius, int sides = 16, bool replace = false)
        {
            // Create a list of all the vertices.
            var vertices = new double[3 * (sides + 2)];
            long count = 0; // keeps track of the current full coordinate entry within the verticies array.

            // position 0 must be the origin of the cone
            vertices[count++] = x;
            vertices[count++] = y;
            vertices[count++] = z;

            m_centerPoint.X = x;
            m_centerPoint.Y = y;
            m_centerPoint.Z = z;

            m_normalVector.X = i;
            m_normalVector.Y = j;
            m_normalVector.Z = k;
            // A near-zero normal (length under 0.001) is replaced by +Z, so the perpendicular and
            // the rotation axis stay defined.
            if (m_normalVector.Length < .001)
            {
                m_normalVector.X = 0;
                m_normalVector.Y = 0;
                m_normalVector.Z = 1;
            }

            // The perpendicular, scaled by radius, is the offset from the center to the first rim
            // point.
            m_perpNormalVector = FwMathUtils.GetPerpVector(m_normalVector);
            m_perpNormalVector.ScaleBy(radius);

            m_edgePoint.X = m_centerPoint.X;
            m_edgePoint.Y = m_centerPoint.Y;
            m_edgePoint.Z = m_centerPoint.Z;
            m_edgePoint.TranslateBy(m_perpNormalVector);

            // For 16 sides, each step rotates π/8 radians about the normal through the center.
            double rotDelta = 2 * Math.PI / sides;
            m_rotationMatrix.SetToRotation(rotDelta, m_normalVector, m_centerPoint);

            // Writes one rim point per side. After the last rotation the edge point has turned a
            // full 2π and is back at the first rim point.
            for (int it = 0; it < sides; it++)
            {
                vertices[count++] = m_edgePoint.X;
                vertices[count++] = m_edgePoint.Y;
                vertices[count++] = m_edgePoint.Z;

                m_edgePoint.TransformBy(m_rotationMatrix);
            }

            // This closing copy repeats the first rim point so the last triangle meets the first.
            // The array then holds 3*(sides+2) values (center, rim points, closing point), for
            // example 54 for 16 sides.
            vertices[count++] = m_edgePoint.X;
            vertices[count++] = m_edgePoint.Y;
            vertices[count++] = m_edgePoint.Z;

            var fanGraphics = CreateTriangleFanGraphics(nodeId, replace);
            fanGraphics.CoordinateSet = CreateCoordinateSet(vertices);

            return fanGraphics;
        }

        /// <summary>
        /// Returns the primitive at the 1-based index when it is a TriangleFanGraphics, ignoring
        /// the geometry arguments. Otherwise it builds a new disk. With replace, the node has just
        /// been emptied, so the lookup fails and a disk is always built.
        /// </summary>
        public TriangleFanGraphics GetOrCreateDiskGraphics(int nodeId, double x, double y, double z, double i, double j, double k, double radius,
            int sides = 16, bool replace = false, int index = 1)
        {
            var node = replace ? ReplaceOrCreateNode(nodeId) : GetOrCreateNode(nodeId);
            if (node.Count >= index)
            {
                var fanGraphics = node[index] as TriangleFanGraphics;
                if (fanGraphics != null)
                {
                    return fanGraphics;
                }
            }

            return CreateDiskGraphics(nodeId, x, y, z, i, j, k, radius, sides, replace);
        }

        //-------------------TextGraphics methods------------------------
        public TextGraphics CreateTextGraphics(int nodeId, bool replace = false)
        {
            var node = replace ? ReplaceOrCreateNode(nodeId) : GetOrCreateNode(nodeId);
            return node.AddTextGraphics();
        }

        /// <summary>
        /// Sets the anchor and text on a new text primitive; no coordinate set is involved.
        /// </summary>
        public TextGraphics CreateTextGraphics(int nodeId, Point anchorPoint, string text, bool replace = false)
        {
            var node = replace ? ReplaceOrCreateNode(nodeId) : GetOrCreateNode(nodeId);
            var textGraphics = node.AddTextGraphics();
            textGraphics.Anchor = anchorPoint;
            textGraphics.Text = text;

            return textGraphics;
        }
    }
}
