/*
 * Declares a read-only dispatch interface for one hem definition. Parent leads back to the owning
 * HemDefinition, while Gap and Length each return a Parameter object. None of its properties has a
 * setter, so this interface itself changes nothing, and every read goes through IDispatch by
 * DispId.
 */
namespace Inventor
{
	/// <summary>
	///This object represents a single hem definition.
	///</summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.GuidAttribute("BB5A14E9-4213-4965-9B76-F9B33C807FB3")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	public  interface SingleHemDefinition
	{
	///<sumamry>
	/// Returns the <see cref="Inventor.HemDefinition"/> for the parent of the SingleHemDefinition.
	///</sumamry>
	[System.Runtime.InteropServices.DispId(2130706434)]
	Inventor.HemDefinition Parent
	{
		// Parent is typed HemDefinition here, unlike the ComponentDefinition returned by Parent on
		// the other interfaces, yet it keeps the same DispId.
		[System.Runtime.InteropServices.DispId(2130706434)]
		[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		get;
	}

	///<sumamry>
	/// Returns the <see cref="Inventor.Parameter"/> for the gap of the hem.
	///</sumamry>
	[System.Runtime.InteropServices.DispId(151014657)]
	Inventor.Parameter Gap
	{
		// Returns a Parameter object, not a number, so the gap value is read from that parameter.
		// The property has no setter.
		[System.Runtime.InteropServices.DispId(151014657)]
		[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		get;
	}

	///<sumamry>
	/// Returns the <see cref="Inventor.Parameter"/> for the length of the hem.
	///</sumamry>
	[System.Runtime.InteropServices.DispId(151014658)]
	Inventor.Parameter Length
	{
		// Declared the same way as Gap but under the next DispId. The Parameter is returned as an
		// interface pointer.
		[System.Runtime.InteropServices.DispId(151014658)]
		[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		get;
	}

	}
}
