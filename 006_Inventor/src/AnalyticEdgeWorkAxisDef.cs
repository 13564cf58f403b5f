/*
 * Declares a read-only late-bound COM definition for a work axis taken from an edge. It exposes
 * the owning WorkAxis and the Edge, along with the Application and Type members the other
 * interfaces share. It has no setters or methods, so it can only be read, not used to change the
 * axis.
 */
namespace Inventor
{


    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("AF22C0E0-AEBC-4009-BD3E-85EBF9C9ED58")]
    [System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.InterfaceType((short)(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
    public interface AnalyticEdgeWorkAxisDef
    {

        /// <summary>
        /// Application, Type and Parent reuse the DispIds from the feature interfaces, so one
        /// late-bound helper that reads them works here too. Here, though, Parent is a WorkAxis
        /// rather than a ComponentDefinition.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706433)]
        object Application
        {
            [System.Runtime.InteropServices.DispId(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        [System.Runtime.InteropServices.DispId(2130706435)]
        Inventor.ObjectTypeEnum Type
        {
            [System.Runtime.InteropServices.DispId(2130706435)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        [System.Runtime.InteropServices.DispId(2130706434)]
        Inventor.WorkAxis Parent
        {
            [System.Runtime.InteropServices.DispId(2130706434)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// Edge is the only member specific to this definition, and it has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83979521)]
        Inventor.Edge Edge
        {
            [System.Runtime.InteropServices.DispId(83979521)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

    }

}
