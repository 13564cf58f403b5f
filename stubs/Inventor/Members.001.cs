// Stands in for the host program's COM interop API (namespace Inventor): the members that 001 (the add-in framework) calls.
namespace Inventor
{
    using System.Collections;

    public delegate void ButtonDefinitionSink_OnExecuteEventHandler(NameValueMap Context);
    public delegate void DocumentEventsSink_OnChangeEventHandler(CommandTypesEnum ReasonsForChange, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void DocumentEventsSink_OnChangeSelectSetEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void DocumentEventsSink_OnSaveEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void DocumentEventsSink_OnCloseEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void DocumentEventsSink_OnDeleteEventHandler(object Entity, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void AssemblyEventsSink_OnNewOccurrenceEventHandler(_AssemblyDocument DocumentObject, ComponentOccurrence Occurrence, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void AssemblyEventsSink_OnOccurrenceChangeEventHandler(_AssemblyDocument DocumentObject, ComponentOccurrence Occurrence, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void InteractionEventsSink_OnActivateEventHandler();
    public delegate void InteractionEventsSink_OnTerminateEventHandler();
    public delegate void InteractionEventsSink_OnSuspendEventHandler();
    public delegate void InteractionEventsSink_OnResumeEventHandler();
    public delegate void InteractionEventsSink_OnHelpEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public partial interface ApplicationAddInServer
    {
        void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime);
        void Deactivate();
        void ExecuteCommand(int CommandID);
        object Automation { get; }
    }

    public partial interface ApplicationAddInSite
    {
        Application Application { get; }
    }

    public partial interface InventorServer
    {
        SoftwareVersion SoftwareVersion { get; }
        TransactionManager TransactionManager { get; }
        TransientGeometry TransientGeometry { get; }
        TransientObjects TransientObjects { get; }
    }

    public partial interface Application
    {
        _Document ActiveDocument { get; }
        DocumentTypeEnum ActiveDocumentType { get; }
        Document ActiveEditDocument { get; }
        View ActiveView { get; }
        ApplicationEvents ApplicationEvents { get; }
        AssemblyEvents AssemblyEvents { get; }
        ColorSchemes ColorSchemes { get; }
        CommandManager CommandManager { get; }
        DesignProjectManager DesignProjectManager { get; }
        Documents Documents { get; }
        FileManager FileManager { get; }
        GeneralOptions GeneralOptions { get; }
        HelpManager HelpManager { get; }
        bool IsIn3dPrintMode { get; }
        int MainFrameHWND { get; }
        string StatusBarText { get; set; }
        UserInterfaceManager UserInterfaceManager { get; }
    }

    public partial interface SoftwareVersion
    {
        int Major { get; }
        int Minor { get; }
        int _InternalBuildIdentifier { get; }
    }

    public partial interface ColorSchemes
    {
        IconsColorTypeEnum IconsColor { get; }
    }

    public partial interface GeneralOptions
    {
        string TextAppearance { get; }
        int TextSize { get; }
    }

    public partial interface HelpManager
    {
    }

    public partial interface DesignProjectManager
    {
        DesignProject ActiveDesignProject { get; }
    }

    public partial interface DesignProject
    {
        ProjectPaths LibraryPaths { get; }
    }

    public partial interface ProjectPaths
    {
        int Count { get; }
        ProjectPath this[int Index] { get; }
        ProjectPath Add(string Name, string Path, int Index);
    }

    public partial interface ProjectPath
    {
        string Name { get; }
        string Path { get; set; }
    }

    public partial interface FileManager
    {
        string GetTemplateFile(DocumentTypeEnum DocumentType, SystemOfMeasureEnum SystemOfMeasure, DraftingStandardEnum DraftingStandard, object DocumentSubType);
    }

    public partial interface Documents : IEnumerable
    {
        _Document Add(DocumentTypeEnum DocumentType, string TemplateFileName, bool CreateVisible);
    }

    public partial interface Document
    {
        bool Dirty { get; set; }
        DocumentEvents DocumentEvents { get; }
        DocumentInterests DocumentInterests { get; }
        DocumentTypeEnum DocumentType { get; }
        string FullDocumentName { get; }
        GraphicsDataSetsCollection GraphicsDataSetsCollection { get; }
        ReferenceKeyManager ReferenceKeyManager { get; }
        SelectSet SelectSet { get; }
        UnitsOfMeasure UnitsOfMeasure { get; }
        Views Views { get; }
    }

    public partial interface _AssemblyDocument : Document
    {
    }

    public partial interface PartDocument
    {
        PartComponentDefinition ComponentDefinition { get; }
        EnvironmentManager EnvironmentManager { get; }
    }

    public partial interface AssemblyDocument
    {
        AssemblyComponentDefinition ComponentDefinition { get; }
        EnvironmentManager EnvironmentManager { get; }
    }

    public partial interface DrawingDocument
    {
        EnvironmentManager EnvironmentManager { get; }
    }

    public partial interface PresentationDocument
    {
        EnvironmentManager EnvironmentManager { get; }
    }

    public partial interface DocumentInterests
    {
        bool HasInterest(string ClientId);
        DocumentInterest this[string Index] { get; }
        DocumentInterest Add(string ClientId, string Name, DocumentInterestTypeEnum InterestType, int DataVersion);
    }

    public partial interface DocumentInterest
    {
        DocumentInterestTypeEnum InterestType { get; }
    }

    public partial interface DocumentEvents
    {
        event DocumentEventsSink_OnChangeEventHandler OnChange;
        event DocumentEventsSink_OnChangeSelectSetEventHandler OnChangeSelectSet;
        event DocumentEventsSink_OnSaveEventHandler OnSave;
        event DocumentEventsSink_OnCloseEventHandler OnClose;
        event DocumentEventsSink_OnDeleteEventHandler OnDelete;
    }

    public partial interface ReferenceKeyManager
    {
        object BindKeyToObject(ref byte[] ReferenceKey, int KeyContext, out object MatchType);
        int CreateKeyContext();
        string KeyToString(ref byte[] ReferenceKey);
        int LoadContextFromArray(ref byte[] ContextArray);
        void SaveContextToArray(int KeyContext, ref byte[] ContextArray);
        void StringToKey(string ReferenceKey, ref byte[] Key);
    }

    public partial interface SelectSet : IEnumerable
    {
        int Count { get; }
        object this[int Index] { get; }
    }

    public partial interface UnitsOfMeasure
    {
        UnitsTypeEnum LengthUnits { get; }
        UnitsTypeEnum AngleUnits { get; }
    }

    public partial interface Views : IEnumerable
    {
    }

    public partial interface View
    {
        void Fit(bool EnableTransition = true);
        void Update();
    }

    public partial interface ApplicationEvents
    {
        event ApplicationEventsSink_OnReadyEventHandler OnReady;
        event ApplicationEventsSink_OnApplicationOptionChangeEventHandler OnApplicationOptionChange;
        event ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocument;
        event ApplicationEventsSink_OnDeactivateDocumentEventHandler OnDeactivateDocument;
        event ApplicationEventsSink_OnCloseDocumentEventHandler OnCloseDocument;
    }

    public partial interface AssemblyEvents
    {
        event AssemblyEventsSink_OnNewOccurrenceEventHandler OnNewOccurrence;
        event AssemblyEventsSink_OnOccurrenceChangeEventHandler OnOccurrenceChange;
    }

    public partial interface TransactionManager
    {
        TransactionEvents TransactionEvents { get; }
        Transaction StartTransaction(Document Document, string DisplayName);
        Transaction StartTransactionForDocumentOpen(string DisplayName);
        Transaction _StartUnidentifiedTransaction();
    }

    public partial interface Transaction
    {
        void Abort();
        void End();
        void IdentifyForDocumentOpen(Document Document);
        bool MergeWithPrevious { get; set; }
        TransactionStateEnum State { get; }
    }

    public partial interface TransactionEvents
    {
        event TransactionEventsSink_OnCommitEventHandler OnCommit;
        event TransactionEventsSink_OnDeleteEventHandler OnDelete;
        event TransactionEventsSink_OnUndoEventHandler OnUndo;
        event TransactionEventsSink_OnRedoEventHandler OnRedo;
    }

    public partial interface CommandManager
    {
        string ActiveCommand { get; }
        ControlDefinitions ControlDefinitions { get; }
        InteractionEvents CreateInteractionEvents();
        UserInputEvents UserInputEvents { get; }
    }

    public partial interface ControlDefinitions : IEnumerable
    {
        ControlDefinition this[object Index] { get; }
        ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId, string DescriptionText, string ToolTipText, object StandardIcon, object LargeIcon, ButtonDisplayEnum ButtonDisplay);
    }

    public partial interface ControlDefinition
    {
        void Delete();
        string InternalName { get; }
        stdole.IPictureDisp LargeIcon { get; set; }
        stdole.IPictureDisp StandardIcon { get; set; }
    }

    public partial interface ButtonDefinition : ControlDefinition
    {
        CommandTypesEnum Classification { get; }
        string DescriptionText { get; }
        string DisplayName { get; }
        event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;
        bool Pressed { get; set; }
    }

    public partial interface InteractionEvents
    {
        event InteractionEventsSink_OnActivateEventHandler OnActivate;
        event InteractionEventsSink_OnTerminateEventHandler OnTerminate;
        event InteractionEventsSink_OnSuspendEventHandler OnSuspend;
        event InteractionEventsSink_OnResumeEventHandler OnResume;
        event InteractionEventsSink_OnHelpEventHandler OnHelp;
        MouseEvents MouseEvents { get; }
        SelectEvents SelectEvents { get; }
        void Start();
        void Stop();
    }

    public partial interface MouseEvents
    {
        event MouseEventsSink_OnMouseDownEventHandler OnMouseDown;
        event MouseEventsSink_OnMouseMoveEventHandler OnMouseMove;
    }

    public partial interface SelectEvents
    {
        event SelectEventsSink_OnPreSelectEventHandler OnPreSelect;
        event SelectEventsSink_OnPreSelectMouseMoveEventHandler OnPreSelectMouseMove;
        event SelectEventsSink_OnStopPreSelectEventHandler OnStopPreSelect;
        event SelectEventsSink_OnSelectEventHandler OnSelect;
        event SelectEventsSink_OnUnSelectEventHandler OnUnSelect;
        void AddSelectionFilter(SelectionFilterEnum Filter);
        void AddToSelectedEntities(object Entity);
        void ClearSelectionFilter();
        bool Enabled { get; set; }
        void ResetSelections();
        bool SingleSelectEnabled { get; set; }
    }

    public partial interface UserInputEvents
    {
        event UserInputEventsSink_OnContextMenuEventHandler OnContextMenu;
        event UserInputEventsSink_OnRadialMarkingMenuEventHandler OnRadialMarkingMenu;
        event UserInputEventsSink_OnLinearMarkingMenuEventHandler OnLinearMarkingMenu;
    }

    public partial interface UserInterfaceManager
    {
        CommandBars CommandBars { get; }
        Environments Environments { get; }
        EnvironmentList ParallelEnvironments { get; }
        Ribbons Ribbons { get; }
        UserInterfaceEvents UserInterfaceEvents { get; }
    }

    public partial interface UserInterfaceEvents
    {
        event UserInterfaceEventsSink_OnEnvironmentChangeEventHandler OnEnvironmentChange;
        event UserInterfaceEventsSink_OnResetEnvironmentsEventHandler OnResetEnvironments;
        event UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler OnResetRibbonInterface;
    }

    public partial interface CommandBars : IEnumerable
    {
        CommandBar Add(string DisplayName, string InternalName, CommandBarTypeEnum BarType, object ClientId);
    }

    public partial interface CommandBar
    {
        CommandBarControls Controls { get; }
        void Delete();
        string InternalName { get; }
    }

    public partial interface CommandBarControls
    {
        CommandBarControl AddButton(ButtonDefinition ButtonDefinition, int Before = 0);
        CommandBarControl AddPopup(CommandBar CommandBar, int Before = 0);
    }

    public partial interface CommandControls : IEnumerable
    {
        int Count { get; }
        CommandControl AddButton(ButtonDefinition ButtonDefinition, bool UseLargeIcon, bool ShowText, string TargetControlInternalName, bool InsertBeforeTargetControl);
        CommandControl AddButtonPopup(ObjectCollection ButtonDefinitions, bool UseLargeIcon, bool ShowText, string TargetControlInternalName, bool InsertBeforeTargetControl);
        CommandControl AddPopup(ButtonDefinition ButtonDefinition, ObjectCollection ButtonDefinitions, bool UseLargeIcon, bool ShowText, string TargetControlInternalName, bool InsertBeforeTargetControl);
    }

    public partial interface CommandControl
    {
        CommandControls ChildControls { get; }
        CommandControlTypeEnum ControlType { get; }
        string InternalName { get; }
        string KeyTip { get; set; }
        bool UseLargeIcon { get; }
    }

    public partial interface RadialMarkingMenu
    {
        object EastControl { get; set; }
        object NorthControl { get; set; }
        object NortheastControl { get; set; }
        object NorthwestControl { get; set; }
        object SouthControl { get; set; }
        object SoutheastControl { get; set; }
        object SouthwestControl { get; set; }
        object WestControl { get; set; }
    }

    public partial interface Ribbons : IEnumerable
    {
        Ribbon this[string InternalName] { get; }
    }

    public partial interface Ribbon
    {
        bool Active { get; }
        string InternalName { get; }
        RibbonTabs RibbonTabs { get; }
    }

    public partial interface RibbonTabs : IEnumerable
    {
        int Count { get; }
        RibbonTab this[object Index] { get; }
        RibbonTab Add(string DisplayName, string InternalName, string ClientId, string TargetTabInternalName, bool InsertBeforeTargetTab, bool Contextual);
    }

    public partial interface RibbonTab
    {
        bool Active { get; set; }
        bool Contextual { get; }
        void Delete();
        string DisplayName { get; }
        string InternalName { get; }
        RibbonPanels RibbonPanels { get; }
        bool Visible { get; set; }
    }

    public partial interface RibbonPanels : IEnumerable
    {
        RibbonPanel Add(string DisplayName, string InternalName, string ClientId, string TargetPanelInternalName, bool InsertBeforeTargetPanel);
    }

    public partial interface RibbonPanel
    {
        CommandControls CommandControls { get; }
        void Delete();
        string InternalName { get; }
        RibbonTab Parent { get; }
        CommandControls SlideoutControls { get; }
        bool Visible { get; set; }
    }

    public partial interface Environments : IEnumerable
    {
        Environment Add(string DisplayName, string InternalName, object ClientId);
    }

    public partial interface Environment
    {
        Application Application { get; }
        void Delete();
        ObjectCollection DisabledCommandList { get; }
        string InternalName { get; }
        object LargeIcon { get; set; }
        object StandardIcon { get; set; }
    }

    public partial interface EnvironmentList : IEnumerable
    {
        void Add(Environment Environment);
    }

    public partial interface EnvironmentManager
    {
        void GetCurrentEnvironment(out Environment Environment, out string EditObjectId);
        Environment OverrideEnvironment { get; set; }
        void SetCurrentEnvironment(Environment Environment, string EditObjectId);
    }

    public partial interface ObjectCollection : IEnumerable
    {
        void Add(object Object);
        int Count { get; }
        object this[int Index] { get; }
    }

    public partial interface TransientObjects
    {
        Color CreateColor(byte Red, byte Green, byte Blue, double Opacity = 1);
        ObjectCollection CreateObjectCollection(object Collection);
    }

    public partial interface TransientGeometry
    {
        Line CreateLine(Point RootPoint, Vector Direction);
        Matrix CreateMatrix();
        Plane CreatePlane(Point RootPoint, Vector Normal);
        Point CreatePoint(double XCoord, double YCoord, double ZCoord);
        Point2d CreatePoint2d(double XCoord, double YCoord);
        UnitVector CreateUnitVector(double XCoord, double YCoord, double ZCoord);
        Vector CreateVector(double XCoord, double YCoord, double ZCoord);
    }

    public partial interface Point
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        void TransformBy(Matrix Matrix);
        void TranslateBy(Vector Vector);
    }

    public partial interface Vector
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        double Length { get; }
        Vector CrossProduct(Vector Vector);
        void Normalize();
        void ScaleBy(double Scale);
    }

