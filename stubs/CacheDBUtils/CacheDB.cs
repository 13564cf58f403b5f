// Stands in for the add-ins' local cache library (MIDAddins.CacheDBUtils), which can't be had:
// entries are kept by key and type in one JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace MIDAddins.CacheDBUtils
{
    /// <summary>One cached item: the metadata JSON stored under a key, with a type label.</summary>
    public class MetaDataEntry
    {
        public string Key { get; set; }
        public string Type { get; set; }
        public string MetaData { get; set; }
        public DateTime Timestamp { get; set; }
    }

    /// <summary>The local cache file; writing a key and type again replaces that entry.</summary>
    public class CacheDB
    {
        private static readonly object FileLock = new object();

        public CacheDB(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; }

        public IEnumerable<MetaDataEntry> Get(string key)
        {
            lock (FileLock)
            {
                return ReadAll().Where(e => e.Key == key).ToList();
            }
        }

        public void Write(string key, string type, string metaDataJson)
        {
            lock (FileLock)
            {
                var entries = ReadAll();
                entries.RemoveAll(e => e.Key == key && e.Type == type);
                entries.Add(new MetaDataEntry { Key = key, Type = type, MetaData = metaDataJson, Timestamp = DateTime.UtcNow });
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(entries));
            }
        }

        private List<MetaDataEntry> ReadAll()
        {
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<List<MetaDataEntry>>(File.ReadAllText(FilePath)) ?? new List<MetaDataEntry>()
                : new List<MetaDataEntry>();
        }
    }
}
