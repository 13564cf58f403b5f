/*
 * Declares the dispatch interface through which a client reads and changes one feature of a part:
 * its identity, status flags, geometry, parameters, suppression rule, owner and appearance. Every
 * call goes to the application by late binding, so the Guid and every DispId must stay exactly as
 * written for calls to reach the right member. Several members pair up with matching arguments:
 * GetSuppressionCondition with SetSuppressionCondition, GetRenderStyle with SetRenderStyle,
 * IsOwnedByFeature with OwnedBy, and Appearance with AppearanceSourceType. Nothing is held on the
 * managed side, so every get and set is a call into the application.
 */
namespace Inventor
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The Guid is the interface identity COM asks the application object for, so casting an
	/// application object to PartFeature depends on this value.
	/// </summary>
	[Guid("DA33F1A4-7C3F-11D3-B794-0060B0F159EF")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface PartFeature
	{
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2130706435)]
			get;
		}

		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2130706434)]
		ComponentDefinition Parent
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2130706452)]
		AttributeSets AttributeSets
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2130706452)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886849)]
		string Name
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886849)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886849)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(83886850)]
		HealthStatusEnum HealthStatus
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886850)]
			get;
		}

		[DispId(83886853)]
		bool Adaptive
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886853)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886853)]
			[param: In]
			set;
		}

		/// <summary>
		/// A caller that omits the arguments passes false for all three flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886851)]
		void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);
		[DispId(83886852)]
		Box RangeBox
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886852)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886854)]
		Faces Faces
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886854)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// FHidden on the getter keeps it out of type-library browsers. SurfaceBodies below returns
		/// a collection of bodies instead of one body.
		/// </summary>
		[DispId(83886857)]
		SurfaceBody SurfaceBody
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886857), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886858)]
		bool Suppressed
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886858)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886858)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returns the style and, through the out parameter, a StyleSourceTypeEnum value. Like
		/// SetRenderStyle, it is hidden from browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886859), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);
		/// <summary>
		/// RenderStyle is marked Optional and sent as a VARIANT, so a caller can pass only the
		/// source type and leave the style out.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886861), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RenderStyle);
		/// <summary>
		/// ReferenceKey is a byte SAFEARRAY passed in and out: the caller hands over an array
		/// variable and reads the filled array back from that same variable. KeyContext is 0 when
		/// omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2130706454)]
		void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2130706472)]
		void SetEndOfPart([In] bool Before);
		[DispId(83886862)]
		ComponentOccurrencesEnumerator Participants
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886862)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The argument has the same ComponentOccurrence type that the Participants enumerator
		/// yields.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886863)]
		void RemoveParticipant([In, MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);
		[DispId(83886864)]
		ParametersEnumerator Parameters
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886864)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886865)]
		bool Shared
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886865)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886865)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returns a bool and fills three out values, with Expression coming back as a VARIANT in
		/// an object. The outs are in the same order and types that SetSuppressionCondition takes,
		/// so a condition read here can be passed straight back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886866)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886867)]
		void SetSuppressionCondition([In, MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In, MarshalAs(UnmanagedType.Struct)] object Expression);
		[DispId(83886868)]
		bool ConsumeInputs
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886868)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886868)]
			[param: In]
			set;
		}

		[DispId(83886869)]
		bool IsOwnedByFeature
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886869)]
			get;
		}

		/// <summary>
		/// The result is typed as PartFeature itself, so a chain of owners can be walked by reading
		/// OwnedBy again on each result.
		/// </summary>
		[DispId(83886870)]
		PartFeature OwnedBy
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886870)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886871)]
		FeatureDimensions FeatureDimensions
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886871)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886872)]
		SurfaceBodies SurfaceBodies
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886872)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The bodies go in as one ObjectCollection interface pointer rather than a .NET
		/// collection, so the caller must build that collection first.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886873)]
		void SetAffectedBodies([In, MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);
		[DispId(83886874)]
		string ExtendedName
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886874)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(83886875)]
		Asset Appearance
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886875)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886875)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(83886876)]
		AppearanceSourceTypeEnum AppearanceSourceType
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886876)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83886876)]
			[param: In]
			set;
		}
	}
}
