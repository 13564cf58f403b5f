using System;
using System.ComponentModel;
using System.Reflection;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// The length units the framework converts from; the description is the text shown for one.
    /// </summary>
    public enum LengthUnits_e
    {
        [Description("in")] inch,
        [Description("ft")] foot,
        [Description("mm")] millimeter,
        [Description("cm")] centimeter,
        [Description("m")] meter,
    }

    /// <summary>
    /// The angle units the framework converts from; the description is the text shown for one.
    /// </summary>
    public enum AngleUnits_e
    {
        [Description("deg")] degree,
        [Description("rad")] radian,
        [Description("grad")] grad,
    }

    public static class EnumUtil
    {
        /// <summary>
        /// The value's Description attribute, or its name when it has none.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute != null ? attribute.Description : value.ToString();
        }
    }
}
