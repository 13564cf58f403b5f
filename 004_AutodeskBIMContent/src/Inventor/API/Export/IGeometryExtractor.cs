/*
 * Pulls geometry out of an Inventor document into an output directory under the given export
 * options: solids come back as part instances, and sketches as sketch instances, read either from
 * an assembly's planar sketches or from a part.
 */
using Inventor;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    internal interface IGeometryExtractor
    {
        IEnumerable<PartInstance> ExtractSolids(Document inventorDocument, string outputDirectory, ExportOptions exportOptions);

        IEnumerable<SketchInstance> ExtractPlanarSketchesFromAssembly(Document inventorDocument, string outputDirectory, ExportOptions exportOptions);

        IEnumerable<SketchInstance> ExtractSketchesFromPart(Document inventorDocument, string outputDirectory, ExportOptions exportOptions);
    }
}
