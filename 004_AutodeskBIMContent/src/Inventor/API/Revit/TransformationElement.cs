/*
 * Simple settable record describing one transformation element: its kind, dependent entity, name
 * and element id.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public class TransformationElement : ITransformationElement
    {
        public TransformationElementType ElementType { get; set; }
        public object DependentEntity { get; set; }
        public string Name { get; set; }

        public string ElementId { get; set; }
    }
}
