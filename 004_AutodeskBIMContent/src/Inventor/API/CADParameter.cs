/*
 * Carries the name, property set name and parameter type of the CAD parameter that a Revit
 * parameter maps to. Each property is a plain pass-through to its backing field, and Name and Pset
 * start as empty strings rather than null.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;

namespace Autodesk.BIMContent.Inventor.API
{
    public class CADParameter : ICADParameter
    {
        public ParameterType ParameterType
        {
            get
            {
                return parameterType;
            }

            set
            {
                parameterType = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string Pset
        {
            get
            {
                return pset;
            }

            set
            {
                pset = value;
            }
        }

        private ParameterType parameterType;
        private string name = string.Empty;
        private string pset = string.Empty;
    }
}
