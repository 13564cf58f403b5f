using System.IO;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.API.Model.InventorComponents.Generic
{
    internal static class PathUtils
    {
        /// <summary>
        /// Replaces every character that a file path may not hold (wildcards, quotes, pipes, control
        /// characters) with the given character; separators and a drive colon stay.
        /// </summary>
        public static string SanitizePath(string path, char replacement)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }

            var invalid = Path.GetInvalidPathChars().Concat(new[] { '*', '?', '"', '<', '>', '|' }).ToArray();
            var chars = path.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                bool driveColon = chars[i] == ':' && i == 1 && char.IsLetter(chars[0]);
                if (invalid.Contains(chars[i]) || (chars[i] == ':' && !driveColon))
                {
                    chars[i] = replacement;
                }
            }

            return new string(chars);
        }
    }
}
