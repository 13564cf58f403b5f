/*
 * Declares a read-only dispatch record that pairs a source face, obtained through GetSourceFace,
 * with the minimum and maximum thickness the host reports for it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("08389E18-6E84-499B-8F1F-09AC53003178")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MidSurfaceThickness
    {
        [DispId(2130706433)]
        object Application
        {
            [DispId(2130706433)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Maximum and Minimum are plain doubles with getters only. Each read is a separate call
        /// into the host, so code that uses both values repeatedly can read them once into locals.
        /// </summary>
        [DispId(84017153)]
        double Maximum
        {
            [DispId(84017153)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(84017154)]
        double Minimum
        {
            [DispId(84017154)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            [DispId(2130706435)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        /// <summary>
        /// A method rather than a property, it returns the face as an interface pointer on every
        /// call.
        /// </summary>
        [DispId(84017155)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Face GetSourceFace();
    }
}
