using System;
using System.Runtime.InteropServices;

namespace Autodesk.BIMContent.Inventor.UI
{
    /// <summary>
    /// The user32 calls the browser uses to bring the host window forward and send it a key.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);
    }

}
