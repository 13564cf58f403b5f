/*
 * Defines the key/value shape of a feature flag as read from JSON, plus event arguments that carry
 * one such flag to handlers.
 */
using System;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.Services
{
    internal class FeatureFlagData
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("value")]
        public object Value { get; set; }

        public override string ToString() => $"Key={Key};Value={Value}";
    }

    internal class FeatureFlagEventArgs : EventArgs
    {
        public FeatureFlagData FeatureFlagData { get; set; }
    }
}
