/*
 * Base class for the metadata managers. It keeps an attribute set name, an attribute name and a
 * version, and offers static helpers that read, write and delete JSON strings in a document's
 * attribute sets. Its virtual hooks for deserializing, deleting and post-processing data do
 * nothing here and are overridden by the managers. FixJsonTypes rewrites namespace segments inside
 * stored JSON type names.
 */
using Autodesk.BIMContent.Inventor.API.Export;
using Inventor;
using Newtonsoft.Json;
using System;
using System.Text.RegularExpressions;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    [Serializable()]
    public class CeManager
    {
        private readonly string _jsonAttributeSetName;
        private readonly string _jsonAttributeName;

        public CeManager(string jsonAttributeSetName, string jsonAttributeName, string version)
        {
            _jsonAttributeSetName = jsonAttributeSetName;
            _jsonAttributeName = jsonAttributeName;
            Version = version;
        }

        /// <summary>
        /// Serialized under the fixed name "Version", so parsing any manager's JSON as this base
        /// class can recover it.
        /// </summary>
        [JsonProperty("Version")]
        public virtual string Version { get; set; }

        #region Get / Set 

        /// <summary>
        /// Returns the attribute's value as text, or an empty string when either the set or the
        /// attribute is missing.
        /// </summary>
        internal static string GetAttributeSet(Document doc, string attribSetName, string attribName)
        {
            AttributeSet attributeSet = GetAttributeSet(doc, attribSetName);
            if (attributeSet != null && attributeSet.get_NameIsUsed(attribName))
            {
                return attributeSet.get_Item(attribName).Value.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Scans the sets linearly with an exact, case-sensitive name match and returns null when
        /// no set has that name.
        /// </summary>
        internal static AttributeSet GetAttributeSet(Document doc, string attribSetName)
        {
            AttributeSets attribSets = doc.AttributeSets;
            AttributeSet attributeSet = null;
            foreach (AttributeSet itor in attribSets)
            {
                if (string.Equals(itor.Name, attribSetName))
                {
                    attributeSet = itor;
                    break;
                }
            }

            return attributeSet;
        }

        /// <summary>
        /// Deletes any existing set of that name before adding a fresh one, so the set afterwards
        /// holds only this one string attribute. It starts no transaction of its own.
        /// </summary>
        internal virtual void SetAttributeSet(Document doc, string attribSetName, string attribName, string value)
        {
            AttributeSets attribSets = doc.AttributeSets;
            if (attribSets.get_NameIsUsed(attribSetName))
            {
                attribSets.get_Item(attribSetName).Delete();
            }

            AttributeSet attributeSet = attribSets.Add(attribSetName, false);

            attributeSet.Add(attribName, ValueTypeEnum.kStringType, value);
        }

        #endregion Get / Set

        internal virtual CeManager DeserializeManager(string trManagerJson, JsonSerializerSettings settings)
        {
            return null;
        }

        internal virtual void DeleteAttributes(Document doc) { }

        internal virtual void PostSerializeManagerData(Document doc) { }

        internal virtual void PostDeserialization(Document doc) { }

        /// <summary>
        /// Deletes given attribute set from given document.
        /// </summary>
        /// <param name="doc">Document which owns attribute set.</param>
        /// <param name="jsonAttributeSetName">Attribute set name.</param>
        internal static void DeleteManagerData(Document doc, string jsonAttributeSetName)
        {
            AttributeSets attributeSets = doc.AttributeSets;
            
            // Runs in its own transaction; a missing set is a no-op inside it.
            Transaction transaction = APIGlobals.Server.TransactionManager.StartTransaction(doc as _Document, "Delete Manager Data");
            if (attributeSets.get_NameIsUsed(jsonAttributeSetName))
            {
                attributeSets.get_Item(jsonAttributeSetName).Delete();
            }
            transaction.End();
        }

        /// <summary>
        /// Converts json strings to handle assembly updates
        /// </summary>
        /// <param name="json">Json string</param>
        internal static string FixJsonTypes(string json)
        {
            // The replacements run in order, and each one sees the result of the one before.
            json = json.Replace("BimContent", "Autodesk.BIMContent");
            json = json.Replace("BIMContentExchange", "BIMContent.API");

            json = json.Replace("BIMContent.API.InventorInternal.", "BIMContent.Inventor.API.InventorInternal.");
            // The lookbehind skips segments already under .InventorInternal. For example,
            // "X.Data.Y" becomes "X.Inventor.API.InventorInternal.Y", while
            // "InventorInternal.Data.Y" is left unchanged.
            json = Regex.Replace(json, @"(?<!\.InventorInternal)\.Data\.", ".Inventor.API.InventorInternal.");
            json = Regex.Replace(json, @"(?<!\.InventorInternal)\.Common\.", ".Inventor.API.InventorInternal.Common.");
            json = Regex.Replace(json, @"(?<!\.InventorInternal)\.GeometryData\.", ".Inventor.API.InventorInternal.GeometryData.");
            return json;
        }
    }
}
