// Stands in for the host program's COM interop API (namespace Inventor): the types and members that
// part 003 (the BIM add-in) calls, with the signatures its call sites need.
namespace Inventor
{
    public partial interface BrowserNode
    {
    }

    public partial interface BrowserNodeDefinition
    {
    }

    public partial interface BrowserPane
    {
    }

    public partial interface BrowserPanesEvents
    {
    }

    public partial interface ButtonDefinition
    {
    }

    public partial interface ChangeDefinition
    {
    }

    public partial interface ChangeProcessor
    {
    }

    public partial interface CheckPoint
    {
    }

    public partial interface ClientBrowserNodeDefinition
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

    public partial interface ControlDefinitions
    {
        ControlDefinition this[object Index] { get; }
    }

    public partial interface DocumentEvents
    {
    }

    public partial interface GraphicsColorSet
    {
        Color this[int Index] { get; }
    }

    public partial interface GraphicsCoordinateSet
    {
    }

    public partial interface GraphicsDataSets
    {
        GraphicsDataSet this[int Index] { get; }
        string ClientId { get; }
    }

    public partial interface GraphicsIndexSet
    {
    }

    public partial interface GraphicsNode
    {
    }

    public partial interface GraphicsNormalSet
    {
    }

    public partial interface InteractionEvents
    {
    }

    public partial interface InteractionGraphics
    {
    }

    public partial interface LineGraphics
    {
    }

    public partial interface LineStripGraphics
    {
    }

    public partial interface MiniToolbar
    {
    }

    public partial interface MiniToolbarValueEditor
    {
    }

    public partial interface ModelingEvents
    {
    }

    public partial interface MouseEvents
    {
    }

    public partial interface NativeBrowserNodeDefinition
    {
    }

    public partial interface SelectEvents
    {
    }

    public partial interface SelectSet
    {
        object this[int Index] { get; }
    }

    public partial interface SurfaceGraphics
    {
    }

    public partial interface TextGraphics
    {
    }

    public partial interface TransactionEvents
    {
    }

    public partial interface TriadEvents
    {
    }

    public partial interface TriangleFanGraphics
    {
    }

    public partial interface TriangleGraphics
    {
    }

    public partial interface TriangleStripGraphics
    {
    }

    public partial interface UserInterfaceEvents
    {
    }

    public partial interface UserInputEvents
    {
    }

    public partial interface PartEvents
    {
    }

    public partial interface AssemblyEvents
    {
    }

    public partial interface ApplicationEvents
    {
    }

    public partial interface ApplicationAddInSite
    {
    }

    public partial interface ApplicationAddInServer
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

    public partial interface ColorSchemes
    {
    }

    public partial interface CommandBarControls
    {
    }

    public partial interface CommandManager
    {
    }

    public partial interface CurveGraphics
    {
    }

    public partial interface DisplaySettings
    {
    }

    public partial interface EnvironmentManager
    {
    }

    public partial interface GraphicsDataSetsCollection
    {
        GraphicsDataSets this[int Index] { get; }
    }

    public partial interface ModelStateEvents
    {
    }

    public partial interface SoftwareVersion
    {
    }

    public partial interface UserInterfaceManager
    {
    }

    public partial interface Application
    {
        object ActiveEditObject { get; }
        View ActiveView { get; }
        ApplicationEvents ApplicationEvents { get; }
        AssemblyEvents AssemblyEvents { get; }
        ColorSchemes ColorSchemes { get; }
        CommandManager CommandManager { get; }
        System.IntPtr MainFrameHWND { get; }
        ChangeManager ChangeManager { get; }
        ModelStateEvents ModelStateEvents { get; }
        ModelingEvents ModelingEvents { get; }
        PartEvents PartEvents { get; }
        bool SilentOperation { get; set; }
        SoftwareVersion SoftwareVersion { get; }
        string StatusBarText { get; set; }
        UserInterfaceManager UserInterfaceManager { get; }
    }

    public partial interface ApplicationAddInSite
    {
        Application Application { get; }
        InventorServer InventorServer { get; }
    }

