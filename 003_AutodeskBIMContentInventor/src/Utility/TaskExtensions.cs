/*
 * Lets a caller stop waiting on a task when a token is canceled, while the original task keeps
 * running; a task that has already completed is returned unchanged.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Autodesk.BIMContent.Inventor.Utility;

internal static class TaskExtensions
{
    public static Task<T> WithCancellation<T>(this Task<T> task, CancellationToken cancellationToken)
    {
        if (!task.IsCompleted)
        {
            // GetResult returns the value or rethrows the task's own exception.
            return task.ContinueWith(completedTask => completedTask.GetAwaiter().GetResult(),
                cancellationToken,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }

        return task;
    }
}
