using Autodesk.BIMContent.Inventor.API.InventorInternal;

using Autodesk.BIMContent.Inventor.Utility;

using Inventor;



using System.Drawing;
using Color = System.Drawing.Color;






namespace Autodesk.BIMContent.Inventor.Graphics;

/// <summary>
/// Abstract base class for graphical representations of connectors.
/// </summary>
public abstract class CeGraphicsConnector : CeGraphicsConnection
{
    private Color color;
    private bool wireFrame;

    /// <summary>
    /// Returns graphics type. Implemented by subclasses.
    /// </summary>
    public abstract CeConnectorGraphicsType GraphicsType { get; }

    /// <summary>
    /// Constructor taking context parameter.
    /// </summary>
    /// <param name="context"></param>
    protected CeGraphicsConnector(CeGraphicsContext context) : base(context)
    {
    }

    /// <summary>
    /// Creates appropriate graphical representation based on type parameter.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public static CeGraphicsConnector GetConnectorGraphics(CeConnectorGraphicsType type,
                                                           CeGraphicsContext context)
    {
        // Without a context no graphics can be created, so null is returned instead of throwing.
        if (context == null)
        {
            return null;
        }

        CeGraphicsConnector graphics = null;

        // Any type not listed below also yields null, so callers must check the result.
        switch (type)
        {
            case CeConnectorGraphicsType.Circular:
                graphics = new CeGraphicsConnectorCircular(context);
                break;

            case CeConnectorGraphicsType.Rectangular:
                graphics = new CeGraphicsConnectorRectangular(context);
                break;

            case CeConnectorGraphicsType.Oval:
                graphics = new CeGraphicsConnectorOval(context);
                break;
        }

        return graphics;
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
    /// Creates graphics objects. Overridden by subclasses.
    /// </summary>
    protected override void CreateGraphicsObjects()
    {
    }
}

/// <summary>
/// Subclass implementing graphical representation of circle connectors.
/// </summary>
internal class CeGraphicsConnectorCircular : CeGraphicsConnector
{
    /// <summary>
    /// Make sure base class Constructor is called since it needs appropriate Dirty flag settings.
    /// </summary>
    /// <param name="context"></param>
    public CeGraphicsConnectorCircular(CeGraphicsContext context)
        : base(context)
    {
    }

    /// <summary>
    /// Return type.
    /// </summary>
    public override CeConnectorGraphicsType GraphicsType
    {
        get
        {
            return CeConnectorGraphicsType.Circular;
        }
    }

    /// <summary>
    /// Gets/set radius parameter.
    /// </summary>
    public double Radius { get; set; }

    /// <summary>
    /// Creates disk with circle.
    /// </summary>
    protected override void CreateGraphicsObjects()
    {
        // The base implementation is empty; the call only keeps the override chain intact.
        base.CreateGraphicsObjects();

        CeGraphicsObjectRoundDisk disk = new CeGraphicsObjectRoundDisk(this);

        disk.Radius = this.Radius;
        disk.LineWeight = 2;
        // 48 segments keep the full circle smooth; the oval uses 32 and the rectangle 4, one per
        // side.
        disk.Segments = 48;
        disk.Color = this.Color;
        disk.AddOrientation(this.Orientation);
        disk.CreateGraphics();

        CeGraphicsObject tailArrow1 = null;

        if (this.WireFrame == false)
        {
            CeGraphicsObjectArrow arrow = new CeGraphicsObjectArrow(this);

            arrow.HeadHeight = 1;
            // Head radius and tail height follow HeadHeight, so changing HeadHeight rescales the
            // arrow; with 1 the arrow is 1 head plus 1 tail long.
            arrow.HeadRadius = arrow.HeadHeight;
            arrow.TailHeight = arrow.HeadHeight;
            arrow.TailRadius = 0.5;

            tailArrow1 = arrow;
        }
        else
        {
            CeGraphicsObjectArrowWireFrame arrow1 = new CeGraphicsObjectArrowWireFrame(this);

            arrow1.HeadHeight = 1;
            arrow1.HeadRadius = arrow1.HeadHeight;
            arrow1.TailHeight = arrow1.HeadHeight;
            arrow1.TailRadius = 0.5;

            tailArrow1 = arrow1;
        }

        // Member tailArrow1 now is set to either wireframe of "filled" style dependent on the WireFrame field.


        if (tailArrow1 != null)
        {
            tailArrow1.Color = this.Color;
            tailArrow1.AddOrientation(this.Orientation);
            tailArrow1.CreateGraphics();
            tailArrow1.SetPixelScaling(CeGraphicsConnector.FixedPixelSize);
        }

        this.Dirty = false;
    }
}

/// <summary>
/// Subclass implementing graphical representation of oval connectors. 
/// </summary>
public class CeGraphicsConnectorOval : CeGraphicsConnector
{
    /// <summary>
    /// Make sure base class Constructor is called since it needs appropriate Dirty flag settings.
    /// </summary>
    /// <param name="context"></param>
    public CeGraphicsConnectorOval(CeGraphicsContext context) : base(context)
    {
        // Defaults of 1 avoid a zero-sized oval when the caller never sets dimensions.
        Height = 1;
        Width = 1;
    }

