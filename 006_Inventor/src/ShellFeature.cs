/*
 * Declares the late-bound COM contract through which a client program drives one hollowed-solid
 * feature held by the host modeling application. Every member is a dispatch call that the runtime
 * forwards by its DispId to the host object, so the managed side keeps no state and each read
 * reflects the host's current model. Identity members such as Type, Application, Parent and Name
 * locate the feature; health, range and geometry members read results; setters and methods change
 * the model. Paired members share state kept in the host: what SetSuppressionCondition stores is
 * what GetSuppressionCondition reads back, and likewise for the render style pair and the
 * appearance properties.
 */
namespace Inventor
{
	/// <summary>
	/// ComImport with this Guid makes the runtime treat the interface as a COM type, and
	/// InterfaceIsIDispatch sends every member through IDispatch::Invoke, so the DispId on each
	/// member picks the host routine rather than the member's position in this list; changing a
	/// DispId makes the call reach a different routine or fail at run time.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("E861980A-A56F-416A-BF52-876C8A06CE4E"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface ShellFeature
	{
		/// <summary>
		/// Read-only; the host reports the object's kind as an ObjectTypeEnum value, which lets
		/// code holding a general object reference test it before casting to this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706435)]
		Inventor.ObjectTypeEnum Type
		{
			[System.Runtime.InteropServices.DispId(2130706435), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Comes back as a raw IDispatch boxed in object, so callers must cast it to the
		/// application interface they expect or call it late-bound.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706433)]
		object Application
		{
			[System.Runtime.InteropServices.DispId(2130706433), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Marshalled as a COM interface pointer to the component definition that holds this
		/// feature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706434)]
		Inventor.ComponentDefinition Parent
		{
			[System.Runtime.InteropServices.DispId(2130706434), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only; gives the attribute sets attached to this feature as one host collection.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706452)]
		Inventor.AttributeSets AttributeSets
		{
			[System.Runtime.InteropServices.DispId(2130706452), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The name travels as a BSTR in both directions, so a managed string is converted on every
		/// get and set rather than shared with the host.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886849)]
		string Name
		{
			[System.Runtime.InteropServices.DispId(83886849), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter repeats the getter's DispId; a dispatch call tells a read from a write by
			// its invoke flags, not by a separate id, which is why every get and set pair in this
			// interface shares one number.
			[System.Runtime.InteropServices.DispId(83886849), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param:  System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Read-only and queried from the host on each access, so the value tracks edits made since
		/// the previous read rather than a cached result.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886850)]
		Inventor.HealthStatusEnum HealthStatus
		{
			[System.Runtime.InteropServices.DispId(83886850), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Both accessors pass a plain bool; the setter is a write into the host model, not a local
		/// flag.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886853)]
		bool Adaptive
		{
			[System.Runtime.InteropServices.DispId(83886853), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(83886853), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// All three retain flags default to false, and C# writes those defaults into each call
		/// site, so Delete() with no arguments passes false, false, false and keeps none of the
		/// consumed sketches, dependent features and sketches, or dependent work features. Pass
		/// true for any flag to keep that group, for example Delete(true) keeps only the consumed
		/// sketches.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886851), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Delete([System.Runtime.InteropServices.In] bool RetainConsumedSketches = default(bool), [System.Runtime.InteropServices.In] bool RetainDependentFeaturesAndSketches = default(bool), [System.Runtime.InteropServices.In] bool RetainDependentWorkFeatures = default(bool));

		/// <summary>
		/// Read-only; returns a Box object from the host describing the feature's range.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886852)]
		Inventor.Box RangeBox
		{
			[System.Runtime.InteropServices.DispId(83886852), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only; returns the host's Faces collection for this feature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886854)]
		Inventor.Faces Faces
		{
			[System.Runtime.InteropServices.DispId(83886854), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// FHidden only hides this member from type library browsing; it stays callable. It returns
		/// a single SurfaceBody, while SurfaceBodies further down returns a collection.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886857)]
		Inventor.SurfaceBody SurfaceBody
		{
			[System.Runtime.InteropServices.DispId(83886857), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Readable and writable bool; setting it changes the model in the host, and reading it
		/// queries the host each time.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886858)]
		bool Suppressed
		{
			[System.Runtime.InteropServices.DispId(83886858), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(83886858), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Hidden like SurfaceBody and still callable; one call returns the RenderStyle and fills
		/// the out StyleSourceType, so both values come from the same host query.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(83886859), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return:  System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);

		/// <summary>
		/// RenderStyle is marshalled as a VARIANT (UnmanagedType.Struct on object) and marked
		/// Optional without a default value; a C# caller may omit it, in which case Type.Missing is
		/// passed, so SetRenderStyle(sourceType) sends only the source type.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(83886861), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetRenderStyle([System.Runtime.InteropServices.In] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional] object RenderStyle);

		/// <summary>
		/// The byte array is a SAFEARRAY of VT_UI1 marked In and Out, so the array the caller
		/// passes is sent to the host and the variable is replaced by the array the host returns.
		/// KeyContext defaults to 0 at the call site when omitted.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706454), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetReferenceKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1), System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out]  ref byte[] ReferenceKey, [System.Runtime.InteropServices.In] int KeyContext = 0);

		/// <summary>
		/// Takes one In flag and returns nothing, so any effect has to be read back from the model
		/// afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706472), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetEndOfPart([System.Runtime.InteropServices.In] bool Before);

		/// <summary>
		/// Read-only; returns an enumerator of component occurrences from the host, evaluated when
		/// read.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886862)]
		Inventor.ComponentOccurrencesEnumerator Participants
		{
			[System.Runtime.InteropServices.DispId(83886862), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The occurrence is passed as a COM interface pointer; Participants is where this
		/// interface exposes the current occurrences.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886863), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveParticipant([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] Inventor.ComponentOccurrence Occurrence);

		/// <summary>
		/// Read-only; an enumerator over the parameters the host associates with this feature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886864)]
		Inventor.ParametersEnumerator Parameters
		{
			[System.Runtime.InteropServices.DispId(83886864), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Readable and writable bool passed straight through to the host on each access.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886865)]
		bool Shared
		{
			[System.Runtime.InteropServices.DispId(83886865), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(83886865), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// One dispatch call returns the bool and fills all three out values together. Expression
		/// comes back as a VARIANT unboxed to object, so it holds whatever type the host stored and
		/// should be type-tested before use. The three outs mirror the three inputs of
		/// SetSuppressionCondition.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886866), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);

		/// <summary>
		/// Expression is converted from object to a VARIANT by the marshaller, so its managed type
		/// decides the variant type: a boxed double becomes VT_R8 and a string becomes VT_BSTR.
		/// Parameter goes as a COM interface pointer and ComparisonType as a plain enum value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886867), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object Expression);

		/// <summary>
		/// Readable and writable bool; each access is a separate round trip to the host.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886868)]
		bool ConsumeInputs
		{
			[System.Runtime.InteropServices.DispId(83886868), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(83886868), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Read-only; read it together with OwnedBy, which returns the owning PartFeature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886869)]
		bool IsOwnedByFeature
		{
			[System.Runtime.InteropServices.DispId(83886869), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-only; returns the owning feature as a PartFeature interface pointer, the general
		/// feature type rather than ShellFeature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886870)]
		Inventor.PartFeature OwnedBy
		{
			[System.Runtime.InteropServices.DispId(83886870), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only; returns the host's FeatureDimensions collection for this feature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886871)]
		Inventor.FeatureDimensions FeatureDimensions
		{
			[System.Runtime.InteropServices.DispId(83886871), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only collection of bodies from the host, the plural counterpart of the hidden
		/// SurfaceBody member.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886872)]
		Inventor.SurfaceBodies SurfaceBodies
		{
			[System.Runtime.InteropServices.DispId(83886872), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// ObjectCollection is untyped, so the compiler does not check that its items are bodies;
		/// any mismatch is found only by the host when the call runs.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886873), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetAffectedBodies([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] Inventor.ObjectCollection Bodies);

		/// <summary>
		/// Read-only string marshalled as a BSTR, separate from Name, which is the member that can
		/// be set.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886874)]
		string ExtendedName
		{
			[System.Runtime.InteropServices.DispId(83886874), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Readable and writable; the getter returns an Asset interface pointer and the setter
		/// sends one, both marshalled as COM interfaces.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886875)]
		Inventor.Asset Appearance
		{
			[System.Runtime.InteropServices.DispId(83886875), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(83886875), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Readable and writable enum that sits beside Appearance; each access goes to the host.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886876)]
		Inventor.AppearanceSourceTypeEnum AppearanceSourceType
		{
			[System.Runtime.InteropServices.DispId(83886876), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(83886876), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Readable and writable; the getter returns a ShellDefinition interface pointer from the
		/// host, and the setter sends a ShellDefinition back as an interface pointer in a single
		/// dispatch call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83915265)]
		Inventor.ShellDefinition Definition
		{
			[System.Runtime.InteropServices.DispId(83915265), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(83915265), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In]
			set;
		}
	}
}
