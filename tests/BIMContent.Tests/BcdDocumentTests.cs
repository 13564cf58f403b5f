/*
 * Builds one document whose parameters and subcategories each mix a base entry with a user-defined
 * or built-in subclass, serializes it with Json.NET, and reads it back. The checks show that enums
 * are written as upper-case strings and that every entry returns as its own runtime type. The same
 * object is then given a malformed type id, and serialization must throw a
 * JsonSerializationException instead of writing it.
 */
using Autodesk.BIMContent.BCD.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using Xunit;

namespace BIMContent.Tests
{
    public class BcdDocumentTests
    {
        [Fact]
        public void DocumentRoundTripsThroughTheConverters()
        {
            // Each pair in Parameters and Subcategories differs only in its runtime type. The
            // read-back can pass only if the converters pick the subclass from the JSON alone.
            var document = new Document
            {
                Version = "1.0",
                Family = new FamilyElement
                {
                    CategoryName = "Generic Models",
                    FamilyName = "Valve",
                    FamilyTypeName = "",
                    FamilyTemplateName = "Generic Model",
                    UnitSystem = UnitSystem.Metric,
                    Parameters = new Parameter[]
                    {
                        new Parameter { TypeId = "autodesk.parameter.parameter:width-1.0.0", Association = ParameterAssociation.Type,
                            ParameterValue = new ParameterValue { DataType = ParameterDataType.Double, Value = 2.5, Unit = "autodesk.unit.unit:millimeters-1.0.1" } },
                        new UserDefinedParameter { TypeId = "autodesk.parameter.parameter:custom-1.0.0", Association = ParameterAssociation.Instance, UserDefined = true,
                            SpecId = "autodesk.spec:length-2.0.0", GroupId = "autodesk.parameter.group:dimensions-1.0.0", Name = "Depth",
                            ParameterValue = new ParameterValue { DataType = ParameterDataType.String, Value = "deep" } },
                    },
                },
                Subcategories = new Dictionary<string, Subcategory>
                {
                    ["a"] = new BuiltInSubcategory { TypeId = "autodesk.revit.subcategory:hiddenLines-1.0.0" },
                    ["b"] = new UserDefinedSubcategory { UserDefined = true, Name = "Handles" },
                },
            };

            string json = JsonConvert.SerializeObject(document);
            // Enums are expected as upper-case text, not numbers: Metric is written as METRIC and
            // Instance as INSTANCE.
            Assert.Contains("\"unitSystem\":\"METRIC\"", json);
            Assert.Contains("\"association\":\"INSTANCE\"", json);

            var read = JsonConvert.DeserializeObject<Document>(json);
            var custom = Assert.IsType<UserDefinedParameter>(read.Family.Parameters[1]);
            Assert.Equal("Depth", custom.Name);
            // Both indexes are checked, so a converter that always produced one subclass would
            // fail here.
            Assert.IsType<Parameter>(read.Family.Parameters[0]);
            Assert.Equal(ParameterDataType.Double, read.Family.Parameters[0].ParameterValue.DataType);
            Assert.Equal("autodesk.revit.subcategory:hiddenLines-1.0.0", Assert.IsType<BuiltInSubcategory>(read.Subcategories["a"]).TypeId);
            Assert.Equal("Handles", Assert.IsType<UserDefinedSubcategory>(read.Subcategories["b"]).Name);

            // Only the first parameter's TypeId is broken. The expected exception shows that the
            // id format is checked while writing.
            document.Family.Parameters[0].TypeId = "not a type id";
            Assert.Throws<JsonSerializationException>(() => JsonConvert.SerializeObject(document));
        }
    }
}
