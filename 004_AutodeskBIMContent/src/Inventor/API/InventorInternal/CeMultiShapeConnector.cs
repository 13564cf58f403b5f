/*
 * A connector that carries radius, width and length dimensions. New instances default all three to
 * one foot expressed in centimeters, and Copy carries them over onto the base copy. For duct
 * connectors, a circular edge dependency drives both Radius and the connector diameter parameter.
 */
using Autodesk.BIMContent.Inventor.API.Common.Utility;
using Autodesk.BIMContent.Inventor.API.Revit;
using Inventor;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    internal class CeMultiShapeConnector : CeConnector
    {
        #region Constructors 

        public CeMultiShapeConnector() { }

        public CeMultiShapeConnector(UnitsOfMeasure uom,
            int index, CeConnectorType connectorType) : base(index)
        {
            ConnectorType = connectorType;
            ConnectorGraphicsType = CeConnectorGraphicsType.ConnectorGraphics_Unknown;
            // One foot converted to centimeters, i.e. 30.48, used for all three dimensions.
            double defaultDimension = uom.ConvertUnits(1,
                UnitsTypeEnum.kFootLengthUnits,
                UnitsTypeEnum.kCentimeterLengthUnits);
            Radius = defaultDimension;
            Width = defaultDimension;
            Length = defaultDimension;
        }

        #endregion Constructors 

        #region Copy 

        public override CeConnector Copy()
        {
            var copy = (CeMultiShapeConnector)base.Copy();
            copy.Radius = Radius;
            copy.Length = Length;
            copy.Width = Width;
            return copy;
        }

        #endregion Copy 

        #region Serialization 

        [JsonProperty]
        public double Radius { get; set; }

        [JsonProperty]
        public double Length { get; set; }

        [JsonProperty]
        public double Width { get; set; }

        #endregion Serialization

        /// <summary>
        /// Handles only a duct connector bound to a circular edge; any other connector type or
        /// dependency returns with nothing changed.
        /// </summary>
        protected override void BindDependencyToParameter(UnitsOfMeasure uom, object dependency)
        {
            if (ConnectorType != CeConnectorType.DuctConnector) return;

            if (!(dependency is Edge edge)) return;
            if (edge.GeometryType != CurveTypeEnum.kCircleCurve) return;

            if (!(edge.Geometry is Circle circle)) return;

            // Finds the first parameter whose Id contains the diameter key. When present, its
            // value becomes twice the circle radius converted from centimeters to system units;
            // for example, a radius of 5 gives 10 cm before conversion.
            var prm = ((IEnumerable<IRevitParameter>) Parameters).FirstOrDefault(e => e.Id.Contains("parameter:connectorDiameter"));
            if (prm != null)
            {
                // A negative stored Radius stops the method before either the parameter or Radius
                // is written.
                if (Radius < 0) return;
                prm.Value.Value = 2 * Utils.ConvertCmToSystem(uom, circle.Radius);
            }

            // Radius keeps the raw circle radius in centimeters and is set even when no diameter
            // parameter exists.
            Radius = circle.Radius;
         }
    }
}
