/*
 * Declares the dispatch interface for a set of model entities that the host shows highlighted in
 * one color. AddItem adds entities one at a time as IDispatch objects, and AddMultipleItems adds
 * them in bulk from an ObjectCollection. Remove takes a VARIANT index. The color can be handled as
 * three integers through the hidden GetColor and SetColor, or as a Color object through the Color
 * property. Enumeration uses the DispId -4 member, whose marshaler exposes IEnumVARIANT as
 * IEnumerator.
 */
namespace Inventor
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using Inventor;

	/// <summary>
	/// Wrapper interface for the COM Interface Inventor::HighlightSet
	/// </summary>
	[ComImport]
	[Guid("545F2567-592E-45DA-A262-77BD7E546F7A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface HighlightSet : IEnumerable
	{

		#region Methods

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.Remove
		/// </summary>
		[DispId(50366978)]
		void Remove(
			[In] [MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.Clear
		/// </summary>
		[DispId(50366979)]
		void Clear();

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.Delete
		/// </summary>
		[DispId(50366980)]
		void Delete();

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.AddItem
		/// </summary>
		[DispId(50366977)]
		void AddItem(
			[In][MarshalAs(UnmanagedType.IDispatch)] object Entity);

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.GetColor
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(50366981)]
		void GetColor(
			out int Red, 
			out int Green, 
			out int Blue);

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.SetColor
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(50366982)]
		void SetColor(
			[In] int Red, 
			[In] int Green, 
			[In] int Blue);

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.GetEnumerator
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.AddMultipleItems
		/// </summary>
		[DispId(50366984)]
		void AddMultipleItems(
			[In][MarshalAs(UnmanagedType.Interface)] ObjectCollection Entities);
		#endregion

		#region Properties

		/// <summary>
		/// Wrapper method for this[System.Int32]
		/// </summary>
		[DispId(0)]
		object this[
			[In] int Index]
		{
			// Unlike the hem collection's indexer, this one takes a plain int and returns each
			// item as late-bound IDispatch, so the item must be cast to the entity's own
			// interface.
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.Type
		/// </summary>
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.Count
		/// </summary>
		[DispId(2130706438)]
		int Count
		{
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HighlightSet.Color
		/// </summary>
		[DispId(50366983)]
		Color Color
		{
			// Color passes as a COM interface pointer in both directions, whereas GetColor and
			// SetColor pass red, green and blue as separate ints.
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		#endregion
	}
}
