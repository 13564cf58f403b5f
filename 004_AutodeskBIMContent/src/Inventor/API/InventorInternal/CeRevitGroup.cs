/*
 * Holds a Revit parameter group's name, type id, built-in group and numeric id, all read-only
 * after construction. Json.NET fills it through the private constructor. The JObject constructor
 * instead reads "typeId" and a "constants" array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Autodesk.BIMContent.Inventor.API.Revit;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    [Serializable]
    public class CeRevitGroup : IRevitGroup
    {
        public string Name => name;
        public string TypeId => typeId;
        public string BuiltInParameterGroup => builtInParameterGroup;
        public long Id => id;

        private readonly string name = string.Empty;
        private readonly string typeId = string.Empty;
        private readonly string builtInParameterGroup = string.Empty;
        /// <summary>
        /// Empty strings and -1 are the "no data" markers that HasData tests against.
        /// </summary>
        private readonly long id = -1;

        public CeRevitGroup()
        {
        }

        [JsonConstructor]
        private CeRevitGroup(string name, string typeId, string builtInParameterGroup, long id)
        {
            this.name = name;
            this.typeId = typeId;
            this.builtInParameterGroup = builtInParameterGroup;
            this.id = id;
        }

        /// <summary>
        /// The typeId is read first. Without a constants array, only that field is set.
        /// </summary>
        public CeRevitGroup(JObject jGroup)
        {
            var jTypeId = jGroup["typeId"];
            if (jTypeId != null)
            {
                typeId = jTypeId.Value<string>();
            }

            if (!(jGroup["constants"] is JArray jConstants))
                return;

            var objProps = typeof(CeRevitGroup).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var editProps = new Dictionary<string, System.Reflection.FieldInfo>();
            // Keys are the lowercased private field names, so a constant with id
            // "builtInParameterGroup" sets the builtInParameterGroup field through reflection,
            // even though the field is readonly. Unknown ids are ignored.
            foreach(var field in objProps)
            {
                editProps[field.Name.ToLowerInvariant()] = field;
            }
            foreach (JObject jProperty in jConstants.Cast<JObject>())
            {
                var key = jProperty["id"].Value<string>();
                if (jProperty["value"] == null)
                    continue;
                var val = jProperty["value"].Value<string>() as dynamic;
                // Values are read as strings, except "id", which is read as long to fit the long
                // field.
                if (key.ToLowerInvariant() == "id")
                {
                    val = jProperty["value"].Value<long>() as dynamic;
                }

                if (editProps.TryGetValue(key.ToLowerInvariant(), out var propType))
                {
                    propType.SetValue(this, val);
                }
            }
        }

        /// <summary>
        /// Returns true if any field differs from its default marker.
        /// </summary>
        public bool HasData()
        {
            return name != string.Empty ||
                   typeId != string.Empty ||
                   builtInParameterGroup != string.Empty ||
                   id != -1;
        }
    }
}
