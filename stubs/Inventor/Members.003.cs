// Stands in for the host program's COM interop API (namespace Inventor): the types and members that
// part 003 (the BIM add-in) calls, with the signatures its call sites need.
namespace Inventor
{
    public partial interface CheckPoint
    {
    }

    public partial interface ClientGraphics
    {
        GraphicsNode this[int Index] { get; }
    }

    public partial interface ClientNodeResource
    {
        string ClientId { get; }
        int Id { get; }
    }

    public partial interface GraphicsColorSet
    {
        Color this[int Index] { get; }
    }

    public partial interface GraphicsDataSets
    {
        string ClientId { get; }
        GraphicsDataSet get_ItemById(int Id);
    }

    public partial interface GraphicsIndexSet
    {
    }

    public partial interface SurfaceGraphics
    {
    }

    public partial interface _AssemblyDocument : AssemblyDocument
    {
    }

    public partial interface BrowserFoldersEnumerator : System.Collections.IEnumerable
    {
    }

    public partial interface BrowserNodesEnumerator : System.Collections.IEnumerable
    {
    }

    public partial interface BrowserPanes : System.Collections.IEnumerable
    {
    }

    public partial interface ClientGraphicsCollection : System.Collections.IEnumerable
    {
    }

    public partial interface DocumentsEnumerator : System.Collections.IEnumerable
    {
    }

    public partial interface Transactions : System.Collections.IEnumerable
    {
    }

    public partial interface Views : System.Collections.IEnumerable
    {
    }

    public partial interface EnvironmentManager
    {
        void SetCurrentEnvironment(Environment Environment);
    }

    public partial interface GraphicsDataSetsCollection
    {
        GraphicsDataSets this[int Index] { get; }
    }

    public partial interface Application
    {
        object ActiveEditObject { get; }
        ModelStateEvents ModelStateEvents { get; }
        ModelingEvents ModelingEvents { get; }
        PartEvents PartEvents { get; }
        bool SilentOperation { get; set; }
    }

    public partial interface ApplicationAddInSite
    {
        InventorServer InventorServer { get; }
    }

    public partial interface ApplicationEvents
    {
        event ApplicationEventsSink_OnDocumentChangeEventHandler OnDocumentChange;
        event ApplicationEventsSink_OnNewDocumentEventHandler OnNewDocument;
        event ApplicationEventsSink_OnNewEditObjectEventHandler OnNewEditObject;
    }

    public partial interface AssemblyComponentDefinition
    {
        ComponentOccurrence ActiveOccurrence { get; }
        AttributeSets AttributeSets { get; }
        ClientGraphicsCollection ClientGraphicsCollection { get; }
    }

    public partial interface AssemblyDocument
    {
        DisplaySettings DisplaySettings { get; }
        GraphicsDataSetsCollection GraphicsDataSetsCollection { get; }
        UnitsOfMeasure UnitsOfMeasure { get; }
    }

    public partial interface AttributeSets
    {
        AttributeSet AddTransient(string ClientId, bool CopyWithOwner);
    }

    public partial interface BrowserNode
    {
        BrowserNode AddChild(BrowserNodeDefinition BrowserNodeDefinition);
        BrowserNodesEnumerator AllReferencedNodes(BrowserNodeDefinition BrowserNodeDefinition);
        BrowserFoldersEnumerator BrowserFolders { get; }
        BrowserNodeDefinition BrowserNodeDefinition { get; }
        BrowserNodesEnumerator BrowserNodes { get; }
        void Delete();
        void DoSelect();
        bool Expanded { get; set; }
        string FullPath { get; }
        BrowserNode InsertChild(BrowserNodeDefinition BrowserNodeDefinition, BrowserNode SiblingNode, bool InsertBefore);
        object NativeObject { get; }
        object Parent { get; }
        bool Visible { get; set; }
    }

    public partial interface BrowserNodeDefinition
    {
        bool BuiltIn { get; }
        BrowserNodeDisplayStateEnum DisplayState { get; set; }
        string Label { get; }
        bool Visible { get; set; }
    }

    public partial interface BrowserPane
    {
        void Activate();
        void Delete();
        string InternalName { get; }
        event BrowserPaneSink_OnActivateEventHandler OnActivate;
        event BrowserPaneSink_OnDeactivateEventHandler OnDeactivate;
        event BrowserPaneSink_OnHelpEventHandler OnHelp;
        void Refresh();
        BrowserNode TopNode { get; }
        bool Visible { get; set; }
    }

