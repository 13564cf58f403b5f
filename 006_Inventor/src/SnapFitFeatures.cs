/*
 * Exposes snap fit features to managed code as a late-bound COM collection that can be enumerated,
 * counted and indexed. GetEnumerator uses the standard DISPID_NEWENUM value of -4 together with a
 * custom marshaler that wraps the returned IEnumVARIANT as an IEnumerator, so foreach works on
 * this interface. It is flagged FRestricted, which hides it from scripting clients that use
 * _NewEnum directly. Items come back as SnapFitFeature, not SnapFitFeatureProxy.
 */
namespace Inventor
{
	/// <summary>Used to access SnapFitFeature objects.</summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("ED254D15-6E11-409A-83A0-BB085F017204")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface SnapFitFeatures : System.Collections.IEnumerable
	{
		#region Class SnapFitFeatures Members
		
		#region Method GetEnumerator
		/// <summary>Returns &apos;_NewEnum&apos;.</summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator();
		#endregion 

		#region Property Type
		/// <summary>Returns the type of this object.</summary>
		[System.Runtime.InteropServices.DispId(2130706435)]
		ObjectTypeEnum Type
		{
			// Type uses the same DispId as Type on the proxy interface, so code that checks
			// ObjectTypeEnum works the same way on both.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(2130706435)]
			get;
		}
		#endregion 
		
		#region Property Application
		/// <summary>Returns the Inventor application.</summary>
		[System.Runtime.InteropServices.DispId(2130706433)]
		object Application
		{
			// Application is again a raw IDispatch returned as object, so callers cast it before
			// use.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(2130706433)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		#endregion 
		
		#region Property Count
		/// <summary>Returns the number of items in the collection.</summary>
		[System.Runtime.InteropServices.DispId(2130706438)]
		int Count
		{
			// Count is fetched with a fresh IDispatch call on every read, so it reflects the
			// collection at the moment of the call rather than a cached number.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(2130706438)]
			get;
		}
		#endregion 
		
		#region Property Item
		/// <summary>Returns a specific item based on index.</summary>
		[System.Runtime.InteropServices.DispId(0)]
		Inventor.SnapFitFeature this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index]
		{
			// The indexer uses DispId 0, the COM default member, so late-bound callers can index
			// the collection directly. Index is sent as a VARIANT, so the COM side decides which
			// index types it accepts.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(0)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion
		#endregion
	}
}
