namespace Autodesk.BIMContent.Inventor.Dialog
{
    using System.Windows.Controls;
    using System.Windows;
    using Autodesk.BIMContent.BCD.Model;
    using Autodesk.BIMContent.Inventor.API.InventorInternal;

    /// <summary>
    /// Selects a data template for the value column cell based on the parameter data type.
    /// </summary>
    public class ValueCellTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Gets or sets the DataTemplate to use for boolean parameters (checkbox).
        /// </summary>
        public DataTemplate CheckBoxTemplate { get; set; }

        /// <summary>
        /// Gets or sets the DataTemplate to use for enum parameters (combo box).
        /// </summary>
        public DataTemplate ComboBoxTemplate { get; set; }

        /// <summary>
        /// Gets or sets the DataTemplate to use for other parameter types (read-only text).
        /// </summary>
        public DataTemplate TextBlockTemplate { get; set; }

        /// <summary>
        /// Returns the appropriate DataTemplate based on the parameter data type.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Items that are not parameters fall back to the base selector, so the cell gets no
            // template chosen here.
            if (item is not CeRevitParameter param)
            {
                return base.SelectTemplate(item, container);
            }

            // Boolean is checked first, so a yes/no parameter always gets the checkbox even if it
            // also lists visible enums.
            if (param.ParamType == ParameterDataType.Boolean)
            {
                return CheckBoxTemplate;
            }

            // A non-enum parameter that still carries visible choices is shown as a dropdown too,
            // not as text.
            if (param.ParamType == ParameterDataType.Enum || param.VisibleEnums.Count > 0)
            {
                return ComboBoxTemplate;
            }

            return TextBlockTemplate;
        }
    }
}
