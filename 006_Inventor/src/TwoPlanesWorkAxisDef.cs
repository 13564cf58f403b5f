/*
 * Declares a late-bound COM binding for an object that records the two planes a work axis was
 * defined from. A caller casts a host object to this interface, and every member call then goes
 * through IDispatch by its dispatch id, with no managed code behind it. GetData hands back both
 * planes in one round trip, while Plane1 and Plane2 fetch them separately. Parent returns the
 * owning WorkAxis.
 */
using System;

namespace Inventor
{
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("28DD48BB-8D70-11D4-8DDE-0010B541CAA8")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface TwoPlanesWorkAxisDef
    {
        
        /// <summary>
        /// Application, Parent and Type use the same three dispatch ids as the matching members of
        /// the other interfaces in this namespace. Only GetData, Plane1 and Plane2 carry ids of
        /// their own.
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
        WorkAxis Parent
        {
            // This is marshalled as a typed interface rather than as IDispatch, so the result is
            // already usable as a WorkAxis without a cast.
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
        /// Each out plane is marshalled as IDispatch into an object. The caller casts it to the
        /// plane type it expects, and an unexpected kind shows up only as a failed cast at that
        /// point.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83891713)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object Plane1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object Plane2);
        
        [System.Runtime.InteropServices.DispId(83891715)]
        object Plane1
        {
            [System.Runtime.InteropServices.DispId(83891715)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Plane1 and Plane2 declare only getters, so the defining planes can be read but not
        /// replaced through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83891716)]
        object Plane2
        {
            [System.Runtime.InteropServices.DispId(83891716)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
