/*
 * Defines the data shapes that Json.NET fills from the parameter and group JSON resources. Group
 * and Parameter share typeid, inherits and constants; Parameter also carries annotation and
 * properties. Constant routes its "value" token through ValueConverter. A key missing from the
 * JSON leaves its property null, including the lists. Every member ignores null values, so a JSON
 * null leaves the property at its default.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider.Serialization
{
    internal class Annotation
    {
        public Annotation() { }

        [JsonProperty("description")]
        public string Description { get; set; }
    }

    [Serializable]
    internal class Constant
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        /// <summary>
        /// Json.NET lets ValueConverter, not default mapping, turn the "value" token into a Value
        /// instance.
        /// </summary>
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(ValueConverter))]
        public Value Value { get; set; }

        [JsonProperty("typeid", NullValueHandling = NullValueHandling.Ignore)]
        public string Typeid { get; set; }

        /// <summary>
        /// RevitParameter reads TypedValue.Typeid first for both the group match and the spec,
        /// falling back to Typeid only for the spec.
        /// </summary>
        [JsonProperty("typedValue", NullValueHandling = NullValueHandling.Ignore)]
        public TypedValue TypedValue { get; set; }

        [JsonProperty("annotation", NullValueHandling = NullValueHandling.Ignore)]
        public Annotation Annotation { get; set; }
    }

    [Serializable]
    internal class Group
    {
        [JsonProperty("typeid", NullValueHandling = NullValueHandling.Ignore)]
        public string Typeid { get; set; }

        /// <summary>
        /// RevitGroup never reads inherits; for parameters, only the first entry matters.
        /// </summary>
        [JsonProperty("inherits", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Inherits { get; set; }

        [JsonProperty("constants", NullValueHandling = NullValueHandling.Ignore)]
        public List<Constant> Constants { get; set; }
    }

    //------------- 
    //MAIN CLASS - DESERIALIZATION  - JSON
    //------------- 
    [Serializable]
    internal class Parameter
    {
        [JsonProperty("annotation", NullValueHandling = NullValueHandling.Ignore)]
        public Annotation Annotation { get; set; }

        [JsonProperty("typeid", NullValueHandling = NullValueHandling.Ignore)]
        public string Typeid { get; set; }

        [JsonProperty("inherits", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Inherits { get; set; }

        /// <summary>
        /// GetRevitParameters calls Any on this list, so each parameter resource needs a
        /// "constants" array.
        /// </summary>
        [JsonProperty("constants", NullValueHandling = NullValueHandling.Ignore)]
        public List<Constant> Constants { get; set; }

        /// <summary>
        /// Only read from inherited templates, where the Typeid of the "value" entry is parsed as a
        /// ParameterDataType.
        /// </summary>
        [JsonProperty("properties", NullValueHandling = NullValueHandling.Ignore)]
        public List<Property> Properties { get; set; }
    }

    internal class Property
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("typeid", NullValueHandling = NullValueHandling.Ignore)]
        public string Typeid { get; set; }
    }
}
