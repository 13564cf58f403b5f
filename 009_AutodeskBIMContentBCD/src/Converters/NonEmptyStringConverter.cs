/*
 * Rejects null and empty strings when reading or writing the properties it is attached to, and
 * throws JsonSerializationException in place of passing the value on; any other string passes
 * unchanged, including one made only of spaces.
 */
using Newtonsoft.Json;
using System;

namespace Autodesk.BIMContent.BCD.Converters
{
    class NonEmptyStringConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(string);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            var str = serializer.Deserialize<string>(reader);
            // A JSON null arrives here as a null string and fails this check, so explicit nulls
            // are refused as well.
            if (String.IsNullOrEmpty(str))
            {
                throw new JsonSerializationException("Failed to unmarshal string: Value must not be null or empty");
            }
            return str;
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            var value = (string)untypedValue;
            if (String.IsNullOrEmpty(value))
            {
                throw new JsonSerializationException("Failed to marshal string: Value must not be null or empty");
            }
            serializer.Serialize(writer, value);
        }
    }
}
