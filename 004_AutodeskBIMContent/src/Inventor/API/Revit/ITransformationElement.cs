/*
 * Describes a transformation element by kind, name, element id and a dependent entity of any type.
 */
namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public interface ITransformationElement
    {
        TransformationElementType ElementType { get; set; }

        object DependentEntity { get; set; }

        string Name { get; set; }

        string ElementId { get; set; }
    }
    
    public enum TransformationElementType
    {
        None,
        UCS,
        InsertionPoint,
        PlacementPlane,
        /// <summary>
        /// The four aliases all equal PlacementPlane, which is 3, and StandardParameters follows
        /// the last alias, so it is 4.
        /// </summary>
        PlacementPlaneTransform = PlacementPlane, WorkPlane = PlacementPlane, PlaneBased = PlacementPlane, Origin_RevitProject = PlacementPlane, StandardParameters
    }    
}
