/*
 * Describes a Revit category by name and type id, with its parameters.
 */
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public interface IRevitCategory
    {
        string Name { get; }

        string TypeId { get; }

        IEnumerable<IRevitParameter> Parameters { get; }
    }    
}
