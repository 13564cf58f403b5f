/*
 * Declares the dispatch interface for the host's collection of hem features, through which .NET
 * code counts, indexes, enumerates and creates hems. Creating a hem takes two calls in order:
 * CreateHemDefinition builds a HemDefinition from an EdgeCollection, and Add then turns that
 * definition into a HemFeature. Enumeration goes through the DispId -4 member, whose custom
 * marshaler wraps the COM IEnumVARIANT as a .NET IEnumerator so that foreach works.
 */
namespace Inventor
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using Inventor;

	/// <summary>
	/// Wrapper interface for the COM Interface Inventor::HemFeatures
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("DF566DD8-E3A3-45E3-844D-78F8C072ECDC")]
	public interface HemFeatures : IEnumerable
	{

		#region Methods

		/// <summary>
		/// Wrapper method for Inventor::HemFeatures.GetEnumerator
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Wrapper method for Inventor::HemFeatures.Add
		/// </summary>
		[DispId(150998273)]
		[return: MarshalAs(UnmanagedType.Interface)]
		HemFeature Add(
			[In] [MarshalAs(UnmanagedType.Interface)] HemDefinition HemDefinition);

		/// <summary>
		/// Wrapper method for Inventor::HemFeatures.CreateHemDefinition
		/// </summary>
		[DispId(150998274)]
		[return: MarshalAs(UnmanagedType.Interface)]
		HemDefinition CreateHemDefinition(
			[In] [MarshalAs(UnmanagedType.Interface)] EdgeCollection Edges);
		#endregion

		#region Properties

		/// <summary>
		/// Wrapper method for Inventor::HemFeatures.Type
		/// </summary>
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatures.Application
		/// </summary>
		[DispId(2130706433)]
		object Application
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Wrapper method for this[System.Object]
		/// </summary>
		[DispId(0)]
		HemFeature this[
			[In] [MarshalAs(UnmanagedType.Struct)] object Index]
		{
			// The index is marshaled as a VARIANT, so the caller's value is handed to the COM
			// object without conversion. DispId 0 makes this indexer the collection's default
			// member.
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatures.Count
		/// </summary>
		[DispId(2130706438)]
		int Count
		{
			get;
		}
		#endregion
	}
}
