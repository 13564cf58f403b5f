using Inventor;


namespace Autodesk.BIMContent.Inventor.Graphics;

/// <summary>
/// Graphics context encapsuulation class. Supports provisioning DataSet and ClientGraphics instances.
/// </summary>
public class CeGraphicsContext
{
    /// <summary>
    /// Holds either persistent client graphics of a part or assembly, or the preview graphics of an
    /// interaction event; the event object, when set, takes priority in the getters below.
    /// </summary>
    private Document document;

    /// <summary>
    /// member graphicsDataSets provides access to graphics data sets.
    /// </summary>
    private GraphicsDataSets m_graphicsDataSets;

    /// <summary>
    /// member clientGraphics gives access to the client graphics storage.
    /// </summary>
    private ClientGraphics m_clientGraphics;
    private InteractionEvents m_eventObject;

    /// <summary>
    /// Data set IDs start at 1 because GetNextDataSetId pre-increments.
    /// </summary>
    private int nextDataSetId = 0;
    private int nextNodeId = 0;

    /// <summary>
    /// Constructor to accept a document. Be sure to set nextNodeId accordingly to any existing nodes.
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="nextNodeId"></param>
    public CeGraphicsContext(Document doc, int nextNodeId = 1)
    {
        this.document = doc;
        // Node IDs must start past any nodes already in the shared client graphics, or new nodes
        // collide with existing IDs.
        this.nextNodeId = nextNodeId;
        this.Initialize(doc);
    }

    /// <summary>
    /// Constructor to accept InteractionEvents to access the preview graphics nodes.
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="eventObj"></param>
    public CeGraphicsContext(Document doc, InteractionEvents eventObj)
    {
        this.document = doc;
        // Preview graphics start empty, so node numbering begins at 1.
        this.nextNodeId = 1;
        this.Initialize(doc, eventObj);
    }

    /// <summary>
    /// Encapsulating property for graphicsDataSets.
    /// </summary>
    public global::Inventor.GraphicsDataSets GraphicsDataSet
    {
        get => this.graphicsDataSets;
    }

    /// <summary>
    /// Encapsulating property for clientGraphics.
    /// </summary>
    public global::Inventor.ClientGraphics ClientGraphics
    {
        get => this.clientGraphics;
    }

    /// <summary>
    /// Causes the context to be updated.
    /// </summary>
    public void Update()
    {
        if (document == null)
            return;

        global::Inventor.Views views = document.Views;
        // Every view of the document is refreshed so the changed graphics show in all windows.
        foreach (global::Inventor.View view in views)
        {
            view.Update();
        }
    }

    /// <summary>
    /// Gets graphics color set.
    /// </summary>
    /// <returns></returns>
    public GraphicsColorSet GetColorSet()
    {
        return this.graphicsDataSets.CreateColorSet(GetNextDataSetId());
    }

    /// <summary>
    /// Gets graphics coordinate set.
    /// </summary>
    /// <returns></returns>
    public GraphicsCoordinateSet GetCoordinateSet()
    {
        return this.graphicsDataSets.CreateCoordinateSet(GetNextDataSetId());
    }

    /// <summary>
    /// Gets graphics indexset.
    /// </summary>
    /// <returns></returns>
    public GraphicsIndexSet GetIndexSet()
    {
        return this.graphicsDataSets.CreateIndexSet(GetNextDataSetId());
    }

    /// <summary>
    /// Gets graphics normalset.
    /// </summary>
    /// <returns></returns>
    public GraphicsNormalSet GetNormalSet()
    {
        return this.graphicsDataSets.CreateNormalSet(GetNextDataSetId());
    }

    public int GetNextNodeId()
    {
        // Post-increment hands out the current value, so the first call returns the starting ID
        // given to the constructor.
        return nextNodeId++;
    }

    private void Initialize(Document document)
    {
        ClientGraphicsCollection c = null;
        GraphicsDataSetsCollection d = null;

        // Only part and assembly documents carry client graphics here; any other document leaves
        // both collections null.
        if (document is PartDocument)
        {
            PartDocument doc = document as PartDocument;

            c = doc.ComponentDefinition.ClientGraphicsCollection;
            d = doc.GraphicsDataSetsCollection;

        }
        else if (document is AssemblyDocument)
        {
            AssemblyDocument doc = document as AssemblyDocument;

            c = doc.ComponentDefinition.ClientGraphicsCollection;
            d = doc.GraphicsDataSetsCollection;

        }

        // Search Inventor objects for ManufacturingInformedDesign client and graphic storage.
        string graphicsID = "ManufacturingInformedDesign";
        global::Inventor.ClientGraphics clientGraphics = null;
        global::Inventor.GraphicsDataSets GDS = null;

        foreach (global::Inventor.ClientGraphics g in c)
        {
            if (g.ClientId == graphicsID)
            {
                clientGraphics = g;
                break;
            }
        }

        if (clientGraphics == null)
        {
            clientGraphics = c.Add(graphicsID);
        }

        // The data sets collection is indexed from 1, so the loop runs from 1 through Count
        // inclusive.
        for (int sCount = 1; sCount <= d.Count; sCount++)
        {
            if (d[sCount].ClientId == graphicsID)
            {
                GDS = d[sCount];
                break;
            }
        }

        if (GDS == null)
        {
            GDS = d.Add(graphicsID);
        }

        Initialize(GDS, clientGraphics);
    }

    private void Initialize(global::Inventor.GraphicsDataSets dataSet,
                            global::Inventor.ClientGraphics clientGraphics)
    {
        this.graphicsDataSets = dataSet;
        this.clientGraphics = clientGraphics;
    }

    private void Initialize(Document doc, InteractionEvents eventObj)
    {
        this.document = doc;
        this.m_eventObject = eventObj;
    }

    private void Initialize(InteractionGraphics interactionGraphics)
    {
        this.Initialize(interactionGraphics.GraphicsDataSets, interactionGraphics.PreviewClientGraphics);
    }

    private int GetNextDataSetId()
    {
        int id = ++nextDataSetId;
        while (DataSetIdInUse(id))
        {
            id = ++nextDataSetId;
        }
        return id;
    }

    private bool DataSetIdInUse(int id)
    {
        try
        {
            return this.graphicsDataSets.get_ItemById(id) != null;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    public global::Inventor.GraphicsDataSets graphicsDataSets
    {
        get
        {
            // With an interaction event the preview data sets are always used, ignoring any stored
            // data sets.
            if (this.m_eventObject != null)
            {
                return this.m_eventObject.InteractionGraphics.GraphicsDataSets;
            }
            else
            {
                return m_graphicsDataSets;
            }
        }
        set
        {
            this.m_graphicsDataSets = value;
        }
    }

    public global::Inventor.ClientGraphics clientGraphics
    {
        get
        {
            if (m_eventObject != null)
            {
                return m_eventObject.InteractionGraphics.PreviewClientGraphics;
            }
            else
            {
                return m_clientGraphics;
            }
        }
        set
        {
            this.m_clientGraphics = value;
        }
    }
}
