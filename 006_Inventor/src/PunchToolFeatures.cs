/*
 * Declares the late-bound COM collection of punch features, which counts, indexes, enumerates and
 * adds them. A feature is made by first turning a file into an iFeatureDefinition with
 * CreateiFeatureDefinition, then passing that definition with an ObjectCollection of centre points
 * to Add.
 */
namespace Inventor
{
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	[ComImport()]
	[Guid("C08C777F-2E1B-469D-A1A7-E379ED046444")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface PunchToolFeatures : System.Collections.IEnumerable
	{
		
		#region functions
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706435)]
			get;
		}
		
		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		
		/// <summary>
		/// DispId 0 makes this the default member; Index is passed as a VARIANT.
		/// </summary>
		[DispId(0)]
		PunchToolFeature this[[In] [MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2130706438)]
		int Count
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706438)]
			get;
		}
		
		/// <summary>
		/// DispId -4 asks the object for its IEnumVARIANT, and the custom marshaler wraps that as
		/// an IEnumerator, which is what lets foreach walk the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		
		/// <summary>
		/// Hidden from type-library browsers; it takes the same first three arguments as Add but
		/// has no AcrossBends argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(151002113)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PunchToolFeature _Add([In] [MarshalAs(UnmanagedType.Interface)] ObjectCollection PunchCenterPoints, [In] [MarshalAs(UnmanagedType.Interface)] iFeatureDefinition Definition, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Angle);
		
		/// <summary>
		/// Angle may be omitted, and AcrossBends is false when left out.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(151002115)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PunchToolFeature Add([In] [MarshalAs(UnmanagedType.Interface)] ObjectCollection PunchCenterPoints, [In] [MarshalAs(UnmanagedType.Interface)] iFeatureDefinition Definition, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Angle, [In] bool AcrossBends = false);
		
		/// <summary>
		/// The path crosses as a BSTR; the returned definition is the type that Add expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(151002114)]
		[return: MarshalAs(UnmanagedType.Interface)]
		iFeatureDefinition CreateiFeatureDefinition([In] [MarshalAs(UnmanagedType.BStr)] string FullFileName);
		#endregion
    }
}
