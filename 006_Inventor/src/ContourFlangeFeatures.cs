/*
 * Declares the dispatch-only collection of contour flange features, which lists existing features
 * and creates new ones. Creation takes two calls: CreateDefinition or
 * CreateContourFlangeDefinition returns a ContourFlangeDefinition, which is then passed to Add to
 * produce the ContourFlangeFeature. A feature's Definition property reads and writes the same
 * definition type.
 */
namespace Inventor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("A7AF22DD-A689-4BEA-84BF-AEE3496BB26E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(16)]
    public interface ContourFlangeFeatures : System.Collections.IEnumerable {
        
        [DispId(2130706435)]
        ObjectTypeEnum Type {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706435)]
            get;
        }
        
        [DispId(2130706433)]
        object Application {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706433)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// DispId 0 makes this the default member, and Index is sent as a VARIANT, so any boxed
        /// value can be passed. The declaration itself does not limit which kinds are accepted.
        /// </summary>
        [DispId(0)]
        ContourFlangeFeature this[[In()] [MarshalAs(UnmanagedType.Struct)] object Index] {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(2130706438)]
        int Count {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706438)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator so foreach works, and new hides the inherited IEnumerable
        /// method so this COM-backed one is called.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [TypeLibFunc(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(151001601)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ContourFlangeFeature Add([In()] [MarshalAs(UnmanagedType.Interface)] ContourFlangeDefinition ContourFlangeDefinition);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(151001602)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ContourFlangeDefinition CreateContourFlangeDefinition([In()] [MarshalAs(UnmanagedType.Interface)] Path Path, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In()] object Edges);
        
        /// <summary>
        /// Only Path is required. Each optional argument left out in C# is sent as a
        /// missing-argument VARIANT, so callers pass just the operation, extents, edge set or bend
        /// edges they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(151001603)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ContourFlangeDefinition CreateDefinition([In()] [MarshalAs(UnmanagedType.Interface)] Path Path, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In()] object Operation, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In()] object WidthExtentsFromSketchPlane, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In()] object EdgeSet, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In()] object BendEdges);
    }
}
