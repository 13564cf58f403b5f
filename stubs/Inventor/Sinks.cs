// Stands in for the host program's COM interop API (namespace Inventor): the outgoing (sink) interfaces that its sink helpers implement.
namespace Inventor
{
    public partial interface ApplicationEventsSink
    {
    }

    public partial interface BalloonTipSink
    {
    }

    public partial interface BrowserPaneSink
    {
    }

    public partial interface DockableWindowsEventsSink
    {
    }

    public partial interface IRxDocumentEvents
    {
    }

    public partial interface IRxFileAccessEvents
    {
    }

    public partial interface IRxTransactionEvents
    {
    }

    public partial interface KeyboardEventsSink
    {
    }

    public partial interface ManipulatorEventsSink
    {
    }

    public partial interface MeasureEventsSink
    {
    }

    public partial interface MiniToolbarComboBoxSink
    {
    }

    public partial interface MiniToolbarDropdownSink
    {
    }

    public partial interface MiniToolbarSink
    {
    }

    public partial interface MiniToolbarTextBoxSink
    {
    }

    public partial interface MiniToolbarValueEditorSink
    {
    }

    public partial interface ModelStateEventsSink
    {
    }

    public partial interface MouseEventsSink
    {
    }

    public partial interface SelectEventsSink
    {
    }

    public partial interface TransactionEventsSink
    {
    }

    public partial interface TriadEventsSink
    {
    }

    public partial interface UserInputEventsSink
    {
    }

    public partial interface UserInterfaceEventsSink
    {
    }
}