    /// <summary>
    /// Return type.
    /// </summary>
    public override CeConnectorGraphicsType GraphicsType
    {
        get
        {
            return CeConnectorGraphicsType.Oval;
        }
    }

    /// <summary>
    /// Gets/set width dimension parameter.
    /// </summary>
    public double Width { get; set; }

    /// <summary>
    /// Gets/sets height dimension parameter.
    /// </summary>
    public double Height { get; set; }

    /// <summary>
    /// Creates disk with oval.
    /// </summary>
    protected override void CreateGraphicsObjects()
    {
        base.CreateGraphicsObjects();

        CeGraphicsObjectOvalDisc disc = new CeGraphicsObjectOvalDisc(this);

        disc.Width = Width;
        disc.Height = Height;
        disc.LineWeight = 2;
        disc.Segments = 32;
        disc.Color = this.Color;
        disc.AddOrientation(this.Orientation);
        disc.CreateGraphics();

        CeGraphicsObject tailArrow1 = null;

        if (this.WireFrame == false)
        {
            CeGraphicsObjectArrow arrow = new CeGraphicsObjectArrow(this);

            arrow.HeadHeight = 1;
            arrow.HeadRadius = arrow.HeadHeight;
            arrow.TailHeight = arrow.HeadHeight;
            arrow.TailRadius = 0.5;

            tailArrow1 = arrow;
        }
        else
        {
            CeGraphicsObjectArrowWireFrame arrow1 = new CeGraphicsObjectArrowWireFrame(this);

            arrow1.HeadHeight = 1;
            arrow1.HeadRadius = arrow1.HeadHeight;
            arrow1.TailHeight = arrow1.HeadHeight;
            arrow1.TailRadius = 0.5;

            tailArrow1 = arrow1;
        }

        // Member tailArrow1 now is set to either wireframe of "filled" style dependent on the WireFrame field.

        if (tailArrow1 != null)
        {
            tailArrow1.Color = this.Color;
            tailArrow1.AddOrientation(this.Orientation);
            tailArrow1.CreateGraphics();

            tailArrow1.SetPixelScaling(CeGraphicsConnector.FixedPixelSize);
        }

        this.Dirty = false;
    }
}

/// <summary>
/// Subclass implementing graphical representation of rectangular connectors.
/// </summary>
public class CeGraphicsConnectorRectangular : CeGraphicsConnector
{
    /// <summary>
    /// Make sure base class Constructor is called since it needs appropriate Dirty flag settings.
    /// </summary>
    /// <param name="context"></param>
    public CeGraphicsConnectorRectangular(CeGraphicsContext context) : base(context)
    {
        // Defaults of 1 avoid a zero-sized rectangle when the caller never sets dimensions.
        Length = 1;
        Width = 1;
    }

    /// <summary>
    /// Return type.
    /// </summary>
    public override CeConnectorGraphicsType GraphicsType
    {
        get
        {
            return CeConnectorGraphicsType.Rectangular;
        }
    }

    /// <summary>
    /// Gets/set width dimension parameter.
    /// </summary>
    public double Width { get; set; }

    /// <summary>
    /// Gets/sets length dimension parameter.
    /// </summary>
    public double Length { get; set; }

    /// <summary>
    /// Creates disk with rectangle.
    /// </summary>
    protected override void CreateGraphicsObjects()
    {
        base.CreateGraphicsObjects();

        CeGraphicsObjectRectangleDisc rectangle = new CeGraphicsObjectRectangleDisc(this);

        rectangle.Width = Width;
        rectangle.Length = Length;
        rectangle.LineWeight = 2;
        rectangle.Segments = 4;
        rectangle.Color = this.Color;
        rectangle.AddOrientation(this.Orientation);
        rectangle.CreateGraphics();

        CeGraphicsObject tailArrow1 = null;

        if (this.WireFrame == false)
        {
            CeGraphicsObjectArrow arrow = new CeGraphicsObjectArrow(this);

            arrow.HeadHeight = 1;
            arrow.HeadRadius = arrow.HeadHeight;
            arrow.TailHeight = arrow.HeadHeight;
            arrow.TailRadius = 0.5;

            tailArrow1 = arrow;
        }
        else
        {
            CeGraphicsObjectArrowWireFrame arrow1 = new CeGraphicsObjectArrowWireFrame(this);

            arrow1.HeadHeight = 1;
            arrow1.HeadRadius = arrow1.HeadHeight;
            arrow1.TailHeight = arrow1.HeadHeight;
            arrow1.TailRadius = 0.5;

            tailArrow1 = arrow1;
        }

        // Member tailArrow1 now is set to either wireframe of "filled" style dependent on the WireFrame field.

        if (tailArrow1 != null)
        {
            tailArrow1.Color = this.Color;
            tailArrow1.AddOrientation(this.Orientation);
            tailArrow1.CreateGraphics();

            tailArrow1.SetPixelScaling(CeGraphicsConnector.FixedPixelSize);
        }

        this.Dirty = false;
    }
}
