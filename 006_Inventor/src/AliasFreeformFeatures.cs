/*
 * Declares the late-bound COM collection of freeform features held by the host. The collection can
 * be counted, indexed, enumerated with foreach, and added to through a hidden method. Enumeration
 * goes through the IEnumerable base, whose GetEnumerator is bound to the COM new-enum member and
 * converted by a custom marshaler.
 */
namespace Inventor
{


    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("3C007201-8D66-47BD-AD94-2012FF75C4C5")]
    [System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.InterfaceType((short)(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
    public interface AliasFreeformFeatures : System.Collections.IEnumerable
    {

        [System.Runtime.InteropServices.DispId(2130706435)]
        Inventor.ObjectTypeEnum Type
        {
            [System.Runtime.InteropServices.DispId(2130706435)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        [System.Runtime.InteropServices.DispId(2130706433)]
        object Application
        {
            [System.Runtime.InteropServices.DispId(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the object
        /// directly. Index travels as a VARIANT, so the compiler accepts any object and the host
        /// decides which keys are valid. The indexer returns AliasFreeformFeature, not the proxy
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        Inventor.AliasFreeformFeature this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index]
        {
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// Count is fetched from the host by a dispatch call on every access rather than held on
        /// the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706438)]
        int Count
        {
            [System.Runtime.InteropServices.DispId(2130706438)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// DispId -4 is the standard COM new-enum id. EnumeratorToEnumVariantMarshaler turns the
        /// returned IEnumVARIANT into an IEnumerator so foreach works, and FRestricted keeps the
        /// member out of view for scripting clients.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc((short)(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();


        /// <summary>
        /// _Add is hidden, takes a required SurfaceBody as BaseBody, and returns the new feature as
        /// the same AliasFreeformFeature type the indexer yields.
        /// </summary>
        [System.Runtime.InteropServices.DispId(84011521)]
        [System.Runtime.InteropServices.TypeLibFunc((short)(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Inventor.AliasFreeformFeature _Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.SurfaceBody BaseBody);
    }

}
