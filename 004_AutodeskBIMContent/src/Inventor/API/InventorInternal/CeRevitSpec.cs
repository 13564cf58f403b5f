/*
 * Builds a read-only spec description from a JSON object by the same scheme as the discipline and
 * default-value parsers. typeId is read first, then each constants entry goes into the private
 * field whose lowercased name equals its lowercased id. The stored discipline and unit ids are
 * looked up through RevitBuiltInUtils only when Discipline or ValidUnits is read, on every read.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    public class CeRevitSpec
    {
        private readonly string typeId = string.Empty;
        private readonly string name = string.Empty;
        private readonly string discipline = string.Empty;
        private readonly List<string> validUnits = new List<string>();
        /// <summary>
        /// Nullable, so null means the JSON gave no such constant; a JSON boolean fills it with
        /// true or false.
        /// </summary>
        private readonly bool? isModifiableSpec = null;
        private readonly bool? isMeasurableSpec = null;
        private readonly string typeCatalog = string.Empty;

        public string TypeId
        {
            get { return typeId; }
        }

        public string Name
        {
            get { return name; }

        }

        public bool? IsModifiableSpec
        {
            get { return isModifiableSpec; }
        }

        public bool? IsMeasurableSpec
        {
            get { return isMeasurableSpec; }
        }

        public CeRevitDiscipline Discipline
        {
            get {
                // An empty discipline id returns null without a lookup; otherwise the result is
                // whatever the lookup returns for that id.
                if (discipline.Length == 0)
                    return null;
                return RevitBuiltInUtils.GetBuiltInDisciplineByTypeId(this.discipline);
            }
         }

        public string TypeCatalog
        {
            get { return typeCatalog; }
        }
        public IEnumerable<CeRevitUnit> ValidUnits
        {
            get
            {
                // Returns a new list each read, in stored order, leaving out ids the lookup does
                // not resolve.
                List<CeRevitUnit> retVal = new List<CeRevitUnit>();
                if (validUnits == null)
                    return retVal;

                foreach (string unit in validUnits)
                {
                    var bnu = RevitBuiltInUtils.GetBuiltInUnitByTypeId(unit);
                    if (bnu != null)
                        retVal.Add(bnu);
                }
                return retVal;
            }
        }
        public CeRevitSpec(JObject jSpec)
        {
            JToken jTypeId = jSpec["typeId"];
            if (jTypeId != null)
                this.typeId = jTypeId.Value<string>();
            JArray jArr = jSpec["constants"] as JArray;
            // Without a constants array only typeId is set and the field map is never built.
            if (jArr == null)
                return;
            FieldInfo[] defFIs = typeof(CeRevitSpec).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            Dictionary<string, FieldInfo> fiByNames = new Dictionary<string, FieldInfo>();
            foreach (FieldInfo fI in defFIs)
            {
                fiByNames.Add(fI.Name.ToLowerInvariant(), fI);
            }
            foreach (JObject jOb in jArr)
            {
                string id = jOb["id"].Value<string>().ToLowerInvariant();
                // A typedValues array on an entry that matches a field becomes a list of each
                // item's typeid string, the form validUnits holds, and the entry's value is then
                // ignored.
                JArray valVies = jOb["typedValues"] as JArray;
                if (valVies != null)
                {
                    FieldInfo _fi;
                    if (fiByNames.TryGetValue(id, out _fi))
                    {
                        List<string> strValues = new List<string>();
                        foreach (JObject valOb in valVies)
                        {
                            strValues.Add(valOb["typeid"].Value<string>());
                        }
                        _fi.SetValue(this, strValues);
                        continue;
                    }
                }

                var jVal = jOb["value"];
                if (jVal != null)
                {
                    // Values start as strings and become bool or Int64 for boolean or integer
                    // tokens. There is no float case here, so a float value is stored as its text.
                    dynamic val = jVal.Value<string>();
                    if (jVal.Type == JTokenType.Boolean)
                    {
                        val = jVal.Value<Boolean>();
                    }
                    else if (jVal.Type == JTokenType.Integer)
                    {
                        val = jVal.Value<Int64>();
                    }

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
