// Part of the stand-in host (stands in for the host program): the interface members that no add-in
// reaches, written by a tool from the compiler's list: each member throws NotSupportedException plainly;
// an event is kept so that an add-in may subscribe, and this host never raises it.
#pragma warning disable CS0067
namespace InventorHost
{
    public partial class AssemblyComponentDefinition
    {
        Inventor.BIMComponent Inventor.AssemblyComponentDefinition.BIMComponent { get => throw new System.NotSupportedException("Inventor.AssemblyComponentDefinition.BIMComponent is not in the stand-in host"); }
    }

    public partial class AssemblyDocument
    {
        Inventor.DisplaySettings Inventor.AssemblyDocument.DisplaySettings { get => throw new System.NotSupportedException("Inventor.AssemblyDocument.DisplaySettings is not in the stand-in host"); }
        Inventor.ObjectVisibility Inventor.AssemblyDocument.ObjectVisibility { get => throw new System.NotSupportedException("Inventor.AssemblyDocument.ObjectVisibility is not in the stand-in host"); }
    }

    public partial class AssemblyEvents
    {
        public event Inventor.AssemblyEventsSink_OnNewOccurrenceEventHandler OnNewOccurrence;
        public event Inventor.AssemblyEventsSink_OnOccurrenceChangeEventHandler OnOccurrenceChange;
    }

    public partial class Camera
    {
        void Inventor.Camera.ApplyWithoutTransition() => throw new System.NotSupportedException("Inventor.Camera.ApplyWithoutTransition is not in the stand-in host");
        void Inventor.Camera.Fit() => throw new System.NotSupportedException("Inventor.Camera.Fit is not in the stand-in host");
        void Inventor.Camera.SaveAsBitmap(string FullFileName, int Width, int Height, object TopColor, object BottomColor) => throw new System.NotSupportedException("Inventor.Camera.SaveAsBitmap is not in the stand-in host");
        object Inventor.Camera.SceneObject { get => throw new System.NotSupportedException("Inventor.Camera.SceneObject is not in the stand-in host"); set => throw new System.NotSupportedException("Inventor.Camera.SceneObject is not in the stand-in host"); }
        Inventor.ViewOrientationTypeEnum Inventor.Camera.ViewOrientationType { get => throw new System.NotSupportedException("Inventor.Camera.ViewOrientationType is not in the stand-in host"); set => throw new System.NotSupportedException("Inventor.Camera.ViewOrientationType is not in the stand-in host"); }
    }

    public partial class ComponentOccurrence
    {
        bool Inventor.ComponentOccurrence.HasSolidBody() => throw new System.NotSupportedException("Inventor.ComponentOccurrence.HasSolidBody is not in the stand-in host");
    }

    public partial class Face
    {
        Inventor.FaceShell Inventor.Face.FaceShell { get => throw new System.NotSupportedException("Inventor.Face.FaceShell is not in the stand-in host"); }
    }

    public partial class HostDocument
    {
        stdole.IPictureDisp Inventor.Document.Thumbnail { get => throw new System.NotSupportedException("Inventor.Document.Thumbnail is not in the stand-in host"); }
    }

    public partial class InteractionEvents
    {
        Inventor.TriadEvents Inventor.InteractionEvents.TriadEvents { get => throw new System.NotSupportedException("Inventor.InteractionEvents.TriadEvents is not in the stand-in host"); }
    }

    public partial class Parameter
    {
        Inventor.ExpressionList Inventor.Parameter.ExpressionList { get => throw new System.NotSupportedException("Inventor.Parameter.ExpressionList is not in the stand-in host"); }
    }

