/*
 * Builds Revit unit and category descriptions from JSON catalog objects by copying each entry of a
 * "constants" array onto the private field whose name matches the entry's id, ignoring case.
 * CeRevitUnit stores only string values. CeRevitCategory also accepts booleans, integers and
 * "typedValues" lists of parameter type ids. Category parameter and subcategory ids are resolved
 * lazily through RevitBuiltInUtils, and resolved parameters go into per-instance caches that
 * Modify and Remove act on. Only the JsonProperty members round-trip through Json.NET; id lists
 * and caches do not.
 */
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.ObjectModelDeclaration;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    public class CeRevitUnit
    {
        #region Dictionary

        public string TypeId { get { return typeId; } }

        public string Name { get { return name; } }

        public string TypeCatalog { get { return typeCatalog; } }
        #endregion

        readonly string typeId = string.Empty;
        readonly string name = string.Empty;
        readonly string typeCatalog = string.Empty;

        public CeRevitUnit(JObject jUnit)
        {
            // The top-level "typeId" is read before the constants, so a constant with id "typeId"
            // overwrites it.
            JToken jTypeId = jUnit["typeId"];
            if (jTypeId != null)
                typeId = jTypeId.Value<string>();

            JArray jConstants = jUnit["constants"] as JArray;
            if (jConstants == null) return;

            // caching fields
            FieldInfo[] fields = typeof(CeRevitUnit).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            // Keys are lowercased so constant ids match fields in any case, e.g. "TypeCatalog" and
            // "typecatalog" both reach typeCatalog.
            Dictionary<string, FieldInfo> dict = new Dictionary<string, FieldInfo>();
            foreach (var item in fields)
                dict[item.Name.ToLowerInvariant()] = item;

            // filling up catalog info
            foreach (JObject jConstant in jConstants)
            {
                // Each constant needs an "id"; ids that name no field are skipped by the lookup
                // below.
                string constantName = jConstant["id"].Value<string>().ToLowerInvariant();
                JToken jConstantValue = jConstant["value"];
                if (jConstantValue != null)
                {
                    // Every value is read as a string, which fits the three string fields; a
                    // numeric JSON value arrives as its text.
                    object value = jConstantValue.Value<string>();
                    FieldInfo fieldInfo;
                    if (dict.TryGetValue(constantName, out fieldInfo))
                        fieldInfo.SetValue(this, value);
                }

            }
        }
    }
    public class CeRevitCategory
    {
        #region Public Fields (JSON Serialized)
        /// <summary>
        /// Json.NET sets these through their private setters because of JsonProperty; together they
        /// are the whole serialized shape of a category.
        /// </summary>
        [JsonProperty]
        public string Name { get { return name; } private set { name = value; } }
        [JsonProperty]
        public string TypeId { get { return typeId; } private set { typeId = value; } }
        [JsonProperty]
        public string BuiltInCategory { get { return builtInCategory; } private set { builtInCategory = value; } }
        [JsonProperty]
        public long Id { get { return id; } private set { id = value; } }
        [JsonProperty]
        public bool IsBuiltInCategoryValid { get { return isBuiltInCategoryValid; } private set { isBuiltInCategoryValid = value; } }
        [JsonProperty]
        public string CategoryType { get { return categoryType; } private set { categoryType = value; } }
        [JsonProperty]
        public string Parent { get { return parent; } private set { parent = value; } }
        [JsonProperty]
        public bool HasSubCategories { get { return hasSubCategories; } private set { hasSubCategories = value; } }
        [JsonProperty]
        public bool HasFamily { get { return hasFamily; } private set { hasFamily = value; } }
        #endregion

        #region Non Serialized fields
        [JsonIgnore]
        public IEnumerable<CeRevitCategory> SubCategories
        {
            get
            {
                // A new list is built on each read, and ids with no built-in match are skipped, so
                // the result can be shorter than subcategories.
                List<CeRevitCategory> ret = new List<CeRevitCategory>();
                if (subcategories == null)
                    return ret;
                foreach (string revitCategoryTypeId in subcategories)
                {
                    CeRevitCategory builtIn = RevitBuiltInUtils.GetBuiltInCategoryByTypeId(revitCategoryTypeId);
                    if (builtIn != null)
                        ret.Add(builtIn);
                }
                return ret;
            }
        }
        
        /// <summary>
        /// Built-in parameter ids that both parameter getters drop, compared against
        /// BuiltInParameterId.
        /// </summary>
        readonly List<long> listOfIgnoreParameters = new List<long>() { -1140363L, -1140362L, -1013201L, -1002002L, -1002001L };
        [JsonIgnore]
        public List<IRevitParameter> Parameters 
        { get {
                // The cache is reused only when non-empty, so a category with no ids, or with only
                // ignored or unresolved ids, rebuilds it on every read. The returned list is new,
                // so adding to it leaves the cache alone, but it holds the cached objects, so
                // changes to them stick.
                if (_parameters != null && _parameters.Count > 0)
                    return _parameters.Cast<IRevitParameter>().ToList();

                _parameters = new List<CeRevitParameter>();
                if (parameters == null)
                    return _parameters.Cast<IRevitParameter>().ToList();

                foreach (var p in parameters)
                {
                    // The cached entry is the DeepCopy result, not the object the lookup returned,
                    // so edits through Modify land on this category's entry.
                    var param = RevitBuiltInUtils.GetBuiltInParameterByTypeId(p) as CeRevitParameter;
                    if (param != null && !IsParameterToIgnore(param))
                        _parameters.Add(param.DeepCopy());
                }
                return _parameters.Cast<IRevitParameter>().ToList();
            }
        }

        [JsonIgnore]
        public List<IRevitParameter> FamilyParameters
        {
            get
            {
                // Same caching and filtering as Parameters, applied to the familyParameters ids
                // and their own cache.
                if (_familyParameters != null && _familyParameters.Count > 0)
                    return _familyParameters.Cast<IRevitParameter>().ToList();

                _familyParameters = new List<CeRevitParameter>();
                if (familyParameters != null)
                    foreach (var fp in familyParameters)
                    {
                        var param = RevitBuiltInUtils.GetBuiltInParameterByTypeId(fp) as CeRevitParameter;
                        if (param != null && !IsParameterToIgnore(param))
                            _familyParameters.Add(param.DeepCopy());
                    }
                return _familyParameters.Cast<IRevitParameter>().ToList();
            }
        }
        #endregion

        #region Private Fields
        private bool isBuiltInCategoryValid;
        private bool hasSubCategories;
        private bool hasFamily;
        /// <summary>
        /// Raw type-id lists, filled by typedValues constants named "parameters" or
        /// "familyParameters"; null until then and after JSON deserialization.
        /// </summary>
        List<string> parameters;
        List<string> familyParameters;
        /// <summary>
        /// Resolved caches, not carried over by Clone or addFamilyData.
        /// </summary>
        List<CeRevitParameter> _parameters;
        List<CeRevitParameter> _familyParameters;
        #endregion

        string typeId = string.Empty;
        string name = string.Empty;
        string builtInCategory = string.Empty;
        /// <summary>
        /// Stays -1 when no "id" constant is supplied.
        /// </summary>
        long id = -1;
        string categoryType = string.Empty;
        string parent = string.Empty;
        List<string> subcategories = new List<string>();

        /// <summary>
        /// Used by Json.NET and Clone; every field keeps its initializer, so both id lists start
        /// null.
        /// </summary>
        [JsonConstructor]
        CeRevitCategory()
        {

        }

        public CeRevitCategory(JObject jCategory)
        {
            isBuiltInCategoryValid = false;
            hasSubCategories = false;
            // A null object yields an empty category with id -1 and both flags false.
            if (jCategory == null)
                return;

            JToken jTypeId = jCategory["typeId"];
            if (jTypeId != null)
                typeId = jTypeId.Value<string>();

            JArray jConstants = jCategory["constants"] as JArray;
            // Without a constants array only typeId is set.
            if (jConstants == null) return;

            // caching fields
            FieldInfo[] fields = typeof(CeRevitCategory).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            Dictionary<string, FieldInfo> dict = new Dictionary<string, FieldInfo>();
            foreach (var item in fields)
                dict[item.Name.ToLowerInvariant()] = item;

            // filling up catalog info
            foreach (JObject jConstant in jConstants)
            {
                string constantName = jConstant["id"].Value<string>().ToLowerInvariant();
                JArray jConstantValuesArray = jConstant["typedValues"] as JArray;
                FieldInfo fieldInfo;

                // A typedValues constant is stored only when its id names a field; otherwise it
                // falls through to its "value". The target must accept a List<string>, as
                // parameters, familyParameters and subcategories do.
                if (jConstantValuesArray != null && dict.TryGetValue(constantName, out fieldInfo))
                {
                    List<string> paramsIdlist = new List<string>();
                    foreach (var p in jConstantValuesArray)
                        paramsIdlist.Add(p["typeid"].Value<string>());
                    fieldInfo.SetValue(this, paramsIdlist);

                    continue;
                }
                JToken jConstantValue = jConstant["value"];
                if (jConstantValue != null)
                {
                    object value = jConstantValue.Value<string>();
                    // The JSON token type picks the boxed type, so the field type must match it,
                    // since SetValue throws otherwise. An integer goes to the long id, a boolean
                    // to the bool flags, a float naming the long id goes to it as well, and
                    // everything else stays a string.
                    if (jConstantValue.Type == JTokenType.Boolean)
                        value = jConstantValue.Value<bool>();
                    else if (jConstantValue.Type == JTokenType.Integer)
                        value = jConstantValue.Value<long>();
                    else if (jConstantValue.Type == JTokenType.Float && dict.TryGetValue(constantName, out fieldInfo) && fieldInfo.FieldType == typeof(long))
                        value = jConstantValue.Value<long>();

                    if (dict.TryGetValue(constantName, out fieldInfo))
                        fieldInfo.SetValue(this, value);
                }

            }

        }

        /// <summary>
        /// Copies the two id-list references and hasFamily, not their contents; other fields are
        /// kept. The caches are untouched, so a non-empty Parameters result read before this call
        /// is still returned afterwards; call it before the first read for the new ids to apply.
        /// </summary>
        public void addFamilyData(CeRevitCategory familyCategory)
        {
            parameters = familyCategory.parameters;
            familyParameters = familyCategory.familyParameters;
            hasFamily = familyCategory.hasFamily;
        }

        public void Modify(System.Func<object, bool> condition, System.Action<object> modification)
        {
            // The condition sees each IRevitParameter as an object, and only the first match in
            // each list is passed on. Because the getters return the cached objects, the change
            // persists in this category until a clone is taken.
            var param = Parameters.FirstOrDefault(condition);
            if (param != null)
                modification(param);

            var famParam = FamilyParameters.FirstOrDefault(condition);
            if (famParam != null)
                modification(famParam);
        }

        public void Remove(System.Predicate<CeRevitParameter> condition)
        {
            // Only the cached list is filtered, and it is resolved first if Parameters has not been read yet. A
            // removal that leaves the cache empty is undone on the next read, because the getter
            // rebuilds an empty cache.
            if (this._parameters == null)
            {
                var resolved = Parameters;
            }
            this._parameters.RemoveAll(condition);
        }

        public CeRevitCategory Clone()
        {
            // The clone gets its own copies of the parameter id lists but shares the subcategories
            // list. Caches are not carried, so the clone resolves fresh copies on first read and
            // does not see earlier Modify or Remove changes.
            CeRevitCategory clone = new CeRevitCategory();
            clone.typeId = this.typeId;
            clone.name = this.name;
            clone.builtInCategory = this.builtInCategory;
            clone.id = this.id;
            clone.isBuiltInCategoryValid = this.isBuiltInCategoryValid;
            clone.categoryType = this.categoryType;
            clone.parent = this.parent;
            clone.hasSubCategories = this.hasSubCategories;
            clone.subcategories = this.subcategories;
            clone.hasFamily = this.hasFamily;
            clone.parameters = this.parameters?.ToList<string>();
            clone.familyParameters = this.familyParameters?.ToList<string>();
            return clone;
        }
        #region Private Methods
        private bool IsParameterToIgnore(CeRevitParameter param)
        {
            return listOfIgnoreParameters.Contains(param.BuiltInParameterId);
        }
        #endregion
    }
}
