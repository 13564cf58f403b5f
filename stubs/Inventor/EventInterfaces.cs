// Stands in for the host program's COM interop API (namespace Inventor): the _Event interfaces that its event providers implement.
namespace Inventor
{
    public partial interface BrowserPaneSink_Event
    {
    }

    public partial interface DockableWindowsEventsSink_Event
    {
    }

    public partial interface FileUIEventsSink_Event
    {
    }

    public partial interface IRxDocumentEvents_Event
    {
    }

    public partial interface IRxFileAccessEvents_Event
    {
    }

    public partial interface IRxFileUIEvents_Event
    {
    }

    public partial interface KeyboardEventsSink_Event
    {
    }

    public partial interface ManipulatorEventsSink_Event
    {
    }

    public partial interface MeasureEventsSink_Event
    {
    }

    public partial interface MiniToolbarComboBoxSink_Event
    {
    }

    public partial interface MiniToolbarDropdownSink_Event
    {
    }

    public partial interface MiniToolbarTextBoxSink_Event
    {
    }

    public partial interface ModelStateEventsSink_Event
    {
    }

    public partial interface MouseEventsSink_Event
    {
    }

    public partial interface SelectEventsSink_Event
    {
    }

    public partial interface TransactionEventsSink_Event
    {
    }

    public partial interface UserInputEventsSink_Event
    {
    }

    public partial interface UserInterfaceEventsSink_Event
    {
    }
}
