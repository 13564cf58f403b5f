/*
 * Declares the dispatch collection that lists existing corner-round features and creates new ones.
 * Creating a feature takes two calls in order: CreateCornerRoundDefinition turns an EdgeCollection
 * and a radius into a CornerRoundDefinition, and Add turns that definition into a
 * CornerRoundFeature. GetEdgesFromFeature can supply the edges from an existing PartFeature. The
 * indexer, Count and GetEnumerator read the features already present, and the host runs every call
 * by dispatch id.
 */
using System.Collections;

namespace Inventor
{
	
	
	/// <summary>
	/// Inheriting IEnumerable lets foreach walk the collection; the GetEnumerator declared below
	/// hides the inherited one and is the one the runtime binds to the host.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("5908F091-036B-49E5-9685-3228EB2EE3E2")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface CornerRoundFeatures : System.Collections.IEnumerable
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
		Inventor.ObjectTypeEnum Type
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
		object Application
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// DispId 0 marks the default member, so late-bound callers reach it without naming it.
		/// Index crosses as a VARIANT, so the host decides which kinds of key it accepts, not the
		/// compiler.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		Inventor.CornerRoundFeature this[[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Index]
		{
			[System.Runtime.InteropServices.DispIdAttribute(0)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// Read-only and fetched from the host on each access, so it reflects features added since
		/// the last read.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706438)]
		int Count
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706438)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// DispId -4 is the standard COM id for a collection's enumerator. The custom marshaler
		/// wraps the host's IEnumVARIANT as an IEnumerator, and FRestricted keeps the member from
		/// macro callers while foreach still uses it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Takes a definition from CreateCornerRoundDefinition and returns the new feature as a COM
		/// interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(150999553)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		Inventor.CornerRoundFeature Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Inventor.CornerRoundDefinition CornerRoundDefinition);
		
		/// <summary>
		/// Radius crosses as a VARIANT, so the interface does not fix its type and only the host
		/// checks it. The returned definition is the input to Add.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(150999554)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		Inventor.CornerRoundDefinition CreateCornerRoundDefinition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Inventor.EdgeCollection CornerEdges, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Radius);
		
		/// <summary>
		/// Takes any PartFeature and returns an EdgeCollection, the same type that
		/// CreateCornerRoundDefinition expects for CornerEdges.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(150999555)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		Inventor.EdgeCollection GetEdgesFromFeature([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Inventor.PartFeature Feature);
	}
}
