using System;
using System.Collections.Generic;
using DynamicContentAddIn.Common.DTO;
using MID.AddIn.Common;
using MID.AddIn.Common.Logger;
using MIDAddins.CacheDBUtils;

namespace DynamicContentAddIn.Common.WebView.JavaScript.V1
{
    /// <summary>
    /// Version 1 of the JavaScript API, kept so older web app builds still bind; it is marked
    /// obsolete as a whole.
    /// </summary>
    [Obsolete]
    public interface IJavaScriptApi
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
        [Obsolete]
        Result<string> LoadProductDefinitions();

        /// <summary>
        /// Saves the product definitions into the document..
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        [Obsolete]
        Result<bool> SaveProductDefinitions(string jsonStr);

        [Obsolete]
        void CloseBrowser();

        /// <summary>
        /// Returns the OAuth2 access token for data:search scope.
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        string GetOAuth2Token();

        /// <summary>
        /// Opens a file selection dialog and returns the list of selected files path.
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        string[] SelectFile(string topFolder, string filter, bool multiSelect);

        /// <summary>
        /// Opens a folder selection dialog and returns the selected folder path.
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        string SelectFolder(string topFolder);

        [Obsolete]
        Result<string> GetThumbnailImage(string documentPath);

        [Obsolete]
        Result<string> CompressFolder(string folderpath);

        [Obsolete]
        Result<string> ExtractZipFileToFolder(string zipFilePath, string targetFolderPath);

        [Obsolete]
        Result<DocumentDto> GetPartOrAssemblyProperties(string documentPath);

        [Obsolete]
        string GetEnvironment();

        [Obsolete]
        Result<string[]> GetModelStates(string documentPath);

        [Obsolete]
        string GetDcApiUrl();

        [Obsolete]
        string GetMIDWebAppUrl();

        [Obsolete]
        Result<string> DownloadFileFromUrl(string url);

        [Obsolete]
        Result<Base64Dto> FileToBase64String(string filePath);

        [Obsolete]
        GenerateOutputsResultDto GenerateOutputs(string topFolderPath, string documentPath, string inputsJson, string outputsJson);

        [Obsolete]
        IEnumerable<MetaDataEntry> GetLocallyCached(string key);

        [Obsolete]
        void WriteToCache(string key, string type, string metaDataJson);

        /// <summary>
        /// Unlike the common interface, V1 has no GetIndApiUrl, ResizeWindow, Revit or upload
        /// methods.
        /// </summary>
        [Obsolete]
        string GetAssemblyVersion();

        /// <summary>
        /// Opens a given URL in the default web browser.
        /// </summary>
        /// <param name="url">The full URL to open.</param>
        /// <returns>A Result that Returns true if URL is  successfully opened in a web browser.</returns>
        [Obsolete]
        Result<bool> OpenExternalUrl(string url);

        [Obsolete]
        Result<bool> DeleteFile(string filePath);

        [Obsolete]
        Result<bool> OpenProductDefinitionDocument(string documentPath, string inputsJson);

        [Obsolete]
        Result<bool> IsDocumentOpenInTheEditor(string documentPath);

        [Obsolete]
        Result<Base64Dto> CheckAndGenerateThumbnailInBase64(string imagePath, string documentPath);

        [Obsolete]
        Result<string> GetLatestInstallerUrl();

        [Obsolete]
        string GetApplicationVersionNumber();

        /// <summary>
        /// LoadWebApp here is the counterpart of LoadProductDefinition in the common interface.
        /// </summary>
        [Obsolete]
        void LoadWebApp();

        [Obsolete]
        Result<string> SaveToFile(string content, string fileName, string fileExtension);

        [Obsolete]
        Result<SaveToFileDto> SaveToFileUsingDialog(string content, string fileName, string fileLocation, string filter, string title, bool skipDialog);

        [Obsolete]
        Result<ReadFromFileDto> ReadFromFileUsingDialog(string fileName, string fileLocation, string filter, string title, bool skipDialog);

        [Obsolete]
        string[] GetDrawingFiles(string folderPath);

        [Obsolete]
        void LogToFile(string message, LogLevel logLevel);

        [Obsolete]
        Result<DocumentFileInfoDto> GetActiveDocumentInfo();

        [Obsolete]
        void WriteToPublishData(string publishDataJson);
    }
}
