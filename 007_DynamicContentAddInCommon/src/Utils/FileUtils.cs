using System;
using System.Collections.Generic;

namespace DynamicContentAddIn.Common.Utils
{
    /// <summary>
    /// File helpers of the add-in; the directory work is the one the BIM content library already does.
    /// </summary>
    public static class FileUtils
    {
        /// <summary>
        /// Extensions of the top-level documents the product definitions are kept for; compared
        /// without regard to case.
        /// </summary>
        public static readonly ISet<string> MIDSupportAssemblyExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { ".iam" };

        public static void CopyDirectory(string sourceDirectory, string targetDirectory)
        {
            Autodesk.BIMContent.Inventor.API.Utility.FileUtils.CloneDirectory(sourceDirectory, targetDirectory);
        }

        public static void DeleteDirectory(string directory)
        {
            Autodesk.BIMContent.Inventor.API.Utility.FileUtils.DeleteDirectory(directory);
        }
    }
}
