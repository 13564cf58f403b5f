/*
 * Declares the late-bound collection that lets .NET code list, count, index and create boundary
 * patch features. Every member is invoked through IDispatch by its DispId, so each id must match
 * the one the host exposes, or the call reaches a different member. A new patch takes two calls in
 * order: CreateBoundaryPatchDefinition returns a definition, and that definition is then passed to
 * Add, which returns the resulting BoundaryPatchFeature.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("97D6B280-1D62-48E6-B4B9-007F25F7A3A5")]
    public interface BoundaryPatchFeatures : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        [DispId(0x5013401), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BoundaryPatchFeature Add([In, MarshalAs(UnmanagedType.Interface)] BoundaryPatchDefinition Definition);
        [DispId(0x5013402), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BoundaryPatchDefinition CreateBoundaryPatchDefinition();

        [DispId(0x7F000003)]
        ObjectTypeEnum Type
        {
            [DispId(0x7F000003), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x7F000001)]
        object Application
        {
            [DispId(0x7F000001), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// DispId 0 makes this the default member. Index is passed as a VARIANT, so the host, not
        /// this declaration, decides which kinds of key it accepts.
        /// </summary>
        [DispId(0)]
        BoundaryPatchFeature this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x7F000006)]
        int Count
        {
            [DispId(0x7F000006), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
    }
}
