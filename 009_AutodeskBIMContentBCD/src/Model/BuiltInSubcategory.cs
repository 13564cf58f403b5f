/*
 * A subcategory whose userDefined flag is false, identified only by a required typeId that must
 * match the type ID format.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.BCD.Model
{
    [JsonConverter(typeof(SubcategoryConverter))]
    public class BuiltInSubcategory : Subcategory
    {
        [JsonProperty("typeId", Required = Required.Always)]
        [JsonConverter(typeof(TypeIdStringConverter))]
        public string TypeId { get; set; }
    }
}
