using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.BIMContent.Inventor.API.Utility
{
    /// <summary>
    /// Common methods for performing operations on directories and files
    /// </summary>
    public static class FileUtils
    {
        /// <summary>
        /// Creates a temporary directory at the system's temporary folder.
        /// </summary>
        /// <returns>Full path to the created directory</returns>
        public static string CreateTempDirectory()
        {
            var tempDirRoot = Path.GetTempPath();
            // The random name makes a clash unlikely, but the existence check still guards against
            // reusing a folder that is already there.
            var tempDirName = Path.GetRandomFileName();
            var tempDir = Path.Combine(tempDirRoot, tempDirName);

            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }

            return tempDir;
        }

        /// <summary>
        /// Copies the entire content of the source directory to the target directory
        /// </summary>
        /// <param name="sourceDirectory">source directory</param>
        /// <param name="targetDirectory">destination directory</param>
        public static void CloneDirectory(string sourceDirectory, string targetDirectory)
        {
            if (string.IsNullOrEmpty(sourceDirectory))
            {
                throw new ArgumentException("Source directory path must not be null or empty", nameof(sourceDirectory));
            }

            if (string.IsNullOrEmpty(targetDirectory))
            {
                throw new ArgumentException("Target directory path must not be null or empty", nameof(targetDirectory));
            }

            var sourceDir = new DirectoryInfo(sourceDirectory);
            if (!sourceDir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory could not be found: " + sourceDirectory);
            }

            // Does nothing if the target already exists, so cloning into an existing folder merges
            // into it.
            Directory.CreateDirectory(targetDirectory);

            foreach (var fi in sourceDir.GetFiles())
            {
                var targetFilePath = Path.Combine(targetDirectory, fi.Name);
                // Overwrite is false, so a file already in the target throws IOException and stops
                // the copy partway through.
                fi.CopyTo(targetFilePath, false);
            }

            // copy all subdirectories
            foreach (var di in sourceDir.GetDirectories())
            {
                var targetSubDir = Path.Combine(targetDirectory, di.Name);
                // Recursion copies the tree depth-first; each subfolder is created by the nested
                // call.
                CloneDirectory(di.FullName, targetSubDir);
            }
        }

        /// <summary>
        /// Deletes a directory with write protected files by deleting its files and directories recursively
        /// </summary>
        /// <param name="directory">directory to be removed</param>
        public static void DeleteDirectory(string directory)
        {
            if (string.IsNullOrEmpty(directory))
            {
                throw new ArgumentException("Directory must not be null or empty", nameof(directory));
            }

            if (!Directory.Exists(directory))
            {
                throw new DirectoryNotFoundException("Directory could not be found: " + directory);
            }

            // Both listings are taken before anything is deleted, so the loops below never walk a
            // collection that is changing.
            var files = Directory.GetFiles(directory);
            var dirs = Directory.GetDirectories(directory);

            foreach (var file in files)
            {
                DeleteFile(file);
            }

            foreach (var dir in dirs)
            {
                DeleteDirectory(dir);
            }

            // Non-recursive delete; it succeeds only because every file and subfolder was removed
            // above, and throws if something new appeared meanwhile.
            Directory.Delete(directory, false);
        }

        /// <summary>
        /// Deletes a file. Read-only files will also be removed
        /// </summary>
        /// <param name="file">file to be removed</param>
        public static void DeleteFile(string file)
        {
            // A missing file is silently ignored instead of throwing.
            if(File.Exists(file))
            {
                // Clearing the read-only attribute first is needed because File.Delete throws on
                // read-only files.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
        }
    }
}
