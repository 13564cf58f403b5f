/*
 * Writes an Inventor document's geometries to an output directory, records them in a BCD model
 * document and returns export statistics.
 */
using Inventor;
using Autodesk.BIMContent.BCD.Model;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    internal interface IGeometryExporter
    {
        /// <summary>
        /// Both document types are fully qualified because the Inventor and BCD model namespaces
        /// are both imported and each defines a Document type.
        /// </summary>
        ExportStatistics ExportGeometries(global::Inventor.Document inventorDoc, Autodesk.BIMContent.BCD.Model.Document bcd, ExportOptions opts, string outputDirectory, string workDirectory);
    }
}
