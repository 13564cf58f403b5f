using Newtonsoft.Json;

namespace Autodesk.BIMContent.API.Common.Inventor
{
    /// <summary>
    /// Represents thermal parameters specific to Revit elements.
    /// Contains thermal characteristics for natural light, heat transfer, and construction analysis.
    /// </summary>
    /// <remarks>
    /// Property names and JSON property names are maintained for directly compatibility with the JSON serializer.
    /// </remarks>
    internal class CeRevitThermalParameters
    {
        /// <summary>
        /// Gets or sets the analytic construction of the wall or slab.
        /// </summary>
        [JsonProperty("AnalyticConstruction", NullValueHandling = NullValueHandling.Ignore)]
        public string AnalyticConstruction { get; set; }

        /// <summary>
        /// Gets or sets the visual light transmittance of the glass.
        /// </summary>
        /// <remarks>
        /// A value of 0 indicates no light transmission (completely opaque) and a value of 1 indicates 100 percent light transmission.
        /// </remarks>
        [JsonProperty("VisualLightTransmittance", NullValueHandling = NullValueHandling.Ignore)]
        public double VisualLightTransmittance { get; set; }

        /// <summary>
        /// Gets or sets the analytical solar heat gain coefficient of the glass.
        /// </summary>
        /// <remarks>
        /// A value of 0 indicates no solar heat gain effect at all, and a value of 1 indicates 100 percent solar heat gain.
        /// </remarks>
        [JsonProperty("AnalyticalSolarHeatGainCoeff", NullValueHandling = NullValueHandling.Ignore)]
        public double AnalyticalSolarHeatGain { get; set; }

        /// <summary>
        /// Gets or sets the thermal resistance for the heat transfer (R-factor) of The overall wall, floor, or window.
        /// </summary>
        /// <remarks>
        /// Inverse of heat transfer coefficient, units of m²·°C/W or ft^2 °F h/Btu.
        /// </remarks>
        [JsonProperty("ThermalResistance", NullValueHandling = NullValueHandling.Ignore)]
        public double ThermalResistance { get; set; }

        /// <summary>
        /// Gets or sets the heat transfer coefficient (U-factor) of The overall wall, floor, or window.
        /// </summary>
        /// <remarks>
        /// Inverse of thermal resistance, units of W/(m²·°C) or Btu/(ft^2-h-°F).
        /// </remarks>
        [JsonProperty("HeatTransferCoefficient", NullValueHandling = NullValueHandling.Ignore)]
        public double HeatTransferCoefficient { get; set; }
    }
}
