/*
 * Declares the dispatch interface through which .NET code reaches the dynamic simulations of a
 * component definition. Besides Type and Application, which it shares with the other interfaces
 * here, it exposes the DynamicSimulations collection and the owning definition through Parent.
 * Every call goes through IDispatch by DispId.
 */
namespace Inventor
{
	/// <summary>
	///Provides access to the dynamic simulations.
	///</summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.GuidAttribute("7771DA50-AFDF-4E9A-9055-1CAA9B9CFFE5")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	public  interface SimulationManager
	{
		///<sumamry>
		/// Returns the type of this object.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706435)]
		ObjectTypeEnum Type
		{
			// This is the same DispId used for Type on the other interfaces in this document.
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
			// Returned as bare IDispatch and typed as object, so a cast is needed to use
			// application members.
			[System.Runtime.InteropServices.DispId(2130706433)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns an <see cref="Inventor.DynamicSimulations"/>  object.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(100701441)]
		Inventor.DynamicSimulations DynamicSimulations
		{
			// The only member specific to this manager. The collection comes back as an interface
			// pointer and is read again through IDispatch on each access.
			[System.Runtime.InteropServices.DispId(100701441)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.ComponentDefinition"/> for the parent of the manager.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706434)]
		Inventor.ComponentDefinition Parent
		{
			// Leads from the manager back to the definition that owns it. The result has the
			// general ComponentDefinition type, so more specific members need a cast.
			[System.Runtime.InteropServices.DispId(2130706434)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

	}
}