    public partial interface ApplicationAddInServer
    {
        void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime);
        void Deactivate();
        void ExecuteCommand(int CommandID);
        object Automation { get; }
    }

    public partial interface ApplicationEvents
    {
        event ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocument;
        event ApplicationEventsSink_OnApplicationOptionChangeEventHandler OnApplicationOptionChange;
        event ApplicationEventsSink_OnCloseDocumentEventHandler OnCloseDocument;
        event ApplicationEventsSink_OnDocumentChangeEventHandler OnDocumentChange;
        event ApplicationEventsSink_OnNewDocumentEventHandler OnNewDocument;
        event ApplicationEventsSink_OnNewEditObjectEventHandler OnNewEditObject;
        event ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument;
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
        EnvironmentManager EnvironmentManager { get; }
        GraphicsDataSetsCollection GraphicsDataSetsCollection { get; }
        UnitsOfMeasure UnitsOfMeasure { get; }
    }

    public partial interface AssemblyEvents
    {
        event AssemblyEventsSink_OnOccurrenceChangeEventHandler OnOccurrenceChange;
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
        bool Enabled { get; set; }
        void Execute();
        void Execute2(bool Synchronous);
        void Delete();
        string InternalName { get; }
        stdole.IPictureDisp LargeIcon { get; set; }
        ProgressiveToolTip ProgressiveToolTip { get; }
        stdole.IPictureDisp StandardIcon { get; set; }
        string ToolTipText { get; set; }
    }

    public partial interface ButtonDefinition : ControlDefinition
    {
        event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;
        bool Pressed { get; set; }
    }

    public partial interface ProgressiveToolTip
    {
        string Title { get; set; }
        string Description { get; set; }
        string ExpandedDescription { get; set; }
        stdole.IPictureDisp Image { get; set; }
        bool IsProgressive { get; set; }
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
        GraphicsNode AddNode(int Id);
        string ClientId { get; }
        int Count { get; }
        GraphicsNode get_ItemById(int Id);
    }

    public partial interface ClientNodeResource
    {
        stdole.IPictureDisp Icon { get; set; }
    }

    public partial interface CommandBar
    {
        CommandBarControls Controls { get; }
        void Delete();
        string InternalName { get; }
    }

    public partial interface ComponentDefinition
    {
        ObjectTypeEnum Type { get; }
    }

    public partial interface ComponentOccurrence
    {
        bool HasSolidBody();
    }

    public partial interface ControlDefinitions
    {
        ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId = null, string DescriptionText = "", string ToolTipText = "", object StandardIcon = null, object LargeIcon = null, ButtonDisplayEnum ButtonDisplay = default);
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
        DocumentEvents DocumentEvents { get; }
        string FullFileName { get; }
        string ModelStateName { get; }
        PropertySets PropertySets { get; }
        DocumentsEnumerator ReferencedDocuments { get; }
        void Save2(bool SaveDependents = true, object DocumentsToSave = null);
        SelectSet SelectSet { get; }
        Views Views { get; }
    }

    public partial interface DocumentEvents
    {
        event DocumentEventsSink_OnChangeEventHandler OnChange;
        event DocumentEventsSink_OnChangeSelectSetEventHandler OnChangeSelectSet;
        event DocumentEventsSink_OnDeleteEventHandler OnDelete;
    }

    public partial interface Environment
    {
        string InternalName { get; }
    }

    public partial interface GraphicsColorSet
    {
        void Add(int Index, byte Red, byte Green, byte Blue);
    }

    public partial interface GraphicsCoordinateSet
    {
        void PutCoordinates(ref double[] Coordinates);
    }

    public partial interface GraphicsDataSets
    {
        int Count { get; }
        GraphicsColorSet CreateColorSet(int Id);
        GraphicsCoordinateSet CreateCoordinateSet(int Id);
        GraphicsIndexSet CreateIndexSet(int Id);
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
        double LineWeight { get; set; }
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
        LineGraphics AddLineGraphics();
        LineStripGraphics AddLineStripGraphics();
        SurfaceGraphics AddSurfaceGraphics(object Surface);
        TextGraphics AddTextGraphics();
        TriangleFanGraphics AddTriangleFanGraphics();
        TriangleGraphics AddTriangleGraphics();
        TriangleStripGraphics AddTriangleStripGraphics();
        void Delete();
        string DisplayName { get; set; }
        bool Selectable { get; set; }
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
        MouseEvents MouseEvents { get; }
        string Name { get; set; }
        event InteractionEventsSink_OnHelpEventHandler OnHelp;
        event InteractionEventsSink_OnTerminateEventHandler OnTerminate;
        SelectEvents SelectEvents { get; }
        void Start();
        string StatusBarText { get; set; }
        void Stop();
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

    public partial interface ModelState
    {
        string Name { get; }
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
        event MouseEventsSink_OnMouseDownEventHandler OnMouseDown;
        event MouseEventsSink_OnMouseLeaveEventHandler OnMouseLeave;
        event MouseEventsSink_OnMouseMoveEventHandler OnMouseMove;
        event MouseEventsSink_OnMouseUpEventHandler OnMouseUp;
    }

    public partial interface NameValueMap
    {
        int Count { get; }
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
        void Add(object Object);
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
        ParameterTypeEnum ParameterType { get; }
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
        EnvironmentManager EnvironmentManager { get; }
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
        void TransformBy(Matrix Matrix);
        Vector VectorTo(Point Point);
    }

    public partial interface Vector
    {
        UnitVector AsUnitVector();
    }

    public partial interface SelectEvents
    {
        void AddSelectionFilter(SelectionFilterEnum Filter);
        void AddToSelectedEntities(object Entity);
        void ClearSelectionFilter();
        bool Enabled { get; set; }
        event SelectEventsSink_OnPreSelectEventHandler OnPreSelect;
        event SelectEventsSink_OnPreSelectMouseMoveEventHandler OnPreSelectMouseMove;
        event SelectEventsSink_OnSelectEventHandler OnSelect;
        event SelectEventsSink_OnStopPreSelectEventHandler OnStopPreSelect;
        event SelectEventsSink_OnUnSelectEventHandler OnUnSelect;
        void RemoveFromSelectedEntities(object Entity);
        void ResetSelections();
        ComponentOccurrence RestrictSelectionToOccurrence { get; set; }
    }

    public partial interface SelectSet : System.Collections.IEnumerable
    {
        int Count { get; }
        void Remove(object Entity);
        void Select(object Entity);
        void SelectMultiple(ObjectCollection Entities);
    }

    public partial interface SketchEntity
    {
        object Parent { get; }
    }

    public partial interface Transaction
    {
        string DisplayName { get; }
        _Document Document { get; }
        bool HasParentTransaction { get; }
        bool MergeWithPrevious { get; set; }
    }

    public partial interface TransactionEvents
    {
        event TransactionEventsSink_OnRedoEventHandler OnRedo;
        event TransactionEventsSink_OnUndoEventHandler OnUndo;
    }

    public partial interface TransactionManager
    {
        Transactions CommittedTransactions { get; }
        void GoToCheckPoint(CheckPoint CheckPoint);
        CheckPoint SetCheckPoint();
        Transaction StartGlobalTransaction(Document DocumentObject, string DisplayName);
        TransactionEvents TransactionEvents { get; }
        Transaction _StartUnidentifiedTransaction();
    }

    public partial interface TransientGeometry
    {
        Arc3d CreateArc3d(Point Center, UnitVector Normal, UnitVector ReferenceVector, double Radius, double StartAngle, double SweepAngle);
        Line CreateLine(Point RootPoint, Vector Direction);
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
        event UserInputEventsSink_OnContextMenuEventHandler OnContextMenu;
        event UserInputEventsSink_OnDragEventHandler OnDrag;
        event UserInputEventsSink_OnPreSelectEventHandler OnPreSelect;
        event UserInputEventsSink_OnSelectEventHandler OnSelect;
        event UserInputEventsSink_OnStopPreSelectEventHandler OnStopPreSelect;
        event UserInputEventsSink_OnUnSelectEventHandler OnUnSelect;
    }

    public partial interface UserInterfaceEvents
    {
        event UserInterfaceEventsSink_OnEnvironmentChangeEventHandler OnEnvironmentChange;
        event UserInterfaceEventsSink_OnResetCommandBarsEventHandler OnResetCommandBars;
        event UserInterfaceEventsSink_OnResetEnvironmentsEventHandler OnResetEnvironments;
        event UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler OnResetRibbonInterface;
    }

    public partial interface Vector
    {
        bool IsEqualTo(Vector Vector, double Tolerance = 0);
    }

    public partial interface View
    {
        Camera Camera { get; }
        void Update();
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

    public partial interface Attribute
    {
        void Delete();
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

    public partial interface ClientGraphicsCollection
    {
        ClientGraphics Add(string ClientId);
    }

    public partial interface ColorSchemes
    {
        ApplicationFrameColorTypeEnum ApplicationFrameColor { get; }
        IconsColorTypeEnum IconsColor { get; }
    }

    public partial interface CommandBarControl
    {
        string InternalName { get; }
    }

    public partial interface CommandBarControls : System.Collections.IEnumerable
    {
        CommandBarControl AddButton(ButtonDefinition ButtonDefinition, int Before = 0);
        CommandBarControl AddPopup(CommandBar CommandBar, int Before = 0);
    }

    public partial interface CommandBars : System.Collections.IEnumerable
    {
        CommandBar Add(string DisplayName, string InternalName, CommandBarTypeEnum BarType, object ClientId = null);
    }

    public partial interface CommandManager
    {
        ControlDefinitions ControlDefinitions { get; }
        InteractionEvents CreateInteractionEvents();
        MiniToolbar CreateMiniToolbar();
        void StopActiveCommand();
        UserInputEvents UserInputEvents { get; }
    }

    public partial interface CurveGraphics
    {
        Color Color { get; set; }
    }

    public partial interface DisplaySettings
    {
        GroundPlaneSettings GroundPlaneSettings { get; }
    }

    public partial interface DocumentsEnumerator
    {
        int Count { get; }
    }

    public partial interface EnvironmentManager
    {
        void SetCurrentEnvironment(Environment Environment, string EditObjectId = "");
    }

    public partial interface GraphicsColorSet
    {
        IndexedProperty<int, Color> Color { get; }
        void set_Color(int Index, Color Color);
    }

    public partial interface GraphicsDataSetsCollection
    {
        GraphicsDataSets Add(string ClientId);
        int Count { get; }
    }

    public partial interface ModelStateEvents
    {
        event ModelStateEventsSink_OnActivateModelStateEventHandler OnActivateModelState;
    }

    public partial interface SoftwareVersion
    {
        string DisplayVersion { get; }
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
        CommandBars CommandBars { get; }
        DockableWindows DockableWindows { get; }
        Environments Environments { get; }
        UserInterfaceStyleEnum InterfaceStyle { get; }
        Ribbons Ribbons { get; }
        UserInterfaceEvents UserInterfaceEvents { get; }
    }

    public partial interface WorkPoints
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")] WorkPoint this[int Index] { get; }
    }

    public partial interface DrawingDocument
    {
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

    public partial interface CommandControl
    {
        string KeyTip { get; set; }
    }

    public partial interface CommandControls
    {
        CommandControl AddButton(ButtonDefinition ButtonDefinition, bool UseLargeIcon = false, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false);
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
        Environment Add(string DisplayName, string InternalName, object ClientId = null);
        Environment this[string Index] { get; }
    }

    public partial interface GroundPlaneSettings
    {
        UnitVector FrontDirection { get; }
        UnitVector UpDirection { get; }
    }

    public partial interface Ribbon
    {
        RibbonTabs RibbonTabs { get; }
    }

    public partial interface Ribbons : System.Collections.IEnumerable
    {
        Ribbon this[string Index] { get; }
    }

    public partial interface RibbonTab
    {
        void Delete();
        string InternalName { get; }
        string KeyTip { get; set; }
        RibbonPanels RibbonPanels { get; }
    }

    public partial interface RibbonTabs : System.Collections.IEnumerable
    {
        RibbonTab Add(string DisplayName, string InternalName, string ClientId, string UserArea = "", bool InsertAfterCurrent = false, bool DisplayPanelNames = false);
        RibbonTab this[string Index] { get; }
    }

    public partial interface RibbonPanel
    {
        CommandControls CommandControls { get; }
        bool Visible { get; set; }
    }

    public partial interface RibbonPanels : System.Collections.IEnumerable
    {
        RibbonPanel this[string Index] { get; }
        RibbonPanel Add(string DisplayName, string InternalName, string ClientId, string StandardRibbonName = "", bool InsertAfter = false);
    }

    public partial interface WorkPlaneProxy : WorkPlane
    {
        ComponentOccurrence ContainingOccurrence { get; }
    }

    public partial interface GraphicsDataSet
    {
        void Delete();
    }

    public delegate void ButtonDefinitionSink_OnExecuteEventHandler(NameValueMap Context);
    public delegate void ChangeDefinitionSink_OnReplayEventHandler(NameValueMap Context, out ChangeProcessor ResultProcessor);
    public delegate void ChangeProcessorSink_OnExecuteEventHandler(_Document Document, NameValueMap Context, ref bool Succeeded);
    public delegate void ChangeProcessorSink_OnTerminateEventHandler();
    public delegate void DocumentEventsSink_OnChangeEventHandler(CommandTypesEnum ReasonsForChange, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void DocumentEventsSink_OnChangeSelectSetEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void DocumentEventsSink_OnDeleteEventHandler(object Entity, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ModelingEventsSink_OnDeleteEventHandler(_Document DocumentObject, object Entity, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ModelingEventsSink_OnParameterChangeEventHandler(_Document DocumentObject, Parameter Parameter, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void BrowserPanesSink_OnBrowserNodeActivateEventHandler(object BrowserNodeDefinition, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void BrowserPanesSink_OnBrowserNodeGetDisplayObjectsEventHandler(object BrowserNodeDefinition, out ObjectCollection Objects, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void BrowserPanesSink_OnBrowserNodeLabelEditEventHandler(object BrowserNodeDefinition, string Label, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void AssemblyEventsSink_OnOccurrenceChangeEventHandler(_AssemblyDocument DocumentObject, ComponentOccurrence Occurrence, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void PartEventsSink_OnSurfaceBodyChangedEventHandler(NameValueMap Context, EventTimingEnum BeforeOrAfter, out HandlingCodeEnum HandlingCode);
    public delegate void InteractionEventsSink_OnTerminateEventHandler();
    public delegate void InteractionEventsSink_OnHelpEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

}
