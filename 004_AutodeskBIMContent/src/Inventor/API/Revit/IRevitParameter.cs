/*
 * Describes a Revit parameter: its id and group are read-only, and its name, description, spec id,
 * value, flags, association and linked CAD parameter are settable.
 */
using System;
using Autodesk.BIMContent.BCD.Model;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public interface IRevitParameter
    {
        string Id { get; }

        string Name { get; set; }

        string Description { get; set; }

        string SpecId { get; set; }

        IRevitGroup Group { get; }

        bool UserDefined { get; set; }

        IParameterValue Value { get; set; }

        bool ReadOnly { get; set; }

        InstanceTypeAssociation Association { get; set; }

        ICADParameter CADParameter { get; set; }
    }

    public enum InstanceTypeAssociation
    {
        /// <summary>
        /// None is 0, so an unset association reads as None, not Default.
        /// </summary>
        None,
        Type,
        Instance,
        Default
    }    

    public enum ParameterAssigment
    {
        BuiltIn,
        Family
    }    
}
