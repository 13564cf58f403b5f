/*
 * Subcategory variant chosen when userDefined is true, identified by a required, non-null name in
 * place of a type ID.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.BCD.Model
{
    [JsonConverter(typeof(SubcategoryConverter))]
    public class UserDefinedSubcategory : Subcategory
    {
        [JsonProperty("name", Required = Required.Always)]
        public string Name { get; set; }
    }
}
