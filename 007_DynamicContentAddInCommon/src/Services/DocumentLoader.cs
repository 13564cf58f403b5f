/*
 * Opens Inventor documents by path and wraps each in a document model through
 * DocumentModelManager. The result carries the model, its path and whether Inventor already had
 * the document loaded. Every entry point first looks for a loaded document with
 * GetInMemoryDocument: LoadDocument opens the file when nothing matches, while GetOpenDocument
 * only reports a match. LoadDocumentAsCopy copies the document's whole top folder under the temp
 * folder and loads the copy through LoadDocument. The Inventor application given to the
 * constructor is the only state the methods share.
 */
using DynamicContentAddIn.Common.Models;
using DynamicContentAddIn.Common.Utils;
using System;
using System.Globalization;
using System.IO;
using MID.AddIn.Common.Logger;

namespace DynamicContentAddIn.Common.Services
{

    public class DocumentLoader : IDocumentLoader
    {
        /// <summary>
        /// Inventor session that every lookup and open goes through; the constructor refuses null,
        /// so later calls do not check it again.
        /// </summary>
        private readonly Inventor.Application _inventorApp;

        public DocumentLoader(Inventor.Application inventorApp)
        {
            _inventorApp = inventorApp ?? throw new ArgumentNullException(nameof(inventorApp));
        }

        /// <summary>
        /// Opens hidden: delegates with openVisible false, which also makes the open skip
        /// referenced files it cannot resolve.
        /// </summary>
        public Result LoadDocument(string documentPath)
        {
            return LoadDocument(documentPath, false);
        }

        /// <summary>
        /// Load an Inventor document to the global document manager.
        /// In the case when the document is already loaded, will simply return a reference.
        /// </summary>
        public Result LoadDocument(string documentPath, bool openVisible)
        {
            Logger.Info($"Start LoadDocument, documentPath: {documentPath}, openVisible: {openVisible}");
            if (string.IsNullOrEmpty(documentPath))
            {
                throw new ArgumentException("Document file path must be a valid string.", nameof(documentPath));
            }

            var result = new Result();
            // A document Inventor already holds is reused rather than opened a second time;
            // matching is by full file name.
            var document = GetInMemoryDocument(documentPath);
            if (document != null)
            {
                // Activate makes the found document the active one before it is wrapped, and
                // DocumentWasOpen true tells the caller the document was not opened by this call.
                document.Activate();
                result.Document = DocumentModelManager.Instance.FromInventorDocument(document);
                result.DocumentPath = documentPath;
                result.DocumentWasOpen = true;
            }
            else
            {
                try
                {
                    var nameValueMap = _inventorApp.TransientObjects.CreateNameValueMap();
                    // SkipAllUnresolvedFiles is the inverse of openVisible: a hidden open skips
                    // references it cannot resolve, while a visible open passes false for this
                    // option.
                    if (!openVisible)
                    {
                        nameValueMap.Add("SkipAllUnresolvedFiles", true);
                    }
                    else
                    {
                        nameValueMap.Add("SkipAllUnresolvedFiles", false);
                    }
                    // The third argument sets whether Inventor shows the opened document.
                    document = _inventorApp.Documents.OpenWithOptions(documentPath, nameValueMap, openVisible);
                    result.Document = DocumentModelManager.Instance.FromInventorDocument(document);
                    result.DocumentPath = documentPath;
                    result.DocumentWasOpen = false;
                }
                catch (Exception e)
                {
                    // Any failure while building options, opening or wrapping is logged with its
                    // exception and replaced by a FileNotFoundException that names only the path,
                    // so callers see one exception type.
                    Logger.Error("Error in LoadDocument()", e);
                    throw new FileNotFoundException("Failed to load " + documentPath);
                }
            }

            Logger.Info($"End LoadDocument");
            return result;
        }

