/*
 * Ties a CAD parameter, by name and property set, to its kind, parameter or property.
 */
namespace Autodesk.BIMContent.Inventor.API
{
    public interface ICADParameter
    {
        ParameterType ParameterType { get; set; }

        string Name { get; set; }

        string Pset { get; set; }
    }

    public enum ParameterType
    {
        Parameter,
        Property,
        /// <summary>
        /// Each alias equals one of the two base values, for example String is Parameter (0) and
        /// Type is Property (1), so a switch cannot tell an alias from its base.
        /// </summary>
        CADParameter = Parameter, CAD_PARAMETER = Parameter, CAD_PROPERTY = Property, UserDefinedParameter = Property, USER_DEFINED_PARAMETER = Parameter, String = Parameter, Type = Property
    }
}
