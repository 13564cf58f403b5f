/*
 * Declares a late-bound COM binding for an object that records which two lines a work point was
 * built from. No member has a managed body. A caller gets an object from the host application and
 * casts it to this interface, and each member call then goes to the host through IDispatch under
 * the member's dispatch id. The two lines can be read together through GetData or one at a time
 * through Line1 and Line2. Parent leads back to the WorkPoint that owns the definition.
 */
using System;

namespace Inventor
{
    /// <summary>
    /// Casting a host object to this interface asks it, through QueryInterface, for the GUID below.
    /// The cast succeeds only if the object reports support for that GUID and throws
    /// InvalidCastException otherwise, so the GUID must stay exactly as the server publishes it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("28DD48CD-8D70-11D4-8DDE-0010B541CAA8")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface TwoLinesWorkPointDef
    {
        
        /// <summary>
        /// The dispatch id picks the member that the server runs; member names and declaration
        /// order don't. Renaming or reordering members here has no effect, but changing an id sends
        /// the call to a different id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706433)]
        object Application
        {
            [System.Runtime.InteropServices.DispId(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(2130706434)]
        WorkPoint Parent
        {
            // This is marshalled as a typed interface rather than as IDispatch, so the result
            // arrives as a WorkPoint and needs no further cast.
            [System.Runtime.InteropServices.DispId(2130706434)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(2130706435)]
        ObjectTypeEnum Type
        {
            [System.Runtime.InteropServices.DispId(2130706435)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Both lines come back in one call through out parameters. Each is a raw IDispatch object
        /// that the caller has to cast to the concrete line type it expects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83894017)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object Line1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object Line2);
        
        [System.Runtime.InteropServices.DispId(83894019)]
        object Line1
        {
            [System.Runtime.InteropServices.DispId(83894019)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(83894020)]
        object Line2
        {
            [System.Runtime.InteropServices.DispId(83894020)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
