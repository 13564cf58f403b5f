/*
 * Reads Inventor save-context maps to tell whether a save copies a document and whether the files
 * involved have supported assembly extensions. Both map checks need at least two entries and look
 * for the SaveCopyAsFileName key only among the first two names. The source path comes from
 * TopLevelSaveFileName. A path may end with a model state name in angle brackets, which is cut off
 * before the extension is read.
 */
using DynamicContentAddIn.Common.Models;
using Inventor;
using MID.AddIn.Common.Logger;
using System.Text.RegularExpressions;

namespace DynamicContentAddIn.Common.Utils
{
    public static class SaveDocumentUtils 
    {
        public static SaveAsInfo? GetSaveAsInformation(this NameValueMap context)
        {
            // get_Name is called with 1 and 2, so maps with fewer than two entries are rejected
            // first.
            if (context.Count < 2)
                return null;
            var FileNameMode = context.get_Name(1);
            var SecondFileNameMode = context.get_Name(2);
            if (FileNameMode != "SaveCopyAsFileName" && SecondFileNameMode != "SaveCopyAsFileName")
                return null;
            // A missing key or null value throws inside this block and is logged, giving null
            // rather than a partial result.
            try
            {
                string destFileName = context.get_Value("SaveCopyAsFileName").ToString();
                string sourceFileName = context.get_Value("TopLevelSaveFileName").ToString();
                return new SaveAsInfo()
                {
                    DestinationFileName = destFileName,
                    SourceFileName = sourceFileName,
                };
            }
            catch (Exception ex)
            {
                Logger.Error("Get SaveCopyAsFileName info failed", ex);
                return null;
            }
        }

        public static bool IsMIDSupportedAssemblyDocument(this NameValueMap context)
        {
            if (context.Count < 2)
                return false;
            // This lookup has no try block, so a missing TopLevelSaveFileName reaches the caller.
            var sourceExtension = Path.GetExtension(StripModelStateNameFromDocumentPath(context.get_Value("TopLevelSaveFileName").ToString()));
            // For a save-copy, both the source and the target must be supported assembly types;
            // otherwise only the source is checked.
            if (context.get_Name(1) == "SaveCopyAsFileName" || context.get_Name(2) == "SaveCopyAsFileName")
            {
                var targetExtension = Path.GetExtension(StripModelStateNameFromDocumentPath(context.get_Value("SaveCopyAsFileName").ToString()));
                return FileUtils.MIDSupportAssemblyExtensions.Contains(sourceExtension) &&
                       FileUtils.MIDSupportAssemblyExtensions.Contains(targetExtension);
            }
            return FileUtils.MIDSupportAssemblyExtensions.Contains(sourceExtension);
        }

        public static string StripModelStateNameFromDocumentPath(string filePath)
        {
            // For example, "C:\a\b.iam<State1>" ends with a bracketed name, so the text before the
            // last '<' is kept, giving "C:\a\b.iam"; a path without a trailing bracket group is
            // returned as is.
            if (Regex.IsMatch(filePath, @"\<.*?\>$"))
            {
                return filePath.Substring(0, filePath.LastIndexOf('<'));
            }
            return filePath;
        }
    }
}
