/*
 * Declares one boundary loop of a patch, reached through IDispatch by DispId. BoundaryPath holds
 * the loop's path object as a late-bound IDispatch reference. The per-edge methods each take a
 * BoundaryPathEntity that picks one edge. They then read or write that edge's condition or tangent
 * weight, so edges in the same loop can differ. Type and Application use the same dispatch ids as
 * the feature and collection interfaces.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("4DF199B9-D7C8-4770-9954-2EFF94867CEC"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BoundaryPatchLoop
    {
        [DispId(0x7F000003)]
        ObjectTypeEnum Type
        {
            [DispId(0x7F000003), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The getter and setter share one DispId because IDispatch tells them apart by invoke
        /// kind, not by id. Giving them different ids would send one of them to another member.
        /// </summary>
        [DispId(0x5019601)]
        object BoundaryPath
        {
            [DispId(0x5019601), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
            [DispId(0x5019601), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(0x7F000001)]
        object Application
        {
            [DispId(0x7F000001), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The weight travels as a VARIANT in both directions, so its numeric type is not fixed
        /// here. SetBoundaryTangentWeight takes the same entity and VARIANT, so a value read here
        /// can be written back unchanged.
        /// </summary>
        [DispId(0x5019605), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBoundaryTangentWeight([In, MarshalAs(UnmanagedType.IDispatch)] object BoundaryPathEntity);
        [DispId(0x5019606), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBoundaryTangentWeight([In, MarshalAs(UnmanagedType.IDispatch)] object BoundaryPathEntity, [In, MarshalAs(UnmanagedType.Struct)] object BoundaryPathTangentWeight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5019604)]
        void Delete();
        /// <summary>
        /// The condition is read per entity, so each edge of the loop is queried on its own.
        /// SetBoundaryCondition pairs with this method through the same entity argument.
        /// </summary>
        [DispId(0x5019602), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        BoundaryPatchConditionEnum GetBoundaryCondition([In, MarshalAs(UnmanagedType.IDispatch)] object BoundaryPathEntity);
        [DispId(0x5019603), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBoundaryCondition([In, MarshalAs(UnmanagedType.IDispatch)] object BoundaryPathEntity, [In] BoundaryPatchConditionEnum BoundaryPathCondition);
    }
}
