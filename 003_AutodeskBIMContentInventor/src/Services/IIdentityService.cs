/*
 * Asynchronously resolves an analytics id for a login; the id may be null.
 */
using System;
using System.Threading.Tasks;

namespace Autodesk.BIMContent.Inventor.Services;

interface IIdentityService : IDisposable
{
	Task<string?> GetAnalyticsIdAsync(LoginInfo loginInfo);
}
