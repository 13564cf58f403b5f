/*
 * Holds a parameter's data type, value and unit. Json.NET serializes all three through the
 * properties marked with JsonProperty.
 */
using System;

using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.BCD.Model;

using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    [Serializable]
    public class CeRevitParameterValue : IParameterValue
    {
        #region Fields

        private object paramValue;

        #endregion Fields

        #region Properties

        [JsonProperty]
        public ParameterDataType Type { get => _Type; set => _Type = value; }

        [JsonProperty]
        public object Value { get => paramValue; set => paramValue = value; }

        [JsonProperty]
        public string Unit { get => _Unit; set => _Unit = value; }

        #endregion Properties

        /// <summary>
        /// New instances start with type None and an empty unit until they are set.
        /// </summary>
        private ParameterDataType _Type = ParameterDataType.None;
        private string _Unit = string.Empty;

        /// <summary>
        /// Builds a new instance with the same type, value and unit. Value is assigned as it
        /// stands.
        /// </summary>
        public CeRevitParameterValue DeepCopy()
        {
            return new CeRevitParameterValue
            {
                Type = _Type,
                Value = paramValue,
                Unit = _Unit,
            };
        }
    }
}
