/*
 * Carries a parameter's type, name and property-set name, each marked for Json.NET. A copy
 * constructor takes these values from another parameter, and an empty constructor leaves the
 * defaults.
 */
using Autodesk.BIMContent.Inventor.API.Revit;
using System;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    [Serializable]
    public class CeInventorParameter : ICADParameter
    {
        private ParameterType parameterType;
        private string name = string.Empty;
        private string pset = string.Empty;

        [JsonProperty]
        public ParameterType ParameterType
        {
            get { return parameterType; }
            set { parameterType = value; }
        }

        [JsonProperty]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [JsonProperty]
        public string Pset
        {
            get { return pset; }
            set { pset = value; }
        }

        /// <summary>
        /// Copies the three values from any ICADParameter into a standalone instance; a null
        /// argument throws NullReferenceException on the first read.
        /// </summary>
        public CeInventorParameter(ICADParameter ceIP)
        {
            this.parameterType = ceIP.ParameterType;
            this.name = ceIP.Name;
            this.pset = ceIP.Pset;
        }

        public CeInventorParameter()
        { }
    }
}
