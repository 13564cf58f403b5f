// Stands in for the host program's COM interop API (namespace Inventor): the members that
// 013_InvAddIn calls, and the add-in interfaces the host calls it through.
namespace Inventor
{
    public partial interface ApplicationAddInServer
    {
        object Automation { get; }
        void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime);
        void Deactivate();
        void ExecuteCommand(int CommandID);
    }

    public partial interface ApplicationAddInSite
    {
        Application Application { get; }
    }

    public partial interface Application
    {
        WebView ActiveWebView { get; }
        ApplicationEvents ApplicationEvents { get; }
        int MainFrameHWND { get; }
        SoftwareVersion SoftwareVersion { get; }
    }

    public partial interface ApplicationEvents
    {
        event ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocument;
        event ApplicationEventsSink_OnActivateWebViewEventHandler OnActivateWebView;
        event ApplicationEventsSink_OnApplicationOptionChangeEventHandler OnApplicationOptionChange;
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
