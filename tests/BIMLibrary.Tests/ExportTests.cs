/*
 * Exercises the BIM library's export, API context and parameter helpers against in-memory host
 * objects. Each test that needs a host builds its own server, and the class joins the APIGlobals
 * collection so it does not run alongside other classes that replace that static. The remaining
 * cases check unit handling, group defaults, enum labels and culture-aware input parsing on single
 * parameters without touching the host.
 */
using System;
using System.IO;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.Export;
using Xunit;

namespace BIMLibrary.Tests
{
    [Collection("APIGlobals")]
    public class ExportTests
    {
        [Fact]
        public void ABcdExportOfAPartGetsPastTheFormatAndDocumentTypeChecks()
        {
            var server = new InventorHost.Server();
            APIGlobals.Server = server;
            var part = new InventorHost.PartDocument("/models/valve.ipt");
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bcd");

            // Record.Exception returns null when nothing throws, hence error?.Message. An export
            // that passed every check would fail the assertion with a null message rather than a
            // NullReferenceException.
            var error = Record.Exception(() => new ExchangeDataExporter(server, CADFileFormat.BCD).ExportExchangePackage(part, new BIMDocument(part), path));

            // The empty part stops at the check that follows them.
            Assert.Equal("Inventor document must contain at least one solid body.", error?.Message);
        }

        [Fact]
        public void ATranslatedPartInDecimetresIsLabelledInDecimetres()
        {
            var server = new InventorHost.Server();
            APIGlobals.Server = server;
            // The model is written into a folder of its own, which is deleted right after the
            // export so the test leaves no files behind.
            var directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var path = Path.Combine(directory, "valve.ipt");
            // Length units of dm must surface as the decimeters id, not a default unit.
            new InventorHost.ModelFile { LengthUnits = "dm" }.Write(path);

            var exported = new CADFileTranslator(server, CADFileFormat.SAT).Export(path, directory);
            Directory.Delete(directory, true);

            Assert.Equal("autodesk.unit.unit:decimeters-1.0.1", exported.LengthUnits);
        }

        [Fact]
        public void AFamilyNameSetBeforeSavingShowsInTheClassification()
        {
            var server = new InventorHost.Server();
            var api = new Autodesk.BIMContent.API.Common.BIMContentAPI();
            // The API is initialized with the fresh server and then opens a part to get a context.
            api.Initialize(server);
            var context = api.OpenDocument(new InventorHost.PartDocument("/models/valve.ipt"));

            context.SetFamilyName("Valve");

            Assert.Equal("Valve", context.GetClassification().FamilyName);
        }

        [Fact]
        public void ACustomParameterTakesTheGeneralParameterGroup()
        {
            // A parameter built from the general group id is expected to report the group named
            // General.
            Assert.Equal("General", new Autodesk.BIMContent.Inventor.API.InventorInternal.CeRevitParameter("autodesk.parameter.group:general-1.0.0").Group.Name);
        }

        [Fact]
        public void AParameterInMillimetresKeepsItsLengthInADocumentInMetres()
        {
            // A raw value of 25 in millimetres. The expected 2.5 is its length in centimetres, not
            // metres (0.025), so the conversion ignores the document's metre setting.
            var parameter = new Autodesk.BIMContent.Inventor.API.InventorInternal.CeRevitParameter("autodesk.parameter.group:general-1.0.0") { RawValue = 25.0 };
            parameter.Value.Unit = Autodesk.BIMContent.API.Common.Utility.UnitUtils.RevitUnitTypeId.millimeters;

            Assert.Equal(2.5, parameter.AsInventorDatabaseUnits(new InventorHost.UnitsOfMeasure { LengthUnitsName = "m" }).Value, 9);
        }

        [Fact]
        public void ASymbolicRepTypeParameterValueHasItsLabel()
        {
            // Value 1 of the parameter named by this type id is expected to map to the given
            // label.
            Assert.Equal("From Project Settings", Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums.RevitEnum.GetStringValue(1, "autodesk.revit.parameter:SymbolicRepType-1.0.0"));
        }

        [Fact]
        public void ANumberTypedWithADecimalCommaKeepsItsValue()
        {
            var parameter = new Autodesk.BIMContent.Inventor.API.InventorInternal.CeRevitParameter("autodesk.parameter.group:general-1.0.0");
            parameter.Value.Type = Autodesk.BIMContent.BCD.Model.ParameterDataType.Number;
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The German culture uses a comma as decimal separator, so "1,5" reads as 1.5 only if
            // parsing honours the current culture. The finally restores the culture even when the
            // assertion throws.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.True(parameter.TrySetFromUserInput("1,5", out _));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(1.5, parameter.AsDouble());
        }
    }
}