    public partial interface UnitVector
    {
        Vector AsVector();
        void TransformBy(Matrix Matrix);
    }

    public partial interface Matrix
    {
        bool IsEqualTo(Matrix Matrix, double Tolerance);
        void PreMultiplyBy(Matrix Matrix);
        void SetToIdentity();
        void SetToRotation(double Angle, Vector Axis, Point Center);
    }

    public partial interface Box
    {
        bool Contains(Point Point);
        void Extend(Point Point);
        Point MaxPoint { get; }
        Point MinPoint { get; }
    }

    public partial interface Line
    {
        UnitVector Direction { get; }
        Point RootPoint { get; }
    }

    public partial interface LineSegment
    {
        UnitVector Direction { get; }
        Point MidPoint { get; }
    }

    public partial interface Circle
    {
        Point Center { get; }
        UnitVector Normal { get; }
    }

    public partial interface Arc3d
    {
        Point Center { get; }
        UnitVector Normal { get; }
    }

    public partial interface EllipticalArc
    {
        Point Center { get; }
    }

    public partial interface EllipseFull
    {
        Point Center { get; }
    }

    public partial interface Cylinder
    {
        UnitVector AxisVector { get; }
    }

    public partial interface Plane
    {
        SurfaceEvaluator Evaluator { get; }
    }

