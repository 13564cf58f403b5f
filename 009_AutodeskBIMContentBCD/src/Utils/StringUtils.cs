/*
 * String format checks used by the GUID and type ID converters.
 */
using System.Text.RegularExpressions;
using System;

namespace Autodesk.BIMContent.BCD.Utils
{
    internal static class StringUtils
    {
        /// <summary>
        /// Matches namespace:name-major.minor.patch with optional -prerelease and +build suffixes.
        /// For example, a.b:c_d-1.2.3-rc.1 matches, while a:b-1.2 fails because it lacks a third
        /// number.
        /// </summary>
        private static readonly Regex s_typeIdRegEx = new Regex(
           "^([0-9a-zA-Z_.])+[:]([0-9a-zA-Z_.]+)[-]([0-9]+)\\.([0-9]+)\\.([0-9]+)(?:-([0-9A-Za-z-]+(?:\\.[0-9A-Za-z-]+)*))?(?:\\+[0-9A-Za-z-]+)?$",
           RegexOptions.Compiled
       );
       
        public static bool IsGuid(string str)
        {
            if (String.IsNullOrEmpty(str))
            {
                return false;
            }
            Guid result;
            bool didParse = Guid.TryParse(str, out result);
            if (!didParse)
            {
                return false;
            }            
            return true;
        }

        public static bool IsTypeId(string str)
        {
            // Unlike IsGuid, this does not screen out null first, and Regex.Match throws
            // ArgumentNullException for a null input.
            var result = s_typeIdRegEx.Match(str);
            return result.Success;
        }
    }
}
