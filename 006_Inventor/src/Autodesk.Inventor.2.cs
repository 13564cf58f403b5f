/*
 * Declares two dispatch-only COM interfaces that let .NET code read and change extended features
 * held by the host application: one describes a single feature, the other is the collection of
 * features. Each member is bound to the application by its DispId, so every call goes through
 * IDispatch to the application, and no logic or state lives in this code. The collection hands out
 * ExtendFeature objects by index or through a COM enumerator. The single-feature interface gets
 * back to that same type through NativeObject.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Inventor
{
	/// <summary>
	/// InterfaceIsIDispatch makes every call late-bound through IDispatch::Invoke with the member's
	/// DispId. Declaration order therefore has no effect, but each DispId must match the
	/// application's type library, and changing one changes which member is called.
	/// </summary>
	[ComImport]
	[Guid("F057A860-3896-4C4A-87CB-E634F9BA681B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface ExtendFeatureProxy
	{
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706435)]
			get;
		}

		/// <summary>
		/// Typed only as a plain IDispatch object, so callers must cast it or late-bind it
		/// themselves before using it.
		/// </summary>
		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2130706434)]
		ComponentDefinition Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2130706452)]
		AttributeSets AttributeSets
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706452)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The getter and setter share one DispId. IDispatch tells a property get from a put by the
		/// invoke kind, not by the id, and the string crosses the boundary as a BSTR.
		/// </summary>
		[DispId(83886849)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886849)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886849)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(83886850)]
		HealthStatusEnum HealthStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886850)]
			get;
		}

		[DispId(83886853)]
		bool Adaptive
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886853)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886853)]
			[param: In]
			set;
		}

		/// <summary>
		/// All three flags are optional with a default of false. C# fills in any omitted argument
		/// as false at the call site, so a bare Delete() sends false for every retain option.
		/// </summary>
		[DispId(83886851)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);

		[DispId(83886852)]
		Box RangeBox
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886852)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886854)]
		Faces Faces
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886854)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886857)]
		SurfaceBody SurfaceBody
		{
			// FHidden only hides this member from type browsers. It can still be called, and
			// SurfaceBodies below returns the feature's bodies as a collection instead.
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886857)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886858)]
		bool Suppressed
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886858)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886858)]
			[param: In]
			set;
		}

		/// <summary>
		/// Gives back both the style and, through the out parameter, where that style comes from.
		/// Callers therefore get the two values in one call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(83886859)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

		/// <summary>
		/// The style is passed as a VARIANT and may be left out. When it is omitted, C# sends
		/// Type.Missing, which COM receives as a missing parameter, so only the source type is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(83886861)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [Optional][In][MarshalAs(UnmanagedType.Struct)] object RenderStyle);

		/// <summary>
		/// The array is marshalled both in and out as a SAFEARRAY of bytes. The application may
		/// replace it, so after the call read the key from the variable passed by ref, not from the
		/// array you handed in. KeyContext defaults to 0 when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(2130706454)]
		void GetReferenceKey(
			[In]
			[Out]
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, 
			[In] int KeyContext = 0);

		[DispId(2130706472)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetEndOfPart([In] bool Before);

		[DispId(83886862)]
		ComponentOccurrencesEnumerator Participants
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886862)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(83886863)]
		void RemoveParticipant([In][MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

		[DispId(83886864)]
		ParametersEnumerator Parameters
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886864)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886865)]
		bool Shared
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886865)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886865)]
			[param: In]
			set;
		}

		/// <summary>
		/// The bool result comes back with three out values: the parameter, the comparison and the
		/// expression. The expression crosses as a VARIANT and can hold any type that a VARIANT can
		/// carry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(83886866)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

		/// <summary>
		/// Takes the same three values that GetSuppressionCondition reports. A condition read from
		/// one can therefore be passed straight back to the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(83886867)]
		void SetSuppressionCondition([In][MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In][MarshalAs(UnmanagedType.Struct)] object Expression);

		[DispId(83886868)]
		bool ConsumeInputs
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886868)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886868)]
			[param: In]
			set;
		}

		[DispId(83886869)]
		bool IsOwnedByFeature
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886869)]
			get;
		}

		[DispId(83886870)]
		PartFeature OwnedBy
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886870)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886871)]
		FeatureDimensions FeatureDimensions
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886871)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886872)]
		SurfaceBodies SurfaceBodies
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886872)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The bodies are passed as one ObjectCollection instead of one body at a time, so the
		/// whole set is sent in a single call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(83886873)]
		void SetAffectedBodies([In][MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

		[DispId(83886874)]
		string ExtendedName
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886874)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(83886875)]
		Asset Appearance
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886875)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886875)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(83886876)]
		AppearanceSourceTypeEnum AppearanceSourceType
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886876)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886876)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returns the feature as an ExtendFeature, the same type the ExtendFeatures collection
		/// yields. Code holding this interface can switch to that type here.
		/// </summary>
		[DispId(67114033)]
		ExtendFeature NativeObject
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(67114033)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(67114035)]
		ComponentOccurrence ContainingOccurrence
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(67114035)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Inherits IEnumerable so the collection works with foreach. The enumeration itself comes from
	/// the COM member with DispId -4 declared at the end of this interface.
	/// </summary>
	[ComImport]
	[Guid("4A355C86-508E-4A45-80C3-001139E9FD81")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface ExtendFeatures : IEnumerable
	{
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706435)]
			get;
		}

		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// DispId 0 marks this indexer as the COM default member. The index travels as a VARIANT,
		/// so an int or any other VARIANT-compatible value can be passed. Which index kinds are
		/// accepted, and where numbering starts, is decided by the application.
		/// </summary>
		[DispId(0)]
		ExtendFeature this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read from the application on each access. Callers that loop on Count should expect it to
		/// reflect the collection at the moment of the call.
		/// </summary>
		[DispId(2130706438)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706438)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard COM new-enum id, and FRestricted hides it from scripting
		/// clients. The custom marshaler wraps the IEnumVARIANT returned by COM as an IEnumerator.
		/// The new modifier replaces IEnumerable.GetEnumerator, so foreach gets the COM
		/// enumeration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
}
