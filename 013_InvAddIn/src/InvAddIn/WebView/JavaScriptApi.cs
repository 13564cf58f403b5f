/*
 * Exposes a facade through COM that covers drafts, product definitions, file and folder dialogs,
 * zip handling, thumbnails, local caching, publishing checks and environment lookups. Every member
 * forwards to the IJavaScriptApiCommon given to the constructor, and this class holds no other
 * state. Most members pass the common layer's return through ToResult to produce a Result, while a
 * few return strings, arrays, a DTO or the common Result unchanged. Only three members reshape
 * data here. GetPartOrAssemblyProperties and GetLocallyCached serialize values to camel-case JSON
 * through the private ConvertToJsonString helper. GetInventorLogFilePath first asks the add-in
 * server for the logs folder.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using DynamicContentAddIn.Common.DTO;
using DynamicContentAddIn.Common.WebView.JavaScript.V2;
using MID.AddIn.Common;
using MID.AddIn.Common.Logger;
using MID.AddIn.Common.WebView2;
using MIDAddins.CacheDBUtils;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace InvAddIn.WebView
{
    /// <summary>
    /// AutoDual with ComVisible makes COM generate a dual class interface from the public members,
    /// so each public method and its parameter and return types become part of the COM-callable
    /// surface; adding, renaming or reordering public members changes that interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class JavaScriptApi : IJavaScriptApi
    {
        /// <summary>
        /// The shared implementation that every public member delegates to; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private readonly DynamicContentAddIn.Common.WebView.IJavaScriptApiCommon _javaScriptApiCommon;

        /// <summary>
        /// The argument is stored without a null check, so a null here only shows up later, as a
        /// NullReferenceException from whichever member is called first.
        /// </summary>
        public JavaScriptApi(DynamicContentAddIn.Common.WebView.IJavaScriptApiCommon javaScriptApiCommon)
        {
            _javaScriptApiCommon = javaScriptApiCommon;
        }

        /// <summary>
        /// Attributes bind to the next member declaration and a region directive does not break
        /// that, so this suppression applies to LoadDrafts below.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]

        #region Local storage functions
        public Result LoadDrafts()
        {
            return _javaScriptApiCommon.LoadDrafts().ToResult();
        }

        public Result SaveDrafts(string data)
        {
            return _javaScriptApiCommon.SaveDrafts(data).ToResult();
        }

        public Result LoadProductDefinitions()
        {
            return _javaScriptApiCommon.LoadProductDefinitions().ToResult();
        }

        public Result SaveProductDefinitions(string jsonStr)
        {
            return _javaScriptApiCommon.SaveProductDefinitions(jsonStr).ToResult();
        }

        public void CloseBrowser()
        {
            _javaScriptApiCommon.CloseBrowser();
        }
        #endregion

        [ExcludeFromCodeCoverage]
        public string GetOAuth2Token()
        {
            return _javaScriptApiCommon.GetOAuth2Token();
        }

        #region File operations
        public string[] SelectFile(string topFolder, string filter, bool multiSelect)
        {
            // The array from the common layer is returned as is, and multiSelect is passed
            // straight through, so this class does no filtering of the selection.
            return _javaScriptApiCommon.SelectFile(topFolder, filter, multiSelect);
        }

        public string SelectFolder(string topFolder)
        {
            return _javaScriptApiCommon.SelectFolder(topFolder);

        }

        /// <summary>
        ///     Called by the UI to compress a specified folder to a zip file
        /// </summary>
        [ExcludeFromCodeCoverage]
        public Result CompressFolder(string folderPath)
        {
            return _javaScriptApiCommon.CompressFolder(folderPath).ToResult();
        }
        [ExcludeFromCodeCoverage]
        public Result ExtractZipFileToFolder(string zipFilePath, string targetFolderPath)
        {
            return _javaScriptApiCommon.ExtractZipFileToFolder(zipFilePath, targetFolderPath).ToResult();
        }

        public Result GetThumbnailImage(string documentPath)
        {
            return _javaScriptApiCommon.GetThumbnailImage(documentPath).ToResult();
        }

        public Result GetPartOrAssemblyProperties(string documentPath)
        {
            // The common result is held in a local so that a present value can be re-serialized
            // before it leaves this class.
            var result = _javaScriptApiCommon.GetPartOrAssemblyProperties(documentPath);
            // The `is { }` pattern matches any non-null Value; on that branch the value becomes
            // camel-case JSON and a new Result is built from that string alone.
            if (result.Value is { })
            {
                var jsonString = this.ConvertToJsonString(result.Value);
                return new Result(jsonString);
            }

            // With a null Value the common result is converted the ordinary way through ToResult
            // instead of being serialized.
            return result.ToResult();
        }


        #endregion
        [ExcludeFromCodeCoverage]
        public string GetEnvironment()
        {
            return _javaScriptApiCommon.GetEnvironment();
        }

        public Result GetModelStates(string documentPath)
        {
            return _javaScriptApiCommon.GetModelStates(documentPath).ToResult();
        }

        [ExcludeFromCodeCoverage]
        public string GetDcApiUrl()
        {
            return _javaScriptApiCommon.GetDcApiUrl();
        }

        
        [ExcludeFromCodeCoverage]
        public string GetIndApiUrl()
        {
            return _javaScriptApiCommon.GetIndApiUrl();
        }

        [ExcludeFromCodeCoverage]
        public string GetMIDWebAppUrl()
        {
            return _javaScriptApiCommon.GetMIDWebAppUrl();
        }
        [ExcludeFromCodeCoverage]
        public Result DownloadFileFromUrl(string signedUrl)
        {
            return _javaScriptApiCommon.DownloadFileFromUrl(signedUrl).ToResult();
        }

        /// <summary>
        ///     Converts the content of the file located at the given file path to a base64 encoded string.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public Result FileToBase64String(string filePath)
        {
            return _javaScriptApiCommon.FileToBase64String(filePath).ToResult();
        }

        /// <summary>
        ///     Checks if an image exists at the specified image path and converts it to a base64 encoded string.
        ///     If the image is not found, it generates a thumbnail from the specified document path and returns it as a Base64-encoded string.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public Result CheckAndGenerateThumbnailInBase64(string imagePath, string documentPath)
        {
            return _javaScriptApiCommon.CheckAndGenerateThumbnailInBase64(imagePath, documentPath).ToResult();
        }

        #region Publish/user input related functions


        public GenerateOutputsResultDto GenerateOutputs(string topFolderPath, string documentPath, string inputsJson, string outputsJson)
        {
            // The DTO from the common layer is returned directly rather than through ToResult, so
            // callers receive its shape unchanged.
            return _javaScriptApiCommon.GenerateOutputs(topFolderPath, documentPath, inputsJson, outputsJson);
        }

        [ExcludeFromCodeCoverage]

        public string GetLocallyCached(string key)
        {
            // The cached entry is serialized to camel-case JSON before it is returned; if the
            // lookup yields null, Json.NET writes the four-character text null rather than
            // returning a null string, so callers must handle that literal.
            var result = _javaScriptApiCommon.GetLocallyCached(key);
            return ConvertToJsonString(result);
        }
        [ExcludeFromCodeCoverage]

        public void WriteToCache(string key, string type, string metaDataJson)
        {
            _javaScriptApiCommon.WriteToCache(key, type, metaDataJson);
        }
        #endregion

        [ExcludeFromCodeCoverage]
        public string GetAssemblyVersion()
        {
            return _javaScriptApiCommon.GetAssemblyVersion();
        }

        [ExcludeFromCodeCoverage]
        public Result OpenExternalUrl(string url)
        {
            return _javaScriptApiCommon.OpenExternalUrl(url).ToResult();
        }
        [ExcludeFromCodeCoverage]
        public Result DeleteFile(string filePath)
        {
            return _javaScriptApiCommon.DeleteFile(filePath).ToResult();
        }

        public Result OpenProductDefinitionDocument(string documentPath, string inputsJson)
        {
            return _javaScriptApiCommon.OpenProductDefinitionDocument(documentPath, inputsJson).ToResult();
        }

        public Result IsDocumentOpenInTheEditor(string documentPath)
        {
            return _javaScriptApiCommon.IsDocumentOpenInTheEditor(documentPath).ToResult();
        }
        public Result GetLatestInstallerUrl()
        {
            return _javaScriptApiCommon.GetLatestInstallerUrl().ToResult();
        }

        [ExcludeFromCodeCoverage]
        public string GetApplicationVersionNumber()
        {
            return _javaScriptApiCommon.GetApplicationVersionNumber();
        }

        public void LoadWebApp()
        {
            // Delegates to the common layer's LoadProductDefinition, and no value or status comes
            // back to the caller.
            _javaScriptApiCommon.LoadProductDefinition();
        }

        public Result SaveToFile(string content, string fileName, string fileExtension)
        {
            return _javaScriptApiCommon.SaveToFile(content, fileName, fileExtension).ToResult();
        }
        [ExcludeFromCodeCoverage]
        public Result SaveToFileUsingDialog(string content, string fileName, string fileLocation, string filter, string title, bool skipDialog)
        {
            return _javaScriptApiCommon.SaveToFileUsingDialog(content, fileName, fileLocation, filter, title, skipDialog).ToResult();
        }

        [ExcludeFromCodeCoverage]
        public Result ReadFromFileUsingDialog(string fileName, string fileLocation, string filter, string title, bool skipDialog)
        {
            return _javaScriptApiCommon.ReadFromFileUsingDialog(fileName, fileLocation, filter, title, skipDialog).ToResult();
        }

        public string[] GetDrawingFiles(string folderPath)
        {
            return _javaScriptApiCommon.GetDrawingFiles(folderPath);
        }

        public void ResizeWindow(int width, int height)
        {
            // Width and height are forwarded without any range check in this class.
            _javaScriptApiCommon.ResizeWindow(width, height);
        }

        public void LogToFile(string message, LogLevel logLevel)
        {
            _javaScriptApiCommon.LogToFile(message, logLevel);
        }

        [ExcludeFromCodeCoverage]
        public Result GetActiveDocumentInfo()
        {
            return _javaScriptApiCommon.GetActiveDocumentInfo().ToResult();
        }

        [ExcludeFromCodeCoverage]
        public void WriteToPublishData(string publishDataJson)
        {
            _javaScriptApiCommon.WriteToPublishData(publishDataJson);
        }

        [ExcludeFromCodeCoverage]
        public Result GetRevitClassification()
        {
            return _javaScriptApiCommon.GetRevitClassification().ToResult();
        }

        [ExcludeFromCodeCoverage]
        public Result RunPublishChecks()
        {
            return _javaScriptApiCommon.RunPublishChecks().ToResult();
        }

        [ExcludeFromCodeCoverage]
        public void UpdateRevitParameters()
        {
            _javaScriptApiCommon.UpdateRevitParameters();
        }

        [ExcludeFromCodeCoverage]
        public Result IsSampleINDDataset()
        {
            return _javaScriptApiCommon.IsSampleINDDataset().ToResult();
        }

        [ExcludeFromCodeCoverage]
        public Result UploadFile(string accessType, string accessId, string productId, string filePath, string contentType)
        {
            // Unlike its neighbours, this call skips ToResult, so the common method's return value
            // is used directly as the Result.
            return _javaScriptApiCommon.UploadFile(accessType, accessId, productId,filePath, contentType);
        }

        [ExcludeFromCodeCoverage]
        public Result FileExists(string filePath)
        {
            return _javaScriptApiCommon.FileExists(filePath).ToResult();
        }

        public Result GetBIMAnalyticalEventData()
        {
            return _javaScriptApiCommon.GetBIMAnalyticalEventData().ToResult();
        }

        public string[] GetListOfReferencedFilesOutsideTheRootFolder(string rootFolderPath)
        {
            return _javaScriptApiCommon.GetListOfReferencedFilesOutsideTheRootFolder(rootFolderPath);
        }

        [ExcludeFromCodeCoverage]
        public Result CheckTheDiskSpaceIsAvailable(string filePath)
        {
            return _javaScriptApiCommon.CheckTheDiskSpaceIsAvailable(filePath).ToResult();
        }

        [ExcludeFromCodeCoverage]
        public Result ValidateTheRootFolderSizeIsWithinLimit(string rootFolder)
        {
            return _javaScriptApiCommon.ValidateTheRootFolderSizeIsWithinLimit(rootFolder).ToResult();
        }

        [ExcludeFromCodeCoverage]
        public Result GetInventorLogFilePath()
        {
            // The logs folder is resolved from the add-in server instance here, so the common
            // layer receives it as an argument.
            var logFolderPath = DynamicContentAddIn.StandardAddInServer.Instance.GetLogsFolderPath();
            return _javaScriptApiCommon.GetInventorLogFilePath(logFolderPath).ToResult();
        }
        #region Private Methods
        /// <summary>
        /// Serializes any value with Json.NET using a camel-case resolver, so a property named
        /// PartNumber is written as "partNumber", and a dictionary key Width is written as "width".
        /// </summary>
        private string ConvertToJsonString<T>(T data)
        {
            // A fresh JsonSerializerSettings is built on each call rather than shared, and
            // changing it affects GetPartOrAssemblyProperties and GetLocallyCached together.
            var json = JsonConvert.SerializeObject(data, new JsonSerializerSettings()
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            });
            return json;
        }
        #endregion
    }
}
