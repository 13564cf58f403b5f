/*
 * Describes a document as two arrays, parameters and properties, with one nested entry type for
 * each. In the shown code, ParameterModel.ToDTO and PropertyModel.ToDTO build these entries.
 */
namespace DynamicContentAddIn.Common.DTO
{
    public class DocumentDto
    {
        public ParameterDto[] Parameters { get; set; }

        public PropertyDto[] IProperties { get; set; }

        public class ParameterDto
        {
            public string Name { get; set; }

            public string ParameterType { get; set; }

            public string UnitType { get; set; }

            /// <summary>
            /// ParameterModel.ToDTO fills this from the parameter's current Expression text.
            /// </summary>
            public string Value { get; set; }

            public bool IsKey { get; set; }

            /// <summary>
            /// ParameterModel leaves this null for a single-value parameter that is not boolean. A
            /// boolean parameter gets "True" and "False".
            /// </summary>
            public string[] Options { get; set; }
        }

        public class PropertyDto
        {
            public string Id { get; set; }

            public string Category { get; set; }

            public string DisplayName { get; set; }

            public string Value { get; set; }
        }
    }
}
