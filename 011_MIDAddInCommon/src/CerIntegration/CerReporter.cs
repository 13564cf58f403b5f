using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MID.AddIn.Common;
using MID.AddIn.Common.Logger;

namespace MID.AddIn.Common.CerIntegration
{
    /// <summary>
    /// Sends crash reports to Autodesk CER using the host-process instance of cer.dll.
    ///
    /// This library attaches to the existing cer.dll instance and calls:
    ///   • CER_SetMultiStringParam(20002, appName)  — sets the app-name CER parameter
    ///   • CER_SendReport / CER_SendReportWithThread — triggers a minidump upload
    /// </summary>
    public sealed class CerReporter : IDisposable
    {
        // cer_be_constants.h
        private const int MultiStringKeyAppName = 20002;

        private readonly CerDll _cerDll;
        private readonly string _appName;

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        /// <summary>
        /// The app name is sent once, here, and is skipped when cer.dll is not loaded.
        /// </summary>
        public CerReporter(string appName)
        {
            _appName = appName;
            _cerDll = new CerDll();

            if (!_cerDll.IsLoaded)
            {
                Logger.Logger.Warn("[CER] CER DLL not loaded — crash reporting will be unavailable.");
                return;
            }

            _cerDll.SetMultiStringParam(MultiStringKeyAppName, _appName);
            Logger.Logger.Info("[CER] Attached to host CER instance successfully.");
        }

        /// <summary>
        /// Tries to send a crash report for an exception delivered via AppDomain.CurrentDomain.UnhandledException.
        /// </summary>
        public void HandleUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Every error is caught and logged, so nothing is thrown from inside the
            // unhandled-exception handler.
            try
            {
                if (!_cerDll.IsLoaded)
                {
                    return;
                }

                // Try to get the current exception pointers; fall back to rethrowing the managed
                // exception if none are available.
                IntPtr exceptionPointers = Marshal.GetExceptionPointers();

                // The rethrow exists only to run inside a catch, where GetExceptionPointers can
                // return pointers for this new throw; their native context is the rethrow site,
                // not the original fault.
                if (exceptionPointers == IntPtr.Zero)
                {
                    if (e.ExceptionObject is Exception ex)
                    {
                        try
                        {
                            ExceptionDispatchInfo.Capture(ex).Throw();
                        }
                        catch
                        {
                            // Must stay inside the catch block; outside it these pointers are no
                            // longer available.
                            exceptionPointers = Marshal.GetExceptionPointers();
                        }
                    }
                }

                // Still zero for a non-Exception object, but the report is sent anyway without
                // exception context.
                if (exceptionPointers == IntPtr.Zero)
                {
                    Logger.Logger.Warn("[CER] Could not obtain exception pointers; dump may lack exception context.");
                }

                Logger.Logger.Info("[CER] Sending crash report to CER...");
                _cerDll.SendReport(exceptionPointers, suspendProcess: false);
            }
            catch (Exception ex)
            {
                Logger.Logger.Error("[CER] Error in HandleUnhandledException", ex);
            }
        }

        /// <summary>
        /// Sends a manual report for a handled exception, capturing the current thread's
        /// call-stack. Use this from catch blocks where you want CER to receive the crash dump
        /// even though the exception is being swallowed.
        /// </summary>
        public bool SendManualReport()
        {
            if (!_cerDll.IsLoaded)
            {
                Logger.Logger.Warn("[CER] CER DLL not loaded — cannot send manual report.");
                return false;
            }

            // This is the native OS thread id; ManagedThreadId would not identify the thread to
            // cer.dll.
            uint threadId = GetCurrentThreadId();
            Logger.Logger.Info($"[CER] Sending manual report for thread {threadId}...");

            var result = _cerDll.SendReportWithThread(threadId, suspendProcess: false);
            Logger.Logger.Info($"[CER] Manual report send result: {result}");
            return result;
        }

        public void Dispose()
        {
            // Runs CER_Finalize in cer.dll. Afterwards HandleUnhandledException does nothing and
            // SendManualReport returns false.
            _cerDll?.Dispose();
        }
    }
}
