/*
 * Keeps a local record of RFA export jobs in a dictionary keyed by a generated ID and mirrors it
 * to a JSON file in a per-user folder. The constructor creates that folder and its Logs subfolder,
 * then loads the existing history file or writes an empty one. Create, Update, Delete and
 * DeleteAll each change the dictionary and then rewrite the whole file through Save. Save sorts
 * records newest first by UpdatedAt so that the 1000-record cap in SaveToDisk drops the oldest.
 * ConsolidateLogs builds or extends a per-record report file in the Logs folder from an add-in
 * log.
 */
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Services.DTO;
using Autodesk.BIMContent.Inventor.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml;

namespace Autodesk.BIMContent.Inventor.Services
{
    public class RFAExportHistoryRepo : IRFAExportHistoryRepo
    {
        /// <summary>
        /// Orders records by UpdatedAt in descending order, so the most recently changed record
        /// comes first.
        /// </summary>
        private class RFAExportHistoryItemComparer : IComparer<RFAExportHistoryItem>
        {
            public int Compare(RFAExportHistoryItem x, RFAExportHistoryItem y)
            {
                DateTime xDateTime = DateTimeUtils.StringToDateTime(x.UpdatedAt);
                DateTime yDateTime = DateTimeUtils.StringToDateTime(y.UpdatedAt);

                // Negating the result reverses the ascending order of DateTime.Compare; a record
                // updated at 10:05 sorts ahead of one updated at 10:00.
                return DateTime.Compare(xDateTime, yDateTime) * -1;
            }
        }

        /// <summary>
        /// Caps only what SaveToDisk writes. The in-memory dictionary keeps every record, so
        /// dropped records disappear only after the file is next loaded.
        /// </summary>
        private const int MaxSerializedItems = 1000;
        /// <summary>
        /// Applies only to DateTime-typed members during serialization; the timestamps set in this
        /// class are already strings from XmlConvert.
        /// </summary>
        private const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";

        public static readonly string HistoryFileName = "history.json";
        public static readonly string LogFilesFolderName = "Logs";

        public static readonly string ExportStatusPending = "PENDING";
        public static readonly string ExportStatusSuccess = "SUCCESS";
        public static readonly string ExportStatusFailed = "FAILED";

        /// <summary>
        /// This relative path is placed under LocalApplicationData by the public constructor.
        /// </summary>
        private static readonly string s_repoFolderPath = Path.Combine("Autodesk", "MID", "Inventor", "2027", "BIM Definition", "RFA Export");

        private readonly Dictionary<string, RFAExportHistoryItem> _items;
        private readonly RFAExportHistoryItemComparer _itemComparer;

