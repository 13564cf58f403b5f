using System;
using System.Windows.Forms;
using System.Windows.Threading;

namespace DynamicContentAddIn.Common.WebView
{
    /// <summary>
    /// Wraps the browser control; disposing it releases the control.
    /// </summary>
    public interface IEmbeddedWebBrowser : IDisposable
    {
        Control BrowserControl { get; }

        Dispatcher CurrentDispatcher { get; }

        /// <summary>
        /// Navigates to an url address
        /// </summary>
        /// <param name="url">The url address</param>
        void NavigateTo(string url);

        /// <summary>
        /// Refresh the browser
        /// </summary>
        void ReloadBrowser();

        /// <summary>
        /// Registers a new javascript name pointing to a CLR object
        /// </summary>
        /// <param name="name">The name used to call functions from javascript</param>
        /// <param name="objectToBind">The registerd C#/CLR object</param>
        void RegisterJavascriptObject(string name, object objectToBind);

        string GetAddInVersionNumber();

        string GetApplicationVersionNumber();
    }
}
