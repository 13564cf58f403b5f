/*
 * Declares the dispatch-only COM collection through which features of this kind are counted,
 * looked up, enumerated and created. Creating one takes two calls in order. First,
 * CreateDefinition builds a SketchDrivenPatternDefinition from a collection of parent features, a
 * sketch, and an optional base point and reference faces. Then Add takes that definition and
 * returns the new SketchDrivenPatternFeature. Every member becomes a server call by its DispId,
 * and C# foreach works through the enumerator member.
 */
namespace Inventor {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// IEnumerable is inherited so that foreach compiles against this interface. The enumeration
    /// itself goes through the DispId -4 member below, and the GUID binds the interface to the
    /// server's type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DC6DA623-B4F1-4185-B954-92F92F3C8E21")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface SketchDrivenPatternFeatures : System.Collections.IEnumerable {
        
        /// <summary>
        /// Type and Application use the same DispIds as on the proxy interface. The property-level
        /// and accessor-level values must stay equal.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type {
            [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
        object Application {
            [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is the standard default-member DISPID_VALUE, so late-bound callers can index
        /// the collection without naming a member. Index travels as a VARIANT: an int arrives as
        /// VT_I4 and a string as VT_BSTR, and the server decides which forms it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Inventor.SketchDrivenPatternFeature this[
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Count is read from the server on every access, so a value read before Add is not updated
        /// on this side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706438)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(2130706438)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard COM DISPID_NEWENUM. The server returns an IEnumVARIANT, and
        /// EnumeratorToEnumVariantMarshaler adapts it to IEnumerator. foreach therefore yields
        /// object items that need a cast to SketchDrivenPatternFeature. The new keyword hides
        /// IEnumerable.GetEnumerator, and FRestricted keeps the member out of scripting browsers.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add takes a SketchDrivenPatternDefinition, such as the one CreateDefinition just
        /// returned, and gives back the new feature as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84051969)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Inventor.SketchDrivenPatternFeature Add(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.SketchDrivenPatternDefinition Definition);
        
        /// <summary>
        /// ParentFeatures is an ObjectCollection and Sketch is any IDispatch object, so the
        /// compiler checks neither one's element or sketch type. BasePoint and ReferenceFaces are
        /// Optional VARIANTs with no default, so omitting them passes Type.Missing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84051970)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Inventor.SketchDrivenPatternDefinition CreateDefinition(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection ParentFeatures, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sketch, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object BasePoint, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReferenceFaces);
    }
}
