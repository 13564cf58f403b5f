using DynamicContentAddIn.Common.DTO;
using static DynamicContentAddIn.Common.DTO.DocumentDto;
using DynamicContentAddIn.Common.Utils;
using MID.AddIn.Common.Logger;
using System;
using System.Globalization;
using System.Linq;

namespace DynamicContentAddIn.Common.Models
{
    /// <summary>
    /// Wraps one Inventor parameter and keeps a string copy of its value for the web app;
    /// InventorParameter may be null for a detached model.
    /// </summary>
    public class ParameterModel : IParameterModel
    {
        public string Name { get; private set; }

        public string ParameterType { get; private set; }

        public string UnitType { get; private set; }

        public bool IsKey { get; private set; }

        public string Expression { get; private set; }

        public string[] ExpressionList { get; private set; }

        public Inventor.Parameter InventorParameter { get; private set; }

        /// <summary>
        /// Every argument is optional so the factory can use an object initializer; the constructor
        /// does nothing but copy its arguments.
        /// </summary>
        internal ParameterModel(
            Inventor.Parameter inventorParameter = null,
            string name = null,
            string parameterType = null,
            string unitType = null,
            bool isKey = false,
            string expression = null,
            string[] expressionList = null)
        {
            this.InventorParameter = inventorParameter;
            this.Name = name;
            this.ParameterType = parameterType;
            this.UnitType = unitType;
            this.IsKey = isKey;
            this.Expression = expression;
            this.ExpressionList = expressionList;
        }

        /// <summary>
        /// Updates the cached Expression first and, when a live parameter is attached, writes the
        /// same string to Inventor unchanged.
        /// </summary>
        public void ChangeValue(string value)
        {
            this.Expression = value;
            if (this.InventorParameter != null)
            {
                this.InventorParameter.Expression = value;
            }
        }

        /// <summary>
        /// Changes the parameter value with automatic unit conversion based on the source unit type.
        /// </summary>
        /// <param name="value">The value to set (as string)</param>
        /// <param name="sourceUnitType">The unit type of the source value (e.g., "mm", "cm", "acu", "mi")</param>
        public void ChangeValueWithUnitConversion(string value, string sourceUnitType)
        {
            // With no Inventor parameter there is no UnitsOfMeasure to convert with, so the raw
            // value is stored.
            if (this.InventorParameter == null)
            {
                this.Expression = value;
                return;
            }

            // Only perform conversion for numeric parameters
            // Text parameters (Text) and boolean parameters (YesNo) should not be converted
            if (this.InventorParameter.IsTextParameter() || this.InventorParameter.IsBooleanParameter())
            {
                this.ChangeValue(value);
                return;
            }

            // If source unit is same as target unit, no conversion needed
            if (string.IsNullOrWhiteSpace(sourceUnitType) || string.Equals(sourceUnitType, this.UnitType, StringComparison.OrdinalIgnoreCase))
            {
                this.ChangeValue(value);
                return;
            }

            // Every failure path below falls back to storing the raw value, so a bad unit or
            // number never throws to the caller.
            try
            {
                // Get UnitsOfMeasure from the parent document
                if (!(this.InventorParameter.Parent is Inventor.Document doc))
                {
                    Logger.Warn($"Cannot perform unit conversion for parameter '{this.Name}': Parent is not a Document. Using value as-is.");
                    this.ChangeValue(value);
                    return;
                }

                Inventor.UnitsOfMeasure unitsOfMeasure = doc.UnitsOfMeasure;

                // Parse the value first to ensure it's numeric
                if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var numericValue))
                {
                    Logger.Warn($"Failed to parse value '{value}' as numeric for unit conversion. Using value as-is.");
                    this.ChangeValue(value);
                    return;
                }

                // Construct expression with source unit (e.g., "1 cm", "2.5 mm", "1 ft")
                // Use friendly unit type directly as required by GetDatabaseUnitsFromExpression
                string valueWithUnit = value + " " + sourceUnitType;

                // Get database units from expression (validates unit compatibility)
                // sourceUnitType is a friendly unit type that should work directly (e.g., "cm", "mm", or "ac")
                string databaseUnit = unitsOfMeasure.GetDatabaseUnitsFromExpression(valueWithUnit, sourceUnitType);

                // Get value from expression (returns value in database units)
                double valueInDatabaseUnits = (double)unitsOfMeasure.GetValueFromExpression(valueWithUnit, sourceUnitType);

