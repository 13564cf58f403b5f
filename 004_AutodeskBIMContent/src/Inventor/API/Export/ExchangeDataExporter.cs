using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Inventor;
using Path = System.IO.Path;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    /// <summary>
    /// Uses an <see cref="IGeometryExporter"/> and other backend services to export 
    /// all geometry from an Inventor document and serialize BCD.
    /// </summary>
    internal class ExchangeDataExporter
    {
        private readonly InventorServer _inventorServer;
        private readonly IGeometryExporter _geometryExporter;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ExchangeDataExporter(InventorServer inventorServer, CADFileFormat cadFileFormat)
            : this(inventorServer, new GeometryExporter(inventorServer, cadFileFormat))
        {
        }

        /// <summary>
        /// Initialize a BCD exporter using the provided dependencies.
        /// For unit testing, you may provide mocks instead of default dependencies.
        /// </summary>
        /// <param name="inventorServer"></param>
        /// <param name="geometryExporter"></param>
        internal ExchangeDataExporter(InventorServer inventorServer, IGeometryExporter geometryExporter)
        {
            this._inventorServer = inventorServer ?? throw new ArgumentNullException(nameof(inventorServer));
            this._geometryExporter = geometryExporter ?? throw new ArgumentNullException(nameof(geometryExporter));
        }

        /// <summary>
        /// Export exchange geometries to external files and write a BCD file
        /// containing file listings and connections not included in the exchange files themselves.
        /// </summary>
        /// <param name="inventorDocument">
        /// Inventor document from which we will export content
        /// </param>
        /// <param name="outputDirectory">
        /// Directory path for output files
        /// </param>
        /// <returns>
        /// Statistics about the exported geometry
        /// </returns>
        public ExportStatistics ExportExchangeData(Document inventorDocument, IBIMDocument bimDocument, string outputDirectory, string workDirectory)
        {
            if (inventorDocument == null)
            {
                throw new ArgumentNullException(nameof(inventorDocument));
            }

            // The part/assembly and solid-body checks run before the bimDocument and directory
            // checks, so a wrong document type is reported even when other arguments are also
            // invalid.
            var docUtil = new DocumentChecker();
            if (!docUtil.DocumentIsPartOrAssembly(inventorDocument))
            {
                throw new InvalidOperationException("Inventor document must be a part or an assembly.");
            }

            if (!docUtil.DocumentContainsSolidGeometry(inventorDocument))
            {
                throw new InvalidOperationException("Inventor document must contain at least one solid body.");
            }

            if (bimDocument == null)
            {
                throw new ArgumentNullException(nameof(bimDocument));
            }

            if (string.IsNullOrEmpty(outputDirectory))
            {
                throw new ArgumentException("Output directory must be a valid string.", nameof(outputDirectory));
            }

            if (!Directory.Exists(outputDirectory))
            {
                throw new DirectoryNotFoundException($"Output directory does not exist: {outputDirectory}");
            }

            if (string.IsNullOrEmpty(workDirectory))
            {
                throw new ArgumentException("Work directory must be a valid string.", nameof(workDirectory));
            }

            if (!Directory.Exists(workDirectory))
            {
                throw new DirectoryNotFoundException($"Work directory does not exist: {workDirectory}");
            }

            // An unsaved document has no path on disk; the translator works from part file paths,
            // so export is refused rather than producing an empty package.
            if (string.IsNullOrEmpty(inventorDocument.FullDocumentName))
            {
                throw new FileNotFoundException("The file has not been saved to disk.");
            }

            // The BCD model is built first because ExportGeometries fills in its Geometries and
            // GeometryAssets; serializing before that call would write a file without geometry.
            var doc = DataMapper.MapDocument(bimDocument);

            // Null void or subcategory collections stay null; the matching helpers treat null and
            // empty alike and match nothing.
            var opts = new ExportOptions
            {
                VoidBodyCollection = bimDocument.VoidElements?.ToList(),
                SubCategoriesInfo = bimDocument.SubCategoryElements?.ToList()
            };

            var exportStatistics = _geometryExporter.ExportGeometries(inventorDocument, doc, opts, outputDirectory, workDirectory);

            string json = JsonConvert.SerializeObject(doc, Newtonsoft.Json.Formatting.Indented);
            
            // Written into the output directory next to the translated files, so the asset
            // SourceFilePath values, which are bare file names, resolve relative to bcd.json.
            File.WriteAllText(Path.Combine(outputDirectory, "bcd.json"), json);

            return exportStatistics;
        }

        /// <summary>
        /// Export exchange geometries and BCD to a temporary folder and zip its contents
        /// into a single package file.
        /// </summary>
        /// <param name="inventorDocument">
        /// Inventor document from which we will export content
        /// </param>
        /// <param name="outputFilePath">
        /// Path of the package file to create
        /// </param>
        /// <returns>
        /// Statistics about the exported geometry
        /// </returns>
        public ExportStatistics ExportExchangePackage(Document inventorDocument, IBIMDocument bimDocument, string outputFilePath)
        {
            if (string.IsNullOrEmpty(outputFilePath))
            {
                throw new ArgumentException("Output file path must be a valid string", nameof(outputFilePath));
            }

            // Two separate temp folders: only the output folder is zipped, so intermediate files
            // placed in the work folder never enter the package.
            string outputDirectory = FileUtils.CreateTempDirectory();
            string workDirectory = FileUtils.CreateTempDirectory();

            try
            {
                var exportStatistics = ExportExchangeData(inventorDocument, bimDocument, outputDirectory: outputDirectory, workDirectory: workDirectory);

                // The final false leaves out the base directory name, so bcd.json and the geometry
                // files sit at the root of the zip. This call throws if outputFilePath already exists.
                ZipFile.CreateFromDirectory(
                    outputDirectory,
                    outputFilePath,
                    CompressionLevel.Optimal,
                    false
                );

                return exportStatistics;
            }
            finally
            {
                // Both temp folders are removed after zipping, and also if export or zipping throws.
                FileUtils.DeleteDirectory(workDirectory);
                FileUtils.DeleteDirectory(outputDirectory);
            }
        }
    }
}
