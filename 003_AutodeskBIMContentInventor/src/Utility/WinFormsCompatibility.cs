/*
 * Wraps a WPF window's native handle as an IWin32Window so the window can be passed to Windows
 * Forms APIs that expect one. The handle is read at call time and is zero if the window has no
 * native handle yet.
 */
using System;
using System.Windows.Interop;

namespace Autodesk.BIMContent.Inventor.Utility
{ 
    public static class WinFormsCompatibility
    {
        private class Win32Window : System.Windows.Forms.IWin32Window
        {
            public Win32Window(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }

        public static System.Windows.Forms.IWin32Window GetIWin32Window(this System.Windows.Window window)
        {
            return new Win32Window(new WindowInteropHelper(window).Handle);
        }
    }
}
