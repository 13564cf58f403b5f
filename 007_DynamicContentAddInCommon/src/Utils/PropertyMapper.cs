/*
 * Collects Inventor document properties as PropertyModel objects and gathers them in one set
 * across calls. AddProperties and AddAllProperties look up a property set by id and convert each
 * property, giving it an id derived from the document, the set and the property. They merge the
 * non-null results and return the mapper, so calls can be chained before Map reads the set. When
 * the property set cannot be found, the error is logged and the call changes nothing.
 */
using DynamicContentAddIn.Common.Models;
using Inventor;
using MID.AddIn.Common.Logger;
using NameValueMap = Inventor.NameValueMap;
using System.Security.Cryptography;
using System.Text;

namespace DynamicContentAddIn.Common.Utils
{
    public class PropertyMapper
    {
        /// <summary>
        /// A HashSet, so models that PropertyModel's own equality treats as equal are kept once.
        /// </summary>
        private readonly HashSet<PropertyModel> _transformedProperties;

        public PropertyMapper()
        {
            _transformedProperties = new HashSet<PropertyModel>();
        }

        public PropertyMapper AddProperties(Document document, string propertySetId, string category, string[] propertyNames)
        {
            var propertySet = GetPropertySetById(document, propertySetId);
            if (propertySet == null)
                return this;

            var docInternalName = document.InternalName;
            // Results are gathered locally and merged into the shared set only if at least one was
            // produced.
            var transformedProperties = new HashSet<PropertyModel>();
            foreach (var propertyName in propertyNames)
            {
                // No try block surrounds this lookup, so a failure for a single name reaches the
                // caller.
                Property invProp = propertySet[propertyName];
                var uniqueId = GetUniqueId(docInternalName, propertySetId, invProp.PropId);
                var p = PropertyModel.FromInventorProperty(invProp, uniqueId, category);
                if (p != null)
                {
                    _ = transformedProperties.Add(p);
                }
            }

            if (transformedProperties.Count > 0)
            {
                _transformedProperties.UnionWith(transformedProperties);
            }
            return this;
        }

        public PropertyMapper AddAllProperties(Document document, string propertySetId, string category)
        {
            var propertySet = GetPropertySetById(document, propertySetId);
            if (propertySet == null)
                return this;

            // Names are read from the set here, and AddProperties then looks the same set up
            // again.
            var propertyNames = propertySet.Cast<Property>().Select(prop => prop.Name).ToArray();

            return AddProperties(document, propertySetId, category, propertyNames);
        }

        /// <summary>
        /// Returns the internal set itself, so it also reflects later Add calls.
        /// </summary>
        public IEnumerable<PropertyModel> Map()
        {
            return _transformedProperties;
        }

        /// <summary>
        /// Failures of the lookup, such as a missing property set, are caught and logged, and null
        /// is returned.
        /// </summary>
        private PropertySet? GetPropertySetById(Document inventorDocument, string propertySetId)
        {
            try
            {
                return inventorDocument.PropertySets[propertySetId];
            }
            catch (Exception ex)
            {
                Logger.Error("Error in GetPropertySetById", ex);
                return null;
            }
        }

        /// <summary>
        /// Joins the three ids with no separator, hashes the result with SHA-256 and keeps the
        /// first 16 bytes as a Guid. The same inputs therefore always give the same id string.
        /// </summary>
        private static string GetUniqueId(string docId, string psetId, int propId)
        {
            string sid = $"{docId}{psetId}{propId}";
            var guid = new Guid(SHA256.Create()
                                      .ComputeHash(Encoding.Default.GetBytes(sid))
                                      .Take(16).ToArray());
            return guid.ToString();
        }
    }
}
