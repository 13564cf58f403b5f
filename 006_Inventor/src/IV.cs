/*
 * Declares the COM contracts a .NET client uses to drive a CAD application's title block layouts
 * on drawings and two kinds of part feature extent, all reached late-bound through IDispatch. The
 * collection interface gives indexed lookup, a count, foreach enumeration and creation by name,
 * and each definition it returns exposes naming, editing through a sketch, copying into another
 * drawing document, deletion and reference keys. The two enums supply the integer codes for
 * alignment and corner placement. The extent interfaces only describe an existing feature's end
 * condition: one returns its offset and target entity, the other gets or sets its direction and
 * terminating body.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{

	/// <summary>
	/// These values cross COM as plain ints, so each one must stay equal to the number the server
	/// expects; renumbering a member changes which alignment the server receives.
	/// </summary>
	[System.Runtime.InteropServices.Guid("792E9BEF-E25E-490F-8A64-2E6C6917F9B5")]
	public enum TitleBlockAlignmentEnum : int
	{
		kUpperLeftTitleBlockAlignment = 66817,
		kLowerLeftTitleBlockAlignment = 66818,
		kUpperRightTitleBlockAlignment = 66819,
		kLowerRightTitleBlockAlignment = 66820,
	}


	/// <summary>
	/// Every member is called through IDispatch::Invoke by its DispId, not by slot order, so each
	/// DispId must match the server's type library while the declaration order here has no effect.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("A907AEB7-A78F-11D5-8DF8-0010B541CAA8")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface TitleBlockDefinition
	{
		/// <summary>
		/// Type, Application and Parent reuse the same dispatch IDs in every interface in this
		/// file, so late-bound code can read them the same way from any of these objects.
		/// </summary>
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[DispId(2130706435)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(2130706433)]
		object Application
		{
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		/// <summary>
		/// The same _DrawingDocument type is what CopyTo takes as its target, so a definition's
		/// Parent can be passed straight to CopyTo on another definition.
		/// </summary>
		[DispId(2130706434)]
		_DrawingDocument Parent
		{
			[DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(117447173)]
		bool IsReferenced
		{
			[DispId(117447173)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(117447170)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Delete();

		[DispId(117447174)]
		DrawingSketch Sketch
		{
			[DispId(117447174)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(117447169)]
		string Name
		{
			[DispId(117447169)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
			[DispId(117447169)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      set;
		}

		/// <summary>
		/// The sketch comes back through the out parameter rather than as a return value, so
		/// callers must declare a variable to receive it.
		/// </summary>
		[DispId(117447171)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Edit([MarshalAs(UnmanagedType.Interface)][Out] out DrawingSketch Result);

		/// <summary>
		/// SaveChanges defaults to true; when SaveAsName is left out, C# passes Type.Missing, which
		/// COM interop sends as a missing-argument VARIANT.
		/// </summary>
		[DispId(117447172)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ExitEdit([In][Optional][DefaultParameterValue(true)] bool SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveAsName);

		/// <summary>
		/// Returns a TitleBlockDefinition; ReplaceExisting defaults to false when the caller leaves
		/// it out.
		/// </summary>
		[DispId(117447175)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		TitleBlockDefinition CopyTo([In][MarshalAs(UnmanagedType.Interface)] _DrawingDocument TargetDocument, [In] bool ReplaceExisting = false);

		[DispId(2130706452)]
		AttributeSets AttributeSets
		{
			[DispId(2130706452)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		/// <summary>
		/// The array is marshalled both ways as a SAFEARRAY of bytes, so the caller passes a byte[]
		/// by ref and reads the filled key from the same variable afterwards; KeyContext defaults
		/// to 0.
		/// </summary>
		[DispId(2130706454)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void GetReferenceKey([In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)][Out] ref byte[] ReferenceKey, [In] int KeyContext = 0);
	}


	/// <summary>
	/// Extends IEnumerable so foreach works on the collection, with GetEnumerator redeclared below
	/// so it is fetched through the dispatch interface.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("A907AEB5-A78F-11D5-8DF8-0010B541CAA8")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface TitleBlockDefinitions : IEnumerable
	{
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[DispId(2130706435)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(2130706433)]
		object Application
		{
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		/// <summary>
		/// Dispatch ID 0 makes this the default member, and the index crosses as a VARIANT, so the
		/// kinds of key accepted are decided by the server.
		/// </summary>
		[DispId(0)]
		TitleBlockDefinition this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(2130706438)]
		int Count
		{
			[DispId(2130706438)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		/// <summary>
		/// Dispatch ID -4 is the standard new-enum member; the custom marshaler wraps the returned
		/// COM enumerator as an IEnumerator, and the restricted flag hides it from browsing tools.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Takes the name for the new definition and returns the created TitleBlockDefinition.
		/// </summary>
		[DispId(117446913)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		TitleBlockDefinition Add([In][MarshalAs(UnmanagedType.BStr)] string Name);
	}


	/// <summary>
	/// These codes use a different numeric range from TitleBlockAlignmentEnum, so the two enums
	/// cannot be cast into each other.
	/// </summary>
	[Guid("A907AEA5-A78F-11D5-8DF8-0010B541CAA8")]
	public enum TitleBlockLocationEnum : int
	{
		kTopLeftPosition = 29441,
		kTopRightPosition = 29442,
		kBottomLeftPosition = 29443,
		kBottomRightPosition = 29444,
	}


	/// <summary>
	/// All members are read-only here, so this interface reports an extent but gives no way to
	/// change it.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("2C292AFE-8044-4E68-AB51-56340FBF0231")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ToHeightExtent
	{
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[DispId(2130706435)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(2130706433)]
		object Application
		{
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(2130706434)]
		PartFeature Parent
		{
			[DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(83996161)]
		Parameter Offset
		{
			[DispId(83996161)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		/// <summary>
		/// Typed only as an IDispatch object, so callers must cast or query it for a concrete
		/// interface before using its members.
		/// </summary>
		[DispId(83996162)]
		object ToEntity
		{
			[DispId(83996162)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}
	}


	/// <summary>
	/// Unlike ToHeightExtent, both members specific to this extent can be written.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("4E5273FA-20B0-41E3-BB29-03BB6C09B0FE")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ToNextExtent
	{
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[DispId(2130706435)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(2130706433)]
		object Application
		{
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		[DispId(2130706434)]
		PartFeature Parent
		{
			[DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
		}

		/// <summary>
		/// Direction can be both read and set through the same dispatch ID.
		/// </summary>
		[DispId(83919105)]
		PartFeatureExtentDirectionEnum Direction
		{
			[DispId(83919105)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
			[DispId(83919105)]
			[param: In]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      set;
		}

		/// <summary>
		/// The terminating body can be read, or replaced by assigning another SurfaceBody.
		/// </summary>
		[DispId(83919106)]
		SurfaceBody Terminator
		{
			[DispId(83919106)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      get;
			[DispId(83919106)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]      set;
		}
	}
}
