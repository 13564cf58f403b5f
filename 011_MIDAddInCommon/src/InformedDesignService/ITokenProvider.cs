/*
 * Supplies a token asynchronously with cancellation, and lets callers invalidate the current one.
 */
using System.Threading;
using System.Threading.Tasks;

namespace MID.AddIn.Common.InformedDesignService
{
    public interface ITokenProvider
    {
        Task<string> GetTokenAsync(CancellationToken cancellationToken);
        void InvalidateToken();
    }
}
