/*
 * Places a geometry asset, referenced by a required GUID string, with an optional display name,
 * void flag and subcategory GUID.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.BCD.Model
{
    public class GeometryElement : Element
    {
        [JsonProperty("geometryAssetId", Required = Required.Always)]
        [JsonConverter(typeof(GuidStringConverter))]
        public string GeometryAssetId { get; set; }

        [JsonProperty("displayName", Required = Required.DisallowNull)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Set to false when the key is absent.
        /// </summary>
        [JsonProperty("isVoid", DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool IsVoid { get; set; }

        /// <summary>
        /// Left null when absent and left out on write while null; a value that is present must be
        /// a GUID.
        /// </summary>
        [JsonProperty("subcategoryId", Required = Required.DisallowNull, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [JsonConverter(typeof(GuidStringConverter))]
        public string SubcategoryId { get; set; }
    }
}
