// Stands in for the host program's COM interop API (namespace Inventor): the two shapes that C# needs
// where the COM API has them (see CONVENTIONS.md). _Document derives from Document, so an event's
// _Document passes where Document is expected; a COM indexed property X[i] is an IndexedProperty
// object (X[i] and X[i] = v) plus the accessor methods get_X(i)/set_X(i, v) that callers also use.
namespace Inventor
{
    using System;

    public sealed partial class IndexedProperty<TIndex, TValue>
    {
        private readonly Func<TIndex, TValue> getter;
        private readonly Action<TIndex, TValue> setter;

        public IndexedProperty(Func<TIndex, TValue> getter, Action<TIndex, TValue> setter = null)
        {
            this.getter = getter;
            this.setter = setter;
        }

        public TValue this[TIndex Index] { get => getter(Index); set => setter(Index, value); }
    }

    public sealed partial class IndexedProperty<TIndex1, TIndex2, TValue>
    {
        private readonly Func<TIndex1, TIndex2, TValue> getter;
        private readonly Action<TIndex1, TIndex2, TValue> setter;

        public IndexedProperty(Func<TIndex1, TIndex2, TValue> getter, Action<TIndex1, TIndex2, TValue> setter = null)
        {
            this.getter = getter;
            this.setter = setter;
        }

        public TValue this[TIndex1 Index1, TIndex2 Index2] { get => getter(Index1, Index2); set => setter(Index1, Index2, value); }
    }

    public partial interface Document
    {
    }

    public partial interface _Document : Document
    {
    }

    public partial interface NameValueMap
    {
        IndexedProperty<string, object> Value { get; }
        object get_Value(string Name);
        void set_Value(string Name, object Value);
        IndexedProperty<int, string> Name { get; }
        string get_Name(int Index);
    }

    public partial interface AttributeSets
    {
        IndexedProperty<string, bool> NameIsUsed { get; }
        bool get_NameIsUsed(string AttributeSetName);
    }

    public partial interface Matrix
    {
        IndexedProperty<int, int, double> Cell { get; }
    }
}
