/*
 * Reads a subcategory JSON object into UserDefinedSubcategory or BuiltInSubcategory according to
 * its boolean userDefined field. The object is loaded once so that the flag can be checked before
 * the concrete type is created. CanWrite is false, so writing falls back to default serialization.
 */
using Autodesk.BIMContent.BCD.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Autodesk.BIMContent.BCD.Converters
{
    public class SubcategoryConverter : JsonConverter
    {
        const string Discriminator = "userDefined";

        public override bool CanRead => true;

        public override bool CanWrite => false;

        [ExcludeFromCodeCoverage]
        public override bool CanConvert(Type objectType)
        {
            return (typeof(Subcategory)).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jObject = JObject.Load(reader);
            // Example: { "userDefined": true, "name": "Hidden" } yields a UserDefinedSubcategory
            // with Name set. A missing flag makes the cast throw.
            var isUserDefined = (bool)jObject[Discriminator];
            Subcategory instance;
            if (isUserDefined)
            {
                instance = new UserDefinedSubcategory();
            }
            else
            {
                instance = new BuiltInSubcategory();
            }
            // Unlike ParameterConverter, this never produces the base Subcategory type itself,
            // only one of its two subclasses.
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
