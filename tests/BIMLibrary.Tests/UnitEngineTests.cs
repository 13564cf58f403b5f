/*
 * Checks how the unit engine parses, converts and formats values between unit type ids, and that
 * unknown or unrelated units raise NotSupportedException.
 */
using System;
using Autodesk.BIMContent.API.Common.Utility;
using Xunit;
using UnitEngine = Autodesk.BIMContent.Inventor.API.InventorInternal.RevitBuiltInUtils.UnitEngine;

namespace BIMLibrary.Tests
{
    public class UnitEngineTests
    {
        [Fact]
        public void ParsesAndConvertsThroughTheUnitSchemas()
        {
            // Text in other units is converted to the target unit: 2 ft is 2 × 304.8 = 609.6 mm,
            // and 2' 6" is 30 in × 25.4 = 762 mm.
            Assert.Equal(609.6, UnitEngine.Parse(UnitUtils.RevitUnitTypeId.millimeters, "2 ft"), 9);
            Assert.Equal(762.0, UnitEngine.Parse(UnitUtils.RevitUnitTypeId.millimeters, "2' 6\""), 9);
            Assert.Equal(39.3700787, UnitEngine.Convert(1, UnitUtils.RevitUnitTypeId.meters, UnitUtils.RevitUnitTypeId.inches), 6);
            // Temperature needs an offset as well as a factor: 20 × 9/5 + 32 = 68.
            Assert.Equal(68.0, UnitEngine.Convert(20, UnitUtils.RevitUnitTypeId.celsius, UnitUtils.RevitUnitTypeId.fahrenheit), 9);
            // Two decimals are requested, but 12.5 prints without a trailing zero, and the output
            // carries the mm symbol.
            Assert.Equal("12.5 mm", UnitEngine.StringifyFixedPoint(12.5, 2, UnitUtils.RevitUnitTypeId.millimeters, true));
        }

        [Fact]
        public void UnknownUnitsAndUnrelatedUnitsAreRefused()
        {
            Assert.Throws<NotSupportedException>(() => UnitEngine.Parse(UnitUtils.RevitUnitTypeId.millimeters, "2 parsecs"));
            // Length and mass cannot convert. AreUnitsConvertible answers false for length against
            // angle instead of throwing.
            Assert.Throws<NotSupportedException>(() => UnitEngine.Convert(1, UnitUtils.RevitUnitTypeId.meters, UnitUtils.RevitUnitTypeId.kilograms));
            Assert.False(UnitEngine.AreUnitsConvertible(UnitUtils.RevitUnitTypeId.meters, UnitUtils.RevitUnitTypeId.degrees));
        }
    }
}
