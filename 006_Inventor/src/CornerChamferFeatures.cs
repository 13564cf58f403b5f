/*
 * Declares the dispatch-only collection of corner chamfer features in a part, which both lists
 * existing features and creates new ones. Creation takes two calls: CreateCornerChamferDefinition
 * builds a definition from corner edges and a distance, then Add turns that definition into a
 * feature and returns it.
 */
namespace Inventor
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport()]
	[Guid("AB61EB61-7785-4854-9498-8210B3DA80B2")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface CornerChamferFeatures : IEnumerable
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
		/// Index is a VARIANT, so the host decides which key types it accepts; DispId 0 makes this
		/// the collection's default member.
		/// </summary>
		[DispId(0)]
		CornerChamferFeature this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			get;
		}
		
		[DispId(2130706438)]
		int Count
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706438)]
			get;
		}
		
		/// <summary>
		/// The custom marshaler wraps the host's enumerator as an IEnumerator, which lets foreach
		/// walk the collection; new hides the inherited IEnumerable member.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(151000065)]
		CornerChamferFeature Add([In, MarshalAs(UnmanagedType.Interface)] CornerChamferDefinition CornerChamferDefinition);
		
		/// <summary>
		/// CornerEdges goes as an IDispatch object and Distance as a VARIANT, so the host checks
		/// their types rather than the compiler.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(151000066)]
		CornerChamferDefinition CreateCornerChamferDefinition([In, MarshalAs(UnmanagedType.IDispatch)] object CornerEdges, [In, MarshalAs(UnmanagedType.Struct)] object Distance);
	}
}