                // Convert from database units to target unit
                // UnitType is a friendly unit type that should work directly (e.g., "cm", "mm", or "ac")
                double convertedValue = unitsOfMeasure.ConvertUnits(valueInDatabaseUnits, databaseUnit, this.UnitType);

                // Update value with converted value (formatted as string for precision)
                string convertedValueStr = convertedValue.ToString("G17", CultureInfo.InvariantCulture);

                Logger.Info($"Converted parameter '{this.Name}' value from {value} {sourceUnitType} to {convertedValueStr} {this.UnitType}");
                this.ChangeValue(convertedValueStr);
            }
            catch (Exception ex)
            {
                Logger.Error($"Error converting units for parameter '{this.Name}' from {sourceUnitType} to {this.UnitType}. Using value as-is.", ex);
                // If conversion fails, use value as-is
                this.ChangeValue(value);
            }
        }

        /// <summary>
        /// Value carries the evaluated Expression and Options the ExpressionList, which is null for
        /// parameters that are neither boolean nor multi-value.
        /// </summary>
        public ParameterDto ToDTO()
        {
            return new ParameterDto
            {
                Name = this.Name,
                ParameterType = this.ParameterType,
                UnitType = this.UnitType,
                IsKey = this.IsKey,
                Value = this.Expression,
                Options = this.ExpressionList
            };
        }

        /// <summary>
        /// The object initializer sets InventorParameter before the evaluated members, and
        /// evaluation throws InvalidOperationException when an expression cannot be resolved.
        /// </summary>
        public static ParameterModel FromInventorParameter(Inventor.Parameter inventorParam)
        {
            return new ParameterModel()   // void constructor is used to set InventorParameter before other members are initialized
            {
                InventorParameter = inventorParam,
                Name = inventorParam.Name,
                ParameterType = inventorParam.GetParameterType(),
                UnitType = inventorParam.GetUnitType(),
                IsKey = inventorParam.IsKey,
                Expression = InitializeExpression(inventorParam),
                ExpressionList = InitializeExpressionList(inventorParam)
            };
        }

        private static string InitializeExpression(Inventor.Parameter inventorParam)
        {
            // Text parameters: return the raw expression without evaluation
            // Boolean parameters: return the raw expression ("True" or "False")
            // Numeric parameters: evaluate the expression
            if (inventorParam.IsTextParameter() || inventorParam.IsBooleanParameter())
            {
                return inventorParam.Expression;
            }
            else
            {
                // Numeric expressions such as "d1 * 2" are turned into a plain number in the
                // parameter's own units.
                return EvaluateExpression(inventorParam, inventorParam.Expression);
            }
        }

        private static string[] InitializeExpressionList(Inventor.Parameter inventorParam)
        {
            if (inventorParam.IsBooleanParameter())
            {
                // Boolean parameters only have True/False as valid values
                // Return them directly without evaluation (they're already valid)
                return new[] { "True", "False" };
            }
            else if (inventorParam.IsMultiValueParameter())
            {
                string[] expressions = inventorParam.ExpressionList.GetExpressionList();
                
                // For text parameters, return expressions directly without evaluation
                if (inventorParam.IsTextParameter())
                {
                    return expressions;
                }
                
                // For numeric parameters, evaluate them
                return expressions.Select(expression => EvaluateExpression(inventorParam, expression)).Distinct().ToArray();
            }
            else
            {
                // Null means the parameter has no fixed option list.
                return null;
            }
        }

        private static string EvaluateExpression(Inventor.Parameter inventorParam, string expression)
        {
            // This cast assumes the parent is a Document; any other parent makes the dereference
            // throw inside the catch path below.
            Inventor.UnitsOfMeasure unitsOfMeasure = (inventorParam.Parent as Inventor.Document).UnitsOfMeasure;
            try
            {
                string sourceUnit = inventorParam.Units;

                string sourceExpressionUnit = unitsOfMeasure.GetDatabaseUnitsFromExpression(expression, sourceUnit);

                // in order to preserve precision, first we get value in database units instead of target units
                double valueInDBUnits = (double)unitsOfMeasure.GetValueFromExpression(expression, sourceUnit);
                // The value is converted back into the parameter's own Units, not the document
                // default, so the string matches UnitType.
                double valueInTarget = unitsOfMeasure.ConvertUnits(valueInDBUnits, sourceExpressionUnit, sourceUnit);

                return valueInTarget.ToString("G17", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in EvaluateExpression()", ex);
                // The underlying exception is only logged; callers see just the parameter name.
                throw new System.InvalidOperationException("Failed to evaluate expression of parameter " + inventorParam.Name + ".");
            }
        }
    }
}
