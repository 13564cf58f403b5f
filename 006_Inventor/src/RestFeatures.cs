/*
 * Declares a late-bound dispatch collection of RestFeature objects that .NET code can index and
 * loop over. Items are reached through the DispId 0 indexer bounded by Count. foreach goes through
 * GetEnumerator, which is declared with new so it replaces IEnumerable's version, and the
 * EnumeratorToEnumVariantMarshaler custom marshaler turns the COM enumerator into a .NET
 * IEnumerator.
 */
namespace Inventor
{
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Collection of RestFeature objects.
    /// </summary>
    [Guid("0E000A5B-67FD-4B23-A312-E6E5F444C045"), ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface RestFeatures : IEnumerable
    {
        /// <summary>
        /// This property is read-only.
        /// Each of the objects supplied by Inventor has a 'Type' property. Use this property to get the
        /// class or type of an object.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            // Type is read-only here, as on the proxy, and shares its DispId.
            [DispId(2130706435)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// Reference to Autodesk Inventor, represented by the Application object, assuming this is an Autodesk
        /// Inventor object.
        /// </summary>
        [DispId(2130706433)]
        object Application
        {
            // The result arrives as a plain object through IDispatch marshalling, so callers cast
            // it or use late binding.
            [DispId(2130706433)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// Returns the RestFeature for a particular index in the associated collection.
        /// </summary>
        /// <value>RestFeature</value>
        [DispId(0)]
        RestFeature this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            // Index is an object marshalled as a VARIANT, so any value that fits a VARIANT can be
            // passed; DispId 0 makes this the default member, so late-bound callers can index the
            // collection directly.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// The number of items in the collection.
        /// </summary>
        [DispId(2130706438)]
        int Count
        {
            // Count is read-only and returns an int, which gives the bound for loops over the
            // indexer.
            [DispId(2130706438)]
            get;
        }

        /// <summary>
        /// This method returns an enumerator for the collection, as used by the 'foreach' statement.
        /// Normally it's not called directly by the end-user.
        /// </summary>
        /// <returns>IEnumerator</returns>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
