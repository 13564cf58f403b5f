/*
 * Identifies a Revit parameter group by name and type id.
 */
namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public interface IRevitGroup
    {
        string Name { get; }

        string TypeId { get; }
    }    
}
