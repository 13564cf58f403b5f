/*
 * Declares the dispatch-only collection of mid-surface features, which managed code reads by index
 * or with foreach and extends through the hidden _Add. Items come back as MidSurfaceFeature
 * interface pointers, so the collection keeps no managed state and every access is a call into the
 * host.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("B148630A-2ECA-4159-8FF2-77CD1B7A79A5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface MidSurfaceFeatures : IEnumerable
    {
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            [DispId(2130706435)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(2130706433)]
        object Application
        {
            [DispId(2130706433)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Index goes as a VARIANT, so any value the host accepts as a key may be passed.
        /// IndexerName renames the C# indexer to _Item, and DispId 0 makes it the interface's
        /// default member.
        /// </summary>
        [IndexerName("_Item")]
        [DispId(0)]
        MidSurfaceFeature this[[MarshalAs(UnmanagedType.Struct)][In] object Index]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2130706438)]
        int _Count
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [DispId(2130706438)]
            get;
        }

        /// <summary>
        /// The new keyword hides IEnumerable.GetEnumerator with this COM-backed version. The custom
        /// marshaler wraps the host's IEnumVARIANT in an IEnumerator, which is what lets foreach
        /// walk the collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Takes a uint id and an ObjectCollection of bodies, and returns the created feature as an
        /// interface pointer.
        /// </summary>
        [DispId(84014593)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MidSurfaceFeature _Add([In] uint simulationId, [In][MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);
    }
}
