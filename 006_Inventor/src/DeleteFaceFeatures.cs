/*
 * Declares the late-bound dispatch collection through which a part's face-deleting features are
 * counted, indexed, enumerated and created. Count and the indexer read from the server, and
 * GetEnumerator lets foreach walk the same entries. Add creates a new DeleteFaceFeature from the
 * faces passed in and returns it.
 */
namespace Inventor
{
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Runtime.CompilerServices;
	
	
	/// <summary>
	/// Programming interface definition for DeleteFaceFeatures (91BDBCAB-AC12-4216-ACE4-4F561D7DD4BD).
	/// </summary>
	[ComImport()]
	[Guid("91BDBCAB-AC12-4216-ACE4-4F561D7DD4BD")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DeleteFaceFeatures : System.Collections.IEnumerable
	{
		
		#region Properties
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
		Inventor.ObjectTypeEnum Type
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
		object Application
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		
		/// <summary>
		/// DispId 0 makes this the default member, so COM clients can index the collection
		/// directly. The index travels as a VARIANT, so this signature does not fix its kind.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		Inventor.DeleteFaceFeature this[[System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index]
		{
			[System.Runtime.InteropServices.DispIdAttribute(0)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706438)]
		int Count
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706438)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Uses the standard COM enumerator DispId with a custom marshaler that wraps the server's
		/// IEnumVARIANT as an IEnumerator, which makes foreach work. FRestricted hides it from
		/// scripting callers.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute((System.Int16)(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted))]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custom" +
			"Marshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// FacesToDelete is sent as IDispatch, so it must be a COM object rather than a managed
		/// list. Heal is false when omitted, and the returned feature is typed as
		/// DeleteFaceFeature.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83953409)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		Inventor.DeleteFaceFeature Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object FacesToDelete, [System.Runtime.InteropServices.In()] bool Heal = false);
		#endregion
	}
}
