/*
 * Turns an Inventor property into a string-valued model, then into a PropertyDto.
 * FromInventorProperty first converts the value to invariant-culture text and skips the property
 * when the value is null or a non-primitive object. Doubles named Mass, Density, Area or Volume
 * get fifteen fixed decimals with trailing zeros trimmed. Other doubles keep full round-trip
 * precision.
 */
using static DynamicContentAddIn.Common.DTO.DocumentDto;
using System;
using System.Globalization;
using System.Linq;

namespace DynamicContentAddIn.Common.Models
{
    public class PropertyModel : IPropertyModel
    {
        public string UniqueId { get; set; }

        public string DisplayName { get; set; }

        public string Value { get; set; }

        public string Category { get; set; }

        public Inventor.Property InventorProperty { get; private set; }

        public PropertyDto ToDTO()
        {
            return new PropertyDto
            {
                Id = this.UniqueId,
                DisplayName = this.DisplayName,
                Value = this.Value,
                Category = this.Category
            };
        }

        /// <summary>
        /// Returns null for an unsupported value, so callers must skip null results. The Inventor
        /// property itself is kept on the model.
        /// </summary>
        public static PropertyModel FromInventorProperty(Inventor.Property inventorProp, string uniqueId, string category)
        {
            string value = ConvertValue(inventorProp);
            if (null == value)
            {
                // ignore unsupported properties
                return null;
            }
            else
            {
                return new PropertyModel
                {
                    InventorProperty = inventorProp,
                    UniqueId = uniqueId,
                    DisplayName = inventorProp.DisplayName,
                    Value = value,
                    Category = category
                };
            }
        }

        private static string ConvertValue(Inventor.Property inventorProp)
        {
            switch (Convert.GetTypeCode((object)inventorProp.Value))
            {
                case TypeCode.DateTime:
                    DateTime date = (DateTime)inventorProp.Value;
                    // The invariant short date pattern writes month, day and four-digit year,
                    // separated by slashes, with no time part.
                    return date.ToString("d", CultureInfo.InvariantCulture); // short date format

                case TypeCode.Single:
                    // The "R" format round-trips the float, so parsing the text back gives the
                    // same single value.
                    return ((float)inventorProp.Value).ToString("R", CultureInfo.InvariantCulture);

                case TypeCode.Double:
                    if (IsPhysicalProperty(inventorProp))
                    {
                        // Format physical properties with fixed precision to ensure consistent output 
                        // across different model states and to prevent floating-point precision errors 
                        // (e.g., "3.9999999999999996" vs "4")
                        double val = (double)inventorProp.Value;
                        // For example, 3.9999999999999996 rounds to "4.000000000000000", which
                        // trims to "4." and then to "4". A value of 2.5 becomes "2.5".
                        string normalized = val.ToString("F15", CultureInfo.InvariantCulture);
                        if (normalized.Contains(".")) 
                        {
                            // Trimming runs only when a dot is present, so for 100 the zeros stop
                            // at the dot: "100." becomes "100", never "1".
                            normalized = normalized.TrimEnd('0');
                            normalized = normalized.TrimEnd('.');
                        }
                        return normalized;
                    }
                    // "G17" keeps every significant digit, so these doubles can still show noise
                    // such as 3.9999999999999996.
                    return ((double)inventorProp.Value).ToString("G17", CultureInfo.InvariantCulture);

                // Convert.GetTypeCode gives Empty for a null value and Object for a non-primitive
                // one, and both make the property unsupported.
                case TypeCode.Empty:
                case TypeCode.Object:
                    return null;

                default:
                    // Strings, integers, booleans and other remaining primitives are converted
                    // with the invariant culture; for example, true becomes "True".
                    return Convert.ToString(inventorProp.Value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Matches on the internal Name rather than DisplayName, ignoring case. A null property or
        /// an empty name counts as not physical.
        /// </summary>
        private static bool IsPhysicalProperty(Inventor.Property inventorProp)
        {
            if (inventorProp == null || string.IsNullOrEmpty(inventorProp.Name))
            {
                return false;
            }

            string name = inventorProp.Name;
            return name.Equals("Mass", StringComparison.OrdinalIgnoreCase) ||
                   name.Equals("Density", StringComparison.OrdinalIgnoreCase) ||
                   name.Equals("Area", StringComparison.OrdinalIgnoreCase) ||
                   name.Equals("Volume", StringComparison.OrdinalIgnoreCase);
        }
    }
}
