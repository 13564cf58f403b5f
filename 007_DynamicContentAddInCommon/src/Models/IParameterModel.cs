/*
 * Exposes a parameter's name, type, unit, key flag, current expression and option list.
 * ChangeValue edits the expression, and ToDTO copies the parameter into a ParameterDto.
 */
using DynamicContentAddIn.Common.DTO;
using static DynamicContentAddIn.Common.DTO.DocumentDto;

namespace DynamicContentAddIn.Common.Models
{
    public interface IParameterModel
    {
        string Name { get; }

        string ParameterType { get; }

        string UnitType { get; }

        bool IsKey { get; }

        string Expression { get; }

        string[] ExpressionList { get; }

        void ChangeValue(string value);

        ParameterDto ToDTO();
    }
}
