/*
 * Declares a dispatch-only COM interface that lets managed code read and delete a sketch offset
 * constraint reached through an assembly occurrence, plus an enum of corner closure kinds. Every
 * member is called by its DispId number through IDispatch, and results are marshalled back as
 * interfaces.
 */
namespace Inventor 
{
 using System.Runtime.InteropServices;

 /// <summary>
 /// ComImport with this Guid binds the interface to an existing COM object, and IDispatch-only
 /// binding means the DispIds below must match the server's numbers.
 /// </summary>
 [ComImport,
  GuidAttribute("C7A68CD7-14FA-11D6-8E01-0010B541CAA8"),
  TypeLibType(TypeLibTypeFlags.FDispatchable),
  InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
public interface OffsetConstraintProxy
 {

  [DispIdAttribute(0x7F000003)]
  ObjectTypeEnum Type
  {[DispIdAttribute(0x7F000003)]get;}

  [DispIdAttribute(0x7F000001)]
  object Application
  {[return: MarshalAs(UnmanagedType.IDispatch)]
   [DispIdAttribute(0x7F000001)]get;}

  [DispIdAttribute(0x7F000002)]
  Sketch Parent
  {[return: MarshalAs(UnmanagedType.Interface)]
   [DispIdAttribute(0x7F000002)]get;}

  [DispIdAttribute(0x05005401)]
  void Delete();

  [DispIdAttribute(0x7F000014)]
  AttributeSets AttributeSets
  {[return: MarshalAs(UnmanagedType.Interface)]
   [DispIdAttribute(0x7F000014)]get;}

  /// <summary>
  /// The key comes back through the ref byte array, marshalled as a SafeArray of unsigned bytes;
  /// KeyContext is 0 when omitted.
  /// </summary>
  [DispIdAttribute(0x7F000016)]
  void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] 
   ref byte[] ReferenceKey, 
   [In] int KeyContext = 0);

  [DispIdAttribute(0x05005402)]
  bool Deletable
  {[DispIdAttribute(0x05005402)]get;}

  [DispIdAttribute(0x05003B01)]
  SketchEntity EntityOne
  {[return: MarshalAs(UnmanagedType.Interface)]
   [DispIdAttribute(0x05003B01)]get;}

  [DispIdAttribute(0x05003B02)]
  SketchEntity EntityTwo
  {[return: MarshalAs(UnmanagedType.Interface)]
   [DispIdAttribute(0x05003B02)]get;}

  [DispIdAttribute(0x05003B03)]
  SketchEntity EntityThree
  {[return: MarshalAs(UnmanagedType.Interface)]
   [DispIdAttribute(0x05003B03)]get;}

  [DispIdAttribute(0x05003B04)]
  SketchEntity EntityFour
  {[return: MarshalAs(UnmanagedType.Interface)]
   [DispIdAttribute(0x05003B04)]get;}

  /// <summary>
  /// NativeObject gives the underlying constraint itself, while ContainingOccurrence gives the
  /// occurrence this proxy is viewed through.
  /// </summary>
  [DispIdAttribute(0x04001431)]
  OffsetConstraint NativeObject
  {[return: MarshalAs(UnmanagedType.Interface)]
   [DispIdAttribute(0x04001431)]get;}

  [DispIdAttribute(0x04001433)]
  ComponentOccurrence ContainingOccurrence
  {[return: MarshalAs(UnmanagedType.Interface)]
   [DispIdAttribute(0x04001433)]get;}


 }

 /// <summary>
 /// These numeric values cross the COM boundary unchanged, so they must not be renumbered.
 /// </summary>
 [GuidAttribute("516C1EE5-5B3C-419D-9AC4-4EA452D07FB4")]
public enum OffsetCornerClosureTypeEnum
 {

   kCircularCornerClosure = 96257,

   kLinearCornerClosure = 96258,

   kExtendCornerClosure = 96259

 }

}
