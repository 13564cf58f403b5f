/*
 * Describes the document being exported in Revit terms: its name, its CAD source, whether it is a
 * part or an assembly, its category, family and type names, its behavior, connectors, parameters,
 * transformation elements, normal flip, plane orientation angle, void bodies and subcategories.
 * Connectors is the only property with a setter.
 */
using System.Collections.Generic;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API;

namespace Autodesk.BIMContent.Inventor.API
{
    /// <summary>
    /// The Inventor CAD assembly document format.
    /// </summary>
    public enum DocumentCAD
    {
        /// <summary>
        /// Inventor is the only member, so it is also the value 0 and the default.
        /// </summary>
        Inventor,
    }

    /// <summary>
    /// The types of assembly documents in Inventor.
    /// </summary>
    public enum DocumentType
    {
        /// <summary>
        /// Assembly is 0, so an unset DocumentType reads as Assembly rather than Undefined, which
        /// is 2.
        /// </summary>
        Assembly,
        Part,
        Undefined,
    }

    internal interface IBIMDocument
    {
        string DocumentName { get; }

        DocumentCAD DocumentCAD { get; }

        DocumentType DocumentType { get; }

        string CategoryName { get; }

        string FamilyName { get; }

        string FamilyTypeName { get; }

        IRevitBehavior Behavior { get; }

        IEnumerable<IRevitConnector> Connectors { get; set; }

        IEnumerable<IRevitParameter> Parameters { get; }

        IEnumerable<ITransformationElement> TransformationElements { get; }

        bool FlipNormal { get; }

        double PlaneOrientationAngle { get; }

        IEnumerable<VoidBodyInfo> VoidElements { get; }

        IEnumerable<CeSubCategoryInfo> SubCategoryElements { get; }
    }
}
