using System.Drawing;
using System.Windows.Forms;

namespace SOLNONEX.Inventor.Common.Utils
{
    /// <summary>
    /// Provides conversion between <see cref="System.Drawing.Image"/> and OLE <c>IPictureDisp</c>
    /// using <see cref="AxHost"/>'s built-in bridge.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AxHostPictureConverter : AxHost
    {
        /// <summary>
        /// Deriving from AxHost is only a way to reach its protected static conversion helpers.
        /// AxHost has no parameterless constructor, and keeping this one private means no instance
        /// is ever created.
        /// </summary>
        private AxHostPictureConverter() : base(string.Empty) { }

        /// <summary>
        /// Converts a <see cref="System.Drawing.Image"/> to an OLE <c>IPictureDisp</c>,
        /// suitable for passing to Inventor APIs that require a picture object.
        /// </summary>
        /// <param name="image">The image to convert.</param>
        /// <returns>An <c>IPictureDisp</c> wrapping the supplied image.</returns>
        public static stdole.IPictureDisp ImageToPictureDisp(Image image)
        {
            // The "as" cast returns null instead of throwing when the returned object does not
            // implement IPictureDisp.
            try
            {
                return AxHost.GetIPictureDispFromPicture(image) as
                    stdole.IPictureDisp;
            }
            catch (System.NotImplementedException)
            {
                // Mono has no OLE pictures: the picture is left out.
                return null;
            }
        }

        /// <summary>
        /// Converts an OLE <c>IPictureDisp</c> to a <see cref="System.Drawing.Image"/>.
        /// </summary>
        /// <param name="pictureDisp">The OLE picture to convert.</param>
        /// <returns>A <see cref="System.Drawing.Image"/> representation of the picture.</returns>
        public static Image PictureDispToImage(stdole.IPictureDisp pictureDisp)
        {
            // This is the reverse of ImageToPictureDisp.
            return AxHost.GetPictureFromIPicture(pictureDisp);
        }
    }
}
