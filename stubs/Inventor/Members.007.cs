// Stands in for the host program's COM interop API (namespace Inventor): the members that
// 007_DynamicContentAddInCommon and 012_LoginManager call.
namespace Inventor
{
    using System.Collections;

    public delegate void ButtonDefinitionSink_OnExecuteEventHandler(NameValueMap Context);

    public partial interface Application
    {
        ApplicationAddIns ApplicationAddIns { get; }
        CommandManager CommandManager { get; }
        DisplayOptions DisplayOptions { get; }
        Documents Documents { get; }
        ThemeManager ThemeManager { get; }
        TransientObjects TransientObjects { get; }
        UserInterfaceManager UserInterfaceManager { get; }
    }

    public partial interface ApplicationAddIns
    {
        ApplicationAddIn get_ItemById(string ClientId);
    }

    public partial interface ApplicationAddIn
    {
        object Automation { get; }
        void Activate();
    }

    public partial interface CommandManager
    {
        CommandCategories CommandCategories { get; }
        ControlDefinitions ControlDefinitions { get; }
        void StopActiveCommand();
    }

    public partial interface ControlDefinitions : IEnumerable
    {
        ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId = null, string DescriptionText = "", string ToolTipText = "", object StandardIcon = null, object LargeIcon = null, ButtonDisplayEnum ButtonDisplay = ButtonDisplayEnum.kDisplayTextInLearningMode);
    }

    public partial interface ControlDefinition
    {
        bool Enabled { get; set; }
        string InternalName { get; }
        object LargeIcon { get; set; }
        ProgressiveToolTip ProgressiveToolTip { get; }
        object StandardIcon { get; set; }
        void Delete();
    }

    public partial interface ButtonDefinition : ControlDefinition
    {
        event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;
    }

    public partial interface ProgressiveToolTip
    {
        string Description { get; set; }
        string ExpandedDescription { get; set; }
    }

    public partial interface CommandCategories : IEnumerable
    {
        CommandCategory Add(string DisplayName, string InternalName, object ClientId = null);
    }

    public partial interface CommandCategory
    {
        string InternalName { get; }
        void Add(ControlDefinition ControlDefinition);
        void Delete();
    }

    public partial interface ThemeManager
    {
        Theme ActiveTheme { get; }
    }

    public partial interface Theme
    {
        string Name { get; }
    }

    public partial interface UserInterfaceManager
    {
        UserInterfaceStyleEnum InterfaceStyle { get; }
        Ribbons Ribbons { get; }
    }

    public partial interface Ribbons : IEnumerable
    {
    }

    public partial interface Ribbon
    {
        string InternalName { get; }
        RibbonTabs RibbonTabs { get; }
    }

    public partial interface RibbonTabs : IEnumerable
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")] RibbonTab this[object Index] { get; }
        RibbonTab Add(string DisplayName, string InternalName, string ClientId, string TargetTab = "", bool InsertBeforeTargetTab = false, bool Contextual = false);
    }

    public partial interface RibbonTab
    {
        string KeyTip { get; set; }
        RibbonPanels RibbonPanels { get; }
        void Delete();
    }

    public partial interface RibbonPanels : IEnumerable
    {
        RibbonPanel Add(string DisplayName, string InternalName, string ClientId, string TargetPanel = "", bool InsertBeforeTargetPanel = false);
    }

    public partial interface RibbonPanel
    {
        CommandControls CommandControls { get; }
        bool Visible { get; set; }
    }

    public partial interface CommandControls : IEnumerable
    {
        CommandControl AddButton(ButtonDefinition ButtonDefinition, bool UseLargeIcon = false, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false);
    }

    public partial interface CommandControl
    {
        string KeyTip { get; set; }
        bool Visible { get; set; }
    }

    public partial interface Document
    {
        bool Dirty { get; set; }
        string FullFileName { get; }
        string InternalName { get; }
        PropertySets PropertySets { get; }
        DocumentsEnumerator ReferencedDocuments { get; }
        stdole.IPictureDisp Thumbnail { get; }
        void Activate();
        void Close(bool SkipSave = false);
        void Update2(bool AcceptErrorsAndContinue = false);
    }

    public partial interface Documents : IEnumerable
    {
        DocumentsEnumerator VisibleDocuments { get; }
    }

    public partial interface DocumentsEnumerator : IEnumerable
    {
        int Count { get; }
    }

    public partial interface PartDocument
    {
        ObjectVisibility ObjectVisibility { get; }
    }

    public partial interface AssemblyDocument
    {
        ObjectVisibility ObjectVisibility { get; }
    }

    public partial interface PartComponentDefinition
    {
        BIMComponent BIMComponent { get; }
    }

    public partial interface AssemblyComponentDefinition
    {
        BIMComponent BIMComponent { get; }
    }

    public partial interface BIMComponent
    {
        void ExportBuildingComponent(object Target);
    }

    public partial interface ModelStates : IEnumerable
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")] ModelState this[object Index] { get; }
    }

    public partial interface ModelState
    {
        string Name { get; }
        void Activate();
    }

    public partial interface Parameter
    {
        ParametersEnumerator DrivenBy { get; }
        ExpressionList ExpressionList { get; }
        bool IsKey { get; }
        ParameterTypeEnum ParameterType { get; }
    }

    public partial interface ParametersEnumerator
    {
        int Count { get; }
    }

    public partial interface ExpressionList
    {
        int Count { get; }
        string[] GetExpressionList();
    }

    public partial interface Property
    {
        string DisplayName { get; }
        int PropId { get; }
    }

    public partial interface UnitsOfMeasure
    {
        object GetValueFromExpression(string Expression, object UnitsSpecifier);
    }

    public partial interface NameValueMap
    {
        int Count { get; }
    }

    public partial interface ObjectVisibility
    {
        bool AllWorkFeatures { get; set; }
        bool Sketches { get; set; }
        bool Sketches3D { get; set; }
    }

    public partial interface DisplayOptions
    {
        bool DisplaySilhouettes { get; set; }
        bool Show3DIndicator { get; set; }
        bool SolidLinesForHiddenEdges { get; set; }
    }

    public partial interface TransientObjects
    {
        Camera CreateCamera();
        Color CreateColor(byte Red, byte Green, byte Blue, double Opacity = 1);
    }

    public partial interface Camera
    {
        object SceneObject { get; set; }
        ViewOrientationTypeEnum ViewOrientationType { get; set; }
        void ApplyWithoutTransition();
        void Fit();
        void SaveAsBitmap(string FullFileName, int Width, int Height, object TopColor = null, object BottomColor = null);
    }
}
