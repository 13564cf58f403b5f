using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Inventor;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;

namespace Autodesk.BIMContent.API.Common.Utility
{
    /// <summary>
    /// Provides utility methods for unit conversion, parsing, and type mapping between Inventor and Revit units.
    /// </summary>
    public static class UnitUtils
    {
        /// <summary>
        /// Only unit types listed here can be converted. Any other unit type maps to null through
        /// GetRevitUnitTypeId.
        /// </summary>
        private static readonly Dictionary<UnitsTypeEnum, string> _inventorRevitUnits = new Dictionary<UnitsTypeEnum, string>()
        {
            //Length 
            {UnitsTypeEnum.kCentimeterLengthUnits, RevitUnitTypeId.centimeters},
            {UnitsTypeEnum.kMillimeterLengthUnits, RevitUnitTypeId.millimeters},
            {UnitsTypeEnum.kMeterLengthUnits, RevitUnitTypeId.meters},
            {UnitsTypeEnum.kMicronLengthUnits, RevitUnitTypeId.microns},
            {UnitsTypeEnum.kInchLengthUnits, RevitUnitTypeId.inches},
            {UnitsTypeEnum.kFootLengthUnits, RevitUnitTypeId.feet},
            {UnitsTypeEnum.kYardLengthUnits, RevitUnitTypeId.yards},
            {UnitsTypeEnum.kMileLengthUnits, RevitUnitTypeId.miles},
            //Angle
            {UnitsTypeEnum.kRadianAngleUnits, RevitUnitTypeId.radians},
            {UnitsTypeEnum.kDegreeAngleUnits, RevitUnitTypeId.degrees},
            {UnitsTypeEnum.kGradAngleUnits, RevitUnitTypeId.gradians},
            //Mass
            {UnitsTypeEnum.kKilogramMassUnits, RevitUnitTypeId.kilograms},
            {UnitsTypeEnum.kGramMassUnits, RevitUnitTypeId.grams},
            {UnitsTypeEnum.kSlugMassUnits, RevitUnitTypeId.slugs},
            {UnitsTypeEnum.kLbMassMassUnits, RevitUnitTypeId.poundsMass},
            {UnitsTypeEnum.kOunceMassUnits, RevitUnitTypeId.ouncesMass},
            //Time
            {UnitsTypeEnum.kSecondTimeUnits, RevitUnitTypeId.seconds},
            {UnitsTypeEnum.kMinuteTimeUnits, RevitUnitTypeId.minutes},
            {UnitsTypeEnum.kHourTimeUnits, RevitUnitTypeId.hours},
            //Temperature
            {UnitsTypeEnum.kKelvinTemperatureUnits, RevitUnitTypeId.kelvin},
            {UnitsTypeEnum.kCelsiusTemperatureUnits, RevitUnitTypeId.celsius},
            {UnitsTypeEnum.kFahrenheitTemperatureUnits, RevitUnitTypeId.fahrenheit},
            //Velocity
            {UnitsTypeEnum.kMetersPerSecondSpeedUnits, RevitUnitTypeId.metersPerSecond},
            {UnitsTypeEnum.kFeetPerSecondSpeedUnits, RevitUnitTypeId.feetPerSecond},
            {UnitsTypeEnum.kMilesPerHourSpeedUnits, RevitUnitTypeId.milesPerHour},
            //Area
            {UnitsTypeEnum.kAcreAreaUnits, RevitUnitTypeId.acres},
            //Volume
            {UnitsTypeEnum.kLiterVolumeUnits, RevitUnitTypeId.liters},
            {UnitsTypeEnum.kGallonLiquidVolumeUnits, RevitUnitTypeId.usGallons},
            //Pressure
            {UnitsTypeEnum.kPascalPressureUnits, RevitUnitTypeId.pascals},
            {UnitsTypeEnum.kPSIPressureUnits, RevitUnitTypeId.poundsForcePerSquareInch},
            {UnitsTypeEnum.kKSIPressureUnits, RevitUnitTypeId.kipsPerSquareInch},
            //Force
            {UnitsTypeEnum.kNewtonForceUnits, RevitUnitTypeId.newtons},
            {UnitsTypeEnum.kDyneForceUnits, RevitUnitTypeId.dynes},
            {UnitsTypeEnum.kLbForceUnits, RevitUnitTypeId.poundsForce},
            {UnitsTypeEnum.kOunceForceUnits, RevitUnitTypeId.ouncesForce},
            //Power
            {UnitsTypeEnum.kWattPowerUnits, RevitUnitTypeId.watts},
            {UnitsTypeEnum.kHorsePowerPowerUnits, RevitUnitTypeId.horsepower},
            //Energy
            {UnitsTypeEnum.kJouleEnergyUnits, RevitUnitTypeId.joules},
            {UnitsTypeEnum.kThermoChemicalCalorieEnergyUnits, RevitUnitTypeId.calories},
            {UnitsTypeEnum.kThermoChemicalBTUEnergyUnits, RevitUnitTypeId.britishThermalUnits},

            //Angular Velocity
            {UnitsTypeEnum.kRPMAngularVelocityUnits, RevitUnitTypeId.revolutionsPerMinute},
            //Other
            {UnitsTypeEnum.kNauticalMileLengthUnits, RevitUnitTypeId.nauticalMiles},
            {UnitsTypeEnum.kMilLengthUnits, RevitUnitTypeId.mils},
            {UnitsTypeEnum.kSteradianAngleUnits, RevitUnitTypeId.steradians},
            {UnitsTypeEnum.kCircularMilAreaUnits, RevitUnitTypeId.circularMils},

            //Electromagnetic
            {UnitsTypeEnum.kAmpElecCurrentUnits, RevitUnitTypeId.amperes},
            {UnitsTypeEnum.kVoltElecVoltageUnits, RevitUnitTypeId.volts},
            {UnitsTypeEnum.kOhmElecResistanceUnits, RevitUnitTypeId.ohms},
            {UnitsTypeEnum.kCoulombElecChargeUnits, RevitUnitTypeId.coulombs},
            {UnitsTypeEnum.kFaradElecCapacitanceUnits, RevitUnitTypeId.farads},
            {UnitsTypeEnum.kSiemensElecConductanceUnits, RevitUnitTypeId.siemens},
            {UnitsTypeEnum.kMhoElecConductanceUnits, RevitUnitTypeId.mhos},
            {UnitsTypeEnum.kWeberMagneticFluxUnits, RevitUnitTypeId.webers},
            {UnitsTypeEnum.kMaxwellMagneticFluxUnits, RevitUnitTypeId.maxwells},
            {UnitsTypeEnum.kTeslaMagneticInductionUnits, RevitUnitTypeId.teslas},
            {UnitsTypeEnum.kGammaMagneticInductionUnits, RevitUnitTypeId.gammas},
            {UnitsTypeEnum.kGaussMagneticInductionUnits, RevitUnitTypeId.gauss},
            {UnitsTypeEnum.kHenryElecInductanceUnits, RevitUnitTypeId.henries},
            {UnitsTypeEnum.kOerstedMagneticInductionUnits, RevitUnitTypeId.oersteds},

            //Frequency
            {UnitsTypeEnum.kHertzFrequencyUnits, RevitUnitTypeId.hertz},

            //Illumination
            {UnitsTypeEnum.kCandelaLuminousIntensityUnits, RevitUnitTypeId.candelas},
            {UnitsTypeEnum.kLumenLuminousFluxUnits, RevitUnitTypeId.lumens},
            {UnitsTypeEnum.kLuxIlluminanceUnits, RevitUnitTypeId.lux},
        };

