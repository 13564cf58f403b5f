using Autodesk.BIMContent.Inventor.UI;
using Inventor;
using System;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    /// <summary>
    /// Temporary suppression of browser OnChange re-entry while the request mutates
    /// document state. Without this, native wire edits can trigger a synchronous browser
    /// refresh against partially-rebuilt elements and invalidate COM proxies.
    /// </summary>
    internal sealed class CeBrowserOnChangeSuspender : IDisposable
    {
        /// <summary>
        /// The browser can be null, and in that case both suspending and resuming do nothing.
        /// </summary>
        private readonly CeBrowser browser;

        /// <summary>
        /// Create this object in a using block so that events are always resumed. Nested instances
        /// are not counted, so disposing the inner one resumes events while the outer one is still
        /// active.
        /// </summary>
        public CeBrowserOnChangeSuspender(Document document)
        {
            browser = CeDocumentManager.Instance.GetDocumentUIManager(document)?.Browser;
            if (browser != null)
            {
                browser.SuspendOnChangeEvents(true);
            }
        }

        public void Dispose()
        {
            if (browser != null)
            {
                browser.SuspendOnChangeEvents(false);
            }
        }
    }
}