    public partial interface SurfaceEvaluator
    {
        void GetNormalAtPoint(ref double[] Points, ref double[] Normals);
    }

    public partial interface CurveEvaluator
    {
        void GetEndPoints(ref double[] StartPoint, ref double[] EndPoint);
        void GetParamExtents(out double MinParam, out double MaxParam);
        void GetStrokes(double FromParam, double ToParam, double Tolerance, out int VertexCount, out double[] VertexCoordinates);
    }

    public partial interface Curve2dEvaluator
    {
        void GetEndPoints(ref double[] StartPoint, ref double[] EndPoint);
        void GetParamExtents(out double MinParam, out double MaxParam);
        void GetStrokes(double FromParam, double ToParam, double Tolerance, out int VertexCount, out double[] VertexCoordinates);
    }

    public partial interface Face
    {
        SurfaceEvaluator Evaluator { get; }
        dynamic Geometry { get; }
        Point PointOnFace { get; }
    }

    public partial interface Edge
    {
        object Geometry { get; }
    }

    public partial interface EdgeProxy
    {
        object Geometry { get; }
    }

    public partial interface FaceProxy
    {
        object Geometry { get; }
    }

    public partial interface Vertex
    {
        Point Point { get; }
    }

    public partial interface VertexProxy
    {
        Point Point { get; }
    }

