/*
 * Builds a read-only discipline description from a JSON object. It first copies the typeId, then
 * each entry of the constants array into the private field whose name matches the entry's id,
 * ignoring case.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    public class CeRevitDiscipline
    {
        private readonly string name = string.Empty;
        private readonly string typeId = string.Empty;
        public string Name
        {
            get { return name; }
        }

        public string TypeId
        {
            get { return typeId; }
        }
        /// <summary>
        /// typeId is read before the constants, so a constant with id typeId overrides it. Without
        /// a constants array only typeId is set and Name stays empty.
        /// </summary>
        public CeRevitDiscipline(JObject  jDiscipline)
        {

            JToken jTypeId = jDiscipline["typeId"];
            if (jTypeId != null)
                this.typeId = jTypeId.Value<string>();
            JArray jArr = jDiscipline["constants"] as JArray;
            if (jArr == null)
                return;
            // Private field names are lowercased into a lookup, so an id such as Name selects the
            // name field; readonly fields can still be written through reflection.
            FieldInfo[] defFIs = typeof(CeRevitDiscipline).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            Dictionary<string, FieldInfo> fiByNames = new Dictionary<string, FieldInfo>();
            foreach (FieldInfo fI in defFIs)
            {
                fiByNames.Add(fI.Name.ToLowerInvariant(), fI);
            }
            foreach (JObject jOb in jArr)
            {
                // Each entry must be a JSON object carrying an id. Entries without a value, or
                // whose id matches no field, change nothing.
                string id = jOb["id"].Value<string>().ToLowerInvariant();              
                var jVal = jOb["value"];
                if (jVal != null)
                {
                    // The value is read as a string to fit the string fields, so a numeric JSON
                    // value is stored as its text.
                    dynamic val = jVal.Value<string>();
  
                    FieldInfo _fi;
                    if (fiByNames.TryGetValue(id, out _fi))
                    {
                        _fi.SetValue(this, val);
                    }
                }

            }
        }
            
    }
}
