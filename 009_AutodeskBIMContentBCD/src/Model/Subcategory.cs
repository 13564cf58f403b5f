/*
 * Base subcategory whose required userDefined flag lets SubcategoryConverter choose the concrete
 * subclass when reading.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.BCD.Model
{
    [JsonConverter(typeof(SubcategoryConverter))]
    public class Subcategory
    {
        [JsonProperty("userDefined", Required = Required.Always)]
        public bool UserDefined { get; set; }
    }
}
