// Part of the stand-in host (stands in for the host program): named attribute sets that a document
// (or another host object) carries, each holding named, typed attribute values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace InventorHost
{
    public partial class AttributeSets : Inventor.AttributeSets
    {
        private readonly List<AttributeSet> sets = new List<AttributeSet>();

        public AttributeSets()
        {
            NameIsUsed = new Inventor.IndexedProperty<string, bool>(get_NameIsUsed);
        }

        public Inventor.IndexedProperty<string, bool> NameIsUsed { get; }

        public int Count => sets.Count;

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.AttributeSet this[string Index] => get_Item(Index);

        public bool get_NameIsUsed(string AttributeSetName) => sets.Any(s => s.Name == AttributeSetName);

        public Inventor.AttributeSet get_Item(string AttributeSetName)
        {
            return sets.FirstOrDefault(s => s.Name == AttributeSetName)
                   ?? throw new ArgumentException($"No attribute set named '{AttributeSetName}'");
        }

        public Inventor.AttributeSet Add(string AttributeSetName) => Add(AttributeSetName, false);

        /// <summary>Adds an empty set; a name in use is refused, as the host does.</summary>
        public Inventor.AttributeSet Add(string AttributeSetName, bool CopyWithOwner)
        {
            // CopyWithOwner is never read in this stub, unlike Inventor, where it decides whether
            // the set is copied along with its owner when the owner is copied.
            if (string.IsNullOrEmpty(AttributeSetName) || get_NameIsUsed(AttributeSetName))
            {
                throw new ArgumentException($"Attribute set name '{AttributeSetName}' is empty or in use");
            }
            var set = new AttributeSet(this, AttributeSetName);
            sets.Add(set);
            return set;
        }

        internal void Remove(AttributeSet set) => sets.Remove(set);

        /// <summary>Removes the sets that are saved with the document.</summary>
        internal void Clear() => sets.RemoveAll(s => !s.Transient);

        /// <summary>A set that is not saved with the document.</summary>
        public Inventor.AttributeSet AddTransient(string AttributeSetName, bool CopyWithOwner = false)
        {
            var set = (AttributeSet)Add(AttributeSetName, CopyWithOwner);
            set.Transient = true;
            return set;
        }

        internal IEnumerable<AttributeSet> Persistent => sets.Where(s => !s.Transient).ToList();

        public IEnumerator GetEnumerator() => sets.ToList().GetEnumerator();
    }

    public partial class AttributeSet : Inventor.AttributeSet
    {
        private readonly AttributeSets parent;
        private readonly List<Attribute> attributes = new List<Attribute>();

        public AttributeSet(AttributeSets parent, string name)
        {
            this.parent = parent;
            Name = name;
            NameIsUsed = new Inventor.IndexedProperty<string, bool>(get_NameIsUsed);
        }

        public string Name { get; }

        public bool Transient { get; internal set; }

        internal void RemoveAttribute(Attribute attribute) => attributes.Remove(attribute);

        internal IEnumerable<Attribute> All => attributes.ToList();

        public Inventor.IndexedProperty<string, bool> NameIsUsed { get; }

        public int Count => attributes.Count;

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.Attribute this[string Index] => get_Item(Index);

        public bool get_NameIsUsed(string AttributeName) => attributes.Any(a => a.Name == AttributeName);

        public Inventor.Attribute get_Item(string AttributeName)
        {
            return attributes.FirstOrDefault(a => a.Name == AttributeName)
                   ?? throw new ArgumentException($"No attribute named '{AttributeName}' in set '{Name}'");
        }

        public Inventor.Attribute Add(string AttributeName, Inventor.ValueTypeEnum ValueType, string Value) => AddValue(AttributeName, ValueType, Value);

        public Inventor.Attribute Add(string AttributeName, Inventor.ValueTypeEnum ValueType, byte[] Value) => AddValue(AttributeName, ValueType, Value);

        public Inventor.Attribute Add(string AttributeName, Inventor.ValueTypeEnum ValueType, object Value) => AddValue(AttributeName, ValueType, Value);

        public void Delete() => parent.Remove(this);

        public IEnumerator GetEnumerator() => attributes.ToList().GetEnumerator();

        internal Attribute AddValue(string name, Inventor.ValueTypeEnum valueType, object value)
        {
            if (string.IsNullOrEmpty(name) || get_NameIsUsed(name))
            {
                throw new ArgumentException($"Attribute name '{name}' is empty or in use in set '{Name}'");
            }
            var attribute = new Attribute(name, valueType, value) { Parent = this };
            attributes.Add(attribute);
            return attribute;
        }
    }

    public partial class Attribute : Inventor.Attribute
    {
        public Attribute(string name, Inventor.ValueTypeEnum valueType, object value)
        {
            Name = name;
            ValueType = valueType;
            Value = value;
        }

        public string Name { get; }

        public Inventor.ValueTypeEnum ValueType { get; }

        public object Value { get; set; }

        internal AttributeSet Parent { get; set; }

        public void Delete() => Parent?.RemoveAttribute(this);
    }
}
