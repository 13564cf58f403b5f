/*
 * Mirrors most of IHostAPI for the script side of the web view, and exposes the IHostAPI it works
 * with. Where IHostAPI returns a typed HostAPIResult, these methods return a single
 * JavaScriptAPIResult. Structured inputs arrive here as JSON text instead of typed objects.
 */
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Services;

namespace Autodesk.BIMContent.Inventor.WebView;

public interface IJavaScriptAPI
{
    IHostAPI HostApi { get; }

    public bool IsUserLoggedIn();

    public string GetEnvironment();

    public string GetOAuth2Token();

    public string GetIndApiUrl();

    public string GetApplicationVersionNumber();

    public string GetAssemblyVersion();

    public JavaScriptAPIResult DeleteFile(string filePath);

    public JavaScriptAPIResult DeleteFolder(string folderPath);

    public JavaScriptAPIResult FileToBase64String(string filePath);

    public JavaScriptAPIResult DownloadFileFromUrl(string url, string filePath);

    public JavaScriptAPIResult DownloadFileFromUrlWithName(string url, string filePath);

    public JavaScriptAPIResult ExtractZipFileToFolder(string zipFilePath, string targetFolderPath);

    public void LogToFile(string message, LogLevel logLevel);

    public JavaScriptAPIResult FileExists(string filePath);

    /// <summary>
    /// File filters arrive as JSON text in fileFiltersJSON, unlike the filterString that
    /// IHostAPI.SelectFile takes.
    /// </summary>
    public string[] SelectFile(string initialDirectory, string fileFiltersJSON, bool multiSelect);

    public string SaveFileDialog(string initialDirectory, string initialFileName, string filterString);

    public string SelectFolder(string initialDirectory);

    public bool OpenFileLocation(string path);

    public JavaScriptAPIResult ShowMessageBox(
        string text,
        string title,
        MessageBoxButtonTypes buttons,
        MessageBoxIconTypes icon);

    public bool ActiveDocumentContainsSolidGeometry();

    public JavaScriptAPIResult GetBIMAnalyticalEventData();

    public JavaScriptAPIResult GetActiveDocumentInfo();

    public string GetActiveModelStateName();

    public JavaScriptAPIResult GetRevitClassification();

    public JavaScriptAPIResult ExportActiveDocumentAsBCD();

    public bool SaveActiveDocument();

    // RFA Export History related jasvascript methods

    public string GetRFAExportHistoryFilePath();

    public string GetRFAExportHistoryLogsFolderPath();

    /// <summary>
    /// The item queries and create return a JavaScriptAPIResult, whereas deletion and log
    /// consolidation return void.
    /// </summary>
    public JavaScriptAPIResult GetRFAExportHistoryItem(string itemId);

    public JavaScriptAPIResult GetRFAExportHistoryItems();

    public JavaScriptAPIResult CreateRFAExportHistoryItem(string rfaFileName, string revitVersion);

    /// <summary>
    /// The update data arrives as JSON text rather than the typed RFAExportHistoryItemUpdate that
    /// IHostAPI.UpdateRFAExportHistoryItem takes.
    /// </summary>
    public JavaScriptAPIResult UpdateRFAExportHistoryItem(string itemId, string updateDataJSON);

    public void DeleteRFAExportHistoryItem(string itemId);

    public void DeleteRFAExportHistoryItems();

    public string GetRFAExportStartMarker(string itemId);

    public string GetRFAExportEndMarker(string itemId);

    public void ConsolidateRFAExportLogs(string itemId);
}
