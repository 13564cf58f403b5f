/*
 * Describes one MEP connector. Its type is one of the five MEPConnectorType strings, its reference
 * name must be present and non-null though it may be empty, and its display name is optional.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Autodesk.BIMContent.BCD.Model
{
    public class MEPConnectorElement : Element
    {
        [JsonProperty("connectorType", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public MEPConnectorType ConnectorType { get; set; }

        [JsonProperty("connectorName", Required = Required.DisallowNull)]
        public string ConnectorName { get; set; }

        [JsonProperty("connectorReferenceName", Required = Required.Always)]
        public string ConnectorReferenceName { get; set; }
    }
}
