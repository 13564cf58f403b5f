/*
 * Exports an Inventor document together with its BIM document, either as exchange data files in an
 * output directory, using a separate work directory, or as one package file.
 */
using Autodesk.BIMContent.Inventor.API;
using Inventor;

namespace Autodesk.BIMContent.API.Common.Export
{
    internal interface IExchangeDataExporter
    {
        void ExportExchangeData(Document inventorDocument, IBIMDocument bimDocument, string outputDirectory, string workDirectory);

        void ExportExchangePackage(Document inventorDocument, IBIMDocument bimDocument, string outputFilePath);
    }
}
