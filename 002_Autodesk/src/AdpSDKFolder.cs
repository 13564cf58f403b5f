/*
 * Builds folder paths under the machine-wide common program files directory where the shared SDK
 * and Insight binaries are installed. Each method can append a library file name; a null or empty
 * name returns the bin folder itself.
 */
using System;
using System.IO;

namespace Autodesk
{
    public static class AdpSDKFolder
    {
        public static string GetADPSDKBinFolderPath(string libname = null)
        {
            string sPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "Autodesk", "AdpDesktopSDK", "bin");

            if (false == string.IsNullOrEmpty(libname))
            {
                sPath = System.IO.Path.Combine(sPath, libname);
            }

            return sPath;
        }
        public static string GetInsightBinFolderPath(string libname = null)
        {
            string sPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "Autodesk", "AdpInsightClient", "bin");

            if (false == string.IsNullOrEmpty(libname))
            {
                sPath = System.IO.Path.Combine(sPath, libname);
            }

            return sPath;
        }
    }
}
