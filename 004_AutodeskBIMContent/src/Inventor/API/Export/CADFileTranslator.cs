namespace Autodesk.BIMContent.Inventor.API.Export
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;

    using Autodesk.BIMContent.Inventor.API.Utility;
    using Autodesk.BIMContent.Inventor.API.InventorInternal;
    using Autodesk.BIMContent.Inventor.API.InventorInternal.Attributes;
    using Autodesk.BIMContent.Inventor.API.Model.InventorComponents.Adapters;
    using Autodesk.BIMContent.Inventor.API.Model.InventorComponents.Generic;

    using global::Inventor;

    using File = System.IO.File;
    using Path = System.IO.Path;

    [ExcludeFromCodeCoverage]
    internal class CADFileInfo
    {
        /// <summary>
        /// Gets the CAD file format
        /// </summary>
        public CADFileFormat Format { get; set; }

        /// <summary>
        /// Gets fully qualified name of the CAD file
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets type ID of the document length units
        /// </summary>
        public string LengthUnits { get; set; }
    }

    [ExcludeFromCodeCoverage]
    internal class CADFileTranslator : ICADFileTranslator
    {
        /// <summary>
        /// Owned by the caller; this class opens and closes documents on it but never disposes it.
        /// </summary>
        private readonly InventorServer _inventorServer;
        private string _cadFileExtension;
        private TranslatorAddIn _translatorAddIn;
        private Dictionary<string, object> _translatorOptions;

        /// <summary>
        /// A mapping of Inventor's document name <see cref="Document.FullDocumentName"/> to its
        /// corresponding randomly generated output file name)
        /// </summary>
        private readonly Dictionary<string, string> _documentNameToOutputFileName;

        public CADFileTranslator(InventorServer inventorServer, CADFileFormat outputFormat)
        {
            _inventorServer = inventorServer ?? throw new ArgumentNullException(nameof(inventorServer));
            _documentNameToOutputFileName = new Dictionary<string, string>();

            // Fails here with NotSupportedException for an unknown format, so no instance exists
            // without a translator add-in.
            this.InitializeTranslatorAddIn(outputFormat);
        }

        public CADFileFormat OutputFormat { get; private set; }

        /// <summary>
        /// Exports the part or assembly document into the CAD file
        /// and returns information about the exported file.
        /// </summary>
        /// <param name="fullDocumentName">The full path of the part or assembly document</param>
        /// <param name="outputDirectory">Path to the directory where to output the exported CAD file</param>
        /// <returns>Returns information about the exported CAD file such as file location and length units</returns>
        public CADFileInfo Export(string fullDocumentName, string outputDirectory)
        {
            if (String.IsNullOrEmpty(fullDocumentName))
            {
                throw new ArgumentException("Document name must be a valid string", nameof(fullDocumentName));
            }

            if (String.IsNullOrEmpty(outputDirectory))
            {
                throw new ArgumentException("Output directory path must be a valid string", nameof(outputDirectory));
            }

            if (!Directory.Exists(outputDirectory))
            {
                throw new DirectoryNotFoundException("Output directory does not exist: " + outputDirectory);
            }

            // Recorded before opening so that a document the user already had open is left open
            // afterwards.
            var wasDocAlreadyOpened = InventorUtils.IsDocumentOpen(_inventorServer, fullDocumentName);
            NameValueMap openOptions = _inventorServer.TransientObjects.CreateNameValueMap();
            // Lets the open proceed when referenced files cannot be found instead of prompting or
            // failing.
            openOptions.Add("SkipAllUnresolvedFiles", true);
            _Document _doc = _inventorServer.Documents.OpenWithOptions(fullDocumentName, openOptions, false)
                          ?? throw new FileNotFoundException("Unable to load document.", fullDocumentName);
            try
            {
                // Rebuild errors are swallowed on purpose; export continues with whatever geometry
                // the document holds.
                _doc.Rebuild2(true);
            }
            catch
            {

            }
            // Determine the actual file type from the extension.
            // Sketches (.dwg) are copied as-is; parts and assemblies are translated.
            var actualFilePath = InventorUtils.StripModelStateNameFromDocumentPath(fullDocumentName);
            var fileExtension = Path.GetExtension(actualFilePath);

            var isPartOrAssembly = fileExtension.Equals(".ipt", StringComparison.OrdinalIgnoreCase)
                               || fileExtension.Equals(".iam", StringComparison.OrdinalIgnoreCase);
            var isSketch = fileExtension.Equals(".dwg", StringComparison.OrdinalIgnoreCase);

            if (!isPartOrAssembly && !isSketch)
            {
                // The document is closed before throwing because the try/finally below is not yet
                // entered.
                if (!wasDocAlreadyOpened) _doc.Close(true);
                throw new NotSupportedException(
                    $"Unsupported file type for CAD translation: {fileExtension}. " +
                    $"Only .ipt (part), .iam (assembly), and .dwg (sketch) files are supported.");
            }

            // Output file name uses the extension of the output format; sketches keep .dwg.
            var fileName = isSketch
                ? GenerateOutputFileName(fullDocumentName, ".dwg")
                : GenerateOutputFileName(fullDocumentName);

            var fullCADFileName = Path.Combine(outputDirectory, fileName);
            // Sanitizing happens after combining, so characters in the directory part are replaced
            // with '_' as well.
            fullCADFileName = PathUtils.SanitizePath(fullCADFileName, '_');

            try
            {
                // Export errors propagate to the caller; the finally only guarantees the document
                // is closed.
                return isSketch
                    ? this.TranslateSketchDocument((Document)_doc, actualFilePath, fullCADFileName)
                    : this.TranslatePartOrAssemblyDocument((Document)_doc, fullCADFileName);
            }
            finally
            {
                if (!wasDocAlreadyOpened)
                {
                    _doc.Close(true);
                }
            }
        }

        /// <summary>
        /// Translates the list of part and assembly documents into the CAD file
		/// and returns information about each exported file.
        /// </summary>
        /// <param name="inputs">The list of part or assembly documents</param>
        /// <param name="outputDirectory">Path to the directory where to output the exported CAD file</param>
        /// <returns>Returns information about the exported CAD file such as file location and length units</returns>
        public Dictionary<string, CADFileInfo> BulkExport(IEnumerable<string> inputs, string outputDirectory)
        {
            var cadFilesCollection = new Dictionary<string, CADFileInfo>();
            // Count() enumerates the sequence once before the loop, so a lazy source is walked
            // twice.
            if (inputs == null || inputs.Count() == 0)
            {
                return cadFilesCollection;
            }

            foreach (var input in inputs)
            {
                try
                {
                    var cadFileInfo = this.Export(input, outputDirectory);
                    // Add throws on a repeated input; the catch below turns that into a skipped
                    // entry after the file has already been written.
                    cadFilesCollection.Add(input, cadFileInfo);
                }
                catch (Exception ex)
                {
                    // Skip files that cannot be translated. A single broken
                    // file should not abort the entire conversion.
                    Logger.Warn($"[BCD Export] Skipping '{input}': translation failed — {ex.Message}");
                    continue;
                }
            }

            return cadFilesCollection;
        }

        /// <summary>
        /// Translates part or assembly document into the CAD file
		/// and returns information about exported file.
        /// </summary>
        /// <param name="document">The document to translate</param>
        /// <param name="outputFilePath">The location of the output file</param>
        /// <returns>Returns information about the exported CAD file such as file location and length units</returns>
        private CADFileInfo TranslatePartOrAssemblyDocument(Document document, string outputFilePath)
        {
            var documentLengthUnits = InventorUtils.GetDocumentLengthUnitsTypeId(document);
            var transientObjects = this._inventorServer.TransientObjects;

            // Create the translation context
            TranslationContext translContext = transientObjects.CreateTranslationContext();

            // Now set the Inventor file format EXPORT options
            var options = transientObjects.CreateNameValueMap();
            // Options are applied only when the add-in reports it accepts save-copy options;
            // otherwise add-in defaults are used.
            var hasSaveCopyAsOptions = _translatorAddIn.get_HasSaveCopyAsOptions(document, translContext, options);
            if (hasSaveCopyAsOptions)
            {
                // Apply translator options
                foreach (var option in _translatorOptions)
                {
                    options.set_Value(option.Key, option.Value);
                }
            }

            // Set up the geometry data medium
            DataMedium exportMedium = transientObjects.CreateDataMedium();
            exportMedium.FileName = outputFilePath;

            // Set the I/O mechanism to file browse
            translContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

            // Export to the output format
            _translatorAddIn.SaveCopyAs(document, translContext, options, exportMedium);

            CADFileInfo exportedFile = new CADFileInfo
            {
                Format = this.OutputFormat,
                FilePath = outputFilePath,
                LengthUnits = documentLengthUnits,
            };
            return exportedFile;
        }

        /// <summary>
        /// Copies a 2D sketch document (.dwg) to the export directory as-is.
        /// No geometry cleanup or format conversion is applied; the raw DWG file
        /// is copied unchanged.
        /// </summary>
        private CADFileInfo TranslateSketchDocument(Document document, string sourceFilePath, string outputFilePath)
        {
            var documentLengthUnits = InventorUtils.GetDocumentLengthUnitsTypeId(document);

            // Copies the file on disk, not the open document, so unsaved edits are not included;
            // an existing output file is overwritten.
            File.Copy(sourceFilePath, outputFilePath, overwrite: true);

            return new CADFileInfo
            {
                Format        = CADFileFormat.DWG,
                FilePath      = outputFilePath,
                LengthUnits   = documentLengthUnits,
            };
        }

        private void InitializeTranslatorAddIn(CADFileFormat outputFormat)
        {
            this.OutputFormat = outputFormat;

            switch (outputFormat)
            {
                case CADFileFormat.SAT:
                    this._cadFileExtension = "sat";
                    // These ids select Inventor translator add-ins; GetAddInByClassId decides what
                    // happens if one is not installed.
                    this._translatorAddIn = (TranslatorAddIn)InventorUtils.GetAddInByClassId(this._inventorServer, "{89162634-02B6-11D5-8E80-0010B541CD80}"); // .sat
                    this._translatorOptions = new Dictionary<string, object>
                    {
                        { "IncludeSketches", false },
                    };
                    break;

                case CADFileFormat.STEP:
                    this._cadFileExtension = "stp";
                    this._translatorAddIn = (TranslatorAddIn)InventorUtils.GetAddInByClassId(this._inventorServer, "{90AF7F40-0C01-11D5-8E83-0010B541CD80}"); // .stp
                    this._translatorOptions = new Dictionary<string, object>
                    {
                        { "ApplicationProtocolType", 3 },
                        { "IncludeSketches", false },
                        { "Compress STEP File", false },
                    };
                    break;

                case CADFileFormat.SMT:
                    this._cadFileExtension = "smt";
                    // SMT and SMB use the same add-in and differ only by OutputFileType (1 for
                    // SMT, 0 for SMB).
                    this._translatorAddIn = (TranslatorAddIn)InventorUtils.GetAddInByClassId(this._inventorServer, "{B4ECC5EB-9507-46E5-87FB-EBB9479CE1DF}"); // .smt
                    this._translatorOptions = new Dictionary<string, object>
                    {
                        { "OutputFileType", 1 },
                    };
                    break;

                case CADFileFormat.SMB:
                    this._cadFileExtension = "smb";
                    this._translatorAddIn = (TranslatorAddIn)InventorUtils.GetAddInByClassId(this._inventorServer, "{B4ECC5EB-9507-46E5-87FB-EBB9479CE1DF}"); // .smb
                    this._translatorOptions = new Dictionary<string, object>
                    {
                        { "OutputFileType", 0 },
                    };
                    break;

                default:
                    throw new NotSupportedException($"Unsupported CAD file format: {this.OutputFormat}");
            }
        }

        /// <summary>
        /// The extension passed here is used only when the name is first created; a cached name
        /// keeps whatever extension it got first.
        /// </summary>
        private string GenerateOutputFileName(string fullDocumentName, string extension)
        {
            string outputFileName;
            if (this._documentNameToOutputFileName.ContainsKey(fullDocumentName))
            {
                outputFileName = this._documentNameToOutputFileName[fullDocumentName];
            }
            else
            {
                // A GUID name avoids collisions between documents with equal file names, e.g.
                // "3f2a...-9c.stp".
                outputFileName = Guid.NewGuid().ToString();
                outputFileName = Path.ChangeExtension(outputFileName, extension);

                this._documentNameToOutputFileName.Add(fullDocumentName, outputFileName);
            }

            return outputFileName;
        }

        private string GenerateOutputFileName(string fullDocumentName)
        {
            string outputFileName;
            if (this._documentNameToOutputFileName.ContainsKey(fullDocumentName))
            {
                outputFileName = this._documentNameToOutputFileName[fullDocumentName];
            }
            else
            {
                outputFileName = Guid.NewGuid().ToString();
                outputFileName = Path.ChangeExtension(outputFileName, this._cadFileExtension);

                this._documentNameToOutputFileName.Add(fullDocumentName, outputFileName);
            }

            return outputFileName;
        }
    }
}
