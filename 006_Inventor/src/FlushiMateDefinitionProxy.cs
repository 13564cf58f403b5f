/*
 * Declares a dispatch-only COM interface for a flush mate definition proxy, so every member is a
 * declaration whose implementation the runtime supplies through COM interop. Each call goes to the
 * server by the DispId on its member. Strings cross as BSTR, loosely typed values as VARIANT, and
 * object references as IDispatch or typed interface pointers. Related objects such as the
 * referenced entity, offset parameter, limits and containing occurrence come back as further COM
 * wrappers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
	/// <summary>
	/// Calls are bound late through IDispatch by DispId, so the Guid and every DispId must match
	/// what the server expects, or calls will fail or reach the wrong member.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("2A87493C-AFCD-42D8-A4AE-8385513E63E9")]
	[ComImport]
	public interface FlushiMateDefinitionProxy
	{
		/// <summary>
		/// Returned as a raw IDispatch pointer typed as object, so callers must cast it to use it.
		/// </summary>
		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706435)]
			get;
		}

		[DispId(83946753)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Delete();

		[DispId(83946754)]
		string Identifier
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946754)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(83946756)]
		string Name
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946756)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// The getter and setter share one DispId, and IDispatch tells them apart by invoke
			// kind; the new name is passed in as a BSTR.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946756)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(83946755)]
		int SequenceIndex
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946755)]
			get;
			// The setter passes the new index in by value under the same DispId as the getter.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946755)]
			[param: In]
			set;
		}

		[DispId(83946757)]
		bool Suppressed
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946757)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946757)]
			[param: In]
			set;
		}

		/// <summary>
		/// The array is passed both ways as a SAFEARRAY of unsigned bytes, so the caller's variable
		/// holds whatever array comes back; KeyContext is 0 when omitted.
		/// </summary>
		[DispId(2130706454)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void GetReferenceKey([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);

		[DispId(2130706452)]
		AttributeSets AttributeSets
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706452)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Both directions are marshaled as a VARIANT, so the value passed in and the value read
		/// back are untyped on the managed side.
		/// </summary>
		[DispId(83946758)]
		object MatchList
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946758)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946758)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Typed as iMateDefinition, like NativeObject, but read through a different DispId.
		/// </summary>
		[DispId(83946761)]
		iMateDefinition ReferencedEntity
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946761)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83946759)]
		bool HasReferenceComponent
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946759)]
			get;
		}

		[DispId(83946760)]
		ReferenceComponent ReferenceComponent
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946760)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read and written under one DispId, like Suppressed.
		/// </summary>
		[DispId(83946762)]
		bool Exported
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946762)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83946762)]
			[param: In]
			set;
		}

		[DispId(83947265)]
		Parameter Offset
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83947265)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Comes back as an IDispatch pointer typed as object, so the caller must work out its
		/// concrete type.
		/// </summary>
		[DispId(83947266)]
		object Entity
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83947266)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(83947394)]
		ConstraintLimits ConstraintLimits
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83947394)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Shares its return type with ReferencedEntity but is a separate member with its own
		/// DispId.
		/// </summary>
		[DispId(67114033)]
		iMateDefinition NativeObject
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(67114033)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(67114035)]
		ComponentOccurrence ContainingOccurrence
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(67114035)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only; there is no setter under this DispId.
		/// </summary>
		[DispId(83947393)]
		bool IsConsumed
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83947393)]
			get;
		}
	}
}
