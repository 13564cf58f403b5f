/*
 * Declares the assembly-context counterpart of the YZ-plane constraint interface. It repeats every
 * native member under the same DispIds and adds NativeObject and ContainingOccurrence. A caller
 * holding a proxy reads the same properties as on the native constraint, then follows NativeObject
 * to the ParallelToYZPlaneConstraint3D itself and ContainingOccurrence to the ComponentOccurrence
 * it is reached through. Calls bind late through IDispatch, so each DispId must match the host's
 * type library exactly or the call reaches the wrong member or fails.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using stdole;
using System.Runtime.CompilerServices;

namespace Inventor
{
   [ComImport()]
   [Guid("78671AF0-CC9B-4046-B21E-2FC5F075769F")]
   [TypeLibType(TypeLibTypeFlags.FDispatchable)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ParallelToYZPlaneConstraint3DProxy
   {
      [DispId(2130706435)]
      ObjectTypeEnum Type
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(2130706435)]
         
         get;
      }
      /// <summary>
      /// Comes back as a bare IDispatch typed object, so callers cast it or use late binding to
      /// reach its members.
      /// </summary>
      [DispId(2130706433)]
      object Application
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(2130706433)]
         [return: MarshalAs(UnmanagedType.IDispatch)]
         
         get;
      }
      [DispId(2130706434)]
      Sketch3D Parent
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(2130706434)]
         [return: MarshalAs(UnmanagedType.Interface)]
         
         get;
      }
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(83941633)]
      void Delete();
      [DispId(2130706452)]
      AttributeSets AttributeSets
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(2130706452)]
         [return: MarshalAs(UnmanagedType.Interface)]
         
         get;
      }

      /// <summary>
      /// Same in/out SAFEARRAY-of-bytes marshalling as on the native interface; omitting KeyContext
      /// sends 0.
      /// </summary>
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(2130706454)]
      void GetReferenceKey([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] [In, Out] ref byte[] ReferenceKey, [In] [Optional, DefaultParameterValue(0)] int KeyContext);
      [DispId(83941634)]
      bool Deletable
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(83941634)]
         
         get;
      }
      [DispId(84060929)]
      SketchEntity3D Entity
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(84060929)]
         [return: MarshalAs(UnmanagedType.Interface)]
         
         get;
      }
      /// <summary>
      /// Returns the native ParallelToYZPlaneConstraint3D interface as a COM interface pointer,
      /// giving the path from this proxy back to the plain constraint.
      /// </summary>
      [DispId(67114033)]
      ParallelToYZPlaneConstraint3D NativeObject
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(67114033)]
         [return: MarshalAs(UnmanagedType.Interface)]
         
         get;
      }
      /// <summary>
      /// Paired with NativeObject, this gives both halves of the proxy: the constraint and the
      /// occurrence it is seen through.
      /// </summary>
      [DispId(67114035)]
      ComponentOccurrence ContainingOccurrence
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(67114035)]
         [return: MarshalAs(UnmanagedType.Interface)]
         
         get;
      }
   }
}
