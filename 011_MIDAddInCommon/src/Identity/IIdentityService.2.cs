/*
 * Disposable service that asynchronously gets an analytics id from a user id and token.
 */
using System;
using System.Threading.Tasks;

namespace MID.AddIn.Common.Identity
{
    public interface IIdentityService: IDisposable
    {
        void Init(bool isStaging);
        Task<string> GetAnalyticsIdAsync(string userId, string token);
    }
}
