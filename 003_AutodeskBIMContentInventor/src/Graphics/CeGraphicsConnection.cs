using System.Drawing;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics;
/// <summary>
/// Abstract base class for graphical representations of connector objects, such as connectors, equipment connection points, detail connection points.
/// </summary>
public abstract class CeGraphicsConnection : CeGraphicsGroup
{
    /// <summary>
    /// Constructor taking context parameter.
    /// </summary>
    /// <param name="context"></param>
    protected CeGraphicsConnection(CeGraphicsContext context) : base(context)
    {
        // New instances start dirty so the first UpdateGraphics call always builds the graphics.
        Dirty = true;
    }

    /// <summary>
    /// Gets/sets ID string.
    /// </summary>
    public string ID { get; set; }

    private string displayname;
    /// <summary>
    /// Gets/sets display name parameter for graphics representation. This controls the Browser display name.
    /// </summary>
    public string DisplayName
    {
        get
        {
            return this.displayname;
        }
        set
        {
            // Comparison ignores case, so a change only in letter case neither updates the name
            // nor marks the graphics dirty.
            if (string.Compare(this.displayname, value, true) != 0)
            {
                displayname = value;

                // The live node is renamed in place here because destroying and recreating it just
                // for a rename is avoided; later rebuilds reapply the name in PreCreateGraphics.
                if (IsGraphicsCreated())
                {
                    // DisplayName must be set after graphics has been created, but DestroyGraphics will actually remove the node we set the Display name for.
                    // So since we don'like to destroy and recreate the node every time the display name changes it needs to be set here as well.
                    GraphicsNode graphicsNode = this.GraphicsNode;
                    if (graphicsNode.DisplayName != this.displayname)
                    {
                        graphicsNode.DisplayName = this.displayname;
                    }
                }

                Dirty = true;
            }
        }
    }

    /// <summary>
    /// Gets/sets dirty flag field. Set to true if graphical representation needs to be updated.
    /// </summary>
    public bool Dirty { get; set; }

    /// <summary>
    /// Updates graphical representation.
    /// </summary>
    /// <param name="graphicsNodeID"></param>
    public void UpdateGraphics(int graphicsNodeID = -1)
    {
        // Clean graphics are left untouched; callers must set Dirty after any change not routed
        // through a property setter.
        if (!Dirty)
        {
            return;
        }

        // Existing graphics are destroyed before recreation so a rebuild never leaves a duplicate
        // node behind.
        if (IsGraphicsCreated())
        {
            this.DestroyGraphics();
        }

        this.CreateGraphics(graphicsNodeID);
    }

    /// <summary>
    /// Pre-create time hook for subclasses.
    /// </summary>
    /// <param name="graphicsNodeID"></param>
    protected override void PreCreateGraphics(int graphicsNodeID)
    {
        base.PreCreateGraphics(graphicsNodeID);

        // The display name can only be applied once the base call has produced a node.
        if (!IsGraphicsCreated())
        {
            return;
        }

        // An empty or null name is skipped so the node keeps its default browser name.
        if (!string.IsNullOrEmpty(this.DisplayName))
        {
            this.GraphicsNode.DisplayName = this.DisplayName;
        }
    }

    /// <summary>
    /// Destroy time hook for subclasses.
    /// </summary>
    protected override void DestroyGraphicsObjects()
    {
    }
}
