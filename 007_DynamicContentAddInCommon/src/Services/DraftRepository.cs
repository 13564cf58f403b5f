/*
 * Stores draft metadata as one JSON text file, drafts.json, inside a given folder, and reads and
 * writes that file whole. Both methods catch every exception, log it and return its message in a
 * Result instead of throwing.
 */
using System;
using System.IO;
using MID.AddIn.Common;
using MID.AddIn.Common.Logger;

namespace DynamicContentAddIn.Common.Services
{
    public class DraftRepository : IDraftRepository
    {
        public DraftRepository(string folderPath)
        {
            FolderPath = folderPath;
            MetaDataFilePath = Path.Combine(folderPath, "drafts.json");
        }

        public string FolderPath { get; private set; }
        public string MetaDataFilePath { get; private set; }

        public Result<string> GetMetaData()
        {
            try
            {
                string metaDataJsonString = string.Empty;
                // A missing file is not an error and yields an empty string, whereas a read
                // failure yields null together with the exception message.
                if (File.Exists(MetaDataFilePath))
                {
                    metaDataJsonString = File.ReadAllText(MetaDataFilePath);
                }
                return new Result<string>(metaDataJsonString);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in GetMetaData()", ex);
                return new Result<string>(null, ex.Message);
            }
        }

        public Result<bool> PutMetaData(string data)
        {
            try
            {
                // Creates the folder on the first write, so the folder need not exist when the
                // repository is built; the write replaces any previous contents.
                Directory.CreateDirectory(FolderPath);
                File.WriteAllText(MetaDataFilePath, data);
                return new Result<bool>(true);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in PutMetaData()", ex);
                return new Result<bool>(false, ex.Message);
            }
        }
    }
}
