/*
 * Base for family, geometry and connector elements. It holds optional parameters and a
 * transformation array whose length is not checked here.
 */
using Newtonsoft.Json;

namespace Autodesk.BIMContent.BCD.Model
{
    public class Element
    {
        [JsonProperty("parameters", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Parameter[] Parameters { get; set; }

        [JsonProperty("transformation", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double[] Transformation { get; set; }
    }
}
