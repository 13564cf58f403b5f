/*
 * Translates Inventor documents, given by full document name, into CAD files of one output format,
 * one at a time or in bulk.
 */
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    internal interface ICADFileTranslator
    {
        CADFileFormat OutputFormat { get; }

        CADFileInfo Export(string fullDocumentName, string outputDirectory);

        Dictionary<string, CADFileInfo> BulkExport(IEnumerable<string> inputs, string outputDirectory);
    }
}