        /// <summary>
        /// Static collection of Revit UnitTypeId identifiers.
        /// </summary>
        public static class RevitUnitTypeId
        {
            //Length 
            public static readonly string centimeters = "autodesk.unit.unit:centimeters-1.0.1";
            public static readonly string millimeters = "autodesk.unit.unit:millimeters-1.0.1";
            public static readonly string meters = "autodesk.unit.unit:meters-1.0.0";
            public static readonly string microns = "autodesk.unit.unit:microns-1.0.0";
            public static readonly string inches = "autodesk.unit.unit:inches-1.0.1";
            public static readonly string feet = "autodesk.unit.unit:feet-1.0.1";
            public static readonly string yards = "autodesk.unit.unit:yards-1.0.1";
            public static readonly string miles = "autodesk.unit.unit:miles-1.0.1";
            //Angle
            public static readonly string radians = "autodesk.unit.unit:radians-1.0.0";
            public static readonly string degrees = "autodesk.unit.unit:degrees-1.0.1";
            public static readonly string gradians = "autodesk.unit.unit:gradians-1.0.1";
            //Mass
            public static readonly string kilograms = "autodesk.unit.unit:kilograms-1.0.0";
            public static readonly string grams = "autodesk.unit.unit:grams-1.0.1";
            public static readonly string slugs = "autodesk.unit.unit:slugs-1.0.0";
            public static readonly string poundsMass = "autodesk.unit.unit:poundsMass-1.0.1";
            public static readonly string ouncesMass = "autodesk.unit.unit:ouncesMass-1.0.0";
            //Time
            public static readonly string seconds = "autodesk.unit.unit:seconds-1.0.0";
            public static readonly string minutes = "autodesk.unit.unit:minutes-1.0.1";
            public static readonly string hours = "autodesk.unit.unit:hours-1.0.1";
            //Temperature
            public static readonly string kelvin = "autodesk.unit.unit:kelvin-1.0.0";
            public static readonly string celsius = "autodesk.unit.unit:celsius-1.0.1";
            public static readonly string fahrenheit = "autodesk.unit.unit:fahrenheit-1.0.1";
            //Velocity
            public static readonly string metersPerSecond = "autodesk.unit.unit:metersPerSecond-1.0.1";
            public static readonly string feetPerSecond = "autodesk.unit.unit:feetPerSecond-1.0.1";
            public static readonly string milesPerHour = "autodesk.unit.unit:milesPerHour-1.0.1";
            //Area
            public static readonly string acres = "autodesk.unit.unit:acres-1.0.1";
            //Volume
            public static readonly string liters = "autodesk.unit.unit:liters-1.0.1";
            public static readonly string usGallons = "autodesk.unit.unit:usGallons-1.0.1";
            //Pressure
            public static readonly string pascals = "autodesk.unit.unit:pascals-1.0.1";
            public static readonly string poundsForcePerSquareInch = "autodesk.unit.unit:poundsForcePerSquareInch-1.0.1";
            public static readonly string kipsPerSquareInch = "autodesk.unit.unit:kipsPerSquareInch-1.0.1";
            //Force
            public static readonly string newtons = "autodesk.unit.unit:newtons-1.0.1";
            public static readonly string dynes = "autodesk.unit.unit:dynes-1.0.0";
            public static readonly string poundsForce = "autodesk.unit.unit:poundsForce-1.0.1";
            public static readonly string ouncesForce = "autodesk.unit.unit:ouncesForce-1.0.0";
            //Power
            public static readonly string watts = "autodesk.unit.unit:watts-1.0.1";
            public static readonly string horsepower = "autodesk.unit.unit:horsepower-1.0.1";
            //Energy
            public static readonly string joules = "autodesk.unit.unit:joules-1.0.1";
            public static readonly string calories = "autodesk.unit.unit:calories-1.0.1";
            public static readonly string britishThermalUnits = "autodesk.unit.unit:britishThermalUnits-1.0.1";
            //Angular Velocity
            public static readonly string revolutionsPerMinute = "autodesk.unit.unit:revolutionsPerMinute-1.0.0";
            //Other
            public static readonly string nauticalMiles = "autodesk.unit.unit:nauticalMiles-1.0.0";
            public static readonly string mils = "autodesk.unit.unit:mils-1.0.0";
            public static readonly string steradians = "autodesk.unit.unit:steradians-1.0.0";
            public static readonly string circularMils = "autodesk.unit.unit:circularMils-1.0.0";
            //Electromagnetic
            public static readonly string amperes = "autodesk.unit.unit:amperes-1.0.0";
            public static readonly string volts = "autodesk.unit.unit:volts-1.0.1";
            public static readonly string ohms = "autodesk.unit.unit:ohms-1.0.1";
            public static readonly string coulombs = "autodesk.unit.unit:coulombs-1.0.0";
            public static readonly string farads = "autodesk.unit.unit:farads-1.0.0";
            public static readonly string siemens = "autodesk.unit.unit:siemens-1.0.0";
            public static readonly string mhos = "autodesk.unit.unit:mhos-1.0.0";
            public static readonly string webers = "autodesk.unit.unit:webers-1.0.0";
            public static readonly string maxwells = "autodesk.unit.unit:maxwells-1.0.0";
            public static readonly string teslas = "autodesk.unit.unit:teslas-1.0.0";
            public static readonly string gammas = "autodesk.unit.unit:gammas-1.0.0";
            public static readonly string gauss = "autodesk.unit.unit:gauss-1.0.0";
            public static readonly string henries = "autodesk.unit.unit:henries-1.0.0";
            public static readonly string oersteds = "autodesk.unit.unit:oersteds-1.0.0";
            //Frequency
            public static readonly string hertz = "autodesk.unit.unit:hertz-1.0.1";
            //Illumination
            public static readonly string candelas = "autodesk.unit.unit:candelas-1.0.0";
            public static readonly string lumens = "autodesk.unit.unit:lumens-1.0.1";
            public static readonly string lux = "autodesk.unit.unit:lux-1.0.1";
            //Other
            public static readonly string percentage = "autodesk.unit.unit:percentage-1.0.1";
            public static readonly string usGallonsPerMinute = "autodesk.unit.unit:usGallonsPerMinute-1.0.1";
            public static readonly string inchesOfWater60DegreesFahrenheit = "autodesk.unit.unit:inchesOfWater60DegreesFahrenheit-1.0.1";
            public static readonly string cubicFeetPerMinute = "autodesk.unit.unit:cubicFeetPerMinute-1.0.1";
            public static readonly string voltAmperes = "autodesk.unit.unit:voltAmperes-1.0.1";
            public static readonly string hourSquareFootDegreesFahrenheitPerBritishThermalUnit = "autodesk.unit.unit:hourSquareFootDegreesFahrenheitPerBritishThermalUnit-1.0.1";
            public static readonly string britishThermalUnitsPerHourSquareFootDegreeFahrenheit = "autodesk.unit.unit:britishThermalUnitsPerHourSquareFootDegreeFahrenheit-1.0.1";
            public static readonly string wattsPerSquareMeterKelvin = "autodesk.unit.unit:wattsPerSquareMeterKelvin-1.0.1";
            public static readonly string squareMeterKelvinsPerWatt = "autodesk.unit.unit:squareMeterKelvinsPerWatt-1.0.1";
            public static readonly string feetFractionalInches = "autodesk.unit.unit:feetFractionalInches-1.0.0";
            public static readonly string fractionalInches = "autodesk.unit.unit:fractionalInches-1.0.0";
            public static readonly string currency = "autodesk.unit.unit:currency-1.0.0";
            public static readonly string general = "autodesk.unit.unit:general-1.0.1";
        }

