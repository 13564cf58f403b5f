/*
 * Declares the managed view of a COM dispatch interface through which a .NET caller reaches one
 * snap-fit feature object held by the host process. Every member carries a dispatch identifier, so
 * each property read, property write and method call is routed by that number through IDispatch. A
 * property's getter and setter share one identifier and are told apart by the invoke kind. The
 * interface keeps no state of its own: every value lives in the host and every access crosses the
 * COM boundary. Get and set pairs such as GetSuppressionCondition and SetSuppressionCondition
 * exchange the same value shapes, so a read result can be passed straight back to the write.
 */
namespace Inventor
{


	/// <summary>
	/// ComImport means the runtime never supplies an implementation and forwards every call to the
	/// COM object, which is asked for the interface by this GUID. Changing the GUID or any dispatch
	/// identifier below breaks binding to the host object.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("BC465119-C96D-4E6C-B5FE-AE114280B6A0")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface SnapFitFeature
	{

		#region SnapFitFeature Members

		/// <summary>
		/// Read-only kind tag returned as an ObjectTypeEnum value; there is no setter, so the kind
		/// cannot be changed through this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706435)]
		Inventor.ObjectTypeEnum Type
		{
			[System.Runtime.InteropServices.DispId(2130706435)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Marshalled through IDispatch and typed as plain object, so the caller gets a late-bound
		/// reference and must cast it or use dynamic dispatch to reach its members.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706433)]
		object Application
		{
			[System.Runtime.InteropServices.DispId(2130706433)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Unlike Application, this is marshalled as a typed interface pointer, so it is usable
		/// directly as a ComponentDefinition without a cast.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706434)]
		Inventor.ComponentDefinition Parent
		{
			[System.Runtime.InteropServices.DispId(2130706434)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Only a getter exists, so the collection is reached and changed through its own members
		/// and cannot be replaced from here.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706452)]
		Inventor.AttributeSets AttributeSets
		{
			[System.Runtime.InteropServices.DispId(2130706452)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-write string that crosses the boundary as a BSTR in both directions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886849)]
		string Name
		{
			// The BStr return marshalling turns the host's BSTR into a managed string on each
			// read.
			[System.Runtime.InteropServices.DispId(83886849)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter's argument is marked In only, so nothing is marshalled back into the
			// caller's string.
			[System.Runtime.InteropServices.DispId(83886849)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Read-only enum value; no member of this interface can write it, so it can only be
		/// observed here.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886850)]
		Inventor.HealthStatusEnum HealthStatus
		{
			[System.Runtime.InteropServices.DispId(83886850)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-write flag; its getter and setter share one dispatch identifier and differ only in
		/// the property-get or property-put invoke kind.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886853)]
		bool Adaptive
		{
			[System.Runtime.InteropServices.DispId(83886853)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(83886853)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// All three retain flags default to false, so Delete() with no arguments passes false for
		/// consumed sketches, for dependent features and sketches, and for dependent work features.
		/// Naming one flag as true changes only that argument. Optional defaults are copied into
		/// each caller when it is built, so callers already built keep passing false even if these
		/// defaults are edited.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886851)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Delete([System.Runtime.InteropServices.In] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentWorkFeatures = false);
		/// <summary>
		/// Read-only Box returned as a typed interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886852)]
		Inventor.Box RangeBox
		{
			[System.Runtime.InteropServices.DispId(83886852)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-only Faces collection returned as a typed interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886854)]
		Inventor.Faces Faces
		{
			[System.Runtime.InteropServices.DispId(83886854)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Returns a single body, whereas SurfaceBodies further down returns a collection of
		/// bodies.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886857)]
		Inventor.SurfaceBody SurfaceBody
		{
			// FHidden hides this getter from type-library browsers, but managed callers can still
			// call it.
			[System.Runtime.InteropServices.DispId(83886857)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
			get;
		}
		/// <summary>
		/// Plain read-write flag under its own dispatch identifier; it is a separate member from
		/// the conditional suppression that GetSuppressionCondition and SetSuppressionCondition
		/// exchange.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886858)]
		bool Suppressed
		{
			[System.Runtime.InteropServices.DispId(83886858)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// In-only boolean argument, like every other writable flag on this interface.
			[System.Runtime.InteropServices.DispId(83886858)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Hidden method that returns two things from one call: the RenderStyle as a typed
		/// interface, and the style source through the out parameter, for which the caller must
		/// supply a variable.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.InteropServices.DispId(83886859)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
		/// <summary>
		/// Counterpart of GetRenderStyle. RenderStyle is an optional VARIANT, so a C# caller may
		/// pass only StyleSourceType; the omitted argument is then sent as a missing value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886861)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetRenderStyle([System.Runtime.InteropServices.In] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object RenderStyle);
		/// <summary>
		/// The key is a SAFEARRAY of unsigned bytes marked both In and Out, so the caller passes an
		/// array by ref and reads the array the call leaves in that variable. KeyContext defaults
		/// to 0, so a call that omits it passes 0.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706454)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetReferenceKey([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In] int KeyContext = 0);
		/// <summary>
		/// Takes a single in-only boolean and returns nothing.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706472)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetEndOfPart([System.Runtime.InteropServices.In] bool Before);
		/// <summary>
		/// Read-only enumerator of component occurrences; this interface offers removal through
		/// RemoveParticipant but declares no method that adds a participant.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886862)]
		Inventor.ComponentOccurrencesEnumerator Participants
		{
			[System.Runtime.InteropServices.DispId(83886862)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Removes one occurrence per call, passed in as a typed interface pointer; removing
		/// several needs one call for each.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886863)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveParticipant([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
		/// <summary>
		/// Read-only enumerator of Parameter objects, the same type that GetSuppressionCondition
		/// returns and SetSuppressionCondition takes.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886864)]
		Inventor.ParametersEnumerator Parameters
		{
			[System.Runtime.InteropServices.DispId(83886864)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-write flag with a shared dispatch identifier for its getter and setter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886865)]
		bool Shared
		{
			[System.Runtime.InteropServices.DispId(83886865)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(83886865)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Returns a boolean plus three out values: the Parameter as an interface pointer, a
		/// ComparisonTypeEnum, and Expression as a VARIANT. Because Expression arrives as object,
		/// its runtime type must be checked before use. The three outputs match
		/// SetSuppressionCondition's inputs one for one, so a condition read here can be written
		/// back unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886866)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
		/// <summary>
		/// Expression is marshalled as a VARIANT, so the signature accepts any value a VARIANT can
		/// carry, such as a string or a number; which values are accepted is decided by the host,
		/// not by this declaration.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886867)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetSuppressionCondition([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
		/// <summary>
		/// Read-write flag; its setter takes an in-only boolean.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886868)]
		bool ConsumeInputs
		{
			[System.Runtime.InteropServices.DispId(83886868)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(83886868)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Read-only flag that sits beside OwnedBy, which returns the owning PartFeature itself.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886869)]
		bool IsOwnedByFeature
		{
			[System.Runtime.InteropServices.DispId(83886869)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-only; returns the owner as a typed PartFeature interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886870)]
		Inventor.PartFeature OwnedBy
		{
			[System.Runtime.InteropServices.DispId(83886870)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-only FeatureDimensions collection returned as a typed interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886871)]
		Inventor.FeatureDimensions FeatureDimensions
		{
			[System.Runtime.InteropServices.DispId(83886871)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-only collection of bodies, in contrast to the single, hidden SurfaceBody property
		/// above.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886872)]
		Inventor.SurfaceBodies SurfaceBodies
		{
			[System.Runtime.InteropServices.DispId(83886872)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Bodies is typed as a general ObjectCollection, so this signature does not restrict its
		/// items to bodies. The caller fills the collection and passes it in only, and the call
		/// returns nothing.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886873)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetAffectedBodies([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
		/// <summary>
		/// Read-only string returned as a BSTR, unlike Name, which also has a setter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886874)]
		string ExtendedName
		{
			[System.Runtime.InteropServices.DispId(83886874)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-write Asset. AppearanceSourceType below is a separate property with its own
		/// dispatch identifier, so the two are written by separate calls.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886875)]
		Inventor.Asset Appearance
		{
			[System.Runtime.InteropServices.DispId(83886875)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter takes the Asset as an in-only interface pointer, so the caller keeps its
			// own reference.
			[System.Runtime.InteropServices.DispId(83886875)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// Read-write enum whose getter and setter share one dispatch identifier with each other
		/// but not with Appearance.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886876)]
		Inventor.AppearanceSourceTypeEnum AppearanceSourceType
		{
			[System.Runtime.InteropServices.DispId(83886876)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// In-only enum argument; nothing is marshalled back to the caller.
			[System.Runtime.InteropServices.DispId(83886876)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		#endregion

	}
}
