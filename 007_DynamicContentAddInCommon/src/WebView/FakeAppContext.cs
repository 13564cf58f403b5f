using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicContentAddIn.Common.WebView
{
    /// <summary>
    /// Window placement kept in memory for the session, one per host window type, so a window
    /// reopens where the last one of its type closed.
    /// </summary>
    public class FakeAppContext
    {
        private static readonly Dictionary<BrowserHostWindowType, FakeAppContext> Instances = new Dictionary<BrowserHostWindowType, FakeAppContext>();

        public static FakeAppContext GetInstance(BrowserHostWindowType windowType)
        {
            if (!Instances.TryGetValue(windowType, out var appContext))
            {
                appContext = new FakeAppContext();
                Instances[windowType] = appContext;
            }

            return appContext;
        }

        public bool IsAddInWindowStateCached { get; set; }

        public Point AddInWindowLocation { get; set; }

        public Size AddInWindowSize { get; set; }

        public FormWindowState AddInWindowState { get; set; }
    }
}
