/*
 * Builds a parameter's default value from a JSON object and exposes it as typed read-only
 * properties. The constructor fills private fields by reflection from a constants array, matching
 * ids to field names regardless of case. AsEnum and VisibleEnums read the stored integers through
 * the enum type that RevitEnum links to typeId, and give null or an empty list when there is none.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    public class CeRevitParameterDefaultValue
    {
        /// <summary>
        /// Field initializers run before the constructor body, so defaults such as isReadOnly true
        /// and asInteger -1 remain for any constant the JSON omits.
        /// </summary>
        private readonly bool hasValue = false;
        private readonly string storageType = string.Empty;
        private readonly bool isReadOnly = true;
        private readonly string asValueString = string.Empty;
        private readonly Int64 asInteger = -1;
        private readonly double asDouble = -1;
        private readonly string asString = string.Empty;
        private readonly IList<Int32> visibleEnums = new List<Int32>();
        private readonly string typeId = string.Empty;

        /// <summary>
        /// Not readonly because AsEnum caches its first successful lookup here.
        /// </summary>
        private Enum asEnum = null;
        private readonly bool enableAllEnums = false;
        private readonly object value;

        public bool HasValue
        {
            get { return hasValue; }
        }

        public bool IsReadOnly
        {
            get { return isReadOnly; }
        }

        public string TypeID
        {
            get { return typeId; }
        }

        public string AsValueString
        {
            get { return asValueString; }
        }

        public double AsDouble
        {
            get { return asDouble; }
        }
        public Int64 AsInteger
        {
            get { return asInteger; }
        }

        /// <summary>
        /// Scans the enum members for one whose numeric value equals asInteger; asInteger 2 picks
        /// the member with value 2 and caches it. With no match, or no enum type for typeId, it
        /// returns null and caches nothing, so the next read scans again.
        /// </summary>
        public Enum AsEnum
        { get {
                if (asEnum != null)
                    return asEnum;

                var musset = RevitEnum.GetTypeEnumFromParameterTypeId(typeId);
                if (musset == null)
                    return null;

                foreach (Enum e in Enum.GetValues(musset))
                {
                    if (Convert.ToInt32(e) == asInteger)
                    {
                        asEnum = e;
                        return asEnum;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Builds a new list on every read. With enableAllEnums it returns every member of the enum
        /// type. Otherwise each stored integer goes through Enum.ToObject, which also accepts
        /// numbers that name no member, so the list matches visibleEnums in order and count.
        /// </summary>
        public IList<Enum> VisibleEnums
        {
            get {
                IList<Enum> retVal = new List<Enum>();
                Type theMuset = RevitEnum.GetTypeEnumFromParameterTypeId(typeId);
                if (theMuset == null)
                    return retVal;
                if (enableAllEnums)
                {
                    foreach (Enum enu in Enum.GetValues(theMuset))
                    {
                        retVal.Add(enu); 
                    }
                    return retVal;
                }
             
                foreach(int compInt in visibleEnums)
                {                 
                    Enum dsadas = (Enum)Enum.ToObject(theMuset, compInt);
                    retVal.Add(dsadas);
                }
                return retVal;
            }        
        }
        public CeRevitParameterDefaultValue(JToken jPV)
        {
            // Maps each private instance field by lowercased name, so a constant id such as
            // AsInteger targets asInteger.
            FieldInfo[] defFIs = typeof(CeRevitParameterDefaultValue).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            Dictionary<string, FieldInfo> fiByNames = new Dictionary<string, FieldInfo>();
            foreach(FieldInfo fI in defFIs)
            {
                fiByNames.Add(fI.Name.ToLowerInvariant(), fI);
            }

            // The token must be a JSON object. typeId is read before the constants, so a constant
            // with id typeId replaces it.
            JObject jparViewValue = jPV as JObject;
            JToken jTypeId = jparViewValue["typeId"];
            if (jTypeId != null)
                 typeId = jTypeId.Value<string>();
            JArray jArr = jparViewValue["constants"] as JArray;
            
            if (jArr == null)
                return;
          
            foreach (JObject jOb in jArr)
            {
                string id = jOb["id"].Value<string>().ToLowerInvariant();
                // An entry with a typedValues array and a matching field stores a list of each
                // item's integer typeid, as visibleEnums expects, and skips the value step. With
                // no matching field it falls through to the value.
                JArray valVies = jOb["typedValues"] as JArray;
                if (valVies != null)
                {
                    FieldInfo _fi;
                    if (fiByNames.TryGetValue(id, out _fi))
                    {
                        List<int> intValues = new List<int>();
                        foreach (JObject valOb in valVies)
                        {
                            intValues.Add(valOb["typeid"].Value<int>());
                        }
                        _fi.SetValue(this, intValues);
                        continue;
                    }
                }

                var jVal = jOb["value"];
                if (jVal != null)
                {
                    // The value starts as a string and is replaced by a bool, Int64 or double
                    // according to the token type, so it fits the field it lands in: hasValue true
                    // stores a bool, asInteger 5 an Int64.
                    dynamic val = jVal.Value<string>();
                    if (jVal.Type == JTokenType.Boolean)
                    {
                        val = jVal.Value<Boolean>();
                    }
                    else if (jVal.Type == JTokenType.Integer)
                    {
                        val = jVal.Value<Int64>();
                    }
                    else if (jVal.Type == JTokenType.Float)
                    {
                        // Floats are read as double to match the double field.
                        val = jVal.Value<double>();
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
