/*
 * Collects properties for named analytics events until they can be sent, keyed by event name in a
 * concurrent dictionary. When every property in an event's signature is present, AddProperty
 * removes the entry and sends it; otherwise TryFlush sends whatever has been collected. FireTrack
 * converts the properties to a Segment JSON payload and, when ADP is enabled, to an ADP waypoint,
 * reaching both through the AnalyticsManager singleton. An optional ttl starts a timer that drops
 * entries not updated within that time. AnalyticsEventBuilder binds one event name to the
 * aggregator so callers can chain properties and then publish.
 */
using Segment.Analytics;
using Segment.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using MID.AddIn.Common.Logger;

// NOTE:
// To prevent memory leaks, always call TryFlush after publishing an event

namespace MID.AddIn.Common.Analytics
{
    public sealed class AnalyticsEventAggregator : IDisposable
    {
        /// <summary>
        /// Holds one partial event per name, so two events in flight under the same name share a
        /// single entry.
        /// </summary>
        private readonly ConcurrentDictionary<string, PartialEvent> _events
            = new ConcurrentDictionary<string, PartialEvent>();

        /// <summary>
        /// Maps event names to required property keys; an event whose entry is missing, null or
        /// empty never completes on its own and leaves only through TryFlush or the sweep.
        /// </summary>
        private readonly IReadOnlyDictionary<string, string[]> _requiredByEvent;

        /// <summary>
        /// Stays null when ttl is zero or negative, which is why Dispose checks it.
        /// </summary>
        private readonly System.Timers.Timer _sweeper;
        private readonly TimeSpan _ttl;
        private readonly bool _enabledAdpAnalytics;

        public AnalyticsEventAggregator(IReadOnlyDictionary<string, string[]> requiredByEvent, bool enabledAdpAnalytics, TimeSpan? ttl = null)
        {
            _requiredByEvent = requiredByEvent ?? throw new ArgumentNullException(nameof(requiredByEvent));
            // An omitted ttl becomes Zero, which disables both the timer and Sweep.
            _ttl = ttl ?? TimeSpan.Zero;
            if (_ttl > TimeSpan.Zero)
            {
                // The interval is the ttl clamped to 5 to 60 seconds: a 2 minute ttl sweeps every
                // 60000 ms and a 1 second ttl every 5000 ms, so an entry can outlive its ttl by up
                // to one interval.
                _sweeper = new System.Timers.Timer(Clamp(_ttl.TotalMilliseconds, 5000, 60000))
                {
                    AutoReset = true
                };
                _sweeper.Elapsed += Sweeper_Elapsed;
                _sweeper.Start();
            }

            _enabledAdpAnalytics = enabledAdpAnalytics;
        }

        private void Sweeper_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Sweep();
        }

