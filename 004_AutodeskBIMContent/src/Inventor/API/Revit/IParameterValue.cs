/*
 * Holds a parameter value as an untyped object, together with its data type and unit.
 */
using System;
using Autodesk.BIMContent.BCD.Model;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public interface IParameterValue
    {
        ParameterDataType Type { get; set; }

        object Value { get; set; }

        string Unit { get; set; }
    }
}
