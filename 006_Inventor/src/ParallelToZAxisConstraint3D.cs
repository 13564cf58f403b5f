/*
 * Declares a late-bound COM interface for a 3D sketch constraint on a single SketchLine3D relative
 * to the Z axis. It exposes the same common members as the YZ-plane constraint (type, application,
 * parent sketch, attribute sets, deletion and reference key) under the same DispIds, so generic
 * code can treat both alike. Only the constrained member differs: Line, with its own DispId,
 * stands in place of Entity.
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
   [TypeLibType(TypeLibTypeFlags.FDispatchable)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("50FB8693-BA00-47C5-BD0B-D03F1B545354")]
   public interface ParallelToZAxisConstraint3D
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
      /// The byte array is passed by reference and marshalled both ways as a SAFEARRAY of VT_UI1,
      /// so callers read the key from their variable after the call; KeyContext defaults to 0.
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
      /// <summary>
      /// Typed SketchLine3D, so callers use line members directly without casting; its DispId
      /// differs from the YZ-plane Entity, so the two are not interchangeable by DispId.
      /// </summary>
      [DispId(84060417)]
      SketchLine3D Line
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(84060417)]
         [return: MarshalAs(UnmanagedType.Interface)]
         
         get;
      }
   }
}
