/*
 * Declares a dispatch-only COM interface that .NET code uses to read and change a mid-surface
 * feature object held by the host application. No member has a managed body. Each accessor and
 * method is an InternalCall stub, and the runtime routes it through IDispatch to the server by the
 * DispId written on it. Most members read or set one value. The method pairs
 * GetSuppressionCondition/SetSuppressionCondition and GetRenderStyle/SetRenderStyle, and the
 * property _InputBodies with the method _Edit, read and write the same state, so what one half
 * writes the other half returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Inventor
{
	/// <summary>
	/// ComImport and Guid bind this interface to an existing COM type, so the runtime never creates
	/// a managed class for it. InterfaceIsIDispatch makes every call late-bound by DispId. Member
	/// order therefore does not matter, but each DispId must match the server's. FHidden hides the
	/// type from type-library browsers.
	/// </summary>
	[ComImport]
	[Guid("247E2AC0-3948-4DD9-88A1-0AC87A794BC7")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface MidSurfaceFeature
	{
		/// <summary>
		/// The DispId on the property and the one on its accessor are the same value and must stay
		/// equal, or the call reaches a different server member.
		/// </summary>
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
			// The result is marshalled as a bare IDispatch, so callers get an untyped object and
			// must cast it themselves.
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
		/// The name travels as a BSTR in both directions. The setter's string is passed in only and
		/// is not written back.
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
		/// C# copies these optional defaults into each call site, so a plain Delete() sends false
		/// for all three retain flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(83886851)]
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
		/// Hidden from browsers. Returns the style object and also reports through the out
		/// parameter where that style comes from. It reads what SetRenderStyle writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(83886859)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

		/// <summary>
		/// RenderStyle is marshalled as a VARIANT and marked Optional. Because of this, a caller
		/// can pass only the source type, and C# then sends a missing-argument VARIANT in its
		/// place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(83886861)]
		void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [Optional][In][MarshalAs(UnmanagedType.Struct)] object RenderStyle);

		/// <summary>
		/// The key is a SAFEARRAY of bytes passed by ref. The server can replace the array, so
		/// callers must read the returned variable rather than the array they passed in. KeyContext
		/// defaults to 0 at the call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(2130706454)]
		void GetReferenceKey([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)][In][Out] ref byte[] ReferenceKey, [In] int KeyContext = 0);

		/// <summary>
		/// Before is the only argument the server receives to choose where end-of-part is placed
		/// relative to this feature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(2130706472)]
		void SetEndOfPart([In] bool Before);

		[DispId(83886862)]
		ComponentOccurrencesEnumerator Participants
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886862)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Takes one occurrence. It acts on the same set that the Participants property enumerates.
		/// </summary>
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
		/// The bool is the method's return value, and the three out parameters carry the condition
		/// itself. Expression comes back as a VARIANT, so its runtime type depends on what the
		/// server stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(83886866)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

		/// <summary>
		/// Counterpart of GetSuppressionCondition, with the same three values passed in. Expression
		/// is sent as a VARIANT, so either a number or a string can be passed as an object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(83886867)]
		void SetSuppressionCondition([In][MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)][In] object Expression);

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
		/// Bodies must be an ObjectCollection built by the caller. An ordinary .NET collection does
		/// not match the declared interface type.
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

		/// <summary>
		/// The Asset is passed as an interface pointer in both directions. AppearanceSourceType is
		/// a separate property with its own setter.
		/// </summary>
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
		/// Members whose names begin with an underscore carry FHidden on their accessors, so they
		/// appear in IntelliSense-style listings only when hidden members are shown.
		/// </summary>
		[DispId(84014337)]
		SurfaceBodies _InputBodies
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(84014337)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(84014338)]
		SurfaceBodies _OutputBodies
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(84014338)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Receives the input bodies as an ObjectCollection. After the call, _InputBodies reports
		/// what the server now holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(84014339)]
		void _Edit([In][MarshalAs(UnmanagedType.Interface)] ObjectCollection InputBodies);

		/// <summary>
		/// Read-only and hidden. The returned collection object is the only path this interface
		/// gives to the thickness data.
		/// </summary>
		[DispId(84014340)]
		MidSurfaceThicknesses _Thicknesses
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(84014340)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
