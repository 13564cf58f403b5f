/*
 * Holds a map from event name to the property names that event requires, filled by chained
 * AddEventSignature calls; repeating a name replaces its earlier list.
 */
using System.Collections.Generic;

namespace MID.AddIn.Common.Analytics
{
    public class AnalyticsConfiguration
    {
        public Dictionary<string, string[]> EventSignatures { get; set; }

        public AnalyticsConfiguration()
        {
            EventSignatures = new Dictionary<string, string[]>();
        }

        public AnalyticsConfiguration AddEventSignature(string eventName, params string[] properties)
        {
            EventSignatures[eventName] = properties;
            return this;
        }
    }
}
