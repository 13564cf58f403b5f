/*
 * Declares a dispatch-only COM interface for reading and changing one corner-round feature reached
 * through assembly components. Each member is found at run time by the number in its
 * DispIdAttribute and runs inside the host application, not in managed code. Most state comes as a
 * getter with a matching setter, or as a Get/Set method pair with the same arguments, so a caller
 * can read a value, change it and write it back. Geometry results, owner links and the Definition
 * are read-only, and Participants with RemoveParticipant control which component occurrences the
 * feature reaches. Definition returns the same CornerRoundDefinition type that the features
 * collection builds and consumes.
 */
namespace Inventor
{
	
	
	/// <summary>
	/// The GUID names this interface to COM, and InterfaceIsIDispatch sends every member through
	/// IDispatch, where the runtime looks it up by dispatch id. Changing a GUID or an id makes
	/// calls reach the wrong member or fail. Renaming or reordering members here does not change
	/// which host member runs, because dispatch calls do not depend on member order.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("F8B2175E-285B-4787-B12A-6E485CA1885B")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface CornerRoundFeatureProxy
	{
		
		/// <summary>
		/// Returns the host's ObjectTypeEnum tag for this object, so code that holds only a plain
		/// object reference can check what kind of object it has before casting.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
		Inventor.ObjectTypeEnum Type
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// Marshaled as IDispatch and typed as object, so the compiler knows nothing about the
		/// result; it must be cast to the host's application interface or used late-bound.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
		object Application
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// Returns the owning ComponentDefinition as a COM interface pointer; the proxy has no
		/// setter for its owner.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706434)]
		Inventor.ComponentDefinition Parent
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706434)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2130706452)]
		Inventor.AttributeSets AttributeSets
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706452)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// Both accessors share one dispatch id because IDispatch tells a read from a write by the
		/// invoke flag, not by the id. The string crosses as a BSTR in both directions, and the
		/// same id sharing holds for every get-and-set property below.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886849)]
		string Name
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886849)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886849)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886850)]
		Inventor.HealthStatusEnum HealthStatus
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886850)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886853)]
		bool Adaptive
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886853)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886853)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}
		
		/// <summary>
		/// All three flags default to false, so a bare Delete() sends false for each. The host
		/// receives each value exactly as given; only the parameter names link the flags to
		/// consumed sketches, dependent features and sketches, and dependent work features.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886851)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void Delete([System.Runtime.InteropServices.InAttribute()] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.InAttribute()] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.InAttribute()] bool RetainDependentWorkFeatures = false);
		
		[System.Runtime.InteropServices.DispIdAttribute(83886852)]
		Inventor.Box RangeBox
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886852)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// Faces and RangeBox are read-only results computed by the host, so they change only when
		/// the feature's inputs or state change.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886854)]
		Inventor.Faces Faces
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886854)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// FHidden only keeps this member out of type-library browsers; managed code can still call
		/// it. SurfaceBodies further down returns a collection instead of a single body.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886857)]
		Inventor.SurfaceBody SurfaceBody
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886857)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
			get;
		}
		
		/// <summary>
		/// Shares one id for get and set like the other writable properties; a write goes straight
		/// to the host with no check in managed code.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886858)]
		bool Suppressed
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886858)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886858)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}
		
		/// <summary>
		/// Returns the style and sets the out parameter StyleSourceType, a StyleSourceTypeEnum.
		/// Read the two values together; their shape matches the arguments of SetRenderStyle.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886859)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
		
		/// <summary>
		/// RenderStyle is an optional VARIANT, so a C# caller may leave it out and a missing value
		/// is sent. The host then decides how that combines with StyleSourceType. This member is
		/// hidden like its getter; Appearance and AppearanceSourceType form a visible pair with the
		/// same shape.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886861)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		void SetRenderStyle([System.Runtime.InteropServices.InAttribute()] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object RenderStyle);
		
		/// <summary>
		/// ReferenceKey is a SAFEARRAY of unsigned bytes marshaled both in and out through ref. The
		/// caller passes an array variable and reads the key bytes from that same variable
		/// afterwards, because marshaling back may replace the array. KeyContext is 0 when omitted.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706454)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void GetReferenceKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.InAttribute()] int KeyContext = 0);
		
		/// <summary>
		/// Before is passed to the host unchanged; the method returns nothing, so a caller must
		/// re-read state to see the effect.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706472)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void SetEndOfPart([System.Runtime.InteropServices.InAttribute()] bool Before);
		
		/// <summary>
		/// Enumerates the component occurrences the feature currently reaches. Reading it first
		/// gives the occurrences that RemoveParticipant below can take.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886862)]
		Inventor.ComponentOccurrencesEnumerator Participants
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886862)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// The occurrence crosses as a COM interface pointer and the method returns nothing, so
		/// re-read Participants to see the result.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886863)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void RemoveParticipant([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
		
		[System.Runtime.InteropServices.DispIdAttribute(83886864)]
		Inventor.ParametersEnumerator Parameters
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886864)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886865)]
		bool Shared
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886865)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886865)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}
		
		/// <summary>
		/// Returns a bool and fills three out values: the parameter, the comparison and an
		/// Expression marshaled as a VARIANT. They match SetSuppressionCondition's three arguments
		/// one for one, so a condition read here can be written back unchanged or after editing.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886866)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
		
		/// <summary>
		/// Expression crosses as a VARIANT, so the interface does not fix its type and only the
		/// host checks it. Parameter and ComparisonType are passed as given.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886867)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void SetSuppressionCondition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [System.Runtime.InteropServices.InAttribute()] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Expression);
		
		/// <summary>
		/// Settable like Suppressed and Shared; each write is a separate dispatch call to the host.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886868)]
		bool ConsumeInputs
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886868)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886868)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}
		
		/// <summary>
		/// Read-only; it reports the same ownership that OwnedBy below returns as a PartFeature.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886869)]
		bool IsOwnedByFeature
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886869)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886870)]
		Inventor.PartFeature OwnedBy
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886870)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886871)]
		Inventor.FeatureDimensions FeatureDimensions
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886871)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886872)]
		Inventor.SurfaceBodies SurfaceBodies
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886872)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// Takes a loosely typed ObjectCollection, so the compiler does not check that its items
		/// are bodies; any mismatch is found only by the host at call time.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886873)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void SetAffectedBodies([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
		
		/// <summary>
		/// A read-only BSTR, separate from the writable Name above.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886874)]
		string ExtendedName
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886874)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// Appearance and AppearanceSourceType are separate settable properties, so setting one
		/// does not send the other. When both are changed, the host receives two calls in the order
		/// the caller makes them.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886875)]
		Inventor.Asset Appearance
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886875)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886875)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886876)]
		Inventor.AppearanceSourceTypeEnum AppearanceSourceType
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886876)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886876)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}
		
		/// <summary>
		/// Returns the CornerRoundDefinition that holds the feature's inputs. It is the same type
		/// that CornerRoundFeatures.CreateCornerRoundDefinition builds and CornerRoundFeatures.Add
		/// consumes.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(150999809)]
		Inventor.CornerRoundDefinition Definition
		{
			[System.Runtime.InteropServices.DispIdAttribute(150999809)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
	}
}
