/*
 * Extension methods classify an Inventor Parameter by its type, its unit, whether anything drives
 * it and whether it has a value list. They also turn the type and unit into the short strings held
 * in the static fields. Unit checks ignore case and use the invariant culture, so a unit of "text"
 * or "BOOLEAN" still matches, and GetUnitType then returns the spelling stored in the field.
 */
using Inventor;
using System.Globalization;

namespace DynamicContentAddIn.Common.Utils
{
    public static class ParameterExtension
    {
        public static readonly string kParameterTypeUser = "User";
        public static readonly string kParameterTypeModel = "Model";
        public static readonly string kUnitTypeText = "Text";
        public static readonly string kUnitTypeBoolean = "Boolean";

        public static bool IsUserParameter(this Parameter parameter)
        {
            return parameter.ParameterType ==
                    ParameterTypeEnum.kUserParameter;
        }

        public static bool IsModelParameter(this Parameter parameter)
        {
            return parameter.ParameterType ==
                    ParameterTypeEnum.kModelParameter;
        }

        public static bool IsTextParameter(this Parameter parameter)
        {
            return string.Compare(parameter.Units, kUnitTypeText, true,
                                  CultureInfo.InvariantCulture) == 0;
        }

        public static bool IsBooleanParameter(this Parameter parameter)
        {
            return string.Compare(parameter.Units, kUnitTypeBoolean, true,
                                CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// Counts as independent when DrivenBy is null or has no entries; both cases give true.
        /// </summary>
        public static bool IsIndependentParameter(this Parameter parameter)
        {
            return parameter.DrivenBy == null || parameter.DrivenBy.Count <= 0;
        }

        /// <summary>
        /// True only when ExpressionList exists and holds at least one entry; a null list and an
        /// empty list both give false.
        /// </summary>
        public static bool IsMultiValueParameter(this Parameter parameter)
        {
            return parameter.ExpressionList != null && parameter.ExpressionList.Count > 0;
        }

        /// <summary>
        /// Text and Boolean units come back in the casing of the constants; any other unit string
        /// is returned unchanged.
        /// </summary>
        public static string GetUnitType(this Parameter parameter)
        {
            if (parameter.IsTextParameter())
                return kUnitTypeText;
            else if (parameter.IsBooleanParameter())
                return kUnitTypeBoolean;

            return parameter.Units;
        }

        /// <summary>
        /// Any parameter that is not a user parameter is reported as Model, including parameter
        /// types other than kModelParameter.
        /// </summary>
        public static string GetParameterType(this Parameter parameter)
        {
            return parameter.IsUserParameter() ? kParameterTypeUser : kParameterTypeModel;
        }
    }
}
