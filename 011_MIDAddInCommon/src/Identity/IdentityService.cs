/*
 * Fetches a user's analytics id from an HTTP identity API with a bearer token. GetInstance hands
 * out one static instance whose HttpClient is created by Init, so Init must come first. Before
 * Init, a call fails inside the try and returns null. GetAnalyticsIdAsync builds the URL from
 * ApiUrl, or from a built-in host chosen by the staging flag. It sends a GET and returns
 * analyticsId, or null on bad input, a non-success status or any exception.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using MID.AddIn.Common.Logger;

using Newtonsoft.Json;

namespace MID.AddIn.Common.Identity
{
    public class IdentityService : IIdentityService, IDisposable
    {
        private static IIdentityService instance;
        private bool m_isStaging;
        private HttpClient m_httpClient;

        /// <summary>
        /// The private constructor forces callers through GetInstance.
        /// </summary>
        private IdentityService() { }

        /// <summary>
        /// The identity API's address from a host's setting; null keeps the built-in hosts.
        /// </summary>
        public static string ApiUrl { get; set; }

        /// <summary>
        /// Method to get the singleton instance.
        /// </summary>
        /// <returns>IdentityService instance</returns>
        public static IIdentityService GetInstance()
        {
            if (instance == null)
            {
                instance = new IdentityService();
            }
            return instance;
        }

        public void Init(bool isStaging)
        {
            // Calling Dispose first releases the previous client when Init runs again.
            Dispose();
            m_isStaging = isStaging;
            m_httpClient = new HttpClient();
            // A request over 10 seconds throws, and the catch below turns that into null.
            m_httpClient.Timeout = TimeSpan.FromSeconds(10);
        }

        /// <summary>
        /// This method fetches the user's analytics id.
        /// </summary>
        /// <param name="userId">The userId for the user whose analytics id is requested.</param>
        /// <param name="token">Authorization token</param>
        /// <returns>The user's analytics id, or null if it could not be fetched.</returns>
        public async Task<string> GetAnalyticsIdAsync(string userId, string token)
        {
            // Blank input returns null without sending a request.
            if (string.IsNullOrWhiteSpace(userId) || string.IsNullOrWhiteSpace(token))
            {
                return null;
            }

            try
            {
                string urlEndpoint = GetEndpointUrl(userId);

                // The header name comes from the enum's name, "Authorization", and the value is
                // "Bearer " plus the token.
                using var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(urlEndpoint),
                    Headers = { { HttpRequestHeader.Authorization.ToString(), "Bearer " + token } }
                };

                using HttpResponseMessage response = await m_httpClient.SendAsync(request).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = await response.Content.ReadAsStringAsync();
                    var identity = JsonConvert.DeserializeObject<Identity>(jsonResponse);
                    return identity.AnalyticsId;
                }
                else
                {
                    // Non-success statuses return null without logging.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // This also catches a null client when Init was never called.
                Logger.Logger.Error("Error in GetAnalyticsIdAsync", ex);
                return null;
            }
        }

        public void Dispose()
        {
            m_httpClient?.Dispose();
            m_httpClient = null;
        }

        private string GetEndpointUrl(string userId)
        {
            string prefix = "developer" + (m_isStaging ? "-stg" : "");
            // Trailing slashes on ApiUrl are trimmed so the path joins with one slash. When ApiUrl
            // is null, the host is built from prefix, which is "developer" or "developer-stg".
            string urlEndpoint = $"{ApiUrl?.TrimEnd('/') ?? $"https://{prefix}.api.autodesk.com"}/identity/v1/users/{userId}/analytics";

            return urlEndpoint;
        }
    }

    internal class Identity
    {
        /// <summary>
        /// Ignore leaves AnalyticsId null when the field is null or missing.
        /// </summary>
        [JsonProperty(PropertyName = "analyticsId", NullValueHandling = NullValueHandling.Ignore)]
        public string AnalyticsId { get; set; }
    }
}
