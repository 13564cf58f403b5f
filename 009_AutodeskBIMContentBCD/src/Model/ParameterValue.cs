/*
 * Typed parameter value: a required data type, an untyped value, and an optional unit that must
 * match the type ID format.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Autodesk.BIMContent.BCD.Model
{
    [Serializable]
    public class ParameterValue
    {
        [JsonProperty("type", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public ParameterDataType DataType { get; set; }

        /// <summary>
        /// May be absent or null. Because the type is object, it keeps whatever Json.NET parses,
        /// such as a long, a string or a JToken.
        /// </summary>
        [JsonProperty("value", NullValueHandling = NullValueHandling.Include)]
        public Object Value { get; set; }

        [JsonProperty("unit", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(TypeIdStringConverter))]
        public string Unit { get; set; }
    }
}
