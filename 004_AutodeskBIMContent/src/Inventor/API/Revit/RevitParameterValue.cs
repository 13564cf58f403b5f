using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    /// <summary>
    /// Parameter value data
    /// </summary>
    [Serializable]
    internal class RevitParameterValue : IParameterValue
    {
        /// <summary>
        /// String names of data types; the enum type is named "int32".
        /// </summary>
        public const string DataTypeBool = "bool";
        public const string DataTypeInt = "int";
        public const string DataTypeInteger = "integer";
        public const string DataTypeDouble = "double";
        public const string DataTypeString = "string";
        public const string DataTypeEnum = "int32";




        /// <summary>
        /// Gets or sets the type of the parameter.
        /// </summary>
        /// <value>
        /// The type of the parameter.
        /// </value>
        [JsonProperty("type")]
        public ParameterDataType Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }


        /// <summary>
        /// Gets the value of the parameter.
        /// </summary>
        /// <value>
        /// The value of the parameter.
        /// </value>
        [JsonProperty("value")]
        public object Value
        {
            get
            {
                return paramValue;
            }
            set
            {
                paramValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the unit of the parameter value.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        [JsonProperty("unit", NullValueHandling = NullValueHandling.Ignore)]
        public string Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }

        /// <summary>
        /// None is the marker that BIMDocument filters out when exporting parameters.
        /// </summary>
        ParameterDataType type = ParameterDataType.None;
        private object paramValue;
        /// <summary>
        /// An empty string is still written out; only null is omitted by NullValueHandling.Ignore.
        /// </summary>
        string unit = string.Empty;
    }
}
