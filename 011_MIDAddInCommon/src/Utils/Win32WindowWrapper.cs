using System;
using System.Windows.Forms;

namespace MID.AddIn.Common.Utils
{
    /// <summary>
    /// Exposes a raw native handle as an IWin32Window; it never owns or releases it.
    /// </summary>
    public class Win32WindowWrapper : IWin32Window
    {
        private readonly nint m_hwnd;

        public Win32WindowWrapper(nint handle)
        {
            m_hwnd = handle;
        }

        /// <summary>
        /// Retrieves the handle used to create the wrapper.
        /// </summary>
        public nint Handle
        {
            get { return m_hwnd; }
        }
    }
}
