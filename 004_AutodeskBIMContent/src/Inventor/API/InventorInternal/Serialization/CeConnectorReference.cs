/*
 * Plain data holder for IConnectorReference: a reference type, a referenced object name, and
 * normal, center point and direction arrays, with no length validation.
 */
using Autodesk.BIMContent.Inventor.API.Revit;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.Serialization
{
    public class CeConnectorReference : IConnectorReference
    {
        #region Properties

        public ReferenceType Type { get; set; }
        public string ReferenceObject { get; set; }
        public double[] Normal { get; set; }
        public double[] CenterPoint { get; set; }
        public double[] Direction { get; set; }

        #endregion
    }
}
