/*
 * Declares the COM collection of cut features, with count, enumeration, lookup by index and
 * creation. A new cut is built in two steps: CreateCutDefinition from a sketch profile, then Add
 * with that definition, which returns the created feature.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
	[Guid("994CF5C9-F097-43AB-8741-76D5DD3DC2BA")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface CutFeatures : IEnumerable
	{
		ObjectTypeEnum Type { [DispId(2130706435)] get; }

		object Application
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(2130706433)]
			get;
		}

		/// <summary>
		/// DispId -4 with this marshaler turns the server's enumerator into an IEnumerator, so
		/// foreach works over the collection.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// The index crosses as a VARIANT, and DispId 0 makes this the default member.
		/// </summary>
		CutFeature this[[MarshalAs(UnmanagedType.Struct)] [In] object Index]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			get;
		}

		int Count { [DispId(2130706438)] get; }

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(150997761)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		CutFeature Add([In] [MarshalAs(UnmanagedType.Interface)] CutDefinition CutDefinition);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(150997762)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		CutDefinition CreateCutDefinition([In] [MarshalAs(UnmanagedType.Interface)] Profile Profile);
	}
}
