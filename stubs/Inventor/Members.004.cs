// Stands in for the host program's COM interop API (namespace Inventor): the types and members that
// part 004 (the BIM library) calls, with the signatures its call sites need.
namespace Inventor
{
    public partial interface Application
    {
        TransientGeometry TransientGeometry { get; }
    }

    public partial interface ApplicationAddIn
    {
        string ClassIdString { get; }
    }

    public partial interface ApplicationAddIns : System.Collections.IEnumerable
    {
    }

    public partial interface Arc3d
    {
        Point StartPoint { get; }
        Point EndPoint { get; }
    }

    public partial interface AssemblyComponentDefinition
    {
        PlanarSketches Sketches { get; }
        OccurrencePatterns OccurrencePatterns { get; }
        WorkPoints WorkPoints { get; }
        ModelStates ModelStates { get; }
        Parameters Parameters { get; }
        WorkPlanes WorkPlanes { get; }
        UserCoordinateSystems UserCoordinateSystems { get; }
    }

    public partial interface AssemblyDocument
    {
        object Parent { get; }
        string DisplayName { get; }
        PropertySets PropertySets { get; }
        ComponentDefinitions ComponentDefinitions { get; }
    }

    public partial interface AttributeSet
    {
        /// <summary>
        /// The real AttributeSet.Add takes the value as one variant argument, while this stub
        /// declares separate overloads for a string value and for a byte array.
        /// </summary>
        Attribute Add(string arg0, ValueTypeEnum arg1, string arg2);
        Attribute Add(string arg0, ValueTypeEnum arg1, byte[] arg2);
        string Name { get; }
        bool get_NameIsUsed(string arg0);
        Attribute get_Item(string arg0);
        [System.Runtime.CompilerServices.IndexerName("_Item")] Attribute this[string Index] { get; }
        void Delete();
    }

    public partial interface AttributeSets : System.Collections.IEnumerable
    {
        AttributeSet get_Item(string arg0);
        [System.Runtime.CompilerServices.IndexerName("_Item")] AttributeSet this[string Index] { get; }
        AttributeSet Add(string arg0);
    }

    public partial interface BSplineCurve
    {
        CurveEvaluator Evaluator { get; }
    }

    public partial interface CentroidWorkPointDef
    {
        object Entities { get; }
    }

    public partial interface Circle
    {
        double Radius { get; }
    }

    public partial interface ComponentDefinition
    {
        Document Document { get; }
        ComponentOccurrences Occurrences { get; }
    }

    public partial interface ComponentDefinitions : System.Collections.IEnumerable
    {
    }

    public partial interface ComponentOccurrence
    {
        DocumentDescriptor ReferencedDocumentDescriptor { get; }
        string _DisplayName { get; }
        DocumentTypeEnum DefinitionDocumentType { get; }
        bool Visible { get; }
        ComponentOccurrence ParentOccurrence { get; }
        bool Transparent { get; set; }
        bool IsPatternElement { get; }
        object Parent { get; }
        string Name { get; }
    }

    public partial interface ComponentOccurrences : System.Collections.IEnumerable
    {
    }

    public partial interface ComponentOccurrencesEnumerator : System.Collections.IEnumerable
    {
    }

    public partial interface CurveAndEntityWorkPointDef
    {
        object CurveEntity { get; }
        object Entity { get; }
    }

    public partial interface CurveEvaluator
    {
        void GetLengthAtParam(double arg0, double arg1, out double arg2);
    }

    public partial interface DataIO
    {
        void WriteDataToFile(string arg0, string arg1);
    }

    public partial interface DataMedium
    {
        string FileName { get; set; }
    }

    public partial interface Document
    {
        string DisplayName { get; }
        object Parent { get; }
        AttributeSets AttributeSets { get; }
    }

    public partial interface DocumentDescriptor
    {
        string FullDocumentName { get; }
    }

