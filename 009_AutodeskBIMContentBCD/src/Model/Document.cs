/*
 * Root of the JSON document. A non-empty version and a family are required. Connectors,
 * geometries, geometry assets and subcategories may be absent but not null, and each is left out
 * on write while it is null.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Autodesk.BIMContent.BCD.Model
{
    public class Document
    {
        [JsonProperty("version", Required = Required.Always)]
        [JsonConverter(typeof(NonEmptyStringConverter))]
        public string Version { get; set; }

        [JsonProperty("family", Required = Required.Always)]
        public FamilyElement Family { get; set; }

        [JsonProperty("connectors", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public MEPConnectorElement[] Connectors { get; set; }

        [JsonProperty("geometries", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GeometryElement[] Geometries { get; set; }

        [JsonProperty("geometryAssets", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, GeometryAsset> GeometryAssets { get; set; }

        /// <summary>
        /// Each value goes through SubcategoryConverter, so every entry comes back as a
        /// BuiltInSubcategory or a UserDefinedSubcategory, depending on its userDefined flag.
        /// </summary>
        [JsonProperty("subcategories", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, Subcategory> Subcategories { get; set; }
    }
}