    public partial interface BrowserPanesEvents
    {
        event BrowserPanesSink_OnBrowserNodeActivateEventHandler OnBrowserNodeActivate;
        event BrowserPanesSink_OnBrowserNodeGetDisplayObjectsEventHandler OnBrowserNodeGetDisplayObjects;
        event BrowserPanesSink_OnBrowserNodeLabelEditEventHandler OnBrowserNodeLabelEdit;
    }

    public partial interface ControlDefinition
    {
        void Execute();
        void Execute2(bool Synchronous);
        string ToolTipText { get; set; }
    }

    public partial interface ProgressiveToolTip
    {
        string Title { get; set; }
        stdole.IPictureDisp Image { get; set; }
    }

    public partial interface ChangeDefinition
    {
        ChangeProcessor CreateChangeProcessor();
        void Delete();
        string InternalName { get; }
        event ChangeDefinitionSink_OnReplayEventHandler OnReplay;
    }

    public partial interface ChangeProcessor
    {
        void Execute(Document Document);
        bool GlobalChangeProcess { get; set; }
        bool MergeWithPrevious { get; set; }
        event ChangeProcessorSink_OnExecuteEventHandler OnExecute;
        event ChangeProcessorSink_OnTerminateEventHandler OnTerminate;
        bool Transact { get; set; }
    }

    public partial interface ClientBrowserNodeDefinition : BrowserNodeDefinition
    {
        AttributeSets AttributeSets { get; }
        void Delete();
        ClientNodeResource Icon { get; set; }
        ClientNodeResource ExpandedIcon { get; set; }
        int Id { get; }
        void SetLabel(string Label);
        string StateIconToolTipText { get; set; }
        string ToolTipText { get; set; }
    }

    public partial interface ClientGraphics
    {
        int Count { get; }
        GraphicsNode get_ItemById(int Id);
    }

    public partial interface ClientNodeResource
    {
        stdole.IPictureDisp Icon { get; set; }
    }

    public partial interface ComponentDefinition
    {
        ObjectTypeEnum Type { get; }
    }

    public partial interface DockableWindow
    {
        void AddChild(System.IntPtr hWnd);
        void Delete();
        DockingStateEnum DisabledDockingStates { get; set; }
        DockingStateEnum DockingState { get; set; }
        bool IsCustomized { get; }
        bool Visible { get; set; }
    }

    public partial interface Document
    {
        BrowserPanes BrowserPanes { get; }
        string ModelStateName { get; }
        void Save2(bool SaveDependents = true, object DocumentsToSave = null);
    }

    public partial interface GraphicsDataSets
    {
        GraphicsNormalSet CreateNormalSet(int Id);
    }

    public partial interface GraphicsPrimitive
    {
        bool BurnThrough { get; set; }
        GraphicsColorSet ColorSet { get; set; }
        GraphicsCoordinateSet CoordinateSet { get; set; }
        void SetTransformBehavior(Point AnchorPoint, DisplayTransformBehaviorEnum Behavior, double PixelScale = 1);
    }

    public partial interface LineGraphics : GraphicsPrimitive
    {
    }

    public partial interface TriangleFanGraphics : GraphicsPrimitive
    {
        GraphicsNormalSet NormalSet { get; set; }
    }

    public partial interface TriangleStripGraphics : GraphicsPrimitive
    {
        GraphicsNormalSet NormalSet { get; set; }
    }

    public partial interface GraphicsNode
    {
        CurveGraphics AddCurveGraphics(object Curve);
        SurfaceGraphics AddSurfaceGraphics(object Surface);
        TriangleStripGraphics AddTriangleStripGraphics();
        string DisplayName { get; set; }
        bool Visible { get; set; }
        bool VisibleInActiveEditObject { get; set; }
    }

    public partial interface GraphicsNormalSet
    {
        void PutNormals(ref double[] Normals);
    }

    public partial interface InteractionEvents
    {
        bool InteractionDisabled { get; set; }
        InteractionGraphics InteractionGraphics { get; }
        string Name { get; set; }
        string StatusBarText { get; set; }
        TriadEvents TriadEvents { get; }
    }

