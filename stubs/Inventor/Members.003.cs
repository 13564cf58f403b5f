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
    }

    public partial interface ClientNodeResource
    {
    }

    public partial interface ControlDefinitions
    {
    }

    public partial interface DocumentEvents
    {
    }

    public partial interface GraphicsColorSet
    {
    }

    public partial interface GraphicsCoordinateSet
    {
    }

    public partial interface GraphicsDataSets
    {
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
