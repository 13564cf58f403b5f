/*
 * Validates a WPF-bound name by reading the bound target's current value, rejecting empty text and
 * any text containing a restricted character, and otherwise passing.
 */
namespace Autodesk.BIMContent.Inventor.Dialog
{
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// Provides validation logic to ensure parameter names do not contain restricted characters.
    /// </summary>
    public class NameValidationRule : ValidationRule
    {
        /// <summary>
        /// A single matching character anywhere fails validation; for example, "a:b" is rejected
        /// because of the colon.
        /// </summary>
        private readonly string symbols = @"[\^<>*?|;:""/\\{}\[\]`~]";

        /// <inheritdoc />
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var bindingExpression = value as BindingExpression;
            string txt = bindingExpression.Target.GetValue(bindingExpression.TargetProperty)?.ToString();

            // A null target value also ends here, because the null-conditional ToString yields
            // null.
            if (string.IsNullOrEmpty(txt))
            {
                return new ValidationResult(false, $"in BIM Properties cannot be empty.");
            }

            if (Regex.IsMatch(txt.ToString(), symbols))
            {
                // The braces are doubled because the message is an interpolated string.
                return new ValidationResult(false, $"cannot contain the\nfollowing characters: ^ < > * ? | ; : \"\n/ \\ {{ }} [ ] ` ~");
            }

            return new ValidationResult(true, null);
        }
    }
}