    public partial interface InteractionGraphics
    {
        GraphicsDataSets GraphicsDataSets { get; }
        ClientGraphics PreviewClientGraphics { get; }
    }

    public partial interface MiniToolbar
    {
        MiniToolbarControls Controls { get; }
        void Delete();
        Point2d Position { get; set; }
        bool Visible { get; set; }
    }

    public partial interface MiniToolbarControls
    {
        MiniToolbarValueEditor AddValueEditor(string InternalName, string Text, ValueUnitsTypeEnum UnitsType, string Expression = "", string DisplayName = "");
    }

    public partial interface MiniToolbarValueEditor
    {
        void Delete();
        event MiniToolbarValueEditorSink_OnChangeEventHandler OnChange;
        double Value { get; set; }
    }

    public partial interface ModelStates
    {
        ModelState ActiveModelState { get; }
    }

    public partial interface ModelingEvents
    {
        event ModelingEventsSink_OnDeleteEventHandler OnDelete;
        event ModelingEventsSink_OnParameterChangeEventHandler OnParameterChange;
    }

    public partial interface MouseEvents
    {
        bool MouseMoveEnabled { get; set; }
        event MouseEventsSink_OnMouseClickEventHandler OnMouseClick;
        event MouseEventsSink_OnMouseDoubleClickEventHandler OnMouseDoubleClick;
        event MouseEventsSink_OnMouseLeaveEventHandler OnMouseLeave;
        event MouseEventsSink_OnMouseUpEventHandler OnMouseUp;
    }

    public partial interface NameValueMap
    {
        object this[string Name] { get; }
    }

    public partial interface NativeBrowserNodeDefinition : BrowserNodeDefinition
    {
        ClientNodeResource OverrideExpandedIcon { get; set; }
        ClientNodeResource OverrideStateIcon { get; set; }
        string ToolTipText { get; set; }
    }

    public partial interface ObjectCollection
    {
        void RemoveByObject(object Object);
    }

    public partial interface ObjectsEnumerator : System.Collections.IEnumerable
    {
        object this[int Index] { get; }
        int Count { get; }
    }

    public partial interface Parameter
    {
        ObjectTypeEnum Type { get; }
    }

    public partial interface PartComponentDefinition
    {
        AttributeSets AttributeSets { get; }
        ClientGraphicsCollection ClientGraphicsCollection { get; }
    }

    public partial interface PartDocument
    {
        BrowserPanes BrowserPanes { get; }
        DisplaySettings DisplaySettings { get; }
        GraphicsDataSetsCollection GraphicsDataSetsCollection { get; }
        UnitsOfMeasure UnitsOfMeasure { get; }
    }

    public partial interface PartEvents
    {
        event PartEventsSink_OnSurfaceBodyChangedEventHandler OnSurfaceBodyChanged;
    }

    public partial interface Plane
    {
        Point IntersectWithLine(Line Line, double Tolerance = 0);
    }

    public partial interface Point
    {
        Vector VectorTo(Point Point);
    }

    public partial interface Vector
    {
        UnitVector AsUnitVector();
    }

    public partial interface SelectEvents
    {
        void RemoveFromSelectedEntities(object Entity);
        ComponentOccurrence RestrictSelectionToOccurrence { get; set; }
    }

    public partial interface SelectSet : System.Collections.IEnumerable
    {
        void Remove(object Entity);
        void Select(object Entity);
        void SelectMultiple(ObjectCollection Entities);
    }

    public partial interface Transaction
    {
        string DisplayName { get; }
        _Document Document { get; }
        bool HasParentTransaction { get; }
    }

    public partial interface TransactionManager
    {
        Transactions CommittedTransactions { get; }
        void GoToCheckPoint(CheckPoint CheckPoint);
        CheckPoint SetCheckPoint();
        Transaction StartGlobalTransaction(Document DocumentObject, string DisplayName);
    }

    public partial interface TransientGeometry
    {
        Arc3d CreateArc3d(Point Center, UnitVector Normal, UnitVector ReferenceVector, double Radius, double StartAngle, double SweepAngle);
    }