    public partial interface Documents : System.Collections.IEnumerable
    {
        _Document OpenWithOptions(string FullDocumentName, NameValueMap Options, bool OpenVisible);
        _Document get_ItemByName(string arg0);
    }

    public partial interface Edge
    {
        void GetReferenceKey(ref byte[] arg0, int arg1);
        CurveTypeEnum GeometryType { get; }
        SurfaceBody Parent { get; }
        CurveEvaluator Evaluator { get; }
    }

    public partial interface EdgeCollection : System.Collections.IEnumerable
    {
        void Add(Edge Edge);
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("_Item")] Edge this[int Index] { get; }
    }

    public partial interface EdgeLoop
    {
        Edges Edges { get; }
    }

    public partial interface EdgeLoops : System.Collections.IEnumerable
    {
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("_Item")] EdgeLoop this[int Index] { get; }
    }

    public partial interface Edges : System.Collections.IEnumerable
    {
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("_Item")] Edge this[int Index] { get; }
    }

    public partial interface EllipseFull
    {
        UnitVector Normal { get; }
    }

    public partial interface EllipticalArc
    {
        Point StartPoint { get; }
        Point EndPoint { get; }
    }

    public partial interface Face
    {
        FaceShell FaceShell { get; }
        SurfaceTypeEnum SurfaceType { get; }
        void GetReferenceKey(ref byte[] arg0, int arg1);
        SurfaceBody Parent { get; }
        EdgeLoops EdgeLoops { get; }
    }

    public partial interface FaceCollection
    {
        void Add(Face Face);
    }

    public partial interface FaceShell
    {
    }

    public partial interface FaceShells
    {
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("_Item")] FaceShell this[int Index] { get; }
    }

    public partial interface Faces : System.Collections.IEnumerable
    {
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("_Item")] Face this[int Index] { get; }
    }

    public partial interface FixedWorkPointDef
    {
        Point Point { get; }
    }

    public partial interface InventorServer
    {
        Documents Documents { get; }
        FileManager FileManager { get; }
        TransientBRep TransientBRep { get; }
        ApplicationAddIns ApplicationAddIns { get; }
    }

    public partial interface InventorServerObject
    {
        UnitsOfMeasure UnitsOfMeasure { get; }
    }

    public partial interface LineAndFaceWorkPointDef
    {
        Line Line { get; }
        Face Face { get; }
    }

    public partial interface LineSegment
    {
        Point StartPoint { get; }
        Point EndPoint { get; }
    }

    public partial interface Matrix
    {
        Matrix Copy();
        void SetCoordinateSystem(Point arg0, Vector arg1, Vector arg2, Vector arg3);
        void Invert();
        void PutMatrixData(ref double[] arg0);
        void PostMultiplyBy(Matrix arg0);
        Vector Translation { get; }
        void SetTranslation(Vector arg0, bool arg1);
    }

    public partial interface MidPointWorkPointDef
    {
        Edge Edge { get; }
    }

    public partial interface ModelState
    {
        ModelStateTypeEnum ModelStateType { get; }
        Document FactoryDocument { get; }
        Document MemberDocument { get; }
    }

    public partial interface ModelStates : System.Collections.IEnumerable
    {
        MemberEditScopeEnum MemberEditScope { get; }
        int Count { get; }
    }

    public partial interface NameValueMap
    {
        void Add(string Name, object Value);
    }

    public partial interface NonParametricBaseFeatures
    {
        object Add(SurfaceBody BaseSolid, object Definition);
    }

    public partial interface ObjectCollection : System.Collections.IEnumerable
    {
    }

    public partial interface OccurrencePattern
    {
        string Name { get; }
        OccurrencePatternElements OccurrencePatternElements { get; }
        object Parent { get; }
    }

    public partial interface OccurrencePatternElement
    {
        ComponentOccurrencesEnumerator Components { get; }
        ComponentOccurrencesEnumerator Occurrences { get; }
    }

    public partial interface OccurrencePatternElements : System.Collections.IEnumerable
    {
    }

    public partial interface OccurrencePatterns : System.Collections.IEnumerable
    {
    }

    public partial interface Parameter
    {
        string Name { get; }
        string Units { get; }
        object Value { get; }
        object Parent { get; }
        string Expression { get; set; }
        object ModelValue { get; }
    }

    public partial interface Parameters : System.Collections.IEnumerable
    {
    }

    public partial interface PartComponentDefinition
    {
        PlanarSketches Sketches { get; }
        OccurrencePatterns OccurrencePatterns { get; }
        PartFeatures Features { get; }
        WorkPoints WorkPoints { get; }
        ModelStates ModelStates { get; }
        Parameters Parameters { get; }
        Document Document { get; }
        WorkPlanes WorkPlanes { get; }
        UserCoordinateSystems UserCoordinateSystems { get; }
    }

    public partial interface PartDocument
    {
        void Close(bool arg0);
        string DisplayName { get; }
        object Parent { get; }
        string FullDocumentName { get; }
        void Rebuild2(bool arg0);
        void SaveAs(string arg0, bool arg1);
        PropertySets PropertySets { get; }
    }

    public partial interface PartFeatures
    {
        NonParametricBaseFeatures NonParametricBaseFeatures { get; }
        DeleteFaceFeatures DeleteFaceFeatures { get; }
    }

    public partial interface PlanarSketch
    {
        bool Consumed { get; }
        DataIO DataIO { get; }
        object PlanarEntity { get; }
        Matrix ModelToSketchTransform { get; }
        Plane PlanarEntityGeometry { get; }
        object Parent { get; }
    }

    public partial interface PlanarSketches : System.Collections.IEnumerable
    {
    }

    public partial interface Plane
    {
        UnitVector Normal { get; }
        Point RootPoint { get; }
        /// <summary>
        /// This stub's DistanceTo returns an object array, while the real Plane.DistanceTo returns
        /// a single double distance from the plane to the point.
        /// </summary>
        object[] DistanceTo(Point arg0);
    }

    public partial interface Point
    {
        double DistanceTo(Point arg0);
        Point Copy();
    }

    public partial interface PointWorkPointDef
    {
        Point Point { get; }
    }

    public partial interface Property
    {
        string Name { get; }
        PropertySet Parent { get; }
        object Value { get; }
    }

    public partial interface PropertySet : System.Collections.IEnumerable
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")] Property this[string Index] { get; }
    }

    public partial interface PropertySets
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")] PropertySet this[string Index] { get; }
    }

    public partial interface Sketch3D
    {
        bool Consumed { get; }
        object Parent { get; }
    }

    public partial interface Sketches3D : System.Collections.IEnumerable
    {
    }

    public partial interface Sphere
    {
        Point CenterPoint { get; }
    }

    public partial interface SphereCenterPointWorkPointDef
    {
        Face Face { get; }
    }

    public partial interface SurfaceBodies : System.Collections.IEnumerable
    {
    }

    public partial interface SurfaceBody
    {
        FaceShells FaceShells { get; }
        string Name { get; }
        Faces Faces { get; }
        bool IsSolid { get; }
        bool IsTransient { get; }
        Edges Edges { get; }
        Vertices Vertices { get; }
        object Parent { get; }
    }

    public partial interface SurfaceEvaluator
    {
        Box RangeBox { get; }
    }

    public partial interface ThreePlanesWorkPointDef
    {
        object Plane2 { get; }
        object Plane3 { get; }
        object Plane1 { get; }
    }

    public partial interface Torus
    {
        Point CenterPoint { get; }
    }

    public partial interface TorusCenterPointWorkPointDef
    {
        Face Face { get; }
    }

    public partial interface TransientBRep
    {
        SurfaceBody Copy(SurfaceBody arg0);
    }

    public partial interface TransientObjects
    {
        TranslationContext CreateTranslationContext();
        NameValueMap CreateNameValueMap();
        DataMedium CreateDataMedium();
        FaceCollection CreateFaceCollection(object arg0);
        EdgeCollection CreateEdgeCollection(object arg0);
    }

    public partial interface TranslationContext
    {
        IOMechanismEnum Type { get; set; }
    }

    public partial interface TranslatorAddIn
    {
        bool get_HasSaveCopyAsOptions(Document arg0, TranslationContext arg1, NameValueMap arg2);
        void SaveCopyAs(Document arg0, TranslationContext arg1, NameValueMap arg2, DataMedium arg3);
    }

    public partial interface UnitVector
    {
        bool IsParallelTo(UnitVector arg0);
        UnitVector CrossProduct(UnitVector arg0);
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        UnitVector Copy();
    }

    public partial interface UnitsOfMeasure
    {
        UnitsTypeEnum GetTypeFromString(string arg0);
        string GetDatabaseUnitsFromExpression(string arg0, string arg1);
        double ConvertUnits(object Value, object InputUnits, object OutputUnits);
        UnitsTypeEnum TimeUnits { get; }
        UnitsTypeEnum MassUnits { get; }
        string GetStringFromType(UnitsTypeEnum arg0);
        int LengthDisplayPrecision { get; set; }
        int AngleDisplayPrecision { get; set; }
    }

    public partial interface UserCoordinateSystem
    {
        string Name { get; set; }
        void GetReferenceKey(ref byte[] arg0, int arg1);
        Matrix Transformation { get; }
    }

    public partial interface UserCoordinateSystems : System.Collections.IEnumerable
    {
        int Count { get; }
    }

    public partial interface Vector
    {
        Vector Copy();
        /// <summary>
        /// This stub's ScaleBy takes an object array, while the real Vector.ScaleBy takes one
        /// double scale factor.
        /// </summary>
        void ScaleBy(object[] arg0);
        double DotProduct(Vector arg0);
    }

    public partial interface Vertex
    {
        void GetReferenceKey(ref byte[] arg0, int arg1);
    }

    public partial interface Vertices : System.Collections.IEnumerable
    {
    }

    public partial interface WorkAxis
    {
        void GetReferenceKey(ref byte[] arg0, int arg1);
        void GetSize(out Point arg0, out Point arg1);
    }

    public partial interface WorkPlane
    {
        string Name { get; }
        void GetReferenceKey(ref byte[] arg0, int arg1);
        Application Application { get; }
    }

    public partial interface WorkPlanes
    {
    }

    public partial interface WorkPoint
    {
        void Delete(bool arg0);
        void Delete();
        WorkPointDefinitionEnum DefinitionType { get; }
        object Definition { get; }
        string Name { get; set; }
        bool Visible { get; set; }
        void GetReferenceKey(ref byte[] arg0, int arg1);
        Application Application { get; }
    }

    public partial interface WorkPoints : System.Collections.IEnumerable
    {
        WorkPoint AddAtCentroid(EdgeCollection arg0, bool arg1);
        WorkPoint AddByCurveAndEntity(object Curve, object Entity, object ProximityPoint, bool Construction);
        WorkPoint AddByMidPoint(Edge arg0, bool arg1);
        WorkPoint AddByPoint(Point arg0, bool arg1);
        WorkPoint AddByThreePlanes(object arg0, object arg1, object arg2, bool arg3);
        WorkPoint AddByTorusCenterPoint(Face arg0, bool arg1);
        WorkPoint AddBySphereCenterPoint(Face arg0, bool arg1);
        WorkPoint AddByTwoLines(object arg0, object arg1, bool arg2);
        WorkPoint AddFixed(Point Point, bool Construction);
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("_Item")] WorkPoint this[string Index] { get; }
    }

    public partial interface _Document
    {
        void Rebuild2(bool arg0);
    }
}
