/*
 * Describes the face or edge a connector refers to, by object name and by normal, center point and
 * direction arrays.
 */
namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public interface IConnectorReference
    {
        ReferenceType Type { get; set; }

        string ReferenceObject { get; set; }

        double[] Normal { get; set; }

        double[] CenterPoint { get; set; }

        double[] Direction { get; set; }
    }
    
    public enum ReferenceType
    {
        /// <summary>
        /// Face is 0, so an unset reference type reads as Face.
        /// </summary>
        Face,
        Edge
    }    
}