    public partial interface TriadEvents
    {
        event TriadEventsSink_OnActivateEventHandler OnActivate;
        event TriadEventsSink_OnEndMoveEventHandler OnEndMove;
        event TriadEventsSink_OnEndSequenceEventHandler OnEndSequence;
        event TriadEventsSink_OnMoveEventHandler OnMove;
        event TriadEventsSink_OnStartMoveEventHandler OnStartMove;
        event TriadEventsSink_OnStartSequenceEventHandler OnStartSequence;
        event TriadEventsSink_OnTerminateEventHandler OnTerminate;
    }

    public partial interface UnitVector
    {
        double AngleTo(UnitVector UnitVector);
        bool IsPerpendicularTo(UnitVector UnitVector, double Tolerance = 0);
    }

    public partial interface UserCoordinateSystem
    {
        void Delete(bool RetainConsumedSketches = false, bool RetainDependentFeaturesAndSketches = false);
        WorkPlane XYPlane { get; }
        WorkPlane XZPlane { get; }
        WorkPlane YZPlane { get; }
    }

    public partial interface UserInputEvents
    {
        event UserInputEventsSink_OnActivateCommandEventHandler OnActivateCommand;
        event UserInputEventsSink_OnDragEventHandler OnDrag;
        event UserInputEventsSink_OnPreSelectEventHandler OnPreSelect;
        event UserInputEventsSink_OnSelectEventHandler OnSelect;
        event UserInputEventsSink_OnStopPreSelectEventHandler OnStopPreSelect;
        event UserInputEventsSink_OnUnSelectEventHandler OnUnSelect;
    }

    public partial interface UserInterfaceEvents
    {
        event UserInterfaceEventsSink_OnResetCommandBarsEventHandler OnResetCommandBars;
    }

    public partial interface Vector
    {
        bool IsEqualTo(Vector Vector, double Tolerance = 0);
    }

    public partial interface View
    {
        Camera Camera { get; }
    }

    public partial interface WorkPlane
    {
        void Delete(bool RetainDependents = false);
        object Parent { get; }
        bool Visible { get; set; }
    }

    public partial interface WorkPoint
    {
        bool Construction { get; set; }
    }

    public partial interface ButtonDefinitionObject : ButtonDefinition
    {
    }

    public partial interface BrowserPaneObject : BrowserPane
    {
    }

    public partial interface ClientBrowserNodeDefinitionObject : ClientBrowserNodeDefinition
    {
    }

    public partial interface BrowserNodesEnumerator
    {
        int Count { get; }
    }

    public partial interface BrowserPanes
    {
        BrowserPane ActivePane { get; }
        BrowserPane this[object Index] { get; }
        BrowserPane AddTransientTreeBrowserPane(string Name, string InternalName, BrowserNodeDefinition TopNodeDefinition);
        BrowserPane AddTreeBrowserPane(string Name, string InternalName, BrowserNodeDefinition TopNodeDefinition);
        BrowserPanesEvents BrowserPanesEvents { get; }
        ClientNodeResources ClientNodeResources { get; }
        ClientBrowserNodeDefinition CreateBrowserNodeDefinition(string Label, int Id, ClientNodeResource Icon, object CopyWithOwner = null, object CopyWithOwnerOptions = null, object HideIfEmpty = null, object ToolTipText = null);
        ClientBrowserNodeDefinition GetClientBrowserNodeDefinition(string ClientId, int Id);
        NativeBrowserNodeDefinition GetNativeBrowserNodeDefinition(object NativeObject);
        NativeBrowserNodeDefinition GetNativeBrowserNodeDefinitionWithOptions(object NativeObject, object Options = null);
    }

    public partial interface ChangeManager : System.Collections.IEnumerable
    {
        ChangeDefinitions Add(string ClientId);
    }

    public partial interface ChangeDefinitions : System.Collections.IEnumerable
    {
        ChangeDefinition Add(string InternalName, string DisplayName);
        string ClientId { get; }
    }

    public partial interface ColorSchemes
    {
        ApplicationFrameColorTypeEnum ApplicationFrameColor { get; }
    }

    public partial interface CommandBarControl
    {
        string InternalName { get; }
    }

    public partial interface CommandBarControls : System.Collections.IEnumerable
    {
    }

    public partial interface CommandBars : System.Collections.IEnumerable
    {
    }

    public partial interface CommandManager
    {
        MiniToolbar CreateMiniToolbar();
    }