    public partial interface SurfaceBody
    {
        Box RangeBox { get; }
    }

    public partial interface SurfaceBodies
    {
        int Count { get; }
        SurfaceBody this[int Index] { get; }
    }

    public partial interface WorkSurface
    {
        SurfaceBodies SurfaceBodies { get; }
        bool Visible { get; }
    }

    public partial interface WorkSurfaceProxy
    {
        ComponentOccurrence ContainingOccurrence { get; }
        SurfaceBodies SurfaceBodies { get; }
    }

    public partial interface WorkSurfaces
    {
        int Count { get; }
        WorkSurface this[int Index] { get; }
    }

    public partial interface WorkPoint
    {
        Point Point { get; }
    }

    public partial interface WorkAxis
    {
        Line Line { get; }
    }

    public partial interface WorkPlane
    {
        void GetPosition(out Point Origin, out UnitVector XAxis, out UnitVector YAxis);
        Plane Plane { get; }
    }

    public partial interface UserCoordinateSystem
    {
        WorkPoint Origin { get; }
    }

    public partial interface ComponentDefinition
    {
        ClientGraphicsCollection ClientGraphicsCollection { get; }
        SurfaceBodies SurfaceBodies { get; }
    }

    public partial interface PartComponentDefinition
    {
        ComponentOccurrences Occurrences { get; }
        Sketches3D Sketches3D { get; }
        SurfaceBodies SurfaceBodies { get; }
        WorkSurfaces WorkSurfaces { get; }
    }