        public string RepoFolderPath { get; internal set; }
        public string HistoryFilePath { get; internal set; }
        public string LogsFolderPath { get; internal set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RFAExportHistoryRepo"/> class.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public RFAExportHistoryRepo() :
            this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), s_repoFolderPath))
        {
        }

        /// <summary>
        /// Lets the caller choose the root folder. The folders must be created before
        /// InitializeHistory, because SaveToDisk writes into RepoFolderPath.
        /// </summary>
        internal RFAExportHistoryRepo(string rootFolderPath)
        {
            RepoFolderPath = Path.Combine(rootFolderPath);
            LogsFolderPath = Path.Combine(RepoFolderPath, LogFilesFolderName);
            HistoryFilePath = Path.Combine(RepoFolderPath, HistoryFileName);

            _items = new Dictionary<string, RFAExportHistoryItem>();
            _itemComparer = new RFAExportHistoryItemComparer();

            InitializeFolderStructure();
            InitializeHistory();
        }

        public RFAExportHistoryItem Create(string rfaFileName, string revitVersion)
        {
            // DateTime.Now has local kind, so Utc mode converts it before formatting. CreatedAt
            // and UpdatedAt therefore start out identical.
            string timestamp = XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Utc);
            RFAExportHistoryItem newItem = new RFAExportHistoryItem()
            {
                ID = Guid.NewGuid().ToString(),
                CreatedAt = timestamp,
                UpdatedAt = timestamp,
                RFAFileName = rfaFileName,
                RevitVersion = revitVersion,
                Status = ExportStatusPending
            };

            _items.Add(newItem.ID, newItem);
            // Each mutation rewrites the entire file, so a failed write throws out of this method
            // after the record is already in memory.
            Save();

            return newItem;
        }

        public RFAExportHistoryItem Get(string id)
        {
            // Returns null for an unknown id; a null id throws from Dictionary.ContainsKey.
            if (!_items.ContainsKey(id))
            {
                return null;
            }

            return _items[id];
        }

        /// <summary>
        /// The returned array is new, but its elements are the stored objects, so changes made by a
        /// caller alter repository state.
        /// </summary>
        public RFAExportHistoryItem[] GetAll()
        {
            RFAExportHistoryItem[] result = new RFAExportHistoryItem[_items.Count];
            _items.Values.CopyTo(result, 0);

            Array.Sort(result, _itemComparer);

            return result;
        }

        public RFAExportHistoryItem[] GetRange(int cursor, int count)
        {
            // A negative cursor makes Skip skip nothing. With five records, cursor 3 and count 5
            // return the records at positions 3 and 4, and a cursor of 5 or more returns an empty
            // array.
            if(count <= 0)
            {
                return Array.Empty<RFAExportHistoryItem>();
            }

            RFAExportHistoryItem[] allItems = GetAll();
            return allItems.Skip(cursor).Take(count).ToArray();
        }

        public RFAExportHistoryItem Update(string itemId, RFAExportHistoryItemUpdate updateData)
        {
            if (!_items.ContainsKey(itemId))
            {
                return null;
            }

            RFAExportHistoryItem item = _items[itemId];

            if (item != null)
            {
                string timestamp = XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Utc);
                // All three fields are replaced as given, including nulls, so callers must pass
                // the values they want to keep. A fresh UpdatedAt moves the record to the front of
                // the sort order.
                item.Status = updateData.Status;
                item.WorkItemID = updateData.WorkItemID;
                item.LogFilePath = updateData.LogFilePath;
                item.UpdatedAt = timestamp;
                Save();
            }

            return item;
        }

        public void Delete(string id)
        {
            if (_items.ContainsKey(id))
            {
                // This must run before Remove, because DeleteLogFile finds the log path by looking
                // up the id in _items.
                DeleteLogFile(id);
                
                _items.Remove(id);
                Save();
            }
        }

        public void DeleteAll()
        {
            // Log files are deleted while the records still exist, because their paths come from
            // the records.
            foreach (string id in _items.Keys)
            {
                DeleteLogFile(id);
            }

            _items.Clear();
            Save();
        }

        public void Save()
        {
            RFAExportHistoryItem[] items = new RFAExportHistoryItem[_items.Count];
            // Records are sorted newest first before SaveToDisk applies its limit, so the oldest
            // are dropped.
            _items.Values.CopyTo(items, 0);
            Array.Sort(items, _itemComparer);

            SaveToDisk(HistoryFilePath, items);
        }

        public void ConsolidateLogs(string itemId, string addInLogFilePath)
        {
            Logger.Info($"START {nameof(RFAExportHistoryRepo)}.{nameof(ConsolidateLogs)}, itemId={itemId}, addInLogFilePath={addInLogFilePath}");
            try
            {
                RFAExportHistoryItem item = Get(itemId);
                if (item == null)
                {
                    Logger.Warn($"Unable to consolidate logs. Item with id '{itemId}' does not exist.");
                }
                else
                {
                    if (string.IsNullOrEmpty(item.LogFilePath))
                    {
                        string reportFileName = RFAExportReportUtils.GetReportFileName(item.RFAFileName);
                        string reportDestFilePath = Path.Combine(LogsFolderPath, reportFileName);

                        // The first consolidation creates the report file, and later calls merge
                        // into the path recorded here.
                        RFAExportReportUtils.CreateReportFromAddInLog(addInLogFilePath, item.ID, reportDestFilePath);

                        // The new path is set only in memory; it reaches the history file on the
                        // next Save.
                        item.LogFilePath = reportDestFilePath;
                    }
                    else
                    {
                        RFAExportReportUtils.MergeAddInLogIntoReport(addInLogFilePath, item.ID, item.LogFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, including those from a missing item lookup or
                // a report write, so callers get no signal.
                Logger.Error("Failed to consolidate logs: " + ex.Message);
            }
           
            Logger.Info($"END {nameof(RFAExportHistoryRepo)}.{nameof(ConsolidateLogs)}");
        }

        internal void LoadFromDisk(string filePath)
        {
            Logger.Info($"START {nameof(RFAExportHistoryRepo)}.{nameof(LoadFromDisk)}, filePath={filePath}");
            try
            {
                string jsonFile = File.ReadAllText(filePath);
                RFAExportHistoryItem[] historyItems = JsonConvert.DeserializeObject<RFAExportHistoryItem[]>(jsonFile);

                // The dictionary is cleared before it is filled. If Add throws on a duplicate ID
                // partway through, the catch leaves a partial history. A file containing JSON null
                // makes the loop throw, and that is also caught.
                _items.Clear();
                foreach (RFAExportHistoryItem item in historyItems)
                {
                    _items.Add(item.ID, item);
                }

                Logger.Info($"Read {historyItems.Length} records.");
            }
            catch(Exception ex)
            {
                Logger.Error("Failed to load history: " + ex.Message);
            }

            Logger.Info($"END {nameof(RFAExportHistoryRepo)}.{nameof(LoadFromDisk)}");
        }

        /// <summary>
        /// Unlike LoadFromDisk, this method does not catch exceptions, so serialization or write
        /// errors reach the caller.
        /// </summary>
        internal static void SaveToDisk(string filePath, RFAExportHistoryItem[] records)
        {
            Logger.Info($"START {nameof(RFAExportHistoryRepo)}.{nameof(SaveToDisk)}, filePath={filePath}");
            if (records.Length > MaxSerializedItems)
            {
                // Resize keeps the first 1000 entries, which Save has sorted newest first. It
                // assigns a new array to the local parameter only.
                Array.Resize(ref records, MaxSerializedItems);
            }
            
            string jsonDocument = JsonConvert.SerializeObject(records, new JsonSerializerSettings
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                Converters = { new StringEnumConverter(new CamelCaseNamingStrategy(), allowIntegerValues: true) },
                DateFormatString = DateTimeFormat
            });

            // Overwrites any existing file in one call.
            File.WriteAllText(filePath, jsonDocument);

            Logger.Info($"Saved {records.Length} records.");
            Logger.Info($"END {nameof(RFAExportHistoryRepo)}.{nameof(SaveToDisk)}");
        }

        private void DeleteLogFile(string id)
        {
            if (_items.ContainsKey(id))
            {
                FileUtils.DeleteFile(_items[id].LogFilePath);
            }
        }

        private void InitializeFolderStructure()
        {
            // Logs sits inside the repo folder, and CreateDirectory also creates missing parent
            // folders.
            if (!Directory.Exists(RepoFolderPath))
            {
                Directory.CreateDirectory(RepoFolderPath);
            }

            if (!Directory.Exists(LogsFolderPath))
            {
                Directory.CreateDirectory(LogsFolderPath);
            }
        }

        private void InitializeHistory()
        {
            if (File.Exists(HistoryFilePath))
            {
                LoadFromDisk(HistoryFilePath);
            }
            else
            {
                // Writes an empty JSON array so that the next start finds a file to load.
                SaveToDisk(HistoryFilePath, new RFAExportHistoryItem[0]);
            }
        }
    }
}
