/*
 * Wraps a WinForms WebView2 control as the add-in's embedded browser. The constructor builds the
 * control with a per-user profile folder and an optional remote-debugging port, starts core
 * initialization without waiting for it, and navigates to the base URL. When the core is ready,
 * the completion handler blocks the page context menu and raises InitializationCompleted; only
 * after that can host objects be registered for script. F12 opens developer tools and F5 reloads.
 * Dispose unhooks the handlers and releases the control, and the finalizer sends Dispose to the
 * host dispatcher.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Threading;
using DynamicContentAddIn.Common.WebView;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using MID.AddIn.Common.Logger;

namespace InvAddIn.WebView
{
    class EmbeddedWebBrowser : IEmbeddedWebBrowser, IBrowserInitilizationCompleted
    {
        public WebView2 _browserControl;

        /// <summary>
        /// Any exception while building the control is logged and shown to the user rather than
        /// rethrown, so the object is still created, with BrowserControl left null in that case.
        /// </summary>
        public EmbeddedWebBrowser(string baseUrl, bool enableCDP)
        {
            BaseUrl = baseUrl;
            try
            {
                BrowserControl = CreateWebBrowser(baseUrl, enableCDP);
            }
            catch (Exception err)
            {
                Logger.Error("Error in EmbeddedWebBrowser", err);
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Profile data goes in a fixed subfolder of the current user's local application-data
        /// folder, and WebView2Folder nests one more level below it.
        /// </summary>
        private string AppDataPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Autodesk\\MID");
        private string WebView2Folder => Path.Combine(AppDataPath, "WebView2");

        public string BaseUrl { get; private set; }

        public IBrowserHostWindow HostWindow { get; private set; }

        /// <summary>
        /// The setter casts to WebView2, so assigning any other Control type throws
        /// InvalidCastException, while null passes through the cast.
        /// </summary>
        public Control BrowserControl { get => _browserControl; private set => _browserControl = (WebView2)value; }

        public event EventHandler InitializationCompleted;

        public Dispatcher CurrentDispatcher => HostApplication.CurrentDispatcher;

        public void NavigateTo(string url)
        {
            // The Uri constructor throws UriFormatException for relative or malformed strings such
            // as "page.html", so callers must pass absolute URLs.
            _browserControl.Source = new Uri(url);
        }

        public void ReloadBrowser()
        {
            _browserControl.Reload();
        }

        public void RegisterJavascriptObject(string name, Object objectToBind)
        {
            // The null-conditional makes this a silent no-op while the core is not yet
            // initialized.
            _browserControl.CoreWebView2?.AddHostObjectToScript(name, objectToBind);
        }

        public string GetAddInVersionNumber()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public string GetApplicationVersionNumber()
        {
            return HostApplication.VersionNumber;
        }

        public void Dispose()
        {
            // The null check means a second Dispose, or a Dispose after a failed constructor, only
            // suppresses finalization.
            if (BrowserControl != null)
            {
                if (_browserControl.CoreWebView2 != null)
                {
                    _browserControl.CoreWebView2.ContextMenuRequested -= CoreWebView2_ContextMenuRequested;
                }
                _browserControl.KeyDown -= WebBrowser_KeyDown;
                BrowserControl.Dispose();
                // Clearing the field is what turns later Dispose calls into no-ops.
                BrowserControl = null;
            }
            GC.SuppressFinalize(this);
        }

        ~EmbeddedWebBrowser()
        {
            // The control belongs to the UI thread, so it is released there.
            CurrentDispatcher?.BeginInvoke(new Action(Dispose));
        }

        private WebView2 CreateWebBrowser(String baseUrl, bool enableCDP)
        {
            var browser = new WebView2
            {
                Padding = new Padding(0),
                Dock = DockStyle.Fill
            };
            // Enable CDP on port 9222 if requested
            int cdpPort = 9222;
            // The environment is made from these properties when the control initializes, without
            // blocking, because the profile folder and the remote-debugging option only take effect
            // when the control is initialized with them.
            browser.CreationProperties = new CoreWebView2CreationProperties
            {
                UserDataFolder = WebView2Folder,
                AdditionalBrowserArguments = (enableCDP) ? $"--remote-debugging-port={cdpPort}" : null
            };
            // Not awaited, so CoreWebView2 stays null until InitializationCompleted fires;
            // RegisterJavascriptObject registers nothing before that and must wait for that
            // event.
            browser.EnsureCoreWebView2Async();
            browser.CoreWebView2InitializationCompleted += WebBrowser_CoreWebView2InitializationCompleted;
            browser.Source = new Uri(baseUrl);
            browser.KeyDown += WebBrowser_KeyDown;

            if (enableCDP)
            {
                Logger.Info($"CDP is available at port: {cdpPort}");
            }

            return browser;
        }

        private void WebBrowser_KeyDown(object sender, KeyEventArgs e)
        {
            // The two key checks are independent, and setting Handled stops the control from
            // processing the key any further.
            if (e.KeyCode == Keys.F12)
            {
                _browserControl.CoreWebView2?.OpenDevToolsWindow();               
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F5)
            {
                _browserControl.Reload();
                e.Handled = true;
            }
        }

        private void WebBrowser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            var embeddedBrowser = (WebView2)sender;

            // The handler is removed on first use, so this setup runs only once per control.
            embeddedBrowser.CoreWebView2InitializationCompleted -= WebBrowser_CoreWebView2InitializationCompleted;
            // CoreWebView2 is null when initialization failed, but InitializationCompleted is
            // still raised, so subscribers should check e.IsSuccess.
            if (embeddedBrowser.CoreWebView2 != null)
            {
                embeddedBrowser.CoreWebView2.ContextMenuRequested += CoreWebView2_ContextMenuRequested;
            }

            InitializationCompleted?.Invoke(this, e);
        }

        private void CoreWebView2_ContextMenuRequested(object sender, CoreWebView2ContextMenuRequestedEventArgs e)
        {
            // Marking the request handled without adding items means no context menu is shown.
            e.Handled = true;
        }
    }
}