    public partial interface CurveGraphics
    {
        Color Color { get; set; }
    }

    public partial interface DisplaySettings
    {
        GroundPlaneSettings GroundPlaneSettings { get; }
    }

    public partial interface GraphicsColorSet
    {
        IndexedProperty<int, Color> Color { get; }
    }

    public partial interface GraphicsDataSetsCollection
    {
        int Count { get; }
    }

    public partial interface ModelStateEvents
    {
        event ModelStateEventsSink_OnActivateModelStateEventHandler OnActivateModelState;
    }

    public partial interface Transactions
    {
        int Count { get; }
    }

    public partial interface UserCoordinateSystems
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")] UserCoordinateSystem this[int Index] { get; }
    }

    public partial interface UserInterfaceManager
    {
        Environment ActiveEnvironment { get; }
        DockableWindows DockableWindows { get; }
    }

    public partial interface WorkPoints
    {
        WorkPoint AddFixed(Point Point);
        [System.Runtime.CompilerServices.IndexerName("_Item")] WorkPoint this[int Index] { get; }
    }

    public partial interface Camera
    {
        Point Eye { get; }
        Point Target { get; }
        Point2d ModelToViewSpace(Point ModelPoint);
    }

    public partial interface ClientNodeResources
    {
        ClientNodeResource this[int Index] { get; }
        ClientNodeResource Add(string ClientId, int ResourceId, stdole.IPictureDisp Icon);
        int Count { get; }
    }

    public partial interface CommandControls
    {
        CommandControl AddButton(ButtonDefinition ButtonDefinition);
    }

    public partial interface DockableWindows
    {
        DockableWindow Add(string ClientId, string InternalName, string Title);
        DockableWindowsEvents Events { get; }
        DockableWindow this[string Index] { get; }
    }

    public partial interface DockableWindowsEvents
    {
        event DockableWindowsEventsSink_OnHideEventHandler OnHide;
    }

    public partial interface Environments : System.Collections.IEnumerable
    {
        Environment this[string Index] { get; }
    }

    public partial interface GroundPlaneSettings
    {
        UnitVector FrontDirection { get; }
        UnitVector UpDirection { get; }
    }

    public partial interface Ribbons : System.Collections.IEnumerable
    {
    }

    public partial interface RibbonTabs : System.Collections.IEnumerable
    {
        RibbonTab Add(string DisplayName, string InternalName, string ClientId);
        RibbonTab Add(string DisplayName, string InternalName, string ClientId, object UserArea, bool InsertAfterCurrent, bool DisplayPanelNames);
        RibbonTab this[string Index] { get; }
    }

    public partial interface RibbonPanels : System.Collections.IEnumerable
    {
        RibbonPanel Add(string DisplayName, string InternalName, string ClientId);
        RibbonPanel Add(string DisplayName, string InternalName, string ClientId, object StandardRibbonName, bool InsertAfter);
        RibbonPanel this[string Index] { get; }
    }

    public partial interface WorkPlaneProxy : WorkPlane
    {
        ComponentOccurrence ContainingOccurrence { get; }
    }

    public partial interface GraphicsDataSet
    {
        void Delete();
    }

    public delegate void ChangeDefinitionSink_OnReplayEventHandler(NameValueMap Context, out ChangeProcessor ResultProcessor);
    public delegate void ChangeProcessorSink_OnExecuteEventHandler(_Document Document, NameValueMap Context, ref bool Succeeded);
    public delegate void ChangeProcessorSink_OnTerminateEventHandler();
    public delegate void ModelingEventsSink_OnDeleteEventHandler(_Document DocumentObject, object Entity, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ModelingEventsSink_OnParameterChangeEventHandler(_Document DocumentObject, Parameter Parameter, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void BrowserPanesSink_OnBrowserNodeActivateEventHandler(object BrowserNodeDefinition, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void BrowserPanesSink_OnBrowserNodeGetDisplayObjectsEventHandler(object BrowserNodeDefinition, out ObjectCollection Objects, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void BrowserPanesSink_OnBrowserNodeLabelEditEventHandler(object BrowserNodeDefinition, string Label, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void PartEventsSink_OnSurfaceBodyChangedEventHandler(NameValueMap Context, EventTimingEnum BeforeOrAfter, out HandlingCodeEnum HandlingCode);

}
