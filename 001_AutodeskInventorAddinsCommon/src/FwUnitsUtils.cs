using Inventor;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Utility functions for handling units.  
    /// Use cm as the standard length, and rad as standard angle.
    /// </summary>
    public static class FwUnitsUtils
    {

        /// <summary>
        /// get the sketch length conversion factor for the doc units
        /// </summary>
        /// <remarks> 
        /// One sketch unit is 1 cm; 
        /// the conversion factor is from document length unit to centimeters.
        /// </remarks>
        /// <param name="inventorDoc"></param>
        /// <returns>Length conversion factor to cm</returns>
        public static double GetLengthConversionFactor(Document inventorDoc)
        {
            // The doc's unit goes through getLengthUnit, so a null doc or an unmapped unit shows a
            // message and falls back to centimeters, giving a factor of 1.0.
            return GetLengthConversionFactor(getLengthUnit(inventorDoc));
        }

        /// <summary>
        /// Get the conversion factor from fromUnit to cm.
        /// </summary>
        /// <param name="fromUnit"></param>
        /// <returns></returns>
        public static double GetLengthConversionFactor(LengthUnits_e fromUnit)
        {
            // Multiply a value in fromUnit by the returned factor to get cm, e.g. 12 inch * 2.54 =
            // 30.48 cm, 250 mm * 0.1 = 25 cm.
            switch (fromUnit)
            {
                case LengthUnits_e.inch:
                    return 2.54;
                case LengthUnits_e.foot:
                    return 30.48;
                case LengthUnits_e.millimeter:
                    return 0.1;
                case LengthUnits_e.centimeter:
                    return 1.0;
                case LengthUnits_e.meter:
                    return 100.0;
            }

            // Any other enum value shows a message and returns 1.0, which treats the input as
            // already in cm rather than failing.
            MessageBox.Show("unsupported units [" + fromUnit.ToString() + "]");
            return 1.0;

        }

        /// <summary>
        /// Null doc or unsupported doc units end up with the centimeter description, after a
        /// message box.
        /// </summary>
        public static string GetLengthUnitsString(Document inventorDoc)
        {
            return GetLengthUnitsString(getLengthUnit(inventorDoc));
        }

        public static string GetLengthUnitsString(LengthUnits_e unit)
        {
            LengthUnits_e lengthUnits = unit;
            // The text comes from the enum's description attribute, so changing that attribute
            // changes what the user sees.
            string strLengthUnits = EnumUtil.GetEnumDescription(lengthUnits);
            return strLengthUnits;

        }

        /// <summary>
        /// Converts document units to our length units.
        /// If units are not supported, report an error, and return centimeter.
        /// </summary>
        /// <param name="inventorDoc"></param>
        /// <returns></returns>
        public static LengthUnits_e getLengthUnit(Document inventorDoc)
        {
            // A null doc is reported to the user and treated as cm instead of throwing.
            if (inventorDoc is null)
            {
                MessageBox.Show("no document for setting units in Laser File Writer, using cm");
                return LengthUnits_e.centimeter;
            }

            // Only the five length units mapped below are recognised; everything else falls
            // through to the cm fallback.
            UnitsTypeEnum iUnit = inventorDoc.UnitsOfMeasure.LengthUnits;
            switch (iUnit)
            {
                case UnitsTypeEnum.kInchLengthUnits:
                    return LengthUnits_e.inch;
                case UnitsTypeEnum.kMillimeterLengthUnits:
                    return LengthUnits_e.millimeter;
                case UnitsTypeEnum.kCentimeterLengthUnits:
                    return LengthUnits_e.centimeter;
                case UnitsTypeEnum.kFootLengthUnits:
                    return LengthUnits_e.foot;
                case UnitsTypeEnum.kMeterLengthUnits:
                    return LengthUnits_e.meter;
            }

            // A message box is shown on every call with an unmapped unit, so callers in loops will
            // show it repeatedly.
            MessageBox.Show(string.Format("Unsupported units - {0} - using cm", iUnit));
            return LengthUnits_e.centimeter;

        }

        /// <summary>
        /// Returns the angle units string of the inventorDoc.  If the inventorDoc is null, report an error, and return the angle units string of degree.
        /// If the angle units of the inventorDoc is not supported, report an error, and return the angle units string of degree.
        /// </summary>
        /// <param name="inventorDoc"></param>
        /// <returns></returns>
        public static string GetAngleUnitsString(Document inventorDoc)
        {
            return EnumUtil.GetEnumDescription(GetAngleUnits(inventorDoc));

        }
        /// <summary>
        /// Converts document units to our angle units.
        /// If the inventorDoc is Null, report an error, and return degree.
        /// If units are not supported, report an error, and return degree.
        /// </summary>
        /// <param name="inventorDoc"></param>
        /// <returns></returns>
        public static AngleUnits_e GetAngleUnits(Document inventorDoc)
        {
            // A null doc is reported to the user and treated as degrees instead of throwing.
            if (inventorDoc is null)
            {
                MessageBox.Show("no document for setting units in Laser File Writer, using Degree");
                return AngleUnits_e.degree;
            }

            UnitsTypeEnum iUnit = inventorDoc.UnitsOfMeasure.AngleUnits;
            switch (iUnit)
            {
                case UnitsTypeEnum.kDegreeAngleUnits:
                    return AngleUnits_e.degree;
                case UnitsTypeEnum.kRadianAngleUnits:
                    return AngleUnits_e.radian;
                case UnitsTypeEnum.kGradAngleUnits:
                    return AngleUnits_e.grad;
            }

            // Only degree, radian and grad are mapped; any other unit is reported and treated as
            // degrees.
            MessageBox.Show(string.Format("Unsupported units - {0} - using Degree", iUnit));
            return AngleUnits_e.degree;
        }
        /// <summary>
        /// Get the conversion factor from fromUnit to rad.
        /// </summary>
        /// <param name="fromUnit"></param>
        /// <returns></returns>
        public static double GetAngleConversionFactor(AngleUnits_e fromUnit)
        {
            // Multiply a value in fromUnit by the factor to get radians, e.g. 90 deg * (PI/180) =
            // 1.5708 rad.
            switch (fromUnit)
            {
                case AngleUnits_e.degree:
                    return Math.PI / 180.0;
                case AngleUnits_e.radian:
                    return 1.0;
                case AngleUnits_e.grad:
                    return Math.PI / 200.0;
            }

            // Any other unit shows a message and is returned unscaled as if it were already
            // radians.
            MessageBox.Show("unsupported units [" + fromUnit.ToString() + "]");
            return 1.0;

        }
        /// <summary>
        /// Normalize a given value to a specific scale.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static double GetNormalizedValue(double value, LengthUnits_e unit)
        {
            // The result is in cm, e.g. value 5 with unit foot gives 5 * 30.48 = 152.4.
            double conversionFactor = GetLengthConversionFactor(unit);
            double normalizedValue = value * conversionFactor;
            return normalizedValue;
        }

        /// <summary>
        /// Returns array of possible LengthUnits_e
        /// </summary>
        /// <returns></returns>
        public static LengthUnits_e[] getAllLengthUnits()
        {
            // The order follows the enum's underlying values, not declaration order.
            return Enum.GetValues(typeof(LengthUnits_e)).Cast<LengthUnits_e>().ToArray();
        }
        /// <summary>
        /// Returns array of possible AngleUnits_e
        /// </summary>
        /// <returns></returns>
        public static AngleUnits_e[] getAllAngleUnits()
        {
            return Enum.GetValues(typeof(AngleUnits_e)).Cast<AngleUnits_e>().ToArray();
        }

    }
}
