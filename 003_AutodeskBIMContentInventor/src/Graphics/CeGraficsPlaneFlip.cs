using Autodesk.BIMContent.Inventor.Utility;


using System.Drawing;






namespace Autodesk.BIMContent.Inventor.Graphics;

/// <summary>
/// Graphical representation of a plane flip arrow.
/// </summary>
public class CeGraficsPlaneFlip : CeGraphicsConnection
{
    private Color color;
    private bool wireFrame;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="context"></param>
    public CeGraficsPlaneFlip(CeGraphicsContext context)
        : base(context)
    {
    }

    /// <summary>
    /// Sets a fixed size for the graphical representation in screen pixels.
    /// </summary>
    public static double FixedPixelSize { get => 20; }

    /// <summary>
    /// Gets/sets color.
    /// </summary>
    public Color Color
    {
        get
        {
            return color;
        }

        set
        {
            if (this.color != value)
            {
                this.color = value;
                this.Dirty = true;
            }
        }
    }

    /// <summary>
    /// Gets/sets a flag dictating whether the graphical representation is filled or a wire frame.
    /// </summary>
    public bool WireFrame
    {
        get
        {
            return wireFrame;
        }

        set
        {
            if (this.wireFrame != value)
            {
                this.wireFrame = value;
                this.Dirty = true;
            }
        }
    }

    /// <summary>
    /// Creates a semi-transparent arrow.
    /// </summary>
    protected override void CreateGraphicsObjects()
    {
        // Filled and wireframe arrows share the same dimensions; only the drawing style differs.
        CeGraphicsObject tailArrow1 = null;

        if (this.WireFrame == false)
        {
            CeGraphicsObjectArrow arrow = new CeGraphicsObjectArrow(this);

            arrow.HeadHeight = 1;
            arrow.HeadRadius = 0.5;
            // Tail of 1.5 makes this arrow shorter than the normal and triad arrows, which use a
            // tail of 3.
            arrow.TailHeight = 1.5;
            arrow.TailRadius = 0.25;

            tailArrow1 = arrow;
        }
        else
        {
            CeGraphicsObjectArrowWireFrame arrow1 = new CeGraphicsObjectArrowWireFrame(this);

            arrow1.HeadHeight = 1;
            arrow1.HeadRadius = 0.5;
            arrow1.TailHeight = 1.5;
            arrow1.TailRadius = 0.25;

            tailArrow1 = arrow1;
        }


        // Member tailArrow1 now is set to either wireframe of "filled" style dependent on the WireFrame field.


        if (tailArrow1 != null)
        {
            tailArrow1.Color = this.Color;
            tailArrow1.AddOrientation(this.Orientation);
            // Opacity and pixel scaling are applied after CreateGraphics, presumably because they
            // act on the created node.
            tailArrow1.CreateGraphics();
            tailArrow1.Opacity = 0.5;
            // Scales by the connector pixel size rather than this class's own FixedPixelSize; both
            // are 20 here.
            tailArrow1.SetPixelScaling(CeGraphicsConnector.FixedPixelSize);
        }

        this.Dirty = false;
    }
}
