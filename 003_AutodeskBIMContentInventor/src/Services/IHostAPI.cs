/*
 * Defines the host operations offered to the add-in: login and environment queries, file and
 * folder work, host dialogs and message boxes, active-document queries and export, and RFA export
 * history. Most fallible operations return a HostAPIResult that wraps the value, while simple
 * queries return a plain bool or string. The two message-box enums fix which button set and icon a
 * caller may request, and ShowMessageBox reports the user's choice as DialogResults.
 */
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Services.DTO;

namespace Autodesk.BIMContent.Inventor.Services;

public enum MessageBoxButtonTypes
{
	OK,
	OKCancel,
	RetryCancel,
	YesNo,
	YesNoCancel
}

public enum MessageBoxIconTypes
{
	None,
	Question,
	Information,
	Warning,
	Critical
}

public interface IHostAPI
{
	bool IsUserLoggedIn();
	string GetEnvironment();
	string GetOAuth2Token();
	string GetDcApiUrl();
	string GetIndApiUrl();
	string GetApplicationVersionNumber();
	string GetAssemblyVersion();
	HostAPIResult<bool> DeleteFile(string filePath);
	HostAPIResult<bool> DeleteFolder(string folderPath);
	HostAPIResult<FileContent> FileToBase64String(string filePath);
	HostAPIResult<bool> DownloadFileFromUrl(string url, string filePath);
	HostAPIResult<string?> DownloadFileFromUrlWithName(string url, string fileName);
	void LogToFile(string message, LogLevel logLevel);
	HostAPIResult<string?> ExtractZipFileToFolder(string zipFilePath, string targetFolderPath);
	HostAPIResult<bool> FileExists(string filePath);
	/// <summary>
	/// SelectFile returns an array so that multiSelect can yield several paths, while the save and
	/// folder dialogs return one nullable path.
	/// </summary>
	string[] SelectFile(string initialDirectory, string filterString, bool multiSelect);
	string? SaveFileDialog(string initialDirectory, string initialFileName, string filterString);
	string? SelectFolder(string initialDirectory);
	bool OpenFileLocation(string path);
	HostAPIResult<DialogResults> ShowMessageBox(string message, string title, MessageBoxButtonTypes buttons, MessageBoxIconTypes icon);
	bool ActiveDocumentContainsSolidGeometry();
	HostAPIResult<BIMAnalyticalEventData> GetBIMAnalyticalEventData();
	HostAPIResult<DocumentFileInfo> GetActiveDocumentInfo();
	string? GetActiveModelStateName();
	HostAPIResult<RevitClassificationInfo> GetRevitClassification();
	HostAPIResult<string> ExportActiveDocumentAsBCD();
	bool SaveActiveDocument();

	// RFA Export History related properties and methods
	IRFAExportHistoryRepo RFAExportHistory { get; }
	/// <summary>
	/// These history methods follow most of the IRFAExportHistoryRepo operations but wrap their
	/// results in HostAPIResult. Start and end markers are looked up per item id.
	/// </summary>
	string? GetRFAExportHistoryFilePath();
	string? GetRFAExportHistoryLogsFolderPath();
	HostAPIResult<RFAExportHistoryItem> GetRFAExportHistoryItem(string itemId);
	HostAPIResult<RFAExportHistoryItem[]> GetRFAExportHistoryItems();
	HostAPIResult<RFAExportHistoryItem> CreateRFAExportHistoryItem(string rfaFileName, string revitVersion);
	HostAPIResult<RFAExportHistoryItem> UpdateRFAExportHistoryItem(string id, RFAExportHistoryItemUpdate updateData);
	void DeleteRFAExportHistoryItem(string itemId);
	void DeleteRFAExportHistoryItems();
	string? GetRFAExportStartMarker(string itemId);
	string? GetRFAExportEndMarker(string itemId);
	void ConsolidateRFAExportLogs(string itemId);
}
