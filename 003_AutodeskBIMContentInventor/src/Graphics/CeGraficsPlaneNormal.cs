using Autodesk.BIMContent.Inventor.Utility;


using System.Drawing;






namespace Autodesk.BIMContent.Inventor.Graphics;

/// <summary>
/// Graphical representation of a plane normal arrow.
/// </summary>
public class CeGraficsPlaneNormal : CeGraphicsConnection
{
    private Color color;
    private bool wireFrame;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="context"></param>
    public CeGraficsPlaneNormal(CeGraphicsContext context)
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
    /// Creates a normal arrow.
    /// </summary>
    protected override void CreateGraphicsObjects()
    {
        // Same shape as the flip arrow but with a tail of 3, so the normal reads longer than the
        // flip arrow.
        CeGraphicsObject tailArrow1 = null;

        if (this.WireFrame == false)
        {
            CeGraphicsObjectArrow arrow = new CeGraphicsObjectArrow(this);

            arrow.HeadHeight = 1;
            arrow.HeadRadius = 0.5;
            arrow.TailHeight = 3;
            arrow.TailRadius = 0.25;

            tailArrow1 = arrow;
        }
        else
        {
            CeGraphicsObjectArrowWireFrame arrow1 = new CeGraphicsObjectArrowWireFrame(this);

            arrow1.HeadHeight = 1;
            arrow1.HeadRadius = 0.5;
            arrow1.TailHeight = 3;
            arrow1.TailRadius = 0.25;

            tailArrow1 = arrow1;
        }

        // Member tailArrow1 now is set to either wireframe of "filled" style dependent on the WireFrame field.

        if (tailArrow1 != null)
        {
            tailArrow1.Color = this.Color;
            tailArrow1.AddOrientation(this.Orientation);
            tailArrow1.CreateGraphics();

            // Pixel scaling keeps the arrow at a constant screen size regardless of zoom.
            tailArrow1.SetPixelScaling(CeGraphicsConnector.FixedPixelSize);
        }

        this.Dirty = false;
    }
}
