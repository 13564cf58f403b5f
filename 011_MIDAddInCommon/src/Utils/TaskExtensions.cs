using System.Threading;
using System.Threading.Tasks;

namespace MID.AddIn.Common.Utils
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Sets task cancellation token
        /// </summary>
        /// <typeparam name="T">Result type for the task.</typeparam>
        /// <param name="task">Task.</param>
        /// <param name="cancellationToken">Cancellation token linked with task.</param>
        public static Task<T> WithCancellation<T>(this Task<T> task, CancellationToken cancellationToken)
        {
            // An already finished task is returned unchanged, and the token is ignored.
            if (task.IsCompleted)
                return task;

            // Cancelling the token cancels only the returned task while the original keeps
            // running; GetResult rethrows the original exception unwrapped.
            return task.ContinueWith(
                completedTask => completedTask.GetAwaiter().GetResult(),
                cancellationToken,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }
    }
}
