/*
 * Serves as the base for a graphics object bound to one client-graphics node in a shared
 * CeGraphicsContext. CreateGraphics runs a fixed sequence: PreCreateGraphics allocates and adds
 * the node, the subclass's CreateGraphicsObjects fills it, then PostCreateGraphics runs.
 * DestroyGraphics calls the subclass's DestroyGraphicsObjects before deleting the node. The
 * graphicsNode field doubles as the "created" flag, so the Get methods and Visible do nothing
 * useful until a node exists.
 */
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;


namespace Autodesk.BIMContent.Inventor.Graphics
{
    public abstract class CeGraphicsGroup
    {
        private readonly CeGraphicsContext graphicsContext;
        /// <summary>
        /// Null means no graphics exist. IsGraphicsCreated, Visible and every Get method rely on
        /// this field.
        /// </summary>
        private GraphicsNode graphicsNode;
        private int graphicsNodeId;

        protected CeGraphicsGroup(CeGraphicsContext context)
        {
            this.graphicsContext = context;
            this.Anchor = new CaPoint();
            this.Orientation = new CaMatrix();
        }
        public CeGraphicsContext GraphicsContext
        {
            get
            {
                return this.graphicsContext;
            }
        }

        public GraphicsNode GraphicsNode
        {
            get
            {
                return this.graphicsNode;
            }
        }

        public CaMatrix Orientation { get; set; }

        public CaPoint Anchor { get; set; }

        public bool Visible
        {
            get
            {
                // With no node the object reports itself as invisible, and setting Visible is
                // silently ignored.
                return this.graphicsNode != null && this.graphicsNode.Visible;
            }
            set
            {
                if (this.graphicsNode != null && this.graphicsNode.Visible != value)
                {
                    this.graphicsNode.Visible = value;
                }
            }
        }

        /// <summary>
        /// Each call adds a new primitive to the node rather than returning an existing one, and it
        /// returns null before the node is created.
        /// </summary>
        public TriangleGraphics GetTriangleGraphics()
        {
            if (!this.IsGraphicsCreated()) return null;
            return this.graphicsNode.AddTriangleGraphics();
        }

        public TriangleFanGraphics GetTriangleFanGraphics()
        {
            if (!this.IsGraphicsCreated()) return null;
            return this.graphicsNode.AddTriangleFanGraphics();
        }

        public TriangleStripGraphics GetTriangleStripGraphics()
        {
            if (!this.IsGraphicsCreated()) return null;
            return this.graphicsNode.AddTriangleStripGraphics();
        }

        public LineGraphics GetLineGraphics()
        {
            if (!this.IsGraphicsCreated()) return null;
            return this.graphicsNode.AddLineGraphics();
        }

        public LineStripGraphics GetLineStripGraphics()
        {
            if (!this.IsGraphicsCreated()) return null;
            return this.graphicsNode.AddLineStripGraphics();
        }

        public SurfaceGraphics GetSurfaceGraphics(object surface)
        {
            if (!this.IsGraphicsCreated()) return null;
            return this.graphicsNode.AddSurfaceGraphics(surface);
        }

        public TextGraphics GetTextGraphics()
        {
            if (!this.IsGraphicsCreated()) return null;
            return this.graphicsNode.AddTextGraphics();
        }


        /// <summary>
        /// A second call is a no-op while a node exists. A negative id, the default, asks the
        /// context for its next free id.
        /// </summary>
        protected void CreateGraphics(int graphicsNodeID = -1)
        {
            if (this.IsGraphicsCreated())
            {
                return;
            }
            this.PreCreateGraphics(graphicsNodeID);
            // If PreCreateGraphics could not add a node, the subclass objects and
            // PostCreateGraphics are skipped, leaving the group in the not-created state.
            if (!this.IsGraphicsCreated())
            {
                return;
            }
            this.CreateGraphicsObjects();
            this.PostCreateGraphics();
        }

        protected abstract void CreateGraphicsObjects();

        public void DestroyGraphics()
        {
            if (!this.IsGraphicsCreated())
            {
                return;
            }
            // Subclass objects are destroyed first, while the node they live in still exists;
            // afterwards the node is deleted and the field cleared so CreateGraphics can run
            // again.
            this.DestroyGraphicsObjects();
            if (this.graphicsNode != null)
            {
                this.graphicsNode.Delete();
                this.graphicsNode = null;
            }
        }

        protected abstract void DestroyGraphicsObjects();

        protected bool IsGraphicsCreated()
        {
            return this.graphicsNode != null;
        }

        public int GraphicsNodeId
        {
            get
            {
                return this.graphicsNodeId;
            }
            // Setting a different id rebinds the group to whatever node the context's client
            // graphics already holds under that id; no node is added. Setting the same id keeps
            // the current node.
            set
            {
                if (this.graphicsNodeId != value)
                {
                    this.graphicsNodeId = value;
                    CeGraphicsContext context = this.GraphicsContext;
                    this.graphicsNode = context.ClientGraphics.get_ItemById(this.graphicsNodeId);
                }
            }
        }

        protected virtual void PreCreateGraphics(int graphicsNodeID)
        {
            CeGraphicsContext context = this.GraphicsContext;
            if (graphicsNodeID < 0)
            {
                this.graphicsNodeId = context.GetNextNodeId();
            }
            else
            {
                this.graphicsNodeId = graphicsNodeID;
            }
            // AddNode may return null, in which case the method stops and the group stays not
            // created.
            this.graphicsNode = context.ClientGraphics.AddNode(this.graphicsNodeId);
            if (this.graphicsNode == null) return;
            this.graphicsNode.Selectable = true;
            this.graphicsNode.Visible = this.Visible;
            this.graphicsNode.VisibleInActiveEditObject = true;
        }

        protected virtual void PostCreateGraphics()
        {
        }
    }
}
