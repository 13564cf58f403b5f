/*
 * Reads a parameter JSON object into either Parameter or UserDefinedParameter, chosen by its
 * boolean userDefined field. CanWrite is false, so the default serializer does all writing and
 * WriteJson is never reached.
 */
using Autodesk.BIMContent.BCD.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Autodesk.BIMContent.BCD.Converters
{
    public class ParameterConverter : JsonConverter
    {
        const string Discriminator = "userDefined";

        public override bool CanRead => true;

        public override bool CanWrite => false;

        [ExcludeFromCodeCoverage]
        public override bool CanConvert(Type objectType)
        {
            return (typeof(Parameter)).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jObject = JObject.Load(reader);
            // A missing or non-boolean userDefined value makes this cast throw before any other
            // field is looked at.
            var isUserDefined = (bool)jObject[Discriminator];
            var instance = isUserDefined ? new UserDefinedParameter()
                : new Parameter();
            // Populate fills the chosen instance from a new reader over the loaded object, instead
            // of deserializing the type again, which would lead back into this converter.
            serializer.Populate(jObject.CreateReader(), instance);
            return instance;
        }

        [ExcludeFromCodeCoverage]
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
