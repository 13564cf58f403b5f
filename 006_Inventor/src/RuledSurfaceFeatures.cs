/*
 * Declares the dispatch collection interface for ruled surface features: callers build a
 * RuledSurfaceDefinition with CreateDefinition, then pass it to Add to get the new feature. Count,
 * the default indexer and the enumerator read the existing features, so foreach works over the
 * collection.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Inventor
{
    [Guid("721CC25E-D96C-4E25-BED5-04EF710574B4")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RuledSurfaceFeatures : IEnumerable
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84050689)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RuledSurfaceFeature Add([In] [MarshalAs(UnmanagedType.Interface)] RuledSurfaceDefinition Definition);

        [DispId(2130706433)]
        object Application
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706433)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// GeneratrixCurves goes as IDispatch and Distance as a VARIANT; Vector is optional and may
        /// be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84050690)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RuledSurfaceDefinition CreateDefinition([In] RuledSurfaceTypeEnum RuledSurfaceType,
            [In] [MarshalAs(UnmanagedType.IDispatch)] object GeneratrixCurves,
            [In] [MarshalAs(UnmanagedType.Struct)] object Distance,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Vector);

        [DispId(84050691)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        RuledSurfaceEdgeFacePairs CreateRuledSurfaceEdgeFacePairs();

        [DispId(2130706438)]
        int Count
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706438)]
            get;
        }

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// without naming it; Index crosses as a VARIANT.
        /// </summary>
        [DispId(0)]
        RuledSurfaceFeature this[[In] [MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard enumerator id; the custom marshaler turns the returned COM
        /// enumerator into an IEnumerator, and new replaces the inherited GetEnumerator so foreach
        /// goes through this one.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706435)]
            get;
        }
    }
}
