/*
 * Helpers for embedded resources and UI theme. GetResPath opens a manifest resource stream from
 * this assembly, and GetCorrectResourceScheme picks the resource template for Inventor's current
 * colours.
 */
namespace Autodesk.BIMContent.Inventor.Common
{
    using Autodesk.BIMContent.Inventor.Common;
    using global::Inventor;
    using System.IO;
    using System.Reflection;

    public static class ResourceUtils
    {
        public static Stream GetResPath(string resPath)
        {
            // The resource name must be the full manifest name, and the caller owns and should
            // dispose the returned stream.
            Stream str = Assembly.GetExecutingAssembly().GetManifestResourceStream(resPath);
            return str;
        }

        public static string GetCorrectResourceScheme(IconsColorTypeEnum colorTheme, ApplicationFrameColorTypeEnum activeTheme)
        {
            // A dark frame always wins; on a light frame, blue icons pick the light template and
            // any other icon colour the amber one.
            if (activeTheme == ApplicationFrameColorTypeEnum.kDarkApplicationFrameColor)
            {
                return Autodesk.BIMContent.Inventor.Properties.Resources.RES_Dark_Template;
            }

            return colorTheme == IconsColorTypeEnum.kBlueIconsColor ? Autodesk.BIMContent.Inventor.Properties.Resources.RES_Light_Template : Autodesk.BIMContent.Inventor.Properties.Resources.RES_Amber_Template;
        }
    }
}
