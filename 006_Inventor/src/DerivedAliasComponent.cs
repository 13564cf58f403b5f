/*
 * Declares a late-bound dispatch interface for a derived component whose geometry comes from an
 * external surface-model file. It reports the file's location, whether the link is live or
 * embedded, and which features it produced. As with the feature interfaces, each call goes by
 * DispId through IDispatch to the application. BreakLinkToFile, Delete and SetEndOfPart are the
 * only members that act on the component. Everything else is read-only, including Name, which has
 * no setter here.
 */
namespace Inventor
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	
	/// <summary>
	/// Programming interface definition for DerivedAliasComponent (61B9A367-8CCB-4868-A573-CCE62C5C35B6).
	/// </summary>
	[ComImport()]
	[Guid("61B9A367-8CCB-4868-A573-CCE62C5C35B6")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DerivedAliasComponent
	{
		
		#region Properties
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
		object Application
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
		Inventor.ObjectTypeEnum Type
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706434)]
		Inventor.ComponentDefinition Parent
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706434)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Read-only. BreakLinkToFile is the member here that acts on the link, and nothing in this
		/// interface re-creates one.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83929858)]
		bool LinkedToFile
		{
			[System.Runtime.InteropServices.DispIdAttribute(83929858)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// Typed document descriptor. ReferencedFile is a hidden, differently typed member
		/// returning file information.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83929863)]
		Inventor.DocumentDescriptor ReferencedDocumentDescriptor
		{
			[System.Runtime.InteropServices.DispIdAttribute(83929863)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706452)]
		Inventor.AttributeSets AttributeSets
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706452)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706453)]
		Inventor.HealthStatusEnum HealthStatus
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706453)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83929860)]
		string Name
		{
			[System.Runtime.InteropServices.DispIdAttribute(83929860)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// Read-only flag, read separately from LinkedToFile, so each is its own call to the
		/// server.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83929862)]
		bool IsEmbedded
		{
			[System.Runtime.InteropServices.DispIdAttribute(83929862)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// FHidden hides it from browsers, but it can still be called.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83929859)]
		Inventor.ReferencedFileDescriptor ReferencedFile
		{
			[System.Runtime.InteropServices.DispIdAttribute(83929859)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Untyped ObjectsEnumerator, so each resulting feature must be cast by the caller.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(84007937)]
		Inventor.ObjectsEnumerator ResultFeatures
		{
			[System.Runtime.InteropServices.DispIdAttribute(84007937)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Read-only path returned as a BSTR as the server reports it, with no checking on this
		/// side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(84007939)]
		string ReferencedAliasFullFilename
		{
			[System.Runtime.InteropServices.DispIdAttribute(84007939)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Takes no arguments and returns nothing, so callers re-read LinkedToFile to learn the
		/// resulting state.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83929857)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void BreakLinkToFile();
		
		/// <summary>
		/// Same marshaling as the feature's GetReferenceKey: a by-ref SAFEARRAY of unsigned bytes
		/// in and out, with KeyContext 0 when omitted.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706454)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void GetReferenceKey([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In()] int KeyContext = 0);
		
		/// <summary>
		/// Unlike the feature's Delete, it takes no retention flags, so nothing about dependents is
		/// chosen from this side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83929861)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void Delete();
		
		/// <summary>
		/// Shares its DispId with the feature's SetEndOfPart, as do Application, Type, Parent,
		/// AttributeSets and GetReferenceKey. HealthStatus here uses a different id from the
		/// feature's, so the two cannot be swapped.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706472)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void SetEndOfPart([System.Runtime.InteropServices.In()] bool Before);
		#endregion
	}
}