        /// <summary>
        /// Determines whether the specified unit is an Inventor length unit.
        /// Inventor lengths are: Centimeters, Millimeters, Meters, Microns, Inches, Feet.
        /// </summary>
        /// <param name="unit">The unit identifier to evaluate.</param>
        /// <returns>True if the unit is an Inventor length unit, otherwise false.</returns>
        public static bool IsInventorLengthUnits(string unit)
        {
            // Yards and miles map to Revit ids but are not counted as Inventor lengths here.
            // Matching is exact and case-sensitive.
            return new List<string> {
                RevitUnitTypeId.centimeters,
                RevitUnitTypeId.millimeters,
                RevitUnitTypeId.meters,
                RevitUnitTypeId.microns,
                RevitUnitTypeId.inches,
                RevitUnitTypeId.feet
            }.Contains(unit);
        }

        /// <summary>
        /// Determines whether the specified unit is an Inventor angle unit.
        /// Inventor angles are: Radians, Degrees, Gradians.
        /// </summary>
        /// <param name="unit">The unit identifier to evaluate.</param>
        /// <returns>True if the unit is an Inventor angle unit, otherwise false.</returns>
        public static bool IsInventorAnglesUnits(string unit)
        {
            // Steradians map to a Revit id but are not treated as an angle here.
            return new List<string> {
                RevitUnitTypeId.radians,
                RevitUnitTypeId.degrees,
                RevitUnitTypeId.gradians
            }.Contains(unit);
        }