    public partial interface Sketches3D
    {
        Sketch3D Add();
    }

    public partial interface AssemblyComponentDefinition
    {
        ComponentOccurrences Occurrences { get; }
        SurfaceBodies SurfaceBodies { get; }
    }

    public partial interface FlatPattern
    {
        ComponentOccurrences Occurrences { get; }
        SurfaceBodies SurfaceBodies { get; }
    }

    public partial interface ComponentOccurrences
    {
        int Count { get; }
        ComponentOccurrence this[int Index] { get; }
    }

    public partial interface ComponentOccurrencesEnumerator
    {
        int Count { get; }
        ComponentOccurrence this[int Index] { get; }
    }

    public partial interface ComponentOccurrence
    {
        void CreateGeometryProxy(object Geometry, out object Result);
        ComponentDefinition Definition { get; }
        ComponentOccurrencesEnumerator SubOccurrences { get; }
        bool Suppressed { get; }
        SurfaceBodies SurfaceBodies { get; }
        Matrix Transformation { get; }
    }

    public partial interface AttributeSets
    {
        AttributeSet Add(string AttributeSetName, bool CopyWithOwner = false);
    }

    public partial interface AttributeSet
    {
        /// <summary>
        /// NameIsUsed is declared here as an ordinary property of an IndexedProperty type so that
        /// callers can write NameIsUsed[name]. In the host's own interop assembly it is a
        /// parameterized COM property instead, which C# can reach either with that same indexer
        /// syntax or through get_NameIsUsed(name).
        /// </summary>
        IndexedProperty<string, bool> NameIsUsed { get; }
        Attribute Add(string AttributeName, ValueTypeEnum ValueType, object Value);
    }

