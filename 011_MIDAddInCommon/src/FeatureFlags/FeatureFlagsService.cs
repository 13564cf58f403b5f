/*
 * Keeps an in-memory map of feature flag values that a server-sent event stream fills. Init
 * creates the cancellation source, starts the stream on a background task, and blocks while it
 * polls for the first full map. The stream task parses each data line as JSON. A payload with a
 * string "key" updates one entry and may raise OnFeatureFlagValueChanged, and any other payload
 * replaces the whole map. GetFeatureFlagValue reads that shared map and converts values. Dispose
 * cancels the stream and resets the map to null, after which lookups return their defaults.
 * GetInstance hands out one static instance.
 */
using MID.AddIn.Common.Logger;
using MID.AddIn.Common.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MID.AddIn.Common.FeatureFlags
{
    public class FeatureFlagsService : IFeatureFlagsService, IDisposable
    {
        /// <summary>
        /// This is created on the first GetInstance call and shared by every caller after that.
        /// </summary>
        private static IFeatureFlagsService m_instance;
        /// <summary>
        /// This stays null until the first full payload arrives. Init treats a non-null value as
        /// ready, and Dispose sets it back to null.
        /// </summary>
        private Dictionary<string, FeatureFlagData> m_featureFlags;
        /// <summary>
        /// It must exist before the task starts, because the stream reads its token first.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource;
        /// <summary>
        /// The stream task assigns this. Dispose also disposes it and clears the field.
        /// </summary>
        private HttpClient m_httpClient;

        /// <summary>
        /// Event triggered when any feature flag value gets changed for the subscribed user.
        /// </summary>
        public event EventHandler<FeatureFlagEventArgs> OnFeatureFlagValueChanged;

        /// <summary>
        /// The flag service's client stream; a host's setting may point it elsewhere.
        /// </summary>
        public static string ClientStreamUrl { get; set; } = "https://clientstream.launchdarkly.com";

        /// <summary>
        /// Method to get the singleton instance.
        /// </summary>
        /// <returns>FeatureFlagsService instance</returns>
        public static IFeatureFlagsService GetInstance()
        {
            // Check-then-create with no lock.
            if (m_instance == null)
            {
                m_instance = new FeatureFlagsService();
            }
            return m_instance;
        }

        /// <summary>
        ///  Initializes the connection to LaunchDarkly API. 
        /// </summary>
        /// <param name="mobileKey">The key of the app in LaunchDarkly used to initialize the connection.</param>
        /// <param name="userKey">The key of the user to be used to retrive the feature flag values.</param>
        public void Init(string mobileKey, string userKey)
        {
            m_cancellationTokenSource = new CancellationTokenSource();

            // This is fire-and-forget. StartFeatureFlagsDataStream catches and logs its own
            // exceptions.
            Task.Run(async () =>
            {
                await StartFeatureFlagsDataStream(mobileKey, userKey);
            });

            DateTime currentTime = DateTime.Now;
            TimeSpan timeout = TimeSpan.FromSeconds(10);

            // Checks run at about 0, 2, 4, 6 and 8 seconds, so readiness can be seen up to 2
            // seconds late and five checks are made at most.
            while (DateTime.Now - currentTime < timeout)
            {
                if (m_featureFlags != null)
                {
                    Logger.Logger.Info("Feature flags service initialization completed.");
                    break;
                }

                // This blocks the calling thread synchronously.
                Task.Delay(2000).Wait();
            }

            if (m_featureFlags == null)
            {
                // The stream is cancelled before throwing so a late payload does not refill the
                // map.
                Dispose();
                throw new FeatureFlagsServiceException("Feature flags service initialization failed due to timeout.");
            }
        }

        /// <summary>
        /// Method to get the value of the feature flag.
        /// </summary>
        /// <param name="featureFlagKey">The key of the feature flag in LaunchDarkly to get its value.</param>
        /// <returns>The value of the feature flag if the feature flag key exists,
        /// This value can be either boolean or string or double or integer.
        /// Otherwise returns default value.</returns>
        public T GetFeatureFlagValue<T>(string featureFlagKey, T defaultValue)
        {
            // A null key makes TryGetValue throw, and that happens outside the try.
            if (m_featureFlags != null && m_featureFlags.TryGetValue(featureFlagKey, out FeatureFlagData fetureFlagData))
            {
                try
                {
                    // A JSON integer arrives as long and ChangeType narrows it, so 5 becomes int
                    // 5. A nested object is not convertible, so it throws and the default is
                    // returned.
                    T featureFlagValue = (T)Convert.ChangeType(fetureFlagData.Value, typeof(T));
                    Logger.Logger.Info($"Fetched feature flag value successfully");
                    return featureFlagValue;
                }
                catch (Exception ex)
                {
                    Logger.Logger.Error("Failed to convert value for feature flag key = " + featureFlagKey, ex);
                    return defaultValue;
                }
            }
            else
            {
                // This branch covers both an unknown key and a map that is not yet loaded.
                Logger.Logger.Error("Failed to fetch value for feature flag key = " + featureFlagKey + "; using default value.");
                return defaultValue;
            }
        }

        /// <summary>
        /// Dispose the connection to LaunchDarkly API. 
        /// </summary>
        public void Dispose()
        {
            // The source is cancelled before it is disposed so the stream's token sees the
            // cancellation.
            m_cancellationTokenSource?.Cancel();
            m_cancellationTokenSource?.Dispose();
            m_cancellationTokenSource = null;

            m_httpClient?.Dispose();
            m_httpClient = null;

            m_featureFlags?.Clear();
            m_featureFlags = null;

            Logger.Logger.Info("Successfully disposed feature flag service instance.");
        }

        private async Task StartFeatureFlagsDataStream(string mobileKey, string userKey)
        {
            try
            {
                // The token is captured once, so a later Init's new source does not affect this
                // task.
                var cancellationToken = m_cancellationTokenSource.Token;
                // using disposes the client when the stream ends, but the field keeps that
                // reference until Dispose clears it.
                using (m_httpClient = new HttpClient())
                {
                    m_httpClient.BaseAddress = new Uri(ClientStreamUrl);
                    // The mobile key is sent as the raw header value, with no scheme.
                    m_httpClient.DefaultRequestHeaders.Add("Authorization", mobileKey);
                    // The infinite timeout means the client sets no time limit on the long-lived
                    // request.
                    m_httpClient.Timeout = System.Threading.Timeout.InfiniteTimeSpan;

                    userKey = string.IsNullOrEmpty(userKey) ? "anonymous" : userKey;
                    // For an empty user this encodes {"key":"anonymous","kind":"user"} as UTF-8
                    // and then standard Base64, which becomes a path segment.
                    string encodedUserKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { key = userKey, kind = "user" })));

                    Logger.Logger.Info($"Initiating feature flags data streaming with user = {userKey}.");

                    // This relative path is resolved against BaseAddress.
                    var request = new HttpRequestMessage(HttpMethod.Get, $"/meval/{encodedUserKey}");

                    // ResponseHeadersRead returns once the headers arrive, so the body can be read
                    // line by line as events come in.
                    using (var response = await m_httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
                    {
                        // Check if the response is successful
                        if (!response.IsSuccessStatusCode)
                        {
                            // The general catch below logs this. Init then waits until its
                            // timeout.
                            throw new HttpRequestException($"Unsuccessful Http response while streaming feature flags data: {response}");
                        }

                        Logger.Logger.Info("Successfully established connection with feature flags data streaming.");

                        // Read the response stream
                        using (var contentStream = await response.Content.ReadAsStreamAsync())
                        using (var reader = new StreamReader(contentStream))
                        {
                            while (!cancellationToken.IsCancellationRequested)
                            {
                                // Async operation that can be canceled
                                string line = await reader.ReadLineAsync().WithCancellation(cancellationToken);

                                // Lines without "data", such as event-name and blank lines, are
                                // skipped.
                                if (line != null && line.Contains("data"))
                                {
                                    // TrimStart removes any leading characters from the set d, a,
                                    // t and colon, not the prefix as a string. "data: {...}"
                                    // becomes " {...}", and the JSON parser ignores the leading
                                    // space.
                                    var dataValue = line.TrimStart("data:".ToCharArray());
                                    // A payload with a top-level string "key" is handled as a one-flag update;
                                    // any other payload is handled as the full flag map.
                                    if (JObject.Parse(dataValue)["key"]?.Type == JTokenType.String)
                                    {
                                        Logger.Logger.Info("Received feature flag data from the server");
                                        HandleSingleFeatureFlagData(dataValue);
                                    }
                                    else
                                    {
                                        Logger.Logger.Info("Received all feature flags data from the server.");
                                        HandleAllFeatureFlagsData(dataValue);
                                    }
                                }

                                // This throws OperationCanceledException, which the catch below
                                // treats as a normal shutdown.
                                cancellationToken.ThrowIfCancellationRequested();
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                Logger.Logger.Info("Feature Flags data streaming operation cancelled.");
            }
            catch (Exception e)
            {
                // Either catch ends the task and leaves the map as it was.
                Logger.Logger.Error("Unexpected error occurred while streaming feature flags data:", e);
            }
        }

        /// <summary>
        /// The whole reference is replaced, so code already holding the old dictionary keeps the
        /// old values.
        /// </summary>
        private void HandleAllFeatureFlagsData(string data)
        {
            m_featureFlags = JsonConvert.DeserializeObject<Dictionary<string, FeatureFlagData>>(data);

            // Update the key in FeatureFlagData
            foreach (var kvp in m_featureFlags)
            {
                // Entries are keyed by flag name and their bodies may lack "key", so the name is
                // copied in. {"flagA":{"value":true}} gives Key "flagA".
                kvp.Value.Key = kvp.Key;
            }
        }

        private void HandleSingleFeatureFlagData(string data)
        {
            var updatedFeatureFlagData = JsonConvert.DeserializeObject<FeatureFlagData>(data);

            if (updatedFeatureFlagData != null)
            {
                // An update for an unknown key is ignored and not added.
                if (m_featureFlags.TryGetValue(updatedFeatureFlagData.Key, out var existingData))
                {
                    // Boxed Equals compares type and value, so long 1 against double 1.0 counts as
                    // a change.
                    if (!existingData.Value.Equals(updatedFeatureFlagData.Value))
                    {
                        // The entry is changed in place, so anyone holding this FeatureFlagData
                        // object sees the new value.
                        existingData.Value = updatedFeatureFlagData.Value;
                        // The event fires on the stream task's thread and carries the deserialized
                        // update, not the stored entry.
                        OnFeatureFlagValueChanged?.Invoke(this, new FeatureFlagEventArgs { FeatureFlagData = updatedFeatureFlagData });
                    }
                }
            }
        }
    }

    public class FeatureFlagData
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        /// This holds whatever Json.NET makes for object: bool, long, double, string or a JToken.
        /// </summary>
        [JsonProperty("value")]
        public object Value { get; set; }

        public override string ToString()
        {
            return $"Key={Key};Value={Value}";
        }
    }

    public class FeatureFlagEventArgs : EventArgs
    {
        public FeatureFlagData FeatureFlagData { get; set; }
    }

    /// <summary>
    /// Init throws this when no full map arrives in time.
    /// </summary>
    public class FeatureFlagsServiceException : Exception
    {
        public FeatureFlagsServiceException() { }
        public FeatureFlagsServiceException(string message) : base(message) { }
        public FeatureFlagsServiceException(string message, Exception innerException) : base(message, innerException) { }
    }
}
