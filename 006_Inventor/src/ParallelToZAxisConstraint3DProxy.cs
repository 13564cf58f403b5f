/*
 * Declares the assembly-context counterpart of the Z-axis constraint interface, repeating its
 * members, Line included, under identical DispIds and adding NativeObject and
 * ContainingOccurrence. Client code can read the constrained line and parent sketch from the
 * proxy, reach the native ParallelToZAxisConstraint3D through NativeObject and get the
 * ComponentOccurrence through ContainingOccurrence. All calls go through IDispatch by DispId, so a
 * DispId that differs from the host's type library would reach the wrong member or fail.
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
   [Guid("54759E01-984F-4540-8D3F-82EB1EA6BDD6")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [TypeLibType(TypeLibTypeFlags.FDispatchable)]
   public interface ParallelToZAxisConstraint3DProxy
   {
      [DispId(2130706435)]
      ObjectTypeEnum Type
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(2130706435)]
         
         get;
      }
      [DispId(2130706433)]
      object Application
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(2130706433)]
         [return: MarshalAs(UnmanagedType.IDispatch)]
         
         get;
      }
      /// <summary>
      /// Same Sketch3D type and DispId as on the native interface, so one late-bound call serves
      /// both.
      /// </summary>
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
      /// In/out SAFEARRAY-of-bytes marshalling as elsewhere; the caller reads the key from its
      /// variable after the call, and KeyContext defaults to 0.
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
      [DispId(84060417)]
      SketchLine3D Line
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(84060417)]
         [return: MarshalAs(UnmanagedType.Interface)]
         
         get;
      }
      /// <summary>
      /// Uses the same DispId as NativeObject on the YZ-plane proxy, so one late-bound routine can
      /// fetch the native constraint from either proxy kind; the result is typed
      /// ParallelToZAxisConstraint3D.
      /// </summary>
      [DispId(67114033)]
      ParallelToZAxisConstraint3D NativeObject
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(67114033)]
         [return: MarshalAs(UnmanagedType.Interface)]
         
         get;
      }
      /// <summary>
      /// Also shares its DispId with the YZ-plane proxy and returns a ComponentOccurrence interface
      /// pointer.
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
