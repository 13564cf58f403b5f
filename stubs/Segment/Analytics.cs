// Stands in for the Segment analytics library (Segment.Analytics, Segment.Serialization,
// Segment.Concurrent) that 011's Analytics calls. Called members only. Nothing is sent: the
// identified user and the tracked events are kept in memory, where a test can read them.
using System;
using System.Collections.Generic;
using Segment.Analytics.Utilities;
using Segment.Serialization;

namespace Segment.Serialization
{
    public class JsonObject : Dictionary<string, object>
    {
    }
}

namespace Segment.Concurrent
{
    public interface ICoroutineExceptionHandler
    {
        void OnExceptionThrown(Exception e);
    }
}

namespace Segment.Analytics.Utilities
{
    public enum LogLevel { TRACE, DEBUG, INFO, WARNING, ERROR, FATAL }

    public interface ISegmentLogger
    {
        void Log(LogLevel logLevel, Exception exception = null, string message = null);
    }
}

namespace Segment.Analytics
{
    public interface IAnalyticsErrorHandler
    {
        void OnExceptionThrown(Exception e);
    }

    public enum AnalyticsErrorType { RateLimited, ServerRejected, NetworkConnectivity, JsonInvalid, ProcessingFailed, StorageFailed }

    public class AnalyticsError : Exception
    {
        public AnalyticsError(AnalyticsErrorType type, string message = null, Exception exception = null) : base(message, exception)
        {
            ErrorType = type;
        }

        public AnalyticsErrorType ErrorType { get; }
    }

    public class Configuration
    {
        public Configuration(string writeKey)
        {
            WriteKey = writeKey;
        }

        public string WriteKey { get; }
        public IAnalyticsErrorHandler AnalyticsErrorHandler { get; set; }
    }

    public class Analytics
    {
        public static ISegmentLogger Logger { get; set; }

        public Analytics(Configuration configuration)
        {
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public Configuration Configuration { get; }
        public string UserId { get; private set; }
        /// <summary>
        /// Only this stub has this list. Each Track call appends the event name and its properties
        /// here, in call order, and a null properties argument is stored as an empty JsonObject.
        /// Reset empties the list along with the user id.
        /// </summary>
        public List<KeyValuePair<string, JsonObject>> Events { get; } = new List<KeyValuePair<string, JsonObject>>();

        public void Identify(string userId)
        {
            UserId = userId;
            Logger?.Log(LogLevel.DEBUG, null, "identify " + userId);
        }

        public void Track(string name, JsonObject properties = null)
        {
            lock (Events) Events.Add(new KeyValuePair<string, JsonObject>(name, properties ?? new JsonObject()));
            Logger?.Log(LogLevel.DEBUG, null, "track " + name);
        }

        public void Reset()
        {
            UserId = null;
            lock (Events) Events.Clear();
        }
    }
}