        public Result LoadDocumentAsCopy(string topFolderPath, string documentFilePath)
        {
            Logger.Info($"Start LoadDocumentAsCopy, topFolderPath: {topFolderPath}, documentFilePath: {documentFilePath}");
            if (string.IsNullOrEmpty(topFolderPath))
            {
                throw new ArgumentException("Top folder path must be a valid string.");
            }

            // The document must lie inside the top folder, because its copy path is built by
            // swapping that folder's text in the path string.
            if (!documentFilePath.Contains(topFolderPath))
            {
                throw new ArgumentException("Document file path must contain top folder path.");
            }

            // Example: top folder C:\Work\Proj and file C:\Work\Proj\Sub\Top.iam give a copy
            // folder named Top under the temp folder and a copy path ending in Top\Sub\Top.iam, so
            // the layout inside the folder stays the same.
            var programName = Path.GetFileNameWithoutExtension(documentFilePath);
            var newFolderPath = Path.Combine(Path.GetTempPath(), programName);
            var newDocumentPath = documentFilePath.Replace(topFolderPath, newFolderPath);
            // The whole top folder is copied before loading, so files that the document references
            // by relative location come along with it.
            FileUtils.CopyDirectory(topFolderPath, newFolderPath);

            Result documentLoadResult;
            try
            {
                documentLoadResult = LoadDocument(newDocumentPath);
            }
            catch
            {
                // A copy that does not open is not left for the next copy of the folder to collide with.
                FileUtils.DeleteDirectory(newFolderPath);
                throw;
            }

            if (documentLoadResult != null)
            {
                // TopFolderPath is set only on this path, and it points at the temp copy folder
                // rather than the source folder.
                documentLoadResult.TopFolderPath = newFolderPath;
            }

            Logger.Info($"End LoadDocumentAsCopy");
            return documentLoadResult;
        }

        /// <summary>
        /// Unlike LoadDocument, this never opens a file. It returns null when Inventor has no
        /// document with this path, and activates and wraps the document when it has one.
        /// </summary>
        public Result GetOpenDocument(string documentPath)
        {
            if (string.IsNullOrEmpty(documentPath))
            {
                throw new ArgumentException("Document file path must be a valid string.", nameof(documentPath));
            }

            var document = GetInMemoryDocument(documentPath);
            if (document != null)
            {
                var result = new Result();
                document.Activate();
                result.Document = DocumentModelManager.Instance.FromInventorDocument(document);
                result.DocumentPath = documentPath;
                result.DocumentWasOpen = true;
                return result;
            }
            return null;
        }

        /// <summary>
        /// Forward slashes become the platform's separator so paths match Inventor's full file names; comparison
        /// ignores case. Visible documents are searched first, then every loaded document, so an
        /// already loaded hidden document is also found.
        /// </summary>
        private Inventor.Document GetInMemoryDocument(string documentFilePath)
        {
            var normalizedPath = documentFilePath.Replace('/', Path.DirectorySeparatorChar);

            var visibleDocs = _inventorApp.Documents.VisibleDocuments;
            if (visibleDocs != null)
            {
                foreach (Inventor.Document doc in visibleDocs)
                {
                    if (string.Compare(doc.FullFileName, normalizedPath, true, CultureInfo.InvariantCulture) == 0)
                    {
                        return (Inventor.Document)doc;
                    }
                }
            }

            foreach (Inventor.Document doc in _inventorApp.Documents)
            {
                if (string.Compare(doc.FullFileName, normalizedPath, true, CultureInfo.InvariantCulture) == 0)
                {
                    return doc;
                }
            }

            return null;
        }

        /// <summary>
        /// Outcome of a load: Document and DocumentPath are filled on each successful return, while
        /// TopFolderPath is set only by LoadDocumentAsCopy.
        /// </summary>
        public class Result
        {
            /// <summary>
            /// The document model
            /// </summary>
            public IDocumentModel Document { get; set; }
            /// <summary>
            /// The document file path
            /// </summary>
            public string DocumentPath { get; set; }
            /// <summary>
            /// The top folder path of the document if copied to a new folder
            /// </summary>
            public string TopFolderPath { get; set; }
            /// <summary>
            /// True if the document was already open
            /// </summary>
            public bool DocumentWasOpen { get; set; }
        }
    }
}
