/*
 * Declares the late-bound COM view of one corner chamfer feature in a part model. Every member is
 * an InternalCall with no managed body, so each property read, write or method call goes to the
 * host application through IDispatch. Read-only members report the feature's type, owner, health,
 * extent, faces, bodies and parameters. Paired getters and setters change its name, suppression,
 * sharing, adaptivity and appearance. The Definition property returns the kind of definition that
 * the CornerChamferFeatures collection builds and adds.
 */
namespace Inventor
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The interface is dispatch-only, so the runtime finds each member by the DispId on it rather
	/// than by vtable order; reordering members here does not change which call reaches the host.
	/// </summary>
	[ComImport()]
	[Guid("DDD17D41-9A17-4ADD-BDB2-E2701A524903")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CornerChamferFeatureProxy
	{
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
		
		[DispId(2130706434)]
		ComponentDefinition Parent
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2130706452)]
		AttributeSets AttributeSets
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2130706452)]
			get;
		}
		
		/// <summary>
		/// Getter and setter carry the same DispId, which is how one property maps to both its get
		/// and put calls; the string travels as a BSTR in each direction.
		/// </summary>
		[DispId(83886849)]
		string Name
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(83886849)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886849)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(83886850)]
		HealthStatusEnum HealthStatus
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886850)]
			get;
		}
		
		[DispId(83886853)]
		bool Adaptive
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886853)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886853)]
			[param: In]
			set;
		}
		
		/// <summary>
		/// Each flag defaults to false, so a plain Delete() call passes false for all three
		/// retention choices; C# callers get these defaults from this declaration when they are
		/// compiled.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886851)]
		void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);
		
		[DispId(83886852)]
		Box RangeBox
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886852)]
			get;
		}
		
		[DispId(83886854)]
		Faces Faces
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886854)]
			get;
		}
		
		[DispId(83886857)]
		SurfaceBody SurfaceBody
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(83886857)]
			get;
		}
		
		[DispId(83886858)]
		bool Suppressed
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886858)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886858)]
			[param: In]
			set;
		}
		
		/// <summary>
		/// Returns the style and, through the out parameter, its source type; hidden from
		/// type-library browsers, beside the visible Appearance and AppearanceSourceType pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(83886859)]
		RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);
		
		/// <summary>
		/// RenderStyle is marshaled as an optional VARIANT, so a caller can leave it out and pass
		/// only the source type.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(83886861)]
		void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RenderStyle);
		
		/// <summary>
		/// The array is marshaled in and out as a SAFEARRAY of bytes, so the host may replace it;
		/// read the key from the same variable after the call, not from another reference to the
		/// array first passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2130706454)]
		void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2130706472)]
		void SetEndOfPart([In] bool Before);
		
		[DispId(83886862)]
		ComponentOccurrencesEnumerator Participants
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886862)]
			get;
		}
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886863)]
		void RemoveParticipant([In, MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);
		
		[DispId(83886864)]
		ParametersEnumerator Parameters
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886864)]
			get;
		}
		
		[DispId(83886865)]
		bool Shared
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886865)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886865)]
			[param: In]
			set;
		}
		
		/// <summary>
		/// Hands the condition back through three out values and also returns a bool; Expression
		/// arrives as a VARIANT, so its runtime type depends on what the host stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886866)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);
		
		/// <summary>
		/// Takes the same Parameter, comparison and VARIANT expression that GetSuppressionCondition
		/// yields, so a condition read out can be changed in one part and written back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886867)]
		void SetSuppressionCondition([In, MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In, MarshalAs(UnmanagedType.Struct)] object Expression);
		
		[DispId(83886868)]
		bool ConsumeInputs
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886868)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886868)]
			[param: In]
			set;
		}
		
		[DispId(83886869)]
		bool IsOwnedByFeature
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886869)]
			get;
		}
		
		[DispId(83886870)]
		PartFeature OwnedBy
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886870)]
			get;
		}
		
		[DispId(83886871)]
		FeatureDimensions FeatureDimensions
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886871)]
			get;
		}
		
		[DispId(83886872)]
		SurfaceBodies SurfaceBodies
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886872)]
			get;
		}
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886873)]
		void SetAffectedBodies([In, MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);
		
		[DispId(83886874)]
		string ExtendedName
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(83886874)]
			get;
		}
		
		/// <summary>
		/// Paired with AppearanceSourceType below; each is a separate dispatch property, so each
		/// assignment is its own call to the host.
		/// </summary>
		[DispId(83886875)]
		Asset Appearance
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886875)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886875)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		
		[DispId(83886876)]
		AppearanceSourceTypeEnum AppearanceSourceType
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886876)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886876)]
			[param: In]
			set;
		}
		
		/// <summary>
		/// Read-only; it returns the definition type that
		/// CornerChamferFeatures.CreateCornerChamferDefinition builds and Add consumes.
		/// </summary>
		[DispId(151000321)]
		CornerChamferDefinition Definition
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(151000321)]
			get;
		}
	}
}
