/*
 * Declares the late-bound COM view of one punch feature, so managed callers reach the
 * application's object by DispId through IDispatch rather than through a vtable. No member has a
 * body: each getter, setter and method is marked InternalCall, and the runtime turns every call
 * into an Invoke on the object behind the interface. A getter and its setter share one DispId,
 * which is how both reach the same dispatch property. Strings cross as BSTRs, optional and
 * expression arguments as VARIANTs, and reference keys as byte safe arrays.
 */
namespace Inventor
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// ComImport with this Guid lets the runtime cast an object returned by the application to this
	/// interface; the Guid must match an interface that object reports, or the cast fails.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("B716CEF3-32C9-4A9A-911D-0D1CF52A74C9")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface PunchToolFeatureProxy
	{
		
		#region functions
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706435)]
			get;
		}
		
		/// <summary>
		/// Marshalled as IDispatch into a plain object, so callers must cast it before using any
		/// typed member.
		/// </summary>
		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		
		/// <summary>
		/// Unlike Application, this comes back as a typed interface, so no cast is needed.
		/// </summary>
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
			[DispId(2130706452)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Both directions cross as a BSTR; the setter's argument is in-only, so nothing is written
		/// back into the caller's string.
		/// </summary>
		[DispId(83886849)]
		string Name
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886849)]
			[return: MarshalAs(UnmanagedType.BStr)]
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
		/// Every flag defaults to false, so a bare Delete() passes three false values.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886851)]
		void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);
		
		[DispId(83886852)]
		Box RangeBox
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886852)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(83886854)]
		Faces Faces
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886854)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Hidden from type-library browsers but still callable; SurfaceBodies further down returns
		/// the collection form.
		/// </summary>
		[DispId(83886857)]
		SurfaceBody SurfaceBody
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(83886857)]
			[return: MarshalAs(UnmanagedType.Interface)]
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
		/// Returns the style and, through the out argument, the source it came from; this pair is
		/// hidden in the type library, while the Appearance pair below is not.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886859)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);
		
		/// <summary>
		/// RenderStyle is an optional VARIANT, so a caller may pass only StyleSourceType and leave
		/// the style out.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(83886861)]
		void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object RenderStyle);
		
		/// <summary>
		/// The array travels both ways as a safe array of bytes, so the caller passes a variable by
		/// ref and reads the key from that same variable afterwards; KeyContext is 0 when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2130706454)]
		void GetReferenceKey([In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2130706472)]
		void SetEndOfPart([In] bool Before);
		
		/// <summary>
		/// Returned as an enumerator interface of occurrences, not as a list; RemoveParticipant
		/// below takes one of those occurrences back.
		/// </summary>
		[DispId(83886862)]
		ComponentOccurrencesEnumerator Participants
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886862)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886863)]
		void RemoveParticipant([In] [MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);
		
		[DispId(83886864)]
		ParametersEnumerator Parameters
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886864)]
			[return: MarshalAs(UnmanagedType.Interface)]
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
		/// The bool is the direct result, and the parameter, comparison type and expression arrive
		/// only through the three out arguments; Expression is a VARIANT, so callers must cast it
		/// themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886866)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);
		
		/// <summary>
		/// Takes the same three values that GetSuppressionCondition hands out, so a condition read
		/// from one feature can be passed straight back in.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886867)]
		void SetSuppressionCondition([In] [MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In] [MarshalAs(UnmanagedType.Struct)] object Expression);
		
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
			[DispId(83886870)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(83886871)]
		FeatureDimensions FeatureDimensions
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886871)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(83886872)]
		SurfaceBodies SurfaceBodies
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886872)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Takes the bodies as one ObjectCollection in a single dispatch call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886873)]
		void SetAffectedBodies([In] [MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);
		
		[DispId(83886874)]
		string ExtendedName
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886874)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// Read and written as an Asset interface; AppearanceSourceType below is a separate
		/// property with its own DispId, so the two are set by two calls.
		/// </summary>
		[DispId(83886875)]
		Asset Appearance
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886875)]
			[return: MarshalAs(UnmanagedType.Interface)]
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
		
		[DispId(151002369)]
		iFeatureDefinition iFeatureDefinition
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002369)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002369)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		
		[DispId(151002370)]
		iFeatureTemplateDescriptor iFeatureTemplateDescriptor
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002370)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Read and written as a whole ObjectCollection; the setter takes a complete collection in
		/// one call rather than single points.
		/// </summary>
		[DispId(151002371)]
		ObjectCollection PunchCenterPoints
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002371)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002371)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		
		/// <summary>
		/// Angle and Depth have getters only, so this interface gives no way to assign a new
		/// Parameter to either.
		/// </summary>
		[DispId(151002372)]
		Parameter Angle
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002372)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(151002373)]
		Parameter Depth
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002373)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(151002374)]
		bool AcrossBends
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002374)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002374)]
			[param: In]
			set;
		}
		
		[DispId(151002375)]
		bool UnfoldInFlatPattern
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002375)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002375)]
			[param: In]
			set;
		}
		
		/// <summary>
		/// Both accessors share one DispId, so reading after a set goes back to the same dispatch
		/// property.
		/// </summary>
		[DispId(151002376)]
		PunchRepresentationTypeEnum PunchRepresentationType
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002376)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(151002376)]
			[param: In]
			set;
		}
		#endregion
    }
}
