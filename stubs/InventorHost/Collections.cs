// Part of the stand-in host (stands in for the host program): the plain collections that the host
// hands out (object collections, enumerators, name/value maps), kept as ordered lists in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("InventorHostRunner")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Host.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Framework.Tests")]

namespace InventorHost
{
    /// <summary>An ordered list of host objects, 1-based as the host's collections are.</summary>
    public class Items<T> : IEnumerable
    {
        protected readonly List<T> list = new List<T>();

        public Items() { }

        public Items(IEnumerable<T> items) => list.AddRange(items);

        public int Count => list.Count;

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public T this[int Index] => Index >= 1 && Index <= list.Count ? list[Index - 1] : throw new ArgumentException($"No item {Index} of {list.Count}");

        public IEnumerator GetEnumerator() => list.ToList().GetEnumerator();

        internal List<T> List => list;
    }

    /// <summary>A list of host objects handed out as the host interface TI.</summary>
    public class Items<T, TI> : Items<T> where T : TI
    {
        public Items() { }

        public Items(IEnumerable<T> items) : base(items) { }

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public new TI this[int Index] => base[Index];
    }

    public partial class ObjectCollection : Items<object>, Inventor.ObjectCollection, Inventor.ObjectsEnumerator
    {
        public ObjectCollection() { }

        public ObjectCollection(IEnumerable<object> items) : base(items) { }

        public void Add(object Object) => list.Add(Object);

        public void RemoveByObject(object Object) => list.Remove(Object);

        public void Clear() => list.Clear();
    }

    public partial class NameValueMap : Inventor.NameValueMap
    {
        private readonly List<KeyValuePair<string, object>> pairs = new List<KeyValuePair<string, object>>();

        public NameValueMap()
        {
            Value = new Inventor.IndexedProperty<string, object>(get_Value, set_Value);
            Name = new Inventor.IndexedProperty<int, string>(get_Name);
        }

        public Inventor.IndexedProperty<string, object> Value { get; }

        public Inventor.IndexedProperty<int, string> Name { get; }

        public int Count => pairs.Count;

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public object this[object Index] => Index is int i ? pairs[i - 1].Value : get_Value((string)Index);

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public object this[string Name] => get_Value(Name);

        /// <summary>
        /// A name that is not in the map gives null in this stub, unlike the host program, where
        /// reading the value of a missing name raises an error.
        /// </summary>
        public object get_Value(string Name) => pairs.FirstOrDefault(p => p.Key == Name).Value;

        public void set_Value(string Name, object Value)
        {
            pairs.RemoveAll(p => p.Key == Name);
            pairs.Add(new KeyValuePair<string, object>(Name, Value));
        }

        public string get_Name(int Index) => pairs[Index - 1].Key;

        public void Add(string Name, object Value) => pairs.Add(new KeyValuePair<string, object>(Name, Value));

        public void Remove(object Index) => pairs.RemoveAll(p => Equals(p.Key, Index));

        public override string ToString() => string.Join(", ", pairs.Select(p => p.Key + "=" + p.Value));
    }
}
