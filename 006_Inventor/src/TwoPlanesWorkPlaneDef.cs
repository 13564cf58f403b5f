/*
 * Declares a late-bound COM binding for an object that records the two planes a work plane was
 * defined from. It has the same member names as the two-plane axis definition, but a different
 * interface GUID and different dispatch ids for GetData, Plane1 and Plane2. The two interfaces
 * therefore can't stand in for each other. Parent returns the owning WorkPlane.
 */
using System;

namespace Inventor
{
    /// <summary>
    /// A cast to this interface queries the host object for this GUID. It succeeds only if the
    /// object reports support for it, whatever member names the object has.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("C0E159EB-2FFE-483E-B4CE-585BEE76E710")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface TwoPlanesWorkPlaneDef
    {
        
        [System.Runtime.InteropServices.DispId(2130706433)]
        object Application
        {
            [System.Runtime.InteropServices.DispId(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Parent is typed as WorkPlane and marshalled as that interface, so the owner comes back
        /// ready to use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706434)]
        WorkPlane Parent
        {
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
        /// Returns both planes in one IDispatch round trip instead of two property reads. Its
        /// dispatch id differs from the axis definition's GetData, so copying a declaration between
        /// the two files would send calls to a different id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83951873)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object Plane1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object Plane2);
        
        /// <summary>
        /// Plane1 and Plane2 come back as IDispatch objects and have getters only. Their ids differ
        /// from the axis definition's Plane1 and Plane2 in the same way as GetData's does.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83951875)]
        object Plane1
        {
            [System.Runtime.InteropServices.DispId(83951875)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(83951876)]
        object Plane2
        {
            [System.Runtime.InteropServices.DispId(83951876)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
