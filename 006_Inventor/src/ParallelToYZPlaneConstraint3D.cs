/*
 * Declares a late-bound COM interface through which client code reads a 3D sketch constraint that
 * holds one sketch entity relative to the YZ plane: its type, application, owning Sketch3D,
 * attribute sets and constrained entity, plus a byte key and deletion. Every member is reached
 * through IDispatch by its DispId, so the numbers, not the member order or names, decide which
 * call the host receives.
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
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("35BB39D2-FBCF-4780-BC9C-6CF50B268EED")]
   [TypeLibType(TypeLibTypeFlags.FDispatchable)]
   public interface ParallelToYZPlaneConstraint3D
   {
      /// <summary>
      /// This DispId and the other common ones are shared with the proxy and the Z-axis constraint,
      /// so late-bound code dispatches the same way on all of them.
      /// </summary>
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
      /// ReferenceKey goes both ways as a SAFEARRAY of unsigned bytes, so callers read the key from
      /// their variable after the call; leaving out KeyContext sends 0.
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
      /// Typed as the general SketchEntity3D, unlike the Z-axis constraint, whose member is
      /// SketchLine3D under another DispId.
      /// </summary>
      [DispId(84060929)]
      SketchEntity3D Entity
      {
         [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
         [DispId(84060929)]
         [return: MarshalAs(UnmanagedType.Interface)]
         
         get;
      }
   }
}
