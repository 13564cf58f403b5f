/*
 * Enforces the StringUtils.IsTypeId format on the properties that carry it, and throws
 * JsonSerializationException when a value read from or written to JSON does not match.
 */
using Autodesk.BIMContent.BCD.Utils;
using Newtonsoft.Json;
using System;

namespace Autodesk.BIMContent.BCD.Converters
{
    class TypeIdStringConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(string);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            var str = serializer.Deserialize<string>(reader);
            // A JSON null is passed on as a null string, and IsTypeId hands it straight to
            // Regex.Match, which throws ArgumentNullException rather than the message below.
            if (!StringUtils.IsTypeId(str))
            {
                throw new JsonSerializationException("Failed to unmarshal string: Value must represent a type ID");
            }
            return str;
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            var value = (string)untypedValue;
            if (!StringUtils.IsTypeId(value))
            {
                throw new JsonSerializationException("Failed to marshal string: Value must represent a type ID");
            }
            serializer.Serialize(writer, value);
        }
    }
}
