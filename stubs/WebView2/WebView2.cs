// Stands in for the WebView2 SDK (Microsoft.Web.WebView2.WinForms and .Core): the browser engine
// (the WebView2 runtime) can't be had here. The control keeps the page address and the host objects
// registered for script, and CoreWebView2.InvokeHostObjectMethod lets a host program do the page's
// part: call a registered object's method by name with arguments and get what it returns.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment
    {
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2ContextMenuRequestedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class CoreWebView2
    {
        private readonly Dictionary<string, object> hostObjects = new Dictionary<string, object>();

        /// <summary>The page address, as the control last navigated to it.</summary>
        public string Source { get; internal set; }

        public IReadOnlyDictionary<string, object> HostObjects => hostObjects;

        public event EventHandler<CoreWebView2ContextMenuRequestedEventArgs> ContextMenuRequested;

        public void AddHostObjectToScript(string name, object rawObject)
        {
            hostObjects[name] = rawObject ?? throw new ArgumentNullException(nameof(rawObject));
        }

        public void OpenDevToolsWindow()
        {
        }

        /// <summary>
        /// What the page does through chrome.webview.hostObjects: calls a public method of a registered
        /// object by name. Text arguments are converted to the method's parameter types.
        /// </summary>
        public object InvokeHostObjectMethod(string objectName, string methodName, params string[] args)
        {
            if (!hostObjects.TryGetValue(objectName, out var target))
            {
                throw new InvalidOperationException("No host object is registered as " + objectName);
            }

            var method = target.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length)
                ?? throw new MissingMethodException(target.GetType().Name, methodName);
            var values = method.GetParameters().Select((p, i) => ConvertArgument(args[i], p.ParameterType)).ToArray();
            return method.Invoke(target, values);
        }

        private static object ConvertArgument(string value, Type type)
        {
            if (value == null || type == typeof(string))
            {
                return value;
            }

            return type.IsEnum
                ? Enum.Parse(type, value, true)
                : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
        public string UserDataFolder { get; set; }

        public string AdditionalBrowserArguments { get; set; }
    }

    public class WebView2 : Control
    {
        private TaskCompletionSource<bool> initialization;
        private Uri source;

        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>The profile folder and browser arguments the core is created with; nothing here reads them.</summary>
        public CoreWebView2CreationProperties CreationProperties { get; set; }

        /// <summary>
        /// Setting it navigates; before the core exists the address is kept and used once it is ready.
        /// </summary>
        public Uri Source
        {
            get => source;
            set
            {
                source = value;
                if (CoreWebView2 != null)
                {
                    CoreWebView2.Source = value?.AbsoluteUri;
                }
            }
        }

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        /// <summary>
        /// Like the real control, the core is created later on the UI thread, once the control has a
        /// window; the completion event is raised then.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (initialization == null)
            {
                initialization = new TaskCompletionSource<bool>();
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(CompleteInitialization));
                }
            }

            return initialization.Task;
        }

        public void Reload()
        {
            Source = source;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (initialization != null && CoreWebView2 == null)
            {
                BeginInvoke(new MethodInvoker(CompleteInitialization));
            }
        }

        private void CompleteInitialization()
        {
            if (CoreWebView2 != null)
            {
                return;
            }

            CoreWebView2 = new CoreWebView2 { Source = source?.AbsoluteUri };
            CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs { IsSuccess = true });
            initialization.TrySetResult(true);
        }
    }
}
