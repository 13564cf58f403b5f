using System.Drawing;
using SOLNONEX.Inventor.Common.Utils;

namespace DynamicContentAddIn.Common.Utils.InventorUtils
{
    /// <summary>
    /// Ribbon icon conversion, done by the common utilities' AxHostPictureConverter.
    /// </summary>
    public static class AxHostConverter
    {
        public static stdole.IPictureDisp ImageToPictureDisp(Image image)
        {
            return AxHostPictureConverter.ImageToPictureDisp(image);
        }
    }
}
