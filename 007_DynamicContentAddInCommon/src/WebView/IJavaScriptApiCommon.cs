using System;
using System.Collections.Generic;
using DynamicContentAddIn.Common.DTO;
using MID.AddIn.Common;
using MID.AddIn.Common.Logger;
using MIDAddins.CacheDBUtils;



namespace DynamicContentAddIn.Common.WebView
{
    /// <summary>
    /// Methods the web app calls on the add-in; failures come back as Result rather than as
    /// exceptions.
    /// </summary>
    public interface IJavaScriptApiCommon
    {
        #region DEPRECATED APIS

        /// <summary>
        /// Deprecated: Returns the drafts stored as string.
        /// </summary>
        /// <returns></returns>
        [Obsolete("This Api will be removed soon, use LoadProductDefinitions instead.")]
        Result<string> LoadDrafts();


        /// <summary>
        /// Deprecated: Saves the drafts stored into the document.
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        [Obsolete("This Api will be removed soon, use SaveProductDefinitions instead.")]
        Result<bool> SaveDrafts(string jsonStr);

        #endregion DEPRECATED APIS

        /// <summary>
        /// Returns the product definitions stored as string.
        /// </summary>
        /// <returns></returns>
        Result<string> LoadProductDefinitions();

        /// <summary>
        /// Saves the product definitions into the document..
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        Result<bool> SaveProductDefinitions(string jsonStr);

        void CloseBrowser();

        /// <summary>
        /// Returns the OAuth2 access token for data:search scope.
        /// </summary>
        /// <returns></returns>
        string GetOAuth2Token();

        /// <summary>
        /// Opens a file selection dialog and returns the list of selected files path.
        /// </summary>
        /// <returns></returns>
        string[] SelectFile(string topFolder, string filter, bool multiSelect);

        /// <summary>
        /// Opens a folder selection dialog and returns the selected folder path.
        /// </summary>
        /// <returns></returns>
        string SelectFolder(string topFolder);

        Result<string> GetThumbnailImage(string documentPath);

        Result<string> CompressFolder(string folderpath);

        Result<string> ExtractZipFileToFolder(string zipFilePath, string targetFolderPath);

        Result<DocumentDto> GetPartOrAssemblyProperties(string documentPath);

        string GetEnvironment();

        Result<string[]> GetModelStates(string documentPath);

        string GetDcApiUrl();

        string GetIndApiUrl();

        string GetMIDWebAppUrl();

        Result<string> DownloadFileFromUrl(string url);

        Result<Base64Dto> FileToBase64String(string filePath);

        /// <summary>
        /// Inputs and outputs arrive as JSON strings, and failure is reported through Success and
        /// Report instead of a Result.
        /// </summary>
        GenerateOutputsResultDto GenerateOutputs(string topFolderPath, string documentPath, string inputsJson, string outputsJson);
        /// <summary>
        /// Cache entries are keyed by string, and WriteToCache stores the metadata JSON together
        /// with a type label.
        /// </summary>
        IEnumerable<MetaDataEntry> GetLocallyCached(string key);
        void WriteToCache(string key, string type, string metaDataJson);
        string GetAssemblyVersion();

        /// <summary>
        /// Opens a given URL in the default web browser.
        /// </summary>
        /// <param name="url">The full URL to open.</param>
        /// <returns>A Result that Returns true if URL is  successfully opened in a web browser.</returns>
        Result<bool> OpenExternalUrl(string url);

        Result<bool> DeleteFile(string filePath);

        Result<bool> OpenProductDefinitionDocument(string documentPath, string inputsJson);

        Result<bool> IsDocumentOpenInTheEditor(string documentPath);

        Result<Base64Dto> CheckAndGenerateThumbnailInBase64(string imagePath, string documentPath);

        Result<string> GetLatestInstallerUrl();

        string GetApplicationVersionNumber();

        /// <summary>
        /// Returns nothing, so the web app gets no result from this call.
        /// </summary>
        void LoadProductDefinition();

        Result<string> SaveToFile(string content, string fileName, string fileExtension);

        /// <summary>
        /// Passing true for skipDialog is meant to write to fileLocation without showing a dialog.
        /// </summary>
        Result<SaveToFileDto> SaveToFileUsingDialog(string content, string fileName, string fileLocation, string filter, string title, bool skipDialog);

        Result<ReadFromFileDto> ReadFromFileUsingDialog(string fileName, string fileLocation, string filter, string title, bool skipDialog);

        string[] GetDrawingFiles(string folderPath);

        /// <summary>
        /// Resizes the parent window to the specified width and height.
        /// </summary>
        /// <param name="width">The desired width of the window in pixels.</param>
        /// <param name="height">The desired height of the window in pixels.</param>
        void ResizeWindow(int width, int height);

        /// <summary>
        /// Writes a message to the log file with the specified log level.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="logLevel">The severity/level of the log entry.</param>
        void LogToFile(string message, LogLevel logLevel);

        /// <summary>
        /// Gets information about the document currently open in Autodesk Inventor, including its location and full file name.
        /// </summary>
        /// <returns>A Result containing DocumentFileInfoDto with document location and name, or an error if no document is open.</returns>
        Result<DocumentFileInfoDto> GetActiveDocumentInfo();

        /// <summary>
        /// Writes publish data to the Inventor document.
        /// </summary>
        /// <param name="publishDataJson">The publish data in JSON format.</param>
        void WriteToPublishData(string publishDataJson);

        Result<RevitClassificationDto> GetRevitClassification();

        Result<PublishChecksDto> RunPublishChecks();

        void UpdateRevitParameters();

        Result<bool> IsSampleINDDataset();

        /// <summary>
        /// Returns the WebView2 Result type, not the common Result used elsewhere.
        /// </summary>
        MID.AddIn.Common.WebView2.Result UploadFile(string accessType, string accessId, string productId, string filePath, string contentType);

        Result<BIMAnalyticalEventDataDto> GetBIMAnalyticalEventData();

        Result<bool> FileExists(string filePath);
        
        /// <summary>
        /// Returns the paths of referenced files that lie outside the root folder, which matters
        /// when packaging that folder.
        /// </summary>
        string[] GetListOfReferencedFilesOutsideTheRootFolder(string rootFolderPath);

        Result<bool> CheckTheDiskSpaceIsAvailable(string filePath);

        /// <summary>
        /// Checks the total size of the root folder against a limit.
        /// </summary>
        Result<bool> ValidateTheRootFolderSizeIsWithinLimit(string rootFolderPath);

        Result<string> GetInventorLogFilePath(string logsFolder);
    }
}
