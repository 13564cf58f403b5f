using System.Drawing;
using stdole;

namespace MID.Inventor.Common.Utils
{
    /// <summary>
    /// The name the add-in calls the image to picture converter by; the converter is the one in
    /// SOLNONEX.Inventor.Common.Utils.
    /// </summary>
    internal static class AxHostPictureConverter
    {
        public static IPictureDisp ImageToPictureDisp(Image image) => SOLNONEX.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(image);
    }
}
