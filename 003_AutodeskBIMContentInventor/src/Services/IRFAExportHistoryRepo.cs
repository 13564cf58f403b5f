/*
 * A contract for a store of RFA export history items, located through a repository folder, a
 * history file and a logs folder. Create returns an item outright, whereas Get and Update may
 * return null. GetRange takes a cursor and a count.
 */
using Autodesk.BIMContent.Inventor.Services.DTO;

namespace Autodesk.BIMContent.Inventor.Services;

public interface IRFAExportHistoryRepo
{
	string RepoFolderPath { get; }
	string HistoryFilePath { get; }
	string LogsFolderPath { get; }

	RFAExportHistoryItem Create(string rfaFileName, string revitVersion);
	RFAExportHistoryItem? Get(string itemId);
	RFAExportHistoryItem[] GetAll();
	RFAExportHistoryItem[] GetRange(int cursor, int count);
	RFAExportHistoryItem? Update(string itemId, RFAExportHistoryItemUpdate updateData);
	void Delete(string itemId);
	void DeleteAll();
	void Save();
	void ConsolidateLogs(string itemId, string addInLogFilePath);
}