    public partial class PartComponentDefinition
    {
        Inventor.BIMComponent Inventor.PartComponentDefinition.BIMComponent { get => throw new System.NotSupportedException("Inventor.PartComponentDefinition.BIMComponent is not in the stand-in host"); }
        Inventor.Sketches3D Inventor.PartComponentDefinition.Sketches3D { get => throw new System.NotSupportedException("Inventor.PartComponentDefinition.Sketches3D is not in the stand-in host"); }
        Inventor.WorkSurfaces Inventor.PartComponentDefinition.WorkSurfaces { get => throw new System.NotSupportedException("Inventor.PartComponentDefinition.WorkSurfaces is not in the stand-in host"); }
    }

    public partial class PartDocument
    {
        Inventor.DisplaySettings Inventor.PartDocument.DisplaySettings { get => throw new System.NotSupportedException("Inventor.PartDocument.DisplaySettings is not in the stand-in host"); }
        Inventor.ObjectVisibility Inventor.PartDocument.ObjectVisibility { get => throw new System.NotSupportedException("Inventor.PartDocument.ObjectVisibility is not in the stand-in host"); }
    }

    public partial class PartEvents
    {
        public event Inventor.PartEventsSink_OnSurfaceBodyChangedEventHandler OnSurfaceBodyChanged;
    }

    public partial class PlanarSketch
    {
        Inventor.DataIO Inventor.PlanarSketch.DataIO { get => throw new System.NotSupportedException("Inventor.PlanarSketch.DataIO is not in the stand-in host"); }
        Inventor.SketchArcs Inventor.PlanarSketch.SketchArcs { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchArcs is not in the stand-in host"); }
        Inventor.SketchCircles Inventor.PlanarSketch.SketchCircles { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchCircles is not in the stand-in host"); }
        Inventor.SketchControlPointSplines Inventor.PlanarSketch.SketchControlPointSplines { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchControlPointSplines is not in the stand-in host"); }
        Inventor.SketchEllipses Inventor.PlanarSketch.SketchEllipses { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchEllipses is not in the stand-in host"); }
        Inventor.SketchEllipticalArcs Inventor.PlanarSketch.SketchEllipticalArcs { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchEllipticalArcs is not in the stand-in host"); }
        Inventor.SketchEntitiesEnumerator Inventor.PlanarSketch.SketchEntities { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchEntities is not in the stand-in host"); }
        Inventor.SketchEquationCurves Inventor.PlanarSketch.SketchEquationCurves { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchEquationCurves is not in the stand-in host"); }
        Inventor.SketchFixedSplines Inventor.PlanarSketch.SketchFixedSplines { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchFixedSplines is not in the stand-in host"); }
        Inventor.SketchLines Inventor.PlanarSketch.SketchLines { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchLines is not in the stand-in host"); }
        Inventor.SketchSplines Inventor.PlanarSketch.SketchSplines { get => throw new System.NotSupportedException("Inventor.PlanarSketch.SketchSplines is not in the stand-in host"); }
    }

    public partial class SurfaceBody
    {
        Inventor.Vertices Inventor.SurfaceBody.Vertices { get => throw new System.NotSupportedException("Inventor.SurfaceBody.Vertices is not in the stand-in host"); }
    }

    public partial class TransientObjects
    {
        Inventor.Camera Inventor.TransientObjects.CreateCamera() => throw new System.NotSupportedException("Inventor.TransientObjects.CreateCamera is not in the stand-in host");
    }

    public partial class WorkPoints
    {
        Inventor.WorkPoint Inventor.WorkPoints.AddByCurveAndEntity(object Curve, object Entity, object ProximityPoint, bool Construction) => throw new System.NotSupportedException("Inventor.WorkPoints.AddByCurveAndEntity is not in the stand-in host");
        Inventor.WorkPoint Inventor.WorkPoints.AddByThreePlanes(object arg0, object arg1, object arg2, bool arg3) => throw new System.NotSupportedException("Inventor.WorkPoints.AddByThreePlanes is not in the stand-in host");
        Inventor.WorkPoint Inventor.WorkPoints.AddByTwoLines(object arg0, object arg1, bool arg2) => throw new System.NotSupportedException("Inventor.WorkPoints.AddByTwoLines is not in the stand-in host");
    }
}
