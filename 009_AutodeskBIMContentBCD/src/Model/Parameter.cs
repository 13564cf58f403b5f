/*
 * Base parameter record. ParameterConverter reads userDefined first to decide whether the object
 * becomes this type or a UserDefinedParameter.
 */
using Autodesk.BIMContent.BCD.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Autodesk.BIMContent.BCD.Model
{
    [JsonConverter(typeof(ParameterConverter))]
    public class Parameter
    {
        [JsonProperty("typeId", Required = Required.Always)]
        [JsonConverter(typeof(TypeIdStringConverter))]
        public string TypeId { get; set; }

        /// <summary>
        /// The key must be present but may hold null, and a null value is written out rather than
        /// left out.
        /// </summary>
        [JsonProperty("parameterValue", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        
        public ParameterValue ParameterValue { get; set; }

        [JsonProperty("association", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public ParameterAssociation Association { get; set; }

        [JsonProperty("userDefined", Required = Required.Always)]
        public bool UserDefined { get; set; }
    }
}
