// Stands in for the host program's COM interop API (namespace Inventor): the members that
// 013_InvAddIn calls.
namespace Inventor
{
    public partial interface Application
    {
        WebView ActiveWebView { get; }
        SoftwareVersion SoftwareVersion { get; }
    }

    public partial interface ApplicationEvents
    {
        event ApplicationEventsSink_OnActivateWebViewEventHandler OnActivateWebView;
        event ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument;
    }

    public partial interface SoftwareVersion
    {
        string DisplayVersion { get; }
    }

    public partial interface WebView
    {
        string InternalName { get; }
    }
}
