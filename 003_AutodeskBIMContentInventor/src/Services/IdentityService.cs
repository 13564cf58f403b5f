using Autodesk.BIMContent.Inventor.API.Utility;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Autodesk.BIMContent.Inventor.Services
{
    /// <summary>
    /// Service responsible for API communication with Autodesk Identity Server.
    /// </summary>
    internal class IdentityService : IIdentityService, IDisposable
    {
        private readonly HttpClient _httpClient;
        private bool _isDisposed = false;

        /// <summary>
        /// The parameterless constructor creates its own client. The overload below accepts a
        /// client from the caller, and this service then owns it and disposes it.
        /// </summary>
        public IdentityService()
            : this(new HttpClient())
        {
        }

        internal IdentityService(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        private readonly string _baseUrl;

        public IdentityService(string baseUrl) : this(new HttpClient()) => _baseUrl = baseUrl;

        /// <summary>
        /// Gets the analytics id of the logged in user.
        /// </summary>
        /// <param name="loginInfo">Login details of user whose analytics id must be fetched.</param>
        /// <returns>Analytics id of the logged in user.</returns>
        public async Task<string> GetAnalyticsIdAsync(LoginInfo loginInfo)
        {
            string apiUrl = GetAnalyticsUrl(loginInfo);
            var request = new HttpRequestMessage()
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri(apiUrl),
                Headers =
                {
                    { System.Net.HttpRequestHeader.Authorization.ToString(), $"Bearer {loginInfo.OAuth2AccessToken}" }
                }
            };
            using (request)
            using (var response = await _httpClient.SendAsync(request).ConfigureAwait(false))
            {
                if (response.IsSuccessStatusCode)
                {
                    String responseBody = await response.Content.ReadAsStringAsync();
                    IdentityService.GetAnalyticsIdResponse responseObject = JsonConvert.DeserializeObject<IdentityService.GetAnalyticsIdResponse>(responseBody);
                    return responseObject.AnalyticsId;
                }
                else
                {
                    String errorString = await response.Content.ReadAsStringAsync();
                    throw new System.Net.Http.HttpRequestException(errorString);
                }
            }
        }

        /// <summary>
        /// Constructs URL to make a call to Autodesk Identity server and fetch analytics id of the user.
        /// </summary>
        /// <param name="loginInfo">Login details of Autodesk user.</param>
        /// <returns></returns>
        private string GetAnalyticsUrl(LoginInfo loginInfo)
        {
            // The address from the cloud configuration (its section already follows the
            // environment) comes first.
            if (_baseUrl != null)
            {
                return $"{_baseUrl.TrimEnd('/')}/identity/v1/users/{loginInfo.UserId}/analytics";
            }
            // Both Staging and Development use the staging host; only Production uses the
            // production host.
            if (loginInfo.Environment != ServerEnvironment.Production)
            {
                return $"https://developer-stg.api.autodesk.com/identity/v1/users/{loginInfo.UserId}/analytics";
            }
            else
            {
                return $"https://developer.api.autodesk.com/identity/v1/users/{loginInfo.UserId}/analytics";
            }
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Protected implementation of Dispose pattern.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            if (disposing)
            {
                _httpClient?.Dispose();
            }

            _isDisposed = true;
        }

        #endregion

        private class GetAnalyticsIdResponse
        {
            /// <summary>
            /// With NullValueHandling.Ignore, a missing or null analyticsId leaves AnalyticsId null
            /// instead of failing.
            /// </summary>
            [JsonProperty(PropertyName = "analyticsId", NullValueHandling = NullValueHandling.Ignore)]
            public string AnalyticsId { get; set; }
        }
    }
}