    public partial interface Attribute
    {
        void Delete();
        object Value { get; set; }
        ValueTypeEnum ValueType { get; }
    }

    public partial interface PlanarSketch
    {
        string Name { get; }
        SketchArcs SketchArcs { get; }
        SketchCircles SketchCircles { get; }
        SketchControlPointSplines SketchControlPointSplines { get; }
        SketchEllipses SketchEllipses { get; }
        SketchEllipticalArcs SketchEllipticalArcs { get; }
        SketchEntitiesEnumerator SketchEntities { get; }
        SketchEquationCurves SketchEquationCurves { get; }
        SketchFixedSplines SketchFixedSplines { get; }
        SketchLines SketchLines { get; }
        SketchSplines SketchSplines { get; }
        Matrix SketchToModelTransform { get; }
    }

    public partial interface Sketch3D
    {
        string Name { get; }
        SketchArcs3D SketchArcs3D { get; }
        SketchCircles3D SketchCircles3D { get; }
        SketchControlPointSplines3D SketchControlPointSplines3D { get; }
        SketchEllipses3D SketchEllipses3D { get; }
        SketchEllipticalArcs3D SketchEllipticalArcs3D { get; }
        SketchEntities3DEnumerator SketchEntities3D { get; }
        SketchEquationCurves3D SketchEquationCurves3D { get; }
        SketchFixedSplines3D SketchFixedSplines3D { get; }
        SketchLines3D SketchLines3D { get; }
        SketchSplines3D SketchSplines3D { get; }
    }

    public partial interface SketchArcs : IEnumerable { }
    public partial interface SketchCircles : IEnumerable { }
    public partial interface SketchControlPointSplines : IEnumerable { }
    public partial interface SketchEllipses : IEnumerable { }
    public partial interface SketchEllipticalArcs : IEnumerable { }
    public partial interface SketchEntitiesEnumerator : IEnumerable { }
    public partial interface SketchEquationCurves : IEnumerable { }
    public partial interface SketchFixedSplines : IEnumerable { }
    public partial interface SketchLines : IEnumerable { }
    public partial interface SketchSplines : IEnumerable { }
    public partial interface SketchArcs3D : IEnumerable { }
    public partial interface SketchCircles3D : IEnumerable { }
    public partial interface SketchControlPointSplines3D : IEnumerable { }
    public partial interface SketchEllipses3D : IEnumerable { }
    public partial interface SketchEllipticalArcs3D : IEnumerable { }
    public partial interface SketchEntities3DEnumerator : IEnumerable { }
    public partial interface SketchEquationCurves3D : IEnumerable { }
    public partial interface SketchFixedSplines3D : IEnumerable { }
    public partial interface SketchSplines3D : IEnumerable { }

    public partial interface SketchLines3D : IEnumerable
    {
        SketchLine3D AddByTwoPoints(object StartPoint, object EndPoint, bool StaticFlag);
    }

    public partial interface SketchEntity
    {
        object Parent { get; }
    }

