// Stands in for the host program's COM interop API (namespace Inventor): the members that
// 007_DynamicContentAddInCommon and 012_LoginManager call.
namespace Inventor
{
    using System.Collections;

    public partial interface Application
    {
        ApplicationAddIns ApplicationAddIns { get; }
        DisplayOptions DisplayOptions { get; }
        ThemeManager ThemeManager { get; }
        TransientObjects TransientObjects { get; }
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
        void StopActiveCommand();
    }

    public partial interface ControlDefinition
    {
        bool Enabled { get; set; }
        ProgressiveToolTip ProgressiveToolTip { get; }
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
    }

    public partial interface RibbonTab
    {
        string KeyTip { get; set; }
    }

    public partial interface CommandControl
    {
        bool Visible { get; set; }
    }

    public partial interface Document
    {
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
