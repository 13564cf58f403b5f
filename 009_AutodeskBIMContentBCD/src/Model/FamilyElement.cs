/*
 * Describes the family itself. The category, family and template names must be present and
 * non-empty, the unit system must be METRIC or IMPERIAL, and the inherited parameters and
 * transformation stay optional.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.BCD.Model
{
    public class FamilyElement : Element
    {
        [JsonProperty("categoryName", Required = Required.Always)]
        [JsonConverter(typeof(NonEmptyStringConverter))]
        public string CategoryName { get; set; }

        [JsonProperty("familyName", Required = Required.Always)]
        [JsonConverter(typeof(NonEmptyStringConverter))]
        public string FamilyName { get; set; }

        /// <summary>
        /// May be absent or empty, but an explicit null is rejected.
        /// </summary>
        [JsonProperty("familyTypeName", Required = Required.DisallowNull)]
        public string FamilyTypeName { get; set; }

        [JsonProperty("familyTemplateName", Required = Required.Always)]
        [JsonConverter(typeof(NonEmptyStringConverter))]
        public string FamilyTemplateName { get; set; }

        [JsonProperty("unitSystem", Required = Required.Always)]
        public UnitSystem UnitSystem { get; set; }

        /// <summary>
        /// Stays true when the key is absent, and is always written, even when false.
        /// </summary>
        [JsonProperty("useLegacyTransform", DefaultValueHandling = DefaultValueHandling.Include)]
        public bool UseLegacyTransform { get; set; } = true;
    }
}