    public partial interface SketchEntity3D
    {
        Sketch3D Parent { get; }
    }

    public partial interface SketchPoint
    {
        Point Geometry3d { get; }
    }

    public partial interface SketchPoint3D
    {
        Point Geometry { get; }
    }

    public partial interface SketchLine
    {
        bool Construction { get; }
        object Geometry { get; }
        LineSegment Geometry3d { get; }
    }

    public partial interface SketchCircle
    {
        object Geometry { get; }
        Circle Geometry3d { get; }
    }

    public partial interface SketchLine3D
    {
        bool Construction { get; }
        SketchPoint3D EndSketchPoint { get; }
        object Geometry { get; }
        SketchPoint3D StartSketchPoint { get; }
    }

    public partial interface SketchArc { object Geometry { get; } }
    public partial interface SketchEllipse { object Geometry { get; } }
    public partial interface SketchEllipticalArc { object Geometry { get; } }
    public partial interface SketchControlPointSpline { object Geometry { get; } }
    public partial interface SketchFixedSpline { object Geometry { get; } }
    public partial interface SketchSpline { object Geometry { get; } }
    public partial interface SketchEquationCurve { object Geometry { get; } }
    public partial interface SketchArc3D { object Geometry { get; } }
    public partial interface SketchCircle3D { object Geometry { get; } }
    public partial interface SketchEllipse3D { object Geometry { get; } }
    public partial interface SketchEllipticalArc3D { object Geometry { get; } }
    public partial interface SketchControlPointSpline3D { object Geometry { get; } }
    public partial interface SketchFixedSpline3D { object Geometry { get; } }
    public partial interface SketchSpline3D { object Geometry { get; } }
    public partial interface SketchEquationCurve3D { object Geometry { get; } }

    public partial interface ClientFeatureDefinition
    {
        ClientGraphicsCollection ClientGraphicsCollection { get; }
        GraphicsDataSetsCollection GraphicsDataSetsCollection { get; }
    }

    public partial interface ClientGraphicsCollection : IEnumerable
    {
        ClientGraphics Add(string ClientId);
        ClientGraphics AddNonTransacting(string ClientId);
    }

    public partial interface ClientGraphics
    {
        GraphicsNode AddNode(int Id);
        string ClientId { get; }
        void Delete();
    }

    public partial interface GraphicsDataSetsCollection
    {
        GraphicsDataSets Add(string ClientId);
        GraphicsDataSets AddNonTransacting(string ClientId);
    }

    public partial interface GraphicsDataSets
    {
        int Count { get; }
        GraphicsDataSet this[int Index] { get; }
        GraphicsColorSet CreateColorSet(int Id);
        GraphicsCoordinateSet CreateCoordinateSet(int Id);
        GraphicsIndexSet CreateIndexSet(int Id);
        void Delete();
    }

    public partial interface GraphicsDataSet
    {
        int Id { get; }
    }

    public partial interface GraphicsColorSet
    {
        void Add(int Index, byte Red, byte Green, byte Blue);
        void set_Color(int Index, Color Color);
    }

    public partial interface GraphicsCoordinateSet
    {
        void PutCoordinates(ref double[] Coordinates);
    }

    public partial interface GraphicsNode
    {
        LineGraphics AddLineGraphics();
        LineStripGraphics AddLineStripGraphics();
        PointGraphics AddPointGraphics();
        TextGraphics AddTextGraphics();
        TriangleFanGraphics AddTriangleFanGraphics();
        TriangleGraphics AddTriangleGraphics();
        int Count { get; }
        void Delete();
        bool Selectable { get; set; }
        object this[int Index] { get; }
    }

    public partial interface LineGraphics
    {
        LineDefinitionSpaceEnum LineDefinitionSpace { get; set; }
        double LineWeight { get; set; }
    }

    public partial interface LineStripGraphics
    {
        GraphicsCoordinateSet CoordinateSet { get; set; }
    }

    public partial interface PointGraphics
    {
        GraphicsCoordinateSet CoordinateSet { get; set; }
    }

    public partial interface TriangleGraphics
    {
        GraphicsCoordinateSet CoordinateSet { get; set; }
    }

    public partial interface TextGraphics
    {
        Point Anchor { get; set; }
        string Text { get; set; }
    }
}
