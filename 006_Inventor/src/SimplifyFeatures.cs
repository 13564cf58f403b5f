/*
 * Declares the dispatch interface for an ordered collection of simplify features, letting .NET
 * code count, index, enumerate and create them. Creation takes two steps. CreateDefinition returns
 * a SimplifyDefinition to fill in, then Add takes that definition and returns the new
 * SimplifyFeature. Enumeration reaches the application's own enumerator through a custom
 * marshaler, which is what makes foreach work on this collection.
 */
namespace Inventor
{
	/// <summary>
	///Ordered collection of <see cref="Inventor.SimplifyFeature"/>  objects that supports creating <see cref="Inventor.SimplifyFeature"/>  objects and <see cref="Inventor.SimplifyDefinition"/>  objects.
	///<br>A SimplifyFeature is created using the <see cref="SimplifyFeatures.Add(Inventor.SimplifyDefinition)"/>  method.</br>
	///</summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.GuidAttribute("CC8868D4-A372-4F9D-B1C8-4E66C37BD6F6")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	public  interface SimplifyFeatures :System.Collections.IEnumerable
	{
		///<sumamry>
		/// Returns the type of this object.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706435)]
		ObjectTypeEnum Type
		{
			// This DispId matches Type on the proxy and manager interfaces, so the common members
			// are invoked by the same number whatever the object.
			[System.Runtime.InteropServices.DispId(2130706435)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.Application"/> object.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706433)]
		object Application
		{
			// Returned as bare IDispatch and typed as object. Cast it to use members of the
			// application object.
			[System.Runtime.InteropServices.DispId(2130706433)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		/// <summary>
		/// DispId 0 is the dispatch default member, so COM clients reach this indexer when they
		/// index the collection directly. Index is marshaled as a VARIANT, so which kinds of key
		/// are accepted is decided by the application.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		Inventor.SimplifyFeature this[[System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Struct)] object Index]
		{
			// The getter repeats DispId 0 so the default-member call matches the indexer. The item
			// comes back as a SimplifyFeature interface pointer.
			[System.Runtime.InteropServices.DispId(0)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the number of objects in the collection.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706438)]
		int Count
		{
			// Count is read afresh through IDispatch on each access. A loop bound copied into a
			// local variable before calling Add will not include the features added afterwards.
			[System.Runtime.InteropServices.DispId(2130706438)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard COM new-enumerator member, and FRestricted hides it from
		/// scripting clients. The custom marshaler wraps the returned IEnumVARIANT as a managed
		/// IEnumerator. The new keyword redeclares IEnumerable.GetEnumerator, so foreach over this
		/// interface binds to the COM member.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return:System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		new System.Collections.IEnumerator GetEnumerator();

		///<sumamry>
		/// Creates a new <see cref="Inventor.SimplifyFeature"/>  object from the given definition and returns a reference to that object.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(84088321)]
		[return:System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		Inventor.SimplifyFeature Add([System.Runtime.InteropServices.InAttribute,System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]Inventor.SimplifyDefinition pDefinition);
		///<sumamry>
		/// Returns a new <see cref="Inventor.SimplifyDefinition"/>  object for creating a new SimplifyFeature with the <see cref="Inventor.SimplifyFeatures.Add(Inventor.SimplifyDefinition)"/> method.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(84088322)]
		[return:System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		Inventor.SimplifyDefinition CreateDefinition();
	}
}
