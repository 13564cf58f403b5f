// Part of the stand-in host (stands in for the host program): the interface members that no add-in
// reaches, written by a tool from the compiler's list: each member throws NotSupportedException plainly;
// an event is kept so that an add-in may subscribe, and this host never raises it.
#pragma warning disable CS0067
namespace InventorHost
{
    public partial class AssemblyComponentDefinition
    {
        Inventor.BIMComponent Inventor.AssemblyComponentDefinition.BIMComponent { get => throw new System.NotSupportedException(); }
    }

    public partial class AssemblyDocument
    {
        Inventor.DisplaySettings Inventor.AssemblyDocument.DisplaySettings { get => throw new System.NotSupportedException(); }
        Inventor.ObjectVisibility Inventor.AssemblyDocument.ObjectVisibility { get => throw new System.NotSupportedException(); }
    }

    public partial class AssemblyEvents
    {
        public event Inventor.AssemblyEventsSink_OnNewOccurrenceEventHandler OnNewOccurrence;
        public event Inventor.AssemblyEventsSink_OnOccurrenceChangeEventHandler OnOccurrenceChange;
    }

    public partial class CommandManager
    {
        Inventor.MiniToolbar Inventor.CommandManager.CreateMiniToolbar() => throw new System.NotSupportedException();
    }

    public partial class ComponentOccurrence
    {
        bool Inventor.ComponentOccurrence.HasSolidBody() => throw new System.NotSupportedException();
    }

    public partial class ControlDefinition
    {
        Inventor.ProgressiveToolTip Inventor.ControlDefinition.ProgressiveToolTip { get => throw new System.NotSupportedException(); }
    }

    public partial class DockableWindows
    {
        Inventor.DockableWindow Inventor.DockableWindows.this[string Index] { get => throw new System.NotSupportedException(); }
    }

    public partial class Environments
    {
        Inventor.Environment Inventor.Environments.this[string Index] { get => throw new System.NotSupportedException(); }
    }

    public partial class Face
    {
        Inventor.FaceShell Inventor.Face.FaceShell { get => throw new System.NotSupportedException(); }
    }

    public partial class HostDocument
    {
        void Inventor.Document.Save2(bool SaveDependents, object DocumentsToSave) => throw new System.NotSupportedException();
        stdole.IPictureDisp Inventor.Document.Thumbnail { get => throw new System.NotSupportedException(); }
    }

    public partial class InteractionEvents
    {
        bool Inventor.InteractionEvents.InteractionDisabled { get => throw new System.NotSupportedException(); set => throw new System.NotSupportedException(); }
        Inventor.TriadEvents Inventor.InteractionEvents.TriadEvents { get => throw new System.NotSupportedException(); }
    }

    public partial class NameValueMap
    {
        object Inventor.NameValueMap.this[string Name] { get => throw new System.NotSupportedException(); }
    }

    public partial class Parameter
    {
        Inventor.ExpressionList Inventor.Parameter.ExpressionList { get => throw new System.NotSupportedException(); }
    }

    public partial class PartComponentDefinition
    {
        Inventor.BIMComponent Inventor.PartComponentDefinition.BIMComponent { get => throw new System.NotSupportedException(); }
        Inventor.Sketches3D Inventor.PartComponentDefinition.Sketches3D { get => throw new System.NotSupportedException(); }
        Inventor.WorkSurfaces Inventor.PartComponentDefinition.WorkSurfaces { get => throw new System.NotSupportedException(); }
    }

    public partial class PartDocument
    {
        Inventor.DisplaySettings Inventor.PartDocument.DisplaySettings { get => throw new System.NotSupportedException(); }
        Inventor.ObjectVisibility Inventor.PartDocument.ObjectVisibility { get => throw new System.NotSupportedException(); }
    }

    public partial class PartEvents
    {
        public event Inventor.PartEventsSink_OnSurfaceBodyChangedEventHandler OnSurfaceBodyChanged;
    }

    public partial class PlanarSketch
    {
        Inventor.DataIO Inventor.PlanarSketch.DataIO { get => throw new System.NotSupportedException(); }
        Inventor.SketchArcs Inventor.PlanarSketch.SketchArcs { get => throw new System.NotSupportedException(); }
        Inventor.SketchCircles Inventor.PlanarSketch.SketchCircles { get => throw new System.NotSupportedException(); }
        Inventor.SketchControlPointSplines Inventor.PlanarSketch.SketchControlPointSplines { get => throw new System.NotSupportedException(); }
        Inventor.SketchEllipses Inventor.PlanarSketch.SketchEllipses { get => throw new System.NotSupportedException(); }
        Inventor.SketchEllipticalArcs Inventor.PlanarSketch.SketchEllipticalArcs { get => throw new System.NotSupportedException(); }
        Inventor.SketchEntitiesEnumerator Inventor.PlanarSketch.SketchEntities { get => throw new System.NotSupportedException(); }
        Inventor.SketchEquationCurves Inventor.PlanarSketch.SketchEquationCurves { get => throw new System.NotSupportedException(); }
        Inventor.SketchFixedSplines Inventor.PlanarSketch.SketchFixedSplines { get => throw new System.NotSupportedException(); }
        Inventor.SketchLines Inventor.PlanarSketch.SketchLines { get => throw new System.NotSupportedException(); }
        Inventor.SketchSplines Inventor.PlanarSketch.SketchSplines { get => throw new System.NotSupportedException(); }
    }

    public partial class RibbonPanels
    {
        Inventor.RibbonPanel Inventor.RibbonPanels.this[string Index] { get => throw new System.NotSupportedException(); }
    }

    public partial class RibbonTabs
    {
        Inventor.RibbonTab Inventor.RibbonTabs.this[string Index] { get => throw new System.NotSupportedException(); }
    }

    public partial class SurfaceBody
    {
        Inventor.FaceShells Inventor.SurfaceBody.FaceShells { get => throw new System.NotSupportedException(); }
        Inventor.Vertices Inventor.SurfaceBody.Vertices { get => throw new System.NotSupportedException(); }
    }

    public partial class TransientObjects
    {
        Inventor.Camera Inventor.TransientObjects.CreateCamera() => throw new System.NotSupportedException();
    }

    public partial class UnitsOfMeasure
    {
        string Inventor.UnitsOfMeasure.GetDatabaseUnitsFromExpression(string arg0, string arg1) => throw new System.NotSupportedException();
    }

    public partial class UnitVector
    {
        bool Inventor.UnitVector.IsParallelTo(Inventor.UnitVector arg0) => throw new System.NotSupportedException();
    }

    public partial class View
    {
        Inventor.Camera Inventor.View.Camera { get => throw new System.NotSupportedException(); }
    }

    public partial class WorkPoints
    {
        Inventor.WorkPoint Inventor.WorkPoints.AddByCurveAndEntity(object Curve, object Entity, object ProximityPoint, bool Construction) => throw new System.NotSupportedException();
        Inventor.WorkPoint Inventor.WorkPoints.AddByPoint(Inventor.Point arg0, bool arg1) => throw new System.NotSupportedException();
        Inventor.WorkPoint Inventor.WorkPoints.AddByThreePlanes(object arg0, object arg1, object arg2, bool arg3) => throw new System.NotSupportedException();
        Inventor.WorkPoint Inventor.WorkPoints.AddByTwoLines(object arg0, object arg1, bool arg2) => throw new System.NotSupportedException();
        Inventor.WorkPoint Inventor.WorkPoints.AddFixed(Inventor.Point Point) => throw new System.NotSupportedException();
    }
}
