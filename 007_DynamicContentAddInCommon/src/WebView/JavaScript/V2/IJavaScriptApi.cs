/*
 * Declares the operations an implementing host must provide, covering product-definition loading
 * and saving, file and folder dialogs, zip and file handling, document queries, URLs, caching,
 * logging, publishing and uploads. Most members report through MID.AddIn.Common.WebView2.Result.
 * The rest return plain strings, string arrays, a GenerateOutputsResultDto or nothing. Structured
 * arguments such as inputs, outputs, publish data and cache metadata are passed as JSON strings.
 * The System import supplies ObsoleteAttribute, and the Logger import supplies LogLevel.
 */
using System;
using MID.AddIn.Common.Logger;
namespace DynamicContentAddIn.Common.WebView.JavaScript.V2
{
    public interface IJavaScriptApi
    {
        /// <summary>
        /// ObsoleteAttribute without its error flag only raises a compiler warning, so existing
        /// callers of LoadDrafts and SaveDrafts still build until they move to the
        /// product-definition pair.
        /// </summary>
        [Obsolete("This Api will be removed soon, use LoadProductDefinitions instead.")]
        MID.AddIn.Common.WebView2.Result LoadDrafts();
        [Obsolete("This Api will be removed soon, use SaveProductDefinitions instead.")]
        MID.AddIn.Common.WebView2.Result SaveDrafts(string jsonStr);
        /// <summary>
        /// LoadProductDefinitions and SaveProductDefinitions mirror the obsolete draft pair with
        /// the same shapes: no arguments for loading, and a single JSON string for saving.
        /// </summary>
        MID.AddIn.Common.WebView2.Result LoadProductDefinitions();
        MID.AddIn.Common.WebView2.Result SaveProductDefinitions(string jsonStr);
        void CloseBrowser();
        string GetOAuth2Token();
        /// <summary>
        /// multiSelect decides whether the returned array may hold more than one path; SelectFolder
        /// below returns a single string instead.
        /// </summary>
        string[] SelectFile(string topFolder, string filter, bool multiSelect);
        string SelectFolder(string topFolder);
        MID.AddIn.Common.WebView2.Result GetThumbnailImage(string documentPath);
        MID.AddIn.Common.WebView2.Result CompressFolder(string folderpath);
        MID.AddIn.Common.WebView2.Result ExtractZipFileToFolder(string zipFilePath, string targetFolderPath);
        MID.AddIn.Common.WebView2.Result GetPartOrAssemblyProperties(string documentPath);
        string GetEnvironment();
        MID.AddIn.Common.WebView2.Result GetModelStates(string documentPath);
        string GetDcApiUrl();
        string GetIndApiUrl();
        string GetMIDWebAppUrl();
        MID.AddIn.Common.WebView2.Result DownloadFileFromUrl(string url);
        MID.AddIn.Common.WebView2.Result FileToBase64String(string filePath);
        /// <summary>
        /// GenerateOutputs is the only member returning its own DTO rather than Result, with inputs
        /// and outputs both supplied as JSON text.
        /// </summary>
        DynamicContentAddIn.Common.DTO.GenerateOutputsResultDto GenerateOutputs(string topFolderPath, string documentPath, string inputsJson, string outputsJson);
        /// <summary>
        /// GetLocallyCached looks up by the same key that WriteToCache stores under alongside a
        /// type and JSON metadata.
        /// </summary>
        string GetLocallyCached(string key);
        void WriteToCache(string key, string type, string metaDataJson);
        string GetAssemblyVersion();
        MID.AddIn.Common.WebView2.Result OpenExternalUrl(string url);
        MID.AddIn.Common.WebView2.Result DeleteFile(string filePath);
        MID.AddIn.Common.WebView2.Result OpenProductDefinitionDocument(string documentPath, string inputsJson);
        MID.AddIn.Common.WebView2.Result IsDocumentOpenInTheEditor(string documentPath);
        MID.AddIn.Common.WebView2.Result CheckAndGenerateThumbnailInBase64(string imagePath, string documentPath);
        MID.AddIn.Common.WebView2.Result GetLatestInstallerUrl();
        string GetApplicationVersionNumber();
        void LoadWebApp();
        MID.AddIn.Common.WebView2.Result SaveToFile(string content, string fileName, string fileExtension);
        /// <summary>
        /// skipDialog appears on both dialog-based file members, alongside the name, location,
        /// filter and title they would otherwise show.
        /// </summary>
        MID.AddIn.Common.WebView2.Result SaveToFileUsingDialog(
            string content,
            string fileName,
            string fileLocation,
            string filter,
            string title,
            bool skipDialog);
        MID.AddIn.Common.WebView2.Result ReadFromFileUsingDialog(
            string fileName,
            string fileLocation,
            string filter,
            string title,
            bool skipDialog
        );
        string[] GetDrawingFiles(string folderPath);
        /// <summary>
        /// LogLevel comes from MID.AddIn.Common.Logger, which is the reason for that using
        /// directive.
        /// </summary>
        void LogToFile(string message, LogLevel logLevel);
        MID.AddIn.Common.WebView2.Result GetActiveDocumentInfo();
        void WriteToPublishData(string publishDataJson);

        MID.AddIn.Common.WebView2.Result GetRevitClassification();

        MID.AddIn.Common.WebView2.Result RunPublishChecks();

        void UpdateRevitParameters();

        MID.AddIn.Common.WebView2.Result IsSampleINDDataset();

        /// <summary>
        /// accessType, accessId and productId are passed as plain strings next to the local
        /// filePath and its contentType.
        /// </summary>
        MID.AddIn.Common.WebView2.Result UploadFile(
            string accessType,
            string accessId,
            string productId,
            string filePath,
            string contentType
        );

        MID.AddIn.Common.WebView2.Result GetBIMAnalyticalEventData();

        MID.AddIn.Common.WebView2.Result FileExists(string filePath);

        string[] GetListOfReferencedFilesOutsideTheRootFolder(string rootFolderPath);

        MID.AddIn.Common.WebView2.Result CheckTheDiskSpaceIsAvailable(string filePath);

        MID.AddIn.Common.WebView2.Result ValidateTheRootFolderSizeIsWithinLimit(string rootFolderPath);

        MID.AddIn.Common.WebView2.Result GetInventorLogFilePath();
    }
}
