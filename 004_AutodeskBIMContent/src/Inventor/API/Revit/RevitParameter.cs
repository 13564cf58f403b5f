using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    /// <summary>
    /// Parameter data used to create a Revit API Document Parameter object. 
    /// </summary>
    [Serializable]
    public class RevitParameter : IRevitParameter
    {
        /// <summary>
        /// Gets the unique parameter id
        /// </summary>
        [JsonProperty("id")]
        public string Id
        {
            get
            {
                return id;
            }
        }

        /// <summary>
        /// Gets the  visible name of the parameter
        /// </summary>
        [JsonProperty("name")]
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Gets or sets the specification identifier.
        /// </summary>
        /// <value>
        /// Corresponds to the <see cref="ForgeTypeId"/>.TypeId property.
        /// </value>
        [JsonProperty("specId")]
        public string SpecId
        {
            get
            {
                return specId;
            }

            set
            {
                specId = value;
            }
        }
        /// <summary>
        /// Gets the identifier of the group to which this parameter belongs.
        /// </summary>
        [JsonProperty("groupId")]
        public string GroupId
        {
            // Reads the TypeId of the group, so a null Group makes this throw during
            // serialization.
            get
            {
                return group.TypeId;
            }
        }

        /// <summary>
        /// Group has no JSON attribute, so it is written under its own name alongside groupId.
        /// </summary>
        public IRevitGroup Group
        {
            get
            {
                return group;
            }

            internal set
            {
                group = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the parameter is user defined.
        /// </summary>
        [JsonProperty("userDefined", NullValueHandling = NullValueHandling.Ignore)]
        public bool UserDefined
        {
            get
            {
                return userDefined;
            }

            set
            {
                userDefined = value;
            }
        }

        /// <summary>
        /// Gets the parameter value.
        /// </summary>
        [JsonProperty("parameterValue")]
        public IParameterValue Value
        {
            get
            {
                return paramVal;
            }

            set
            {
                paramVal = value;
            }
        }
        /// <summary>
        /// Gets whether this parameter is read only.
        /// </summary>
        [JsonProperty("readOnly", NullValueHandling = NullValueHandling.Ignore)]
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }

            set
            {
                readOnly = value;
            }
        }

        /// <summary>
        /// Gets the instance or type association of this parameter.
        /// </summary>
        [JsonProperty("association", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public InstanceTypeAssociation Association
        {
            get
            {
                return association;
            }

            set
            {
                association = value;
            }
        }

        /// <summary>
        /// Gets the cad parameter.
        /// </summary>
        [JsonProperty("mappingparam", NullValueHandling = NullValueHandling.Ignore)]
        public ICADParameter CADParameter
        {
            get
            {
                return cadParameter;
            }

            set
            {
                cadParameter = value;
            }
        }

        /// <summary>
        /// Each new parameter gets a new GUID, so two parameters created this way never share an
        /// id.
        /// </summary>
        public RevitParameter()
        {
            id = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Keeps an existing id, for example so that the same parameter can be recognized across
        /// exports.
        /// </summary>
        internal RevitParameter(string id)
        {
            this.id = id;
        }
        string id = string.Empty;
        string name = string.Empty;
        string description = string.Empty;
        string specId = string.Empty;
        /// <summary>
        /// Starts with an empty group, so GroupId does not throw unless Group is later set to null.
        /// </summary>
        IRevitGroup group = new RevitGroup();
        IParameterValue paramVal = new RevitParameterValue();
        ICADParameter cadParameter = new CADParameter();
        bool userDefined;
        bool readOnly;
        InstanceTypeAssociation association;
    }
}
