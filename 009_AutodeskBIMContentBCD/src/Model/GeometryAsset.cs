/*
 * Describes a geometry source file together with an optional transformation, length unit and
 * geometry type. Each of these may be absent, but none may be an explicit null.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Autodesk.BIMContent.BCD.Model
{
    public class GeometryAsset
    {
        [JsonProperty("sourceFilePath", Required = Required.DisallowNull)]
        public string SourceFilePath { get; set; }

        [JsonProperty("transformation", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double[] Transformation { get; set; }

        /// <summary>
        /// When present, must match the type ID format.
        /// </summary>
        [JsonProperty("measureUnitLength", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(TypeIdStringConverter))]
        public string MeasureUnitLength { get; set; }

        /// <summary>
        /// Nullable so that an absent key stays null, which NullValueHandling.Ignore then leaves
        /// out on write.
        /// </summary>
        [JsonProperty("geometryType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public GeometryType? GeometryType { get; set; }
    }
}
