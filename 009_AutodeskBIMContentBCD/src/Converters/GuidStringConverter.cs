/*
 * Checks GUID-valued string properties both when reading and when writing JSON: StringUtils.IsGuid
 * must accept the string, or a JsonSerializationException is thrown.
 */
using Autodesk.BIMContent.BCD.Utils;
using Newtonsoft.Json;
using System;

namespace Autodesk.BIMContent.BCD.Converters
{
    class GuidStringConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(string);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            var str = serializer.Deserialize<string>(reader);
            // A JSON null deserializes to a null string, which IsGuid rejects, so null is refused
            // here even where the property's Required setting would allow it.
            if (!StringUtils.IsGuid(str))
            {
                throw new JsonSerializationException("Failed to unmarshal string: Value must represent a GUID");
            }
            // The text is returned exactly as given, so a braced or hyphenless form that
            // Guid.TryParse accepts keeps that form.
            return str;
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            var value = (string)untypedValue;
            if (!StringUtils.IsGuid(value))
            {
                throw new JsonSerializationException("Failed to marshal string: Value must represent a GUID");
            }
            serializer.Serialize(writer, value);
        }
    }
}
