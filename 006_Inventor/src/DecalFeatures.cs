/*
 * Exposes a part's set of decals as a COM collection that can be counted, indexed, enumerated and
 * added to. Every call goes through IDispatch by DispId, and Add returns the new DecalFeature that
 * it creates from an image and a face.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
	[ComImport, Guid("0218B59B-0CE5-4CA1-9A3B-F7D266C4E75F"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DecalFeatures : IEnumerable
	{
		[DispId(0x7F000003)]
		ObjectTypeEnum Type { [DispId(0x7F000003), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

		[DispId(0x7F000001)]
		object Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7F000001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

		/// <summary>
		/// DispId 0 makes this the default member. Index is passed as a VARIANT, so the server
		/// decides which index types it accepts.
		/// </summary>
		[DispId(0x00000000)]
		DecalFeature this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x00000000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x7F000006)]
		int Count { [DispId(0x7F000006), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// DispId -4 is the standard COM new-enum member, and the custom marshaler turns the
		/// server's IEnumVARIANT into an IEnumerator, which lets foreach walk the decals. The new
		/// keyword hides the IEnumerable method so that this COM member is the one used.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		// --- Methods ---

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05010501)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DecalFeature Add([In, MarshalAs(UnmanagedType.Interface)] SketchImage Image, [In, MarshalAs(UnmanagedType.Interface)] Face Face, [In, Optional, DefaultParameterValue(false)] bool WrapFace, [In, Optional, DefaultParameterValue(true)] bool ChainFaces);
	}

}
