using Inventor;

namespace Autodesk.BIMContent.Inventor
{
    public enum ShapeType
    {
        /// <summary>
        /// Rectangular shape of section.
        /// </summary>
        Retangular,
        /// <summary>
        /// Circular shape of section.
        /// </summary>
        Circular,
        /// <summary>
        /// Oval shape of section.
        /// </summary>
        Oval,
        /// <summary>
        /// Default shape.
        /// </summary>
        Undefined
    }
}

namespace Autodesk.BIMContent.Inventor.Utility
{
    internal static class ShapeTypeTextExtender
    {
        public static string AsText(this ShapeType fType)
        {
            switch (fType)
            {
                case ShapeType.Circular:
                    return "Round";
                case ShapeType.Retangular:
                    return "Rectangular";
                case ShapeType.Oval:
                    return "Oval";
                default:
                    return fType.ToString();
            }
        }
    }
}
