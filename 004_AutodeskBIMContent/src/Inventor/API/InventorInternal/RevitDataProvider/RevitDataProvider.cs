/*
 * Exposes a small fixed set of groups and parameters through IRevitDataProvider, each one
 * deserialized from an embedded JSON resource listed by file name. GetInstance lazily creates one
 * shared provider. GetRevitGroups and GetRevitParameters read their resources again on every call
 * and keep no cache. A parameter belongs to a group when the type id in its "group" constant
 * equals the group's TypeId. Each match is wrapped in a RevitParameter, which may take its value
 * type and spec from an inherited template resource. RevitGroup and RevitParameterValue hold the
 * data filled in from the deserialized objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.Revit;
using Newtonsoft.Json;
using Group = Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider.Serialization.Group;
using Parameter = Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider.Serialization.Parameter;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider
{
    // Public interface for revit data is separated from the implementation of RevitDataProvider - IRevitDataProvider,..., language specific
    // Therefore RevitDataProvider is private class - implementation of the interface IRevitDataProvider
    // Singleton + Factory (second singleton, since RevitDataManager can be use only from this class for initialization
    // and RevitDataProvider forces using RevitDataManager indirectly)
    internal class RevitDataProvider : IRevitDataProvider
    {
        #region Variables And Constants

        // supporting variables - "connection" between our content format JSON and revit specified object

        private readonly string resPath = "Autodesk.BIMContent.Inventor.API.Resources.TempResources.{0}";

        private readonly List<String> builtInCategories = new List<String>
                {
                    "genericModel-1.0.0.json"
                };

        /// <summary>
        /// Each file deserializes into one Group; GetRevitGroups returns them in this list's order.
        /// </summary>
        private readonly List<String> builtInGroups = new List<String>
                {
                    "constraints-1.0.0.json",
                    "identityData-1.0.0.json",
                    "ifc-1.0.0.json"
                };

        /// <summary>
        /// Each file deserializes into one Parameter; adding a file here makes it a candidate for
        /// every GetRevitParameters query.
        /// </summary>
        private readonly List<String> builtInParameters = new List<String>
                {
                    "allModelDescription-1.0.0.json",
                    "allModelImage-1.0.0.json",
                    "allModelInstanceComments-1.0.1.json",
                    "allModelManufacturer-1.0.0.json",
                    "allModelModel-1.0.0.json",
                    "allModelTypeComments-1.0.0.json",
                    "allModelTypeImage-1.0.0.json",
                    "allModelUrl-1.0.0.json",
                    "doorCost-1.0.0.json",
                    "familyFreeinstDefaultElevation-1.0.0.json",
                    "ifcExportPredefinedtypeType-1.0.0.json",
                    "ifcExportElementTypeAs-1.0.1.json"
                };

        // Singleton thread lock variable
        static private readonly object threadLock = new object();

        #endregion

        #region Constructor

        // Not accessible constructor
        private RevitDataProvider()
        {

        }

        #endregion

        #region Instance

        /// <summary>
        /// Typed as the interface, so callers only get the API methods; assigned only under the
        /// lock.
        /// </summary>
        static private IRevitDataProvider instance;

        /// <summary>
        /// Double-checked locking: the first null test skips the lock once the instance exists, and
        /// the second stops two racing threads from both constructing one.
        /// </summary>
        public static IRevitDataProvider GetInstance() // static access to singleton instance
        {
            if (instance == null)
            {
                lock (threadLock)
                {
                    if (instance == null)
                    {
                        instance = new RevitDataProvider();
                    }
                }
            }

            return instance;
        }

        #endregion

        #region API Methods
        public IEnumerable<IRevitGroup> GetRevitGroups()
        {

            // A new list is built on each call, and every file is read again, so the returned
            // RevitGroup objects are never shared between calls.
            List<IRevitGroup> parameterGroups = new List<IRevitGroup>();

            foreach (var file in builtInGroups)
            {
                using (Stream stream = Utils.GetResPath(String.Format(resPath, file)))
                using (StreamReader reader = new StreamReader(stream))
                {
                    // The whole resource is read into a string and mapped onto the Group shape
                    // with Json.NET.
                    var serGroup = JsonConvert.DeserializeObject<Group>(reader.ReadToEnd());
                    var group = new RevitGroup(serGroup);
                    parameterGroups.Add(group);
                }
            }

            return parameterGroups;

        }

        public IEnumerable<IRevitParameter> GetRevitParameters(IRevitGroup revitGroup)
        {
            //deserializing raw json

            List<Parameter> serParameters = new List<Parameter>();

            // Every parameter file is loaded before filtering, whatever the requested group.
            foreach (var file in builtInParameters)
            {
                using (Stream stream = Utils.GetResPath(String.Format(resPath, file)))
                using (StreamReader reader = new StreamReader(stream))
                {
                    var serParameter = JsonConvert.DeserializeObject<Parameter>(reader.ReadToEnd());
                    serParameters.Add(serParameter);
                }
            }

            //queering based on id from group and filter built in parameters only
            List<Parameter> queryResult = new List<Parameter>();

            foreach (var param in serParameters)
            {
                // Constants must be non-null here; a file without a "constants" key leaves the
                // list null, and Any would throw.
                if (param.Constants.Any())
                {
                    // The id is matched case-insensitively, so "Group" and "GROUP" also count;
                    // only the first such constant is compared below.
                    var queriedConstants = param.Constants.Where(g => g.Id.Equals("group", StringComparison.OrdinalIgnoreCase)).ToList();

                    // The comparison is ordinal and case-sensitive, and that constant must carry a
                    // TypedValue. For example, a group with TypeId "a:b" keeps a parameter whose
                    // first group constant has TypedValue.Typeid "a:b", but not one with "A:b".
                    if (queriedConstants.Any() && queriedConstants[0].TypedValue.Typeid.Equals(revitGroup.TypeId))
                    {
                        queryResult.Add(param);
                    }
                }
            }

            //preparing result set and returning it
            List<IRevitParameter> resultParameters = new List<IRevitParameter>();

            foreach (var param in queryResult)
            {
                // Each wrapper gets a new Guid, so the same parameter has a different Id on every
                // call.
                var revitParameter = new RevitParameter(param, revitGroup);
                resultParameters.Add(revitParameter);
            }

            return resultParameters;
        }
        #endregion

    }

    /// <summary>
    /// Reduces a deserialized Group to a type id and a display name; both default to empty strings.
    /// </summary>
    internal class RevitGroup : IRevitGroup
    {
        #region Constructor
        internal RevitGroup(Group sGroup)
        {
            // Typeid is copied as is and may be null if the JSON had no "typeid".
            typeId = sGroup.Typeid;

            // Only the first "name" constant (matched case-insensitively) is used; when there is
            // none, or it has no value, Name stays empty.
            var name = sGroup.Constants.FirstOrDefault(x => x.Id.Equals("name", StringComparison.OrdinalIgnoreCase))?.Value;
            if (name != null)
            {
                this.name = name.ValueString;
            }

        }
        #endregion

        #region Properties

        private readonly string name = String.Empty;
        public string Name => name;

        private readonly string typeId = String.Empty;
        public string TypeId => typeId;
        #endregion

    }

    /// <summary>
    /// Mutable holder for a parameter's data type, value and unit. Type starts as the raw value -1
    /// and keeps it unless RevitParameter parses a type from an inherited template.
    /// </summary>
    internal class RevitParameterValue : IParameterValue
    {

        #region Variables And Constants

        private ParameterDataType type = (ParameterDataType)(-1);
        private object paramValue;

        public ParameterDataType Type
        {
            get { return type;}
            set { type = value; }
        }
        public object Value
        {
            get { return paramValue; }
            set { paramValue = value; }
        }

        #endregion

        private string unit = String.Empty;

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
    }

    internal class RevitParameter : IRevitParameter
    {
        // Constructor
        internal RevitParameter() {}
        /// <summary>
        /// Fills in name and spec from the parameter's own constants, then, if it inherits, reads
        /// one template resource to set the value type and to supply a spec it lacks. Exits early
        /// when there is no inheritance or no template resource.
        /// </summary>
        internal RevitParameter(Parameter sParam, IRevitGroup group)
        {
            //needed for deserializing raw json based on the template from another file
            resPath = "Autodesk.BIMContent.Resources.TempResources.{0}.json";

            // A new Guid per construction, independent of the JSON content.
            id = Guid.NewGuid().ToString();
            revitGroup = group;

            var name = sParam.Constants.FirstOrDefault(x => x.Id.Equals("name", StringComparison.OrdinalIgnoreCase))
                ?.Value;
            if (name != null)
            {
                this.name = name.ValueString;
            }

            // The spec comes from the constant's TypedValue.Typeid when present, otherwise from
            // the constant's own Typeid.
            var spec = sParam.Constants.Where(x => x.Id.Equals("spec", StringComparison.OrdinalIgnoreCase)).ToList()
                .FirstOrDefault();
            if (spec != null)
            {
                specId = spec.TypedValue != null ? spec.TypedValue.Typeid : spec.Typeid;
            }

            //handling inherit field - loaded from embedded resources
            if (!sParam.Inherits.Any())
            {
                // With no inherits entry, the value type stays unset and only the name and spec
                // found above apply.
                return;
            }

            // Only the first inherits entry is used, and only the text after its last colon
            // becomes the resource name; for example "ns:foo" becomes "foo", and resPath formats
            // it as "Autodesk.BIMContent.Resources.TempResources.foo.json".
            var temp = sParam.Inherits[0].Split(':').Last();
            using (Stream stream = Utils.GetResPath(String.Format(resPath, temp)))
            {
                // A template with no matching embedded resource ends construction here, keeping
                // only the name and spec.
                if (stream == null)
                {
                    return;
                }
                using (StreamReader reader = new StreamReader(stream))
                {

                    var parameter = JsonConvert.DeserializeObject<Parameter>(reader?.ReadToEnd());
                    // The value type is the Typeid of the template's "value" property, matched
                    // case-insensitively.
                    var type = parameter?.Properties.FirstOrDefault(x => x.Id.Equals("value", StringComparison.OrdinalIgnoreCase))
                        ?.Typeid;


                    if (type != null)
                    {
                        // Enum.Parse ignores case here, but it throws when the text names no
                        // ParameterDataType member.
                        paramValue.Type = (ParameterDataType)Enum.Parse(typeof(ParameterDataType), type, true);

                    }

                    // A spec found in the parameter's own constants takes precedence; the template
                    // is consulted for a spec only when none was found.
                    if (spec != null)
                    {
                        return;
                    }

                    // Unlike the first lookup, a spec taken from the template uses the constant's
                    // own Typeid and never its TypedValue.
                    spec = parameter?.Constants.Where(x => x.Id.Equals("spec", StringComparison.OrdinalIgnoreCase)).ToList().FirstOrDefault();

                    if (spec != null)
                    {
                        specId = spec.Typeid;
                    }
                }
            }
        }

        #region Variables and Constants

        private string id = String.Empty;
        private string name = String.Empty;
        private string specId = String.Empty;
        private string description = String.Empty;
        private IRevitGroup revitGroup;
        /// <summary>
        /// Each parameter gets its own value object, so setting its Type in the constructor affects
        /// only this parameter.
        /// </summary>
        private IParameterValue paramValue = new RevitParameterValue();
        private bool userDefined = false;
        private bool readOnly = false;
        private InstanceTypeAssociation association;


        #endregion

        #region Properties

        // needed for deserializing raw json based on the template from another file
        private readonly string resPath = "Autodesk.BIMContent.Resources.TempResources.{0}.json";

        public string Id
        {
            get { return id; }
            private set { id = value; }
        }

        public IRevitGroup Group
        {
            get { return revitGroup; }
            set { revitGroup = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string SpecId
        {
            get { return specId; }
            set { specId = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool UserDefined
        {
            get { return userDefined; }
            set { userDefined = value; }
        }

        /// <summary>
        /// Explicit interface implementation: the value is reachable only through a reference typed
        /// as IRevitParameter.
        /// </summary>
        IParameterValue IRevitParameter.Value
        {
            get { return paramValue; }
            set { paramValue = value; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        public InstanceTypeAssociation Association
        {
            get { return association; }
            set { association = value; }
        }

        /// <summary>
        /// Not set by either constructor; it stays null until a caller assigns it.
        /// </summary>
        public ICADParameter CADParameter { get; set; }

        #endregion

    }
}
