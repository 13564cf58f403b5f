/*
 * Serves the web page's calls into the add-in: file and folder work, reading model documents,
 * thumbnails, output generation, the local cache, BIM checks and configuration lookups. Most calls
 * go through Run, which wraps the work's value in a Result. On an exception, Run logs it and
 * returns the default value with the message of the inner exception when there is one. Document
 * reads go through ReadDocument, which loads the document with the shared DocumentLoader and
 * closes it afterwards only if the loader opened it. BIM calls go through ReadBIMDocument, which
 * works on the active document. Methods with neither Run nor their own try add no exception
 * handling.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Autodesk.BIMContent.API.Common;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Services.DTO;
using DynamicContentAddIn.Common.DTO;
using DynamicContentAddIn.Common.DTO.Common;
using DynamicContentAddIn.Common.LoginManager;
using DynamicContentAddIn.Common.Models;
using DynamicContentAddIn.Common.Services;
using DynamicContentAddIn.Common.Utils;
using MID.AddIn.Common;
using MID.AddIn.Common.InstallerVersions;
using MID.AddIn.Common.Logger;
using MID.AddIn.Common.WebView2;
using MIDAddins.CacheDBUtils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DynamicContentAddIn.Common.WebView
{
    /// <summary>
    /// The calls the web page makes, each handed on to the add-in's repositories, loaders,
    /// generators and host window. Failures are logged and come back as the result's error message.
    /// </summary>
    public class JavaScriptApiCommon : IJavaScriptApiCommon
    {
        /// <summary>
        /// UploadFileUtils reads the whole file into one array, so a packed root folder can't be
        /// larger than an array can hold.
        /// </summary>
        private const long RootFolderSizeLimit = int.MaxValue;

        /// <summary>
        /// GetDrawingFiles compares these without regard to case, so .IDW and .DWG files count as
        /// well.
        /// </summary>
        private static readonly string[] DrawingExtensions = { ".idw", ".dwg" };

        /// <summary>
        /// All of these fields are set once in the constructor. The loader and the cache are
        /// created there instead of being passed in, so each instance has its own.
        /// </summary>
        private readonly IBrowserHostWindow _hostWindow;
        private readonly IProductDefinitionsRepository _productDefinitionsRepository;
        private readonly IDraftRepository _draftRepository;
        private readonly Inventor.Application _inventorApp;
        private readonly IDocumentLoader _documentLoader;
        private readonly CacheDB _cacheDB;

        /// <summary>
        /// Any null argument throws at once, so the methods can use these fields without null
        /// checks.
        /// </summary>
        public JavaScriptApiCommon(IBrowserHostWindow hostWindow, IProductDefinitionsRepository productDefinitionsRepository, IDraftRepository draftRepository, Inventor.Application inventorApp)
        {
            _hostWindow = hostWindow ?? throw new ArgumentNullException(nameof(hostWindow));
            _productDefinitionsRepository = productDefinitionsRepository ?? throw new ArgumentNullException(nameof(productDefinitionsRepository));
            _draftRepository = draftRepository ?? throw new ArgumentNullException(nameof(draftRepository));
            _inventorApp = inventorApp ?? throw new ArgumentNullException(nameof(inventorApp));
            // This same loader is also passed to every OutputGenerator that this class creates.
            _documentLoader = new DocumentLoader(inventorApp);
            // CacheDB is given the full path of a cache.json under the current user's local
            // application data folder.
            _cacheDB = new CacheDB(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Autodesk", "MID", "Cache", "cache.json"));
        }

        #region DEPRECATED APIS

        /// <summary>
        /// Both draft calls hand back the repository's Result exactly as it comes.
        /// </summary>
        public Result<string> LoadDrafts()
        {
            return _draftRepository.GetMetaData();
        }

        public Result<bool> SaveDrafts(string jsonStr)
        {
            return _draftRepository.PutMetaData(jsonStr);
        }

        #endregion DEPRECATED APIS

        public Result<string> LoadProductDefinitions()
        {
            return _productDefinitionsRepository.GetMetaData(_inventorApp);
        }

        public Result<bool> SaveProductDefinitions(string jsonStr)
        {
            return _productDefinitionsRepository.PutMetaData(_inventorApp, jsonStr);
        }

        public void CloseBrowser()
        {
            _hostWindow.ThreadSafeClose();
        }

        /// <summary>
        /// This call is not wrapped in Run, so an exception from the login manager reaches the
        /// caller.
        /// </summary>
        public string GetOAuth2Token()
        {
            return LoginManagerService.Instance.GetOAuth2AccessToken(LoginManagerService.OAuth2TokenScopes);
        }

        public string[] SelectFile(string topFolder, string filter, bool multiSelect)
        {
            return _hostWindow.SelectFileDialog(topFolder, filter, multiSelect);
        }

        public string SelectFolder(string topFolder)
        {
            return _hostWindow.SelectFolderDialog(topFolder);
        }

        /// <summary>
        /// Writes the thumbnail as a bitmap named after the document in the temp folder and
        /// returns its path.
        /// </summary>
        public Result<string> GetThumbnailImage(string documentPath)
        {
            return Run(nameof(GetThumbnailImage), () =>
            {
                // Only the document's base name is used. For example, C:\Models\Pump.iam gives
                // Pump.bmp in the temp folder, and the folder part of the path plays no part.
                var imagePath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(documentPath) + ".bmp");
                GenerateThumbnail(documentPath, imagePath);
                return imagePath;
            });
        }

        /// <summary>
        /// The zip file is named after the folder and written to the temp folder.
        /// </summary>
        public Result<string> CompressFolder(string folderpath)
        {
            return Run(nameof(CompressFolder), () =>
            {
                var zipFilePath = Path.Combine(Path.GetTempPath(), new DirectoryInfo(folderpath).Name + ".zip");
                // An old zip of the same name is removed first, because CreateFromDirectory throws
                // when the target file exists. File.Delete does nothing when the file is missing.
                File.Delete(zipFilePath);
                ZipFile.CreateFromDirectory(folderpath, zipFilePath);
                return zipFilePath;
            });
        }

        public Result<string> ExtractZipFileToFolder(string zipFilePath, string targetFolderPath)
        {
            return Run(nameof(ExtractZipFileToFolder), () =>
            {
                // ExtractToDirectory throws when a file it would write already exists in the
                // target, and Run turns that into an error result.
                ZipFile.ExtractToDirectory(zipFilePath, targetFolderPath);
                return targetFolderPath;
            });
        }

        public Result<DocumentDto> GetPartOrAssemblyProperties(string documentPath)
        {
            return Run(nameof(GetPartOrAssemblyProperties), () => ReadDocument(documentPath, document => document.GetDocumentProperties()));
        }

        public string GetEnvironment()
        {
            return WebAppConfiguration.GetEnvironment();
        }

        public Result<string[]> GetModelStates(string documentPath)
        {
            // A document with no model states gives a successful result holding a null array, not
            // an error.
            return Run(nameof(GetModelStates), () => ReadDocument(documentPath, document => document.ModelStates?.ToArray()));
        }

        public string GetDcApiUrl()
        {
            return WebAppConfiguration.GetDcApiUrl();
        }

        public string GetIndApiUrl()
        {
            return WebAppConfiguration.GetIndApiUrl();
        }

        public string GetMIDWebAppUrl()
        {
            return WebAppConfiguration.GetMIDWebAppUrl();
        }

        /// <summary>
        /// Downloads into the temp folder, under the file name the URL ends with, and returns the
        /// file's path.
        /// </summary>
        public Result<string> DownloadFileFromUrl(string url)
        {
            return Run(nameof(DownloadFileFromUrl), () =>
            {
                // Only the URL's path decides the file name, so any query string is left out. An
                // existing temp file with that name is overwritten.
                var filePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
                using (var client = new HttpClient())
                {
                    // The download blocks the calling thread until every byte has arrived, and the
                    // whole file is held in memory before it is written.
                    File.WriteAllBytes(filePath, client.GetByteArrayAsync(url).GetAwaiter().GetResult());
                }
                return filePath;
            });
        }

        public Result<Base64Dto> FileToBase64String(string filePath)
        {
            // The whole file is read into memory and encoded. Base64 text is about four thirds the
            // size of the file, so 3 MB of bytes become 4 MB of text.
            return Run(nameof(FileToBase64String), () => new Base64Dto
            {
                Name = Path.GetFileName(filePath),
                Base64 = Convert.ToBase64String(File.ReadAllBytes(filePath))
            });
        }

        public GenerateOutputsResultDto GenerateOutputs(string topFolderPath, string documentPath, string inputsJson, string outputsJson)
        {
            // This method is not wrapped in Run, because its result type has its own Success flag
            // and Report. A failure comes back with Success false, no output files, and the outer
            // exception's message rather than the inner one's.
            try
            {
                var inputs = JsonConvert.DeserializeObject<List<OutputGenerator.Input>>(inputsJson);
                var outputs = JsonConvert.DeserializeObject<List<OutputGenerator.Output>>(outputsJson);
                // A new generator is made on every call, and it shares this instance's document
                // loader.
                IOutputGenerator outputGenerator = new OutputGenerator(_inventorApp, _documentLoader);
                var outputFiles = outputGenerator.GenerateOutputs(topFolderPath, documentPath, inputs, outputs);
                return new GenerateOutputsResultDto
                {
                    Success = true,
                    OutputFiles = outputFiles.Select(f => new OutputFileDto { Type = f.Type, ModelState = f.ModelState, FilePath = f.FilePath }).ToArray()
                };
            }
            catch (Exception ex)
            {
                Logger.Error("Error in GenerateOutputs", ex);
                return new GenerateOutputsResultDto { Success = false, OutputFiles = new OutputFileDto[0], Report = ex.Message };
            }
        }

        public IEnumerable<MetaDataEntry> GetLocallyCached(string key)
        {
            return _cacheDB.Get(key);
        }

        public void WriteToCache(string key, string type, string metaDataJson)
        {
            _cacheDB.Write(key, type, metaDataJson);
        }

        public string GetAssemblyVersion()
        {
            return _hostWindow.GetAddInVersionNumber();
        }

        public Result<bool> OpenExternalUrl(string url)
        {
            return Run(nameof(OpenExternalUrl), () =>
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                return true;
            });
        }

        public Result<bool> DeleteFile(string filePath)
        {
            return Run(nameof(DeleteFile), () =>
            {
                File.Delete(filePath);
                return true;
            });
        }

        /// <summary>
        /// Opens the document visibly for the user and sets it to the given inputs.
        /// </summary>
        public Result<bool> OpenProductDefinitionDocument(string documentPath, string inputsJson)
        {
            return Run(nameof(OpenProductDefinitionDocument), () =>
            {
                // The document is loaded before inputsJson is parsed, so malformed JSON still
                // leaves the document open.
                _documentLoader.LoadDocument(documentPath, true);
                // A null inputsJson becomes the JSON literal null, which deserializes to a null
                // list instead of throwing the way a null string argument would.
                var inputs = JsonConvert.DeserializeObject<List<OutputGenerator.Input>>(inputsJson ?? "null");
                new OutputGenerator(_inventorApp, _documentLoader).OpenDocumentAndUpdateParameters(documentPath, inputs);
                return true;
            });
        }

        public Result<bool> IsDocumentOpenInTheEditor(string documentPath)
        {
            // Nothing is loaded here; a null from GetOpenDocument is taken to mean the document is
            // not open.
            return Run(nameof(IsDocumentOpenInTheEditor), () => _documentLoader.GetOpenDocument(documentPath) != null);
        }

        /// <summary>
        /// An image already at imagePath is used as it is; otherwise the document's thumbnail is
        /// generated there first.
        /// </summary>
        public Result<Base64Dto> CheckAndGenerateThumbnailInBase64(string imagePath, string documentPath)
        {
            // Generation runs only when the image file is missing. An existing file at that path
            // is returned as it is, even if the document has changed since the image was made.
            if (!File.Exists(imagePath))
            {
                var generated = Run(nameof(CheckAndGenerateThumbnailInBase64), () =>
                {
                    GenerateThumbnail(documentPath, imagePath);
                    return true;
                });
                // A failed generation returns its message straight away. Otherwise the file just
                // written is read through FileToBase64String, which has its own Run.
                if (generated.ErrorMessage != null)
                {
                    return new Result<Base64Dto>(null, generated.ErrorMessage);
                }
            }

            return FileToBase64String(imagePath);
        }

        /// <summary>
        /// The latest installer is the file named in the latest version's entry, under the
        /// artifacts address; null when no version is listed.
        /// </summary>
        public Result<string> GetLatestInstallerUrl()
        {
            return Run(nameof(GetLatestInstallerUrl), () =>
            {
                var artifactsUrl = WebAppConfiguration.GetArtifactsUrl();
                // The base URL is set on the shared InstallerVersionsManager before every lookup.
                // This keeps it in step with the environment that the current sign-in selects.
                InstallerVersionsManager.Instance.SetBaseUrl(artifactsUrl);
                var latestVersion = InstallerVersionsManager.Instance.GetLatestVersion(AddinType.Inventor, _hostWindow.GetApplicationVersionNumber());
                return latestVersion == null ? null : artifactsUrl + latestVersion.Name;
            });
        }

        public string GetApplicationVersionNumber()
        {
            return _hostWindow.GetApplicationVersionNumber();
        }

        public void LoadProductDefinition()
        {
            _hostWindow.NavigateTo(WebAppConfiguration.GetEndpoints().ProductDefinition);
        }

        /// <summary>
        /// Writes to the temp folder and returns the file's path; the extension may come with or
        /// without its dot.
        /// </summary>
        public Result<string> SaveToFile(string content, string fileName, string fileExtension)
        {
            return Run(nameof(SaveToFile), () =>
            {
                // TrimStart removes any leading dots. For example, fileName "report" with ".json"
                // or with "json" both give report.json, and an existing temp file of that name is
                // overwritten.
                var filePath = Path.Combine(Path.GetTempPath(), fileName + "." + fileExtension.TrimStart('.'));
                File.WriteAllText(filePath, content);
                return filePath;
            });
        }

        public Result<SaveToFileDto> SaveToFileUsingDialog(string content, string fileName, string fileLocation, string filter, string title, bool skipDialog)
        {
            if (!skipDialog)
            {
                // When the dialog is used, the host window does the writing, and its result is
                // returned unchanged.
                return _hostWindow.SaveToFileDialog(content, fileName, fileLocation, filter, title);
            }

            var result = Run(nameof(SaveToFileUsingDialog), () =>
            {
                File.WriteAllText(Path.Combine(fileLocation, fileName), content);
                return new SaveToFileDto { Status = DialogStatus.Success };
            });
            // On failure Run leaves Value null. Replacing it with an Error status means that, in
            // this path, the page gets a Status along with the ErrorMessage.
            result.Value ??= new SaveToFileDto { Status = DialogStatus.Error };
            return result;
        }

        public Result<ReadFromFileDto> ReadFromFileUsingDialog(string fileName, string fileLocation, string filter, string title, bool skipDialog)
        {
            if (!skipDialog)
            {
                return _hostWindow.ReadFromFileDialog(fileName, fileLocation, filter, title);
            }

            var result = Run(nameof(ReadFromFileUsingDialog), () => new ReadFromFileDto
            {
                Status = DialogStatus.Success,
                Content = File.ReadAllText(Path.Combine(fileLocation, fileName))
            });
            // This follows the same rule as saving: a failed read still returns a DTO, with an
            // Error status and no content.
            result.Value ??= new ReadFromFileDto { Status = DialogStatus.Error };
            return result;
        }

        /// <summary>
        /// The drawings in the folder and all its subfolders.
        /// </summary>
        public string[] GetDrawingFiles(string folderPath)
        {
            // Every file under the folder is enumerated and then filtered by extension. This
            // method is not wrapped in Run, so a missing or unreadable folder throws to the
            // caller.
            return Directory.EnumerateFiles(folderPath, "*", SearchOption.AllDirectories)
                .Where(file => DrawingExtensions.Contains(Path.GetExtension(file), StringComparer.OrdinalIgnoreCase))
                .ToArray();
        }

        public void ResizeWindow(int width, int height)
        {
            _hostWindow.ResizeWindow(width, height);
        }

        public void LogToFile(string message, LogLevel logLevel)
        {
            Logger.Log(message, logLevel);
        }

        public Result<DocumentFileInfoDto> GetActiveDocumentInfo()
        {
            return Run(nameof(GetActiveDocumentInfo), () =>
            {
                // This throws when no document is active, and Run returns that exception's message
                // as the error.
                var fullFileName = GetActiveDocument().FullFileName;
                return new DocumentFileInfoDto
                {
                    Location = Path.GetDirectoryName(fullFileName),
                    Name = Path.GetFileName(fullFileName)
                };
            });
        }

        public void WriteToPublishData(string publishDataJson)
        {
            // The Inventor version is passed along with the page's JSON. This call is not wrapped
            // in Run.
            PublishDataUtils.WriteToPublishData(publishDataJson, _hostWindow.GetApplicationVersionNumber());
        }

        public Result<RevitClassificationDto> GetRevitClassification()
        {
            // The behavior type is looked up from the template name of the classification's
            // behavior. A missing behavior hands null to that lookup, and a missing category gives
            // a null Category in the DTO.
            return Run(nameof(GetRevitClassification), () => ReadBIMDocument((bimContentApi, bimDocument) =>
            {
                var classification = bimDocument.GetClassification();
                return new RevitClassificationDto
                {
                    Behavior = bimContentApi.GetRevitBehaviorType(classification.Behavior?.TemplateName),
                    Category = classification.Category?.Name,
                    FamilyName = classification.FamilyName,
                    FamilyTypeName = classification.FamilyTypeName,
                    IsValid = classification.IsValid()
                };
            }));
        }

        public Result<PublishChecksDto> RunPublishChecks()
        {
            // The discarded parameter is the BIMContentAPI, which this check doesn't need. Both
            // flags are read before the BIM document is disposed.
            return Run(nameof(RunPublishChecks), () => ReadBIMDocument((_, bimDocument) => new PublishChecksDto
            {
                IsDocumentDirty = bimDocument.InventorDocument.Dirty,
                AreRevitParametersDirty = bimDocument.AreParametersDirty()
            }));
        }

        public void UpdateRevitParameters()
        {
            // Whatever UpdateParameters returns is discarded. The BIM document is still disposed,
            // and since there is no Run here, exceptions reach the caller.
            ReadBIMDocument((_, bimDocument) => bimDocument.UpdateParameters());
        }

        /// <summary>
        /// The sample datasets are the models installed in the Samples folder beside the add-in.
        /// </summary>
        public Result<bool> IsSampleINDDataset()
        {
            return Run(nameof(IsSampleINDDataset), () =>
            {
                // The trailing separator stops a sibling folder such as SamplesOld from matching
                // by prefix. GetFullPath puts the document path in the same form before the
                // comparison.
                var samplesFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Samples") + Path.DirectorySeparatorChar;
                return Path.GetFullPath(GetActiveDocument().FullFileName).StartsWith(samplesFolder, StringComparison.OrdinalIgnoreCase);
            });
        }

        public MID.AddIn.Common.WebView2.Result UploadFile(string accessType, string accessId, string productId, string filePath, string contentType)
        {
            // Task.Run starts the upload on a thread pool thread, so its awaits don't try to
            // resume on the caller's synchronization context while the caller blocks in GetResult.
            // Run's typed Result is then turned into the non-generic Result.
            return Run(nameof(UploadFile), () => Task.Run(() => UploadFileUtils.UploadFileAsync(accessType, accessId, productId, filePath, contentType)).GetAwaiter().GetResult()).ToResult();
        }

        /// <summary>
        /// The JObject round trip copies values by property name. Any DTO property without a
        /// matching name keeps its default value.
        /// </summary>
        public Result<BIMAnalyticalEventDataDto> GetBIMAnalyticalEventData()
        {
            // The same flags and counts as the BIM add-in's page gets, under the same names.
            return Run(nameof(GetBIMAnalyticalEventData), () => ReadBIMDocument((_, bimDocument) =>
                JObject.FromObject(BIMAnalyticalEventData.From(new CeDocument(bimDocument.InventorDocument, false))).ToObject<BIMAnalyticalEventDataDto>()));
        }

        public Result<bool> FileExists(string filePath)
        {
            // This is not wrapped in Run. File.Exists returns false, rather than throwing, for a
            // null or malformed path.
            return new Result<bool>(File.Exists(filePath));
        }

        /// <summary>
        /// Every document the active one references, at any depth, whose file lies outside the root
        /// folder.
        /// </summary>
        public string[] GetListOfReferencedFilesOutsideTheRootFolder(string rootFolderPath)
        {
            // The root ends up with exactly one trailing separator. So C:\Models and C:\Models\
            // both become C:\Models\, and a file such as C:\ModelsOld\a.ipt is not counted as
            // inside the root.
            var rootFolder = Path.GetFullPath(rootFolderPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var referencedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // This throws when no document is active, because the method is not wrapped in Run.
            CollectReferencedFiles(GetActiveDocument(), referencedFiles);
            // Each referenced path is made full before the prefix test, and case is ignored just
            // as it is in the set.
            return referencedFiles.Where(file => !Path.GetFullPath(file).StartsWith(rootFolder, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>
        /// True when the drive holding the file has room for another copy of it.
        /// </summary>
        public Result<bool> CheckTheDiskSpaceIsAvailable(string filePath)
        {
            return Run(nameof(CheckTheDiskSpaceIsAvailable), () =>
            {
                var fullPath = Path.GetFullPath(filePath);
                // This compares the free space on the file's drive with the file's length; for
                // example, 500 MB free and a 200 MB file give true. For a missing file,
                // FileInfo.Length throws, and Run reports that exception.
                return new DriveInfo(Path.GetPathRoot(fullPath)).AvailableFreeSpace >= new FileInfo(fullPath).Length;
            });
        }

        public Result<bool> ValidateTheRootFolderSizeIsWithinLimit(string rootFolderPath)
        {
            // Every file in the folder and its subfolders is summed as a long. For example, a
            // total of 3 GB is over int.MaxValue, which is about 2.1 GB, so the result is false.
            return Run(nameof(ValidateTheRootFolderSizeIsWithinLimit), () =>
                new DirectoryInfo(rootFolderPath).EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length) <= RootFolderSizeLimit);
        }

        /// <summary>
        /// The most recently written log file in the folder.
        /// </summary>
        public Result<string> GetInventorLogFilePath(string logsFolder)
        {
            // Only *.log files directly in the folder are considered. When there are none, the
            // thrown FileNotFoundException becomes the result's error message.
            return Run(nameof(GetInventorLogFilePath), () =>
                new DirectoryInfo(logsFolder).EnumerateFiles("*.log").OrderByDescending(file => file.LastWriteTimeUtc).FirstOrDefault()?.FullName
                ?? throw new FileNotFoundException("No log file in " + logsFolder));
        }

        #region Helpers

        private static Result<T> Run<T>(string name, Func<T> work)
        {
            try
            {
                // The work runs inside the try, so an exception from the work or from building the
                // Result lands in the catch.
                return new Result<T>(work());
            }
            catch (Exception ex)
            {
                Logger.Error($"Error in {name}", ex);
                // The inner exception's message is preferred, and only one level is unwrapped. The
                // Result's value is then default: null, false or zero.
                return new Result<T>(default, (ex.InnerException ?? ex).Message);
            }
        }

        private Inventor.Document GetActiveDocument()
        {
            // A null ActiveDocument casts to null and then throws InvalidOperationException. That
            // message is the one the page sees through Run.
            return (Inventor.Document)_inventorApp.ActiveDocument ?? throw new InvalidOperationException("Not any active documents, please open model first!");
        }

        /// <summary>
        /// Reads a document through the loader; a document the loader had to open is closed again.
        /// </summary>
        private T ReadDocument<T>(string documentPath, Func<IDocumentModel, T> read)
        {
            // The load result reports whether the document was already open before this call.
            var loadResult = _documentLoader.LoadDocument(documentPath);
            try
            {
                return read(loadResult.Document);
            }
            finally
            {
                // A document that was already open stays open, even when read throws.
                if (!loadResult.DocumentWasOpen)
                {
                    loadResult.Document.CloseWithoutSaving();
                }
            }
        }

        private void GenerateThumbnail(string documentPath, string imagePath)
        {
            ReadDocument(documentPath, document =>
            {
                // Drawings use one thumbnail routine, and parts and assemblies use another; only
                // the part or assembly routine needs the application.
                var documentModel = (DocumentModel)document;
                if (documentModel.InventorDocument.IsDrawingDocument())
                {
                    documentModel.GenerateDrawingDocThumbnail(imagePath);
                }
                else
                {
                    documentModel.GeneratePartOrAssemblyDocThumbnail(_inventorApp, imagePath);
                }
                return imagePath;
            });
        }

        private T ReadBIMDocument<T>(Func<BIMContentAPI, IBIMDocumentContext, T> read)
        {
            var bimContentApi = new BIMContentAPI();
            // A new BIMContentAPI is created and initialized on every call. The cast throws if the
            // application object does not also support InventorServer.
            bimContentApi.Initialize((Inventor.InventorServer)_inventorApp);
            // The BIM context is disposed when read returns or throws, so anything needed from it
            // has to be copied out inside read.
            using (var bimDocument = bimContentApi.OpenDocument(GetActiveDocument()))
            {
                return read(bimContentApi, bimDocument);
            }
        }

        private static void CollectReferencedFiles(Inventor.Document document, ISet<string> referencedFiles)
        {
            foreach (Inventor.Document referencedDocument in document.ReferencedDocuments)
            {
                // HashSet.Add returns false for a file already seen, so shared references and
                // cycles are walked only once. For example, with A→B→C and A→C, C is added and
                // recursed into a single time.
                if (referencedFiles.Add(referencedDocument.FullFileName))
                {
                    CollectReferencedFiles(referencedDocument, referencedFiles);
                }
            }
        }

        #endregion
    }
}
