/*
 * Defines JSON shapes for a range and a typed value, plus a read-only Json.NET converter. The
 * converter turns a single primitive JSON token into a Value object. It fills the one slot that
 * matches the token type and leaves the others at their defaults.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider.Serialization
{
    [System.Serializable]
    class RangeValue
    {
        /// <summary>
        /// Null properties are left out when serializing, so only the boundaries that are set
        /// appear in the JSON.
        /// </summary>
        [JsonProperty("fromBottom", NullValueHandling = NullValueHandling.Ignore)]
        public bool? FromBottom { get; set; }
        [JsonProperty("bottomBoundary", NullValueHandling = NullValueHandling.Ignore)]
        public int? BottomBoundary { get; set; }
        [JsonProperty("fromTop", NullValueHandling = NullValueHandling.Ignore)]
        public bool? FromTop { get; set; }
        [JsonProperty("topBoundary", NullValueHandling = NullValueHandling.Ignore)]
        public int? TopBoundary { get; set; }

    }

    [System.Serializable]
    class TypedValue
    {
        [JsonProperty("typeid", NullValueHandling = NullValueHandling.Ignore)]
        public string Typeid { get; set; }

        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public ValueConverter Value { get; set; }
    }

    /// <summary>
    /// Holds one slot per primitive kind. Only the slot matching the token is set; the others keep
    /// empty string, 0, false or 0.0.
    /// </summary>
    class Value
    {
        private string valueString = String.Empty; 
        private int valueInt;
        private bool valueBool;
        private double valueDouble;

        public string ValueString { get => valueString; set => valueString = value; }
        public int ValueInt { get => valueInt; set => valueInt = value; }
        public bool ValueBool { get => valueBool; set => valueBool = value; }
        public double ValueDouble { get => valueDouble; set => valueDouble = value; }
    }

    public class ValueConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Returns true for any type passed in.
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            Value value = new Value();
            
            // A token without a value, such as JSON null, yields null instead of a Value.
            if (reader.Value != null)
            {
                if (reader.ValueType == typeof(string))
                {
                    value.ValueString = reader.Value as string; ;
                }
                // Json.NET reports JSON integers as long, so both int and long are accepted
                // here.
                if (reader.ValueType == typeof(int) || reader.ValueType == typeof(long))
                {
                    // Example: 42 sets ValueInt to 42; numbers outside the Int32 range make
                    // Convert.ToInt32 throw OverflowException.
                    value.ValueInt = Convert.ToInt32(reader.Value);
                }
                if (reader.ValueType == typeof(bool))
                {
                    value.ValueBool = Convert.ToBoolean(reader.Value);
                }
                if (reader.ValueType == typeof(double))
                {
                    // Example: 2.5 sets ValueDouble to 2.5, ValueInt stays 0.
                    value.ValueDouble = Convert.ToDouble(reader.Value);
                }
            }
            else
            {
               return (reader.Value);
            }

            return value;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Writing is unsupported, so serializing through this converter throws.
            throw new NotSupportedException();
        }
    }
}
