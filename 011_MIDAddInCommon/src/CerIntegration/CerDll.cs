/*
 * Calls functions exported by a native module that the host process has already loaded, without
 * loading or freeing it. GetFunc looks up an export whose name equals the name of the delegate
 * type and wraps the address in that delegate, so renaming a delegate changes which export is
 * called. Each public call looks up its export again. When the handle is zero or the export is
 * missing, the call does nothing and the bool calls return false. Dispose calls the finalize
 * export once and zeroes the handle, and after that every call does nothing.
 */
using System;
using System.Runtime.InteropServices;
using MID.AddIn.Common;
using MID.AddIn.Common.Logger;

namespace MID.AddIn.Common.CerIntegration
{
    /// <summary>
    /// Internal P/Invoke wrapper around cer.dll.
    /// The host process already loads cer.dll, so we obtain the module handle via GetModuleHandle.
    /// </summary>
    internal sealed class CerDll : IDisposable
    {
        /// <summary>
        /// The W entry point matches CharSet.Unicode, and SetLastError lets the constructor read
        /// the failure code.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandleW(string moduleName);

        /// <summary>
        /// No CharSet is given, so the name is passed as an ANSI string, which is the only form
        /// GetProcAddress accepts.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        /// <summary>
        /// Each delegate name must spell its export exactly, because GetFunc passes
        /// typeof(TDelegate).Name to GetProcAddress.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CER_Finalize();

        /// <summary>
        /// The bool arguments and the return value use default marshalling, a 4-byte Win32 BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool CER_SendReport(IntPtr exceptionPointers, bool suspendProcess);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool CER_SendReportWithThread(uint threadId, bool suspendProcess);

        /// <summary>
        /// The value is passed as a narrow char pointer. The public wrapper defaults maxCount to 1.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CER_SetMultiStringParam(
            int key,
            [MarshalAs(UnmanagedType.LPStr)] string value,
            int maxCount);

        /// <summary>
        /// Zero means the module was not found or Dispose has already run.
        /// </summary>
        private IntPtr _dll;

        public bool IsLoaded => _dll != IntPtr.Zero;

        public CerDll()
        {
            // Host process has already loaded cer.dll; we only need to get a handle.
            _dll = GetModuleHandleW(@"cer.dll");
            if (_dll == IntPtr.Zero)
            {
                // This is read right after GetModuleHandleW, so the code comes from that call.
                Logger.Logger.Warn($"[CER] cer.dll is not loaded in the host process (error {Marshal.GetLastWin32Error()}) — crash reporting will be unavailable.");
            }
        }

        private TDelegate GetFunc<TDelegate>() where TDelegate : Delegate
        {
            if (!IsLoaded)
            {
                return default;
            }

            // There is no cache, so every wrapper call repeats this lookup and logs again if the
            // export is missing.
            var pFunc = GetProcAddress(_dll, typeof(TDelegate).Name);
            if (pFunc == IntPtr.Zero)
            {
                Logger.Logger.Warn($"[CER] Function '{typeof(TDelegate).Name}' not found in cer.dll");
                return default;
            }

            // The delegate points into the module and is only valid while the host keeps the
            // module loaded.
            return Marshal.GetDelegateForFunctionPointer<TDelegate>(pFunc);
        }

        public void SetMultiStringParam(int key, string value, int maxCount = 1)
        {
            var f = GetFunc<CER_SetMultiStringParam>();
            f?.Invoke(key, value, maxCount);
        }

        public bool SendReport(IntPtr exceptionPointers, bool suspendProcess)
        {
            var f = GetFunc<CER_SendReport>();
            return f?.Invoke(exceptionPointers, suspendProcess) ?? false;
        }

        public bool SendReportWithThread(uint threadId, bool suspendProcess)
        {
            var f = GetFunc<CER_SendReportWithThread>();
            return f?.Invoke(threadId, suspendProcess) ?? false;
        }

        /// <summary>Calls CER_Finalize and releases the handle.</summary>
        public void Dispose()
        {
            // This guard makes Dispose idempotent, so CER_Finalize runs at most once.
            if (_dll != IntPtr.Zero)
            {
                GetFunc<CER_Finalize>()?.Invoke();
                // Only the field is cleared. GetModuleHandleW adds no reference, so there is
                // nothing to release.
                _dll = IntPtr.Zero;
            }
        }
    }
}
