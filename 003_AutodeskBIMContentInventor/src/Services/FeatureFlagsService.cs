/*
 * Keeps an in-memory set of feature-flag values for one user, fed by a single long-lived streaming
 * HTTP GET. The constructor starts the stream on a background task and blocks, polling every two
 * seconds for up to ten, until the first full flag set arrives; if none arrives it disposes itself
 * and throws. The stream loop reads lines, strips the data prefix, and either replaces the whole
 * dictionary or applies a single-flag update that raises OnFeatureFlagValueChanged when the value
 * differs. GetFeatureFlagValue reads from that dictionary, and Dispose cancels the shared token
 * source, which ends the stream loop.
 */
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.DynamicManager.Features;
using Autodesk.BIMContent.Inventor.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Autodesk.BIMContent.Inventor.Services
{
    #region FeatureFlagsServiceException

    /// <summary>
    /// Thrown by the FeatureFlagsService constructor when no full flag set arrives within the wait
    /// limit.
    /// </summary>
    public class FeatureFlagsServiceException : Exception
    {
        public FeatureFlagsServiceException()
        { }

        public FeatureFlagsServiceException(string message)
            : base(message)
        { }

        public FeatureFlagsServiceException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }

    #endregion

    /// <summary>
    ///     The purpose of this service is to leverage LaunchDarkly streaming, which will provide us control on 
    ///     enabling/disabling features and controlling how many users should receive a given feature. Internally, this 
    ///     service communicates with the client stream endpoint exposed by LD to fetch values for each user.
    /// </summary>
    internal class FeatureFlagsService : IFeatureFlagsService, IDisposable
    {
        #region Static Fields

        /// <summary>
        /// Upper bound on the constructor's wait; with the two-second poll the cache is checked at
        /// about 0, 2, 4, 6 and 8 seconds before giving up.
        /// </summary>
        private static readonly TimeSpan s_timeOutInSeconds = TimeSpan.FromSeconds(10);

        #endregion

        #region Constants

        /// <summary>
        /// Base address used when the constructor receives no clientStreamUrl.
        /// </summary>
        private const string ClientStreamUrl = "https://clientstream.launchdarkly.com";

        #endregion

        #region Private Fields

        /// <summary>
        /// Created by the streaming task's using block, so it is disposed when that block exits;
        /// Dispose may also dispose it earlier.
        /// </summary>
        private HttpClient? m_httpClient;

        /// <summary>
        /// Stays null until the first full payload; the constructor treats non-null as the ready
        /// signal, and GetFeatureFlagValue returns defaults while it is null.
        /// </summary>
        private Dictionary<string, FeatureFlagData>? m_featureFlags;

        /// <summary>
        /// Shared by the stream loop and Dispose; cancelling it interrupts a pending read and ends
        /// streaming.
        /// </summary>
        private CancellationTokenSource? m_cancellationTokenSource;

        private bool m_disposed;

        private readonly string m_clientStreamUrl;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised on the streaming task only when a single-flag update changes the cached value of
        /// a key already present.
        /// </summary>
        public event EventHandler<FeatureFlagEventArgs>? OnFeatureFlagValueChanged;

        #endregion

        #region Constructor

        public FeatureFlagsService(string mobileKey, string userKey, string clientStreamUrl = null)
        {
            m_clientStreamUrl = clientStreamUrl ?? ClientStreamUrl;
            Logger.Info("Initializing feature flags service with userKey: " + userKey);

            m_cancellationTokenSource = new CancellationTokenSource();
            // Fire-and-forget: StartFeatureFlagsDataStream catches its own exceptions, so the
            // constructor learns of success only through m_featureFlags.
            _ = Task.Run(async () => await StartFeatureFlagsDataStream(mobileKey, userKey));
            var startTime = DateTime.Now;
            while (DateTime.Now - startTime < s_timeOutInSeconds)
            {
                if (m_featureFlags != null)
                    break;

                // Blocks the calling thread, so constructing the service can take up to about ten
                // seconds.
                Task.Delay(2000).Wait();
            }

            var serviceInitializationTime = DateTime.Now - startTime;
            // Dispose runs before the throw so the background stream is cancelled rather than left
            // running for an instance the caller never receives.
            if (m_featureFlags == null)
            {
                var exceptionMessage = $"Service initialization timed out after {serviceInitializationTime.TotalSeconds} seconds.";
                Logger.Error(exceptionMessage);
                Dispose();
                throw new FeatureFlagsServiceException(exceptionMessage);
            }

            Logger.Info("Successfully initialized the feature flags service.");
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Get the feature flag value, for the given key, to use it within the application.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="featureFlagKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns>Feature flag value or default value of requested type in-case of failure.</returns>
        public T GetFeatureFlagValue<T>(string featureFlagKey, T defaultValue)
        {
            // A missing key, or a null cache before the first payload or after disposal, yields
            // defaultValue.
            if (m_featureFlags != null && m_featureFlags.TryGetValue(featureFlagKey, out var featureFlagData))
            {
                try
                {
                    // Convert.ChangeType turns the stored value into T; a value that cannot be
                    // converted throws, is logged, and defaultValue is returned.
                    var convertedValue = (T)Convert.ChangeType(featureFlagData.Value, typeof(T));
                    Logger.Info("Successfully fetched feature flag value with key = " + featureFlagKey);
                    return convertedValue;
                }
                catch (Exception e)
                {
                    Logger.Error($"Failed to convert value for feature with key = " + featureFlagKey + ".", e);
                    return defaultValue;
                }
            }
            else
            {
                Logger.Error($"Failed to fetch value for feature flag with key = " + featureFlagKey + "; using default value.");
                return defaultValue;
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Core Methods

        private async Task StartFeatureFlagsDataStream(string mobileKey, string userKey)
        {
            try
            {
                // Assigning the field inside using ties the client's lifetime to the stream.
                using (m_httpClient = new HttpClient())
                {
                    m_httpClient.BaseAddress = new Uri(m_clientStreamUrl);
                    m_httpClient.DefaultRequestHeaders.Add("Authorization", mobileKey);

                    // Ensure infinite timeout as this will now be a long lived connection
                    m_httpClient.Timeout = Timeout.InfiniteTimeSpan;

                    // A blank or null user key becomes "anonymous" so the request always carries a
                    // key.
                    userKey = string.IsNullOrWhiteSpace(userKey) ? "anonymous" : userKey;
                    var context = new Dictionary<string, string>()
                    {
                        { "key", userKey },
                        { "kind", "user" },
                    };
                    // The context becomes JSON such as {"key":"anonymous","kind":"user"}, which is
                    // UTF-8 encoded and base64'd into the request path.
                    string user = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(context)));

                    Logger.Info("Initiating feature flags data streaming with user=" + userKey + ".");
                    var request = new HttpRequestMessage(HttpMethod.Get, $"/meval/{user}");

                    // ResponseHeadersRead returns once headers arrive, so the open-ended body is
                    // read line by line instead of being buffered.
                    using (var response = await m_httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, m_cancellationTokenSource.Token))
                    {
                        // The thrown exception is caught by the general handler below, leaving
                        // m_featureFlags null so the constructor times out.
                        if (!response.IsSuccessStatusCode)
                        {
                            string message = "Failed to initiate feature flag data stream. " +
                                $"Server responded with HTTP status code: {response.StatusCode}";
                            Logger.Error(message);
                            throw new HttpRequestException(message);
                        }

                        Logger.Info("Successfully established connection with feature flags data streaming.");

                        using (var contentStream = await response.Content.ReadAsStreamAsync())
                        using (var reader = new StreamReader(contentStream))
                        {
                            while (!m_cancellationTokenSource.IsCancellationRequested)
                            {
                                // WithCancellation lets Dispose interrupt a read that is waiting
                                // for the next line; the resulting OperationCanceledException is
                                // logged as a normal stop.
                                var line = await reader.ReadLineAsync().WithCancellation(m_cancellationTokenSource.Token);
                                // Only lines containing "data" are parsed; other lines, such as
                                // blank separators, are skipped.
                                if (line != null && line.Contains("data"))
                                {
                                    // TrimStart strips any leading run of the characters d, a, t
                                    // and colon, so "data:{...}" becomes "{...}".
                                    var content = line.TrimStart("data:".ToCharArray());

                                    // A payload with a top-level string "key" is treated as a single flag
                                    // update; anything else is treated as the full flag set.
                                    if (JObject.Parse(content)["key"]?.Type == JTokenType.String)
                                    {
                                        Logger.Info("Successfully received single feature flag from server.");
                                        HandleSingleFeatureFlagData(content);
                                    }
                                    else
                                    {
                                        Logger.Info("Successfully received all feature flags from server.");
                                        HandleAllFeatureFlagsData(content);
                                    }
                                }
                                m_cancellationTokenSource.Token.ThrowIfCancellationRequested();
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                Logger.Info("Feature Flags data streaming operation cancelled.");
            }
            catch (Exception ex)
            {
                // After any other error the method returns; no new stream is opened and the cache
                // keeps its last values.
                Logger.Error("Unexpected error while streaming feature flags data: ", ex);
            }
        }

        /// <summary>
        /// Handle the feature flag data received from the streaming response.
        /// </summary>
        private void HandleAllFeatureFlagsData(string data)
        {
            // Replaces the whole dictionary, so a full payload also drops flags absent from it.
            m_featureFlags = JsonConvert.DeserializeObject<Dictionary<string, FeatureFlagData>>(data);

            // Copies each dictionary key into its FeatureFlagData, so cached entries and raised
            // events carry their own key.
            foreach (var featureFlag in m_featureFlags)
                featureFlag.Value.Key = featureFlag.Key;
        }

        private void HandleSingleFeatureFlagData(string data)
        {
            // A single update is ignored if it deserializes to null, names an unknown key, or
            // repeats the cached value.
            var eventArgs = JsonConvert.DeserializeObject<FeatureFlagData>(data);
            if (eventArgs == null)
                return;

            if (!m_featureFlags.TryGetValue(eventArgs.Key, out var cachedFeatureFlagData))
                return;

            // For example, a cached true followed by a received true returns here and raises no
            // event.
            if (cachedFeatureFlagData.Value.Equals(eventArgs.Value))
                return;

            // The cached entry is updated in place, so later GetFeatureFlagValue calls see the new
            // value.
            cachedFeatureFlagData.Value = eventArgs.Value;
            OnFeatureFlagValueChanged?.Invoke(this, new FeatureFlagEventArgs { FeatureFlagData = eventArgs });
        }

        #endregion

        #region Protected Methods

        /// <summary>
        ///     Releases all the resources used.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls release resources once; the log line below is
            // still written on every call.
            if (!m_disposed)
            {
                if (disposing)
                {
                    // Cancel comes before Dispose so the stream loop and any pending read observe
                    // the cancellation.
                    m_cancellationTokenSource?.Cancel();
                    m_cancellationTokenSource?.Dispose();
                    m_cancellationTokenSource = null;

                    m_httpClient?.Dispose();
                    m_httpClient = null;

                    m_featureFlags?.Clear();
                    m_featureFlags = null;
                }

                m_disposed = true;
            }
            Logger.Info("Successfully disposed feature flags service.");
        }

        #endregion
    }
}
