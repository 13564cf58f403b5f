/*
 * Parameter variant chosen when userDefined is true. It adds a spec and a group that must match
 * the type ID format, a required name and read-only flag, and an optional description and sample
 * text.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Autodesk.BIMContent.BCD.Model
{
    [JsonConverter(typeof(ParameterConverter))]
    public class UserDefinedParameter : Parameter
    {
        [JsonProperty("specId", Required = Required.Always)]
        [JsonConverter(typeof(TypeIdStringConverter))]
        public string SpecId { get; set; }

        [JsonProperty("groupId", Required = Required.Always)]
        [JsonConverter(typeof(TypeIdStringConverter))]
        public string GroupId { get; set; }

        /// <summary>
        /// Required and non-null, but an empty name is accepted.
        /// </summary>
        [JsonProperty("name", Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty("readOnly", Required = Required.Always)]
        public bool ReadOnly { get; set; }

        /// <summary>
        /// May be absent but not null, and is left out on write while null.
        /// </summary>
        [JsonProperty("description", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("sampleText", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string SampleText { get; set; }
    }
}