        /// <summary>
        /// A dictionary that maps Inventor UnitsTypeEnum values to their corresponding Revit unit type identifiers.
        /// </summary>
        public static Dictionary<UnitsTypeEnum, string> InventorRevitUnits { get { return _inventorRevitUnits; } }

        /// <summary>
        /// Converts a double value to its string representation with the specified unit specification and precision, using invariant culture.
        /// </summary>
        /// <param name="value">The numeric value to convert to string.</param>
        /// <param name="unitTypeId">The unit type identifier to append to the value.</param>
        /// <param name="precision">The number of decimal places to include in the conversion.</param>
        /// <returns>The string representation of the value with the specified unit and formatting settings.</returns>
        public static string GetValueWithUnitSpec(double value, string unitTypeId, int precision)
        {
            // Revit API strings are independent of region setting.
            var culture = CultureInfo.CurrentCulture;
            // The current thread's culture is switched temporarily. The finally block restores it
            // even when formatting throws, so the caller's region settings are not lost.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // The precision is cast to byte, so negative values or values above 255 wrap
                // instead of failing.
                return Autodesk.BIMContent.Inventor.API.InventorInternal.RevitBuiltInUtils.UnitEngine.StringifyFixedPoint(
                    value,
                    (byte)precision,
                    unitTypeId,
                    false
                    );
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Converts a double value to its string representation with unit and an appropriate precision. The precision is dynamically determined based on the decimal precision of the value. 
        /// </summary>
        /// <param name="value">The numeric value to convert to string.</param>
        /// <param name="unitTypeId">The unit type identifier to append to the value.</param>
        /// <returns>The string representation of the value with the specified unit and formatting settings.</returns>
        public static string GetValueWithUnitSpec(double value, string unitTypeId)
        {
            // Picks the fewest decimals, from 0 to 4, that reproduce the value within 1e-9. For
            // example, 2.5 gives 1 and 3.0 gives 0. Anything needing more than four places is
            // rounded to four.
            int precision = 4;
            for (int i = 0; i <= 4; i++)
            {
                if (Math.Abs(Math.Round(value, i) - value) < 1e-9)
                {
                    precision = i;
                    break;
                }
            }
            return GetValueWithUnitSpec(value, unitTypeId, precision);
        }

        /// <summary>
        /// Parses a numeric value with optional units.
        /// </summary>
        /// <param name="targetUnit">The target unit system to parse the input string to.</param>
        /// <param name="expression">The numeric input string to parse.</param>
        /// <returns>The double value parsed from the input.</returns>
        public static double ParseValue(string targetUnit, string expression)
        {
            var culture = CultureInfo.CurrentCulture;
            // Parsing runs under the invariant culture so the decimal separator is always a dot,
            // whatever the user's region. The original culture is restored afterwards.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                return RevitBuiltInUtils.UnitEngine.Parse(targetUnit, expression);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Converts an Inventor unit type enumeration to its corresponding Revit UnitTypeId string identifier.
        /// </summary>
        /// <param name="inventorUnitType">The Inventor unit type enumeration to convert.</param>
        /// <returns>The corresponding Revit unit type identifier string, or null if no mapping exists.</returns>
        public static string GetRevitUnitTypeId(UnitsTypeEnum inventorUnitType)
        {
            // Returns null for any unit type not present in the mapping table.
            var kvp = _inventorRevitUnits.Where(kv => kv.Key == inventorUnitType);
            if (kvp.Count() > 0)
            {
                return kvp.FirstOrDefault().Value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Attempts to parse an input string to a double value.
        /// </summary>
        /// <param name="input">The numeric input string to parse.</param>
        /// <param name="unit">The unit type identifier to use for string removal.</param>
        /// <param name="result">When this method returns, contains the parsed double value if parsing succeeded; otherwise, contains zero.</param>
        /// <returns>True if the input string was successfully parsed as a double; otherwise, false.</returns>
        /// <exception cref="NotSupportedException">Thrown when the input string contains unparseable characters that cannot be resolved.</exception>
        public static bool TryParseNumericString(string input, string unit, out double result)
        {
            result = 0;

            // Null, empty or whitespace input returns false with result 0 and never reaches the
            // unit engine.
            if (string.IsNullOrWhiteSpace(input))
            {
                return false;
            }

            try
            {
                // Try to get symbol suffix for the fallback unit (works for length, angle, etc.)
                string suffix = RevitBuiltInUtils.UnitEngine.GetSymbolSuffix(unit);

                // The suffix match ignores case and only a trailing suffix is removed. For
                // example, "12.5 mm" becomes "12.5" when the suffix is "mm".
                if (!string.IsNullOrEmpty(suffix) && input.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                {
                    // If the input ends with the unit suffix, remove it to keep only the numeric part
                    input = input.Substring(0, input.Length - suffix.Length).Trim();
                }

                // Commas are treated as thousands separators and removed. For example, "1,234.5"
                // parses as 1234.5, so a comma used as a decimal mark changes the value.
                input = input.Replace(",", "");
            }
            catch
            {
                // Any failure while looking up or stripping the suffix is reported as
                // NotSupportedException. Number format problems, by contrast, come back as false.
                throw new NotSupportedException($"Unable to parse input parameter value: '{input}'");
            }


            // NumberStyles.Any also accepts currency symbols, exponents and parentheses under the
            // invariant culture.
            return double.TryParse(input, NumberStyles.Any, CultureInfo.InvariantCulture, out result);
        }

    }
}
