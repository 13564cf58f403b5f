/*
 * Draws a plane triad made of a square outline placed by the inherited Orientation, a red arrow
 * along the orientation's X axis and a green arrow along its Y axis. The Color and WireFrame
 * setters raise Dirty only when the value actually changes, so the base UpdateGraphics rebuilds
 * the graphics only after a real change. CreateGraphicsObjects clears Dirty once everything is
 * built. Color applies only to the square, and the two arrows always use fixed red and green.
 */
using Autodesk.BIMContent.Inventor.Utility;


using System.Drawing;






namespace Autodesk.BIMContent.Inventor.Graphics;

/// <summary>
/// Graphical representation of a plane triad.
/// </summary>
public class CeGraficsPlaneTriad : CeGraphicsConnection
{
    /// <summary>
    /// Read only for the square, because the arrows have fixed colors.
    /// </summary>
    private Color color;
    private bool wireFrame;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="context"></param>
    public CeGraficsPlaneTriad(CeGraphicsContext context)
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
            // Comparing before assigning leaves Dirty untouched when the same color is set again,
            // which avoids a needless rebuild.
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
    /// Creates a rectangle with two axis arrows.
    /// </summary>
    protected override void CreateGraphicsObjects()
    {
        CeGraphicsObjectRectangleDisc rectangle = new CeGraphicsObjectRectangleDisc(this);

        // Equal width and length with 4 segments give a 20 by 20 square outline.
        rectangle.Width = 20;
        rectangle.Length = 20;
        rectangle.LineWeight = 1;
        rectangle.Segments = 4;
        rectangle.Color = this.Color;
        rectangle.AddOrientation(this.Orientation);
        rectangle.CreateGraphics();

        // This uses CeGraphicsConnector.FixedPixelSize, which is 20, the same value as this
        // class's own FixedPixelSize.
        rectangle.SetPixelScaling(CeGraphicsConnector.FixedPixelSize);



        CeGraphicsObject tailArrow1 = null;
        CeGraphicsObject tailArrow2 = null;

        // WireFrame only chooses between solid and wire-frame arrow types. Both branches use the
        // same sizes: head height 1, head radius 0.5, tail length 3 and tail radius 0.25.
        if (this.WireFrame == false)
        {
            CeGraphicsObjectArrow arrow = new CeGraphicsObjectArrow(this);
            CeGraphicsObjectArrow arrow2 = new CeGraphicsObjectArrow(this);

            arrow.HeadHeight = 1;
            arrow.HeadRadius = 0.5;
            arrow.TailHeight = 3;
            arrow.TailRadius = 0.25;

            tailArrow1 = arrow;

            arrow2.HeadHeight = 1;
            arrow2.HeadRadius = 0.5;
            arrow2.TailHeight = 3;
            arrow2.TailRadius = 0.25;

            tailArrow2 = arrow2;
        }
        else
        {
            CeGraphicsObjectArrowWireFrame arrow1 = new CeGraphicsObjectArrowWireFrame(this);
            CeGraphicsObjectArrowWireFrame arrow2 = new CeGraphicsObjectArrowWireFrame(this);

            arrow1.HeadHeight = 1;
            arrow1.HeadRadius = 0.5;
            arrow1.TailHeight = 3;
            arrow1.TailRadius = 0.25;

            tailArrow1 = arrow1;

            arrow2.HeadHeight = 1;
            arrow2.HeadRadius = 0.5;
            arrow2.TailHeight = 3;
            arrow2.TailRadius = 0.25;

            tailArrow2 = arrow2;
        }

        // Members tailArrow1 and tailArrow2 now are set to either wireframe of "filled" style dependent on the WireFrame field.
        if (tailArrow1 != null)
        {
            tailArrow1.Color = Color.Red;
            // Each arrow gets its own matrix built from a default CaPoint, the unit Z vector,
            // Anchor and one triad axis, rather than from Orientation itself. This is what lets
            // the two arrows point along different axes.
            CaMatrix matrix = new CaMatrix();
            CaVector x = this.Orientation.Triad.X;
            matrix.Make(new CaPoint(),
                        new CaVector(0, 0, 1),
                        this.Anchor,
                        x);
            tailArrow1.AddOrientation(matrix);
            tailArrow1.CreateGraphics();
            tailArrow1.SetPixelScaling(CeGraphicsConnector.FixedPixelSize);
        }

        if (tailArrow2 != null)
        {
            tailArrow2.Color = Color.Green;
            CaMatrix matrix = new CaMatrix();
            // The variable is named x but holds the triad's Y axis here.
            CaVector x = this.Orientation.Triad.Y;
            matrix.Make(new CaPoint(),
                        new CaVector(0, 0, 1),
                        this.Anchor,
                        x);
            tailArrow2.AddOrientation(matrix);
            tailArrow2.CreateGraphics();
            tailArrow2.SetPixelScaling(CeGraphicsConnector.FixedPixelSize);
        }

        // Clearing Dirty makes later UpdateGraphics calls return early until a setter marks the
        // triad as changed again.
        this.Dirty = false;
    }
}