        private static double Clamp(double value, double min, double max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <summary>
        /// Copies the properties under the same lock that Set uses, so FireTrack enumerates a
        /// stable list while other threads keep writing.
        /// </summary>
        private static List<KeyValuePair<string, object>> Snapshot(PartialEvent pe)
        {
            lock (pe.Properties)
            {
                return pe.Properties.ToList();
            }
        }

        /// <summary>
        /// Clears any potentially incomplete events and starts a new one
        /// </summary>
        /// <param name="eventName">The event name</param>
        public void StartNewEvent(string eventName)
        {
            // Removing before assigning discards the previous partial event's properties without
            // sending them.
            _events.TryRemove(eventName, out _);
            _events[eventName] = new PartialEvent(eventName);
        }


        public void AddProperty(string eventName, string key, object value)
        {
            // Creates the entry lazily, so StartNewEvent is not required before adding properties.
            var pe = _events.GetOrAdd(eventName, _ => new PartialEvent(eventName));
            pe.Set(key, value);

            // If the event is complete, fire and forget.
            if (IsComplete(pe) && _events.TryRemove(eventName, out PartialEvent completedEvent))
            {
                // Only the thread whose TryRemove succeeds logs and sends, so a completed event
                // goes out once even if several threads complete it at the same moment; later
                // properties under the same name start a new entry.
                Logger.Logger.Info($"Event '{eventName}' completed and tracked with {completedEvent.Properties.Count} properties");
                FireTrack(completedEvent, _enabledAdpAnalytics);
            }
        }

        /// <summary>
        /// Flushes and fires an event to Segment and/or ADP
        /// </summary>
        /// <param name="eventName"></param>
        public void TryFlush(string eventName)
        {
            // Does nothing if the entry was already sent on completion, dropped by the sweep or
            // never created, so publishing after an automatic send does not send twice.
            if (_events.TryRemove(eventName, out PartialEvent pe))
            {
                Logger.Logger.Info($"Event '{eventName}' manually flushed with {pe.Properties.Count} properties");
                FireTrack(pe, _enabledAdpAnalytics);
            }
        }

        private bool IsComplete(PartialEvent pe)
        {
            // Example: with the signature "Export" requiring "format" and "size", the event is
            // incomplete after "format" alone and complete once "size" is also set; extra keys
            // have no effect.
            if (!_requiredByEvent.TryGetValue(pe.EventName, out var requiredProperties))
                return false; // No required properties, event is incomplete

            if (requiredProperties == null || requiredProperties.Length == 0)
                return false; // No required properties, event is incomplete

            lock (pe.Properties)
            {
                return requiredProperties.All(k => pe.Properties.ContainsKey(k));
            }
        }

        private static void FireTrack(PartialEvent pe, bool enableAdpAnalytics = false)
        {
            try
            {
                // Ints, doubles and bools keep their JSON types; every other value, including long
                // and float, becomes its string form, and null stays null.
                JsonObject props = new JsonObject();
                foreach (var kv in Snapshot(pe))
                {
                    var key = kv.Key;
                    var val = kv.Value;

                    switch (val)
                    {
                        case int i: props[key] = i; break;
                        case double d: props[key] = d; break;
                        case bool b: props[key] = b; break;
                        default: props[key] = val?.ToString(); break;
                    }
                }

                // Instance() logs an error and returns null when the manager is not initialized,
                // and the null-conditional then skips sending.
                AnalyticsManager.Instance()?.SegmentAnalytics.Track(pe.EventName, props);

                Logger.Logger.Debug($"Tracked event '{pe.EventName}' to Segment");

                if (enableAdpAnalytics)
                {
                    // The ADP attributes come from a second snapshot; AddAttribute drops null
                    // values, and a property named "eventName" overwrites the attribute set just
                    // above.
                    var adpWaypoint = new ADPWaypoint(pe.EventName);
                    adpWaypoint.AddAttribute("eventName", pe.EventName);
                    foreach (var kvp in Snapshot(pe))
                    {
                        adpWaypoint.AddAttribute(kvp.Key, kvp.Value);
                    }
                    AnalyticsManager.Instance()?.AdpAnalytics.TrackEvent(adpWaypoint);
                    Logger.Logger.Debug($"Tracked event '{pe.EventName}' to ADP");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one during conversion, is logged as a warning and not
                // rethrown; the entry was already removed, so the event is not retried.
                Logger.Logger.Warn($"Analytics Track failed for {pe.EventName}: {ex.Message}");
            }
        }

        // Sweeps stale entries
        private void Sweep()
        {
            if (_ttl <= TimeSpan.Zero) return;

            var cutoff = DateTime.UtcNow - _ttl;
            // Removing entries while enumerating a ConcurrentDictionary does not throw; the cutoff
            // uses the time of the last Set, so entries still receiving properties are kept.
            foreach (var kvp in _events)
            {
                if (kvp.Value.LastUpdatedUtc < cutoff)
                {
                    if (_events.TryRemove(kvp.Key, out var stale))
                    {
                        Logger.Logger.Debug($"Dropped stale event {stale.EventName}");
                    }
                }
            }
        }

        /// <summary>
        /// Only the timer is stopped; pending partial events are neither sent nor cleared.
        /// </summary>
        public void Dispose()
        {
            if (_sweeper != null)
            {
                _sweeper.Stop();
                _sweeper.Dispose();
            }
        }

        // ---------- Types ----------

        private sealed class PartialEvent
        {
            public string EventName { get; }
            /// <summary>
            /// Guarded by locking on this dictionary in Set, Snapshot and IsComplete.
            /// </summary>
            public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
            public DateTime LastUpdatedUtc { get; private set; }

            public PartialEvent(string eventName)
            {
                EventName = eventName;
                LastUpdatedUtc = DateTime.UtcNow;
            }

            public void Set(string key, object value)
            {
                lock (Properties)
                {
                    Properties[key] = value;
                    LastUpdatedUtc = DateTime.UtcNow;
                }
            }
        }
    }


    /// <summary>
    /// Fluent wrapper for one fixed event name; with a null aggregator, every call does nothing.
    /// </summary>
    public class AnalyticsEventBuilder
    {
        private readonly AnalyticsEventAggregator _eventAggregator;
        private readonly string _eventName;

        /// <summary>
        /// The name is validated here once rather than on each property; being internal, instances
        /// are created through AnalyticsManager.BuildEvent.
        /// </summary>
        internal AnalyticsEventBuilder(AnalyticsEventAggregator eventAggregator, string eventName)
        {
            if (string.IsNullOrEmpty(eventName))
                throw new ArgumentException("Event name cannot be null or empty.", nameof(eventName));

            _eventAggregator = eventAggregator;
            _eventName = eventName;
        }

        public AnalyticsEventBuilder WithProperty(string key, object value)
        {
            if (_eventAggregator == null)
            {
                return this;
            }

            _eventAggregator.AddProperty(_eventName, key, value);
            return this;
        }

        /// <summary>
        /// Sends whatever was collected via TryFlush; if the last WithProperty already completed
        /// the signature, the event went out then and this call does nothing.
        /// </summary>
        public void Publish()
        {
            if (_eventAggregator == null)
                return;

            // Clean up again to prevent memory leaks
            _eventAggregator.TryFlush(_eventName);
        }
    }
}
