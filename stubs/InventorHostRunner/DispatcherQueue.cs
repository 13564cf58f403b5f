// Stands in for the part of the host's Windows message loop that runs what the add-ins queue on the
// WPF dispatcher of its thread (Dispatcher.Invoke from a worker thread): Mono's WinForms loop does not.
extern alias wpf;
using System;
using wpf::System.Windows.Threading;

namespace InventorHostRunner
{
    internal static class DispatcherQueue
    {
        /// <summary>Runs every operation queued on this thread's dispatcher so far.</summary>
        public static void Run()
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.SystemIdle, (Action)(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }
    }
}
