using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.Common
{
    /// <summary>
    /// Dictionary kept in the managers' JSON (written with type names); Json.NET reads and writes it
    /// as a plain dictionary.
    /// </summary>
    public class CeSerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public CeSerializableDictionary()
        {
        }

        public CeSerializableDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary)
        {
        }
    }
}
