using System;
using System.Runtime.InteropServices;
using Autodesk.BIMContent.Inventor.Services;
using Autodesk.BIMContent.Inventor.Services.DTO;
using Autodesk.BIMContent.Inventor.API.Utility;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.WebView

{
    /// <summary>
    /// COM APIs accessible from the Web content JavaScript code. All public Properties and Methods are exposed via
    /// COM dispatch interface.
    /// The class is decorated with attributes to specify auto-dual dispatch interface generation.
    /// </summary>
    /// 
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public class JavaScriptAPI : IJavaScriptAPI
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public JavaScriptAPI(IHostAPI hostAPI)
        {
            HostApi = hostAPI ?? throw new ArgumentNullException("hostAPI");
        }

        #endregion

        /// <summary>
        /// The Host API object providing functionality accessible from JavaScript.
        /// </summary>
        public IHostAPI HostApi { get; }

        #region Public APIS

        /// <summary>
        /// Is user logged in BIM Content 
        /// </summary>        
        public bool IsUserLoggedIn()
        {
            return HostApi.IsUserLoggedIn();
        }

        /// <summary>
        /// Get current environment type
        /// </summary>        
        public string GetEnvironment()
        {
            return HostApi.GetEnvironment();
        }

        /// <summary>
        /// Get the access OAuth2 token if there is authenticated user.
        /// </summary>        
        public string GetOAuth2Token()
        {
            return HostApi.GetOAuth2Token();
        }

        /// <summary>
        /// Get current environment IND Url for Api call
        /// </summary>        
        public string GetIndApiUrl()
        {
            return HostApi.GetIndApiUrl();
        }

        /// <summary>
        /// Get Inventor application version number
        /// </summary>        
        public string GetApplicationVersionNumber()
        {
            return HostApi.GetApplicationVersionNumber();
        }

        /// <summary>
        /// Get Version of the Assembly
        /// </summary>        
        public string GetAssemblyVersion()
        {
            return HostApi.GetAssemblyVersion();
        }
        /// <summary>
        /// Delete file as well as related culture child files
        /// </summary>
        /// <param name="filePath">
        /// The file path.
        /// </param>
        public JavaScriptAPIResult DeleteFile(string filePath)
        {
            return HostApi.DeleteFile(filePath).ToJavaScriptAPIResult();                        
        }

        /// <summary>
        /// Delete folder
        /// </summary>
        /// <param name="folderPath">
        /// The folder path.
        /// </param>
        public JavaScriptAPIResult DeleteFolder(string folderPath)
        {
            return HostApi.DeleteFolder(folderPath).ToJavaScriptAPIResult();         
        }
        /// <summary>
        /// Converts a file to base64 string.
        /// </summary>
        /// <param name="filePath">The full path of the file including the file name and extension.</param>
        /// <returns>A <see cref="JavaScriptAPIResult"/> whose content is a <see cref="FileContent"/>.</returns>
        public JavaScriptAPIResult FileToBase64String(string filePath)
        {
            var result = HostApi.FileToBase64String(filePath);
            return result.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Downloads a file from a url.
        /// </summary>
        /// <param name="url">The url where we are going to download the file from.</param>
        /// <param name="filePath">The full path of the file including the file name and extension where we want the downloaded file to be saved.</param>
        /// <returns>Wether the operation succeded or not.</returns>
        public JavaScriptAPIResult DownloadFileFromUrl(string url, string filePath)
        {
            var result = HostApi.DownloadFileFromUrl(url, filePath);
            return result.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Downloads a file from a url and save it to a folder with a given name.
        /// </summary>
        /// <param name="url">The url where we are going to download the file from.</param>
        /// <param name="fileName">The name of the output file.</param>
        /// <returns>A <see cref="JavaScriptAPIResult"/> whose Content if the output saved file path.</returns>
        public JavaScriptAPIResult DownloadFileFromUrlWithName(string url, string fileName)
        {
            var result = HostApi.DownloadFileFromUrlWithName(url, fileName);
            return result.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Unzips a file to a folder.
        /// </summary>
        /// <param name="zipFilePath">The zip file path.</param>
        /// <param name="targetFolderPath">The path of the target folder.</param>
        /// <returns> A <see cref="JavaScriptAPIResult"/> whose Content is the full extract folder path.</returns>
        public JavaScriptAPIResult ExtractZipFileToFolder(string zipFilePath, string targetFolderPath)
        {
            var result = HostApi.ExtractZipFileToFolder(zipFilePath, targetFolderPath);
            return result.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Write the message into add-in log file.
        /// </summary>
        /// <param name="message">The message information.</param>
        /// <param name="logLevel">The log level.</param>
        public void LogToFile(string message, LogLevel logLevel)
        {
            HostApi.LogToFile(message, logLevel);
        }

        /// <summary>
        /// Check file at a file path exists or not
        /// </summary>
        /// <param name="filePath">
        /// The file path.
        /// </param>
        /// <returns></returns>
        public JavaScriptAPIResult FileExists(string filePath)
        {
            return HostApi.FileExists(filePath).ToJavaScriptAPIResult();            
        }

        /// <summary>
        /// Opens Select File Dialog
        /// </summary>        
        public string[] SelectFile(string initialDirectory, string fileFiltersJSON, bool multiSelect)
        {
            // try to convert filters
            try
            {
                var fileFilters = JsonConvert.DeserializeObject<FileFilter[]>(fileFiltersJSON);
                string fileFilterString = FileFiltersToString(fileFilters);
                return HostApi.SelectFile(initialDirectory, fileFilterString, multiSelect);
            }
            catch
            {
                // If converting fails, return null
                return null;
            }
        }

        /// <summary>
        /// Opens Save File Dialog
        /// </summary>        
        public string SaveFileDialog(string initialDirectory, string initialFileName, string fileFiltersJSON)
        {
            // try to convert filters
            try
            {
                var fileFilters = JsonConvert.DeserializeObject<FileFilter[]>(fileFiltersJSON);
                string fileFilterString = FileFiltersToString(fileFilters);
                return HostApi.SaveFileDialog(initialDirectory, initialFileName, fileFilterString);
            }
            catch
            {
                // If converting fails, return null
                return null;
            }
        }

        /// <summary>
        /// Opens Select Folder Dialog 
        /// </summary>
        /// <param name="initialDirectory">Directory to browse</param>
        /// <returns>Selected folder</returns>
        public string SelectFolder(string initialDirectory)
        {
            return HostApi.SelectFolder(initialDirectory);
        }

        /// <summary>
        /// Opens a Windows Explorer window for the path provided.
        /// </summary>
        /// <param name="path">The file/folder path</param>
        /// <returns>True if the call was made with success</returns>
        public bool OpenFileLocation(string path)
        {
            return HostApi.OpenFileLocation(path);
        }

        /// <summary>
        /// Shows a MessageBox.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="title">The title.</param>
        /// <param name="buttons">The button types.</param>
        /// <param name="icon">The icon type.</param>
        /// <returns>JavaScriptAPIResult where Content value is <see cref="DialogResults"/> </returns>
        public JavaScriptAPIResult ShowMessageBox(string text, string title, MessageBoxButtonTypes buttons, MessageBoxIconTypes icon)
        {
            var result = HostApi.ShowMessageBox(text, title, buttons, icon);
            return result.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Check whether the active document contains solid geometry or not
        /// </summary>
        public bool ActiveDocumentContainsSolidGeometry()
        {
            return HostApi.ActiveDocumentContainsSolidGeometry();
        }

        /// <summary>
        /// Get all the Active document's BIM360 Analytics event data
        /// </summary>
        /// <returns></returns>
        public JavaScriptAPIResult GetBIMAnalyticalEventData()
        {
            return HostApi.GetBIMAnalyticalEventData().ToJavaScriptAPIResult();
        }


        public JavaScriptAPIResult GetActiveDocumentInfo()
        {
            return HostApi.GetActiveDocumentInfo().ToJavaScriptAPIResult();
        }
        /// <summary>
        /// Get Active model view state name
        /// </summary>
        /// <returns></returns>
        public string GetActiveModelStateName()
        {
            return HostApi.GetActiveModelStateName();
        }

        /// <summary>
        /// Gets the Revit classification for the active document.
        /// </summary>
        /// <returns>A <see cref="JavaScriptAPIResult"/> whose Content is a <see cref="RevitClassificationInfo"/>.</returns>
        public JavaScriptAPIResult GetRevitClassification()
        {
            var result = HostApi.GetRevitClassification();
            return result.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Exports the active document as BCD and returns the bcd string.
        /// </summary>
        /// <returns>The bcd string of the exported active document.</returns>
        public JavaScriptAPIResult ExportActiveDocumentAsBCD()
        {
            var result = HostApi.ExportActiveDocumentAsBCD();
            return result.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Saves the active document.
        /// </summary>
        public bool SaveActiveDocument()
        {
            return HostApi.SaveActiveDocument();
        }

        /// <summary>
        /// Gets the file path of the RFA export history .txt file for logging.
        /// </summary>
        /// <remarks>
        /// Uses a shared file path to enable clients to monitor multiple export operations which can take place simultaneously.
        /// </remarks>
        public string GetRFAExportHistoryFilePath()
        {
            return HostApi.GetRFAExportHistoryFilePath();
        }

        /// <summary>
        /// Gets the folder path for RFA export history log folders.
        /// </summary>
        public string GetRFAExportHistoryLogsFolderPath()
        {
            return HostApi.GetRFAExportHistoryLogsFolderPath();
        }

        /// <summary>
        /// Gets the specified history item.
        /// </summary>
        /// <returns>A <see cref="JavaScriptAPIResult"/> whose Content is a <see cref="RFAExportHistoryItem"/>.</returns>
        /// <remarks>Returns an empty result when the item is not found.</remarks>
        public JavaScriptAPIResult GetRFAExportHistoryItem(string itemId)
        {
            HostAPIResult<RFAExportHistoryItem?> item = HostApi.GetRFAExportHistoryItem(itemId);
            return item.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Gets all history items.
        /// </summary>
        /// <returns>A <see cref="JavaScriptAPIResult"/> whose Content is a <see cref="RFAExportHistoryItem"/> array.</returns>
        public JavaScriptAPIResult GetRFAExportHistoryItems()
        {
            HostAPIResult<RFAExportHistoryItem[]?> items = HostApi.GetRFAExportHistoryItems();
            return items.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Creates a new history item.
        /// </summary>
        /// <returns>A <see cref="JavaScriptAPIResult"/> whose Content is a <see cref="RFAExportHistoryItem"/>.</returns>
        public JavaScriptAPIResult CreateRFAExportHistoryItem(string rfaFileName, string revitVersion)
        {
            HostAPIResult<RFAExportHistoryItem?> item = HostApi.CreateRFAExportHistoryItem(rfaFileName, revitVersion);
            return item.ToJavaScriptAPIResult();
        }

        /// <summary>
        /// Updates a history item. Does nothing when an item with the specified id is not found
        /// or the specified data is in a wrong format.
        /// </summary>
        /// <returns>A <see cref="JavaScriptAPIResult"/> whose Content is a <see cref="RFAExportHistoryItem"/>.</returns>
        /// <remarks>Returns an empty result when the item is not found or parsing fails.</remarks>
        public JavaScriptAPIResult UpdateRFAExportHistoryItem(string itemId, string updateDataJSON)
        {
            // Throws on parse failure.
            try
            {
                var updateData =
                    JsonConvert.DeserializeObject<RFAExportHistoryItemUpdate>(updateDataJSON);
                // Returns null when the item is not found.
                HostAPIResult<RFAExportHistoryItem?> item =
                    HostApi.UpdateRFAExportHistoryItem(itemId, updateData);
                return item.ToJavaScriptAPIResult();
            }
            catch (Exception ex)
            {
                return new JavaScriptAPIResult() { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Deletes a history item.
        /// </summary>
        public void DeleteRFAExportHistoryItem(string itemId)
        {
            HostApi.DeleteRFAExportHistoryItem(itemId);
        }

        /// <summary>
        /// Deletes all history items.
        /// </summary>
        public void DeleteRFAExportHistoryItems()
        {
            HostApi.DeleteRFAExportHistoryItems();
        }

        /// <summary>
        /// Gets the start marker string for RFA export client log messages.
        /// </summary>
        public string GetRFAExportStartMarker(string itemId)
        {
            return HostApi.GetRFAExportStartMarker(itemId);
        }

        /// <summary>
        /// Gets the end marker string for RFA export client log messages.
        /// </summary>
        public string GetRFAExportEndMarker(string itemId)
        {
            return HostApi.GetRFAExportEndMarker(itemId);
        }

        /// <summary>
        /// Consolidates the RFA export logs: merges all logs into a single .txt report file.
        /// </summary>
        /// <remarks>
        /// Merges the client logs retrieved from web-control and the design automation reports if any.
        /// This method is called externally via InvokeScript, disable code coverage.
        /// </remarks>
        [ExcludeFromCodeCoverage]
        public void ConsolidateRFAExportLogs(string itemId)
        {
            HostApi.ConsolidateRFAExportLogs(itemId);
        }


        #endregion

        #region Internal

        internal static string ConvertToJsonString<T>(T data)
        {
            var jsonString = JsonConvert.SerializeObject(data, Formatting.None, new JsonSerializerSettings { ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver() });
            return jsonString;
        }

        internal static string FileFiltersToString(FileFilter[] fileFilters)
        {
            string filterString = string.Empty;
            foreach (var filter in fileFilters)
            {
                filterString += $"{filter.Name}|{filter.Expression}|";
            }

            if (!string.IsNullOrEmpty(filterString))
                return filterString.TrimEnd('|');

            return DefaultFileFilter;
        }

        #endregion

        #region Const

        private const string DefaultFileFilter = "All Files (*.*) | *.*";
        #endregion

    }

    /// <summary>
    /// The object that encapsulates the result of an invoked method.
    /// <remarks> Exposed via COM automation, needs to be public with public
    /// fields. </remarks>
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public class JavaScriptAPIResult
    {
        public object? Content { get; set; }

        public string? ErrorMessage { get; set; }
    }
}
