using System.Threading.Tasks;

namespace MID.AddIn.Common.Identity
{
    /// <summary>
    /// Init must run before GetAnalyticsIdAsync; calling Init again disposes the earlier client and
    /// switches environment.
    /// </summary>
    public interface IIdentityService
    {
        /// <summary>
        /// Method initializes the service.
        /// </summary>
        /// <param name="isStaging">Whether to use the stage or prod version of the identity endpoint.</param>
        void Init(bool isStaging);

        /// <summary>
        /// This method fetches the user's analytics id.
        /// </summary>
        /// <param name="userId">The userId for the user whose analytics id is requested.</param>
        /// <param name="token">Authorization token</param>
        /// <returns>The user's analytics id, or null if it could not be fetched.</returns>
        Task<string> GetAnalyticsIdAsync(string userId, string token);
    }
}
