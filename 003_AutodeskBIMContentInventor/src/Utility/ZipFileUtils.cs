using Autodesk.BIMContent.Inventor.API.Utility;
using System;
using System.IO;
using System.IO.Compression;

namespace Autodesk.BIMContent.Inventor.Utility
{
    public static class ZipFileUtils
    {
        public static string ExtractZipFile(string zipFilePath, string targetFolderPath)
        {
            if (!File.Exists(zipFilePath))
            {
                throw new FileNotFoundException("File " + zipFilePath + " does not exist.");
            }

            if (string.IsNullOrEmpty(targetFolderPath) || !Directory.Exists(targetFolderPath))
            {
                throw new DirectoryNotFoundException("Directory " + targetFolderPath + " does not exist.");
            }

            // ZipFile.ExtractToDirectory should handle relative path but results in unexpected exception.
            // Therefore convert to absolute path anyways.
            targetFolderPath = Path.GetFullPath(targetFolderPath);

            // Ensure that the target folder does not end with a trailing separator,
            // otherwise extraction fails silently.
            targetFolderPath = targetFolderPath.TrimEnd(Path.DirectorySeparatorChar);

            try
            {
                ZipFile.ExtractToDirectory(zipFilePath, targetFolderPath);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in ExtractZipFile", ex);
                throw new IOException($"Failed to extract zip file {zipFilePath} to directory {targetFolderPath}.");
            }


            return targetFolderPath;
        }
    }
}
