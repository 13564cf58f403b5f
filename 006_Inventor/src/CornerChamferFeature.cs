/*
 * Declares the dispatch-only COM contract through which managed code reaches a corner chamfer
 * object that lives in the host application. No code here runs in .NET, because each member call
 * is forwarded by the runtime to the COM object the interface was cast from. Properties read or
 * change feature state such as name, suppression, adaptivity, sharing and appearance. Methods
 * handle deletion, suppression conditions, render styles, reference keys and the end-of-part
 * position. Several members come in pairs with matching argument shapes, so what a getter returns
 * can be handed straight back to its setter, and Definition leads on to the chamfer's own inputs.
 */
namespace Inventor
{
	#region CornerChamferFeature

	/// <summary>
	/// ComImport with the Guid tells the runtime this type describes an existing COM interface
	/// rather than one defined in .NET, so it can only be obtained by casting an object handed over
	/// by the host, never constructed. InterfaceIsIDispatch means every call goes through IDispatch
	/// by member id instead of a vtable slot, so the order of members here does not matter, but
	/// each DispId must match the one the host publishes.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("8B72B033-1F46-4D07-8B26-6E9A718A1533")] 
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface CornerChamferFeature
	{
		/// <summary>
		/// Read-only; gives the object kind as an ObjectTypeEnum value, so code holding an untyped
		/// object can test this before casting it to CornerChamferFeature. The DispId is repeated
		/// on the getter so the accessor dispatches to the same member id as the property itself.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706435)]
		Inventor.ObjectTypeEnum Type{ [System.Runtime.InteropServices.DispId(2130706435)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;}
		/// <summary>
		/// The result is marshaled as a bare IDispatch, so it arrives typed as object and must be
		/// cast to a concrete interface, or used through late binding, before anything can be
		/// called on it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706433)]
		object Application{ [System.Runtime.InteropServices.DispId(2130706433)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get;}
		/// <summary>
		/// Read-only; the ComponentDefinition comes back as an interface pointer, so it can be used
		/// directly without a cast.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706434)]
		Inventor.ComponentDefinition Parent{ [System.Runtime.InteropServices.DispId(2130706434)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// Read-only; returns the AttributeSets collection attached to this object as an interface
		/// pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706452)]
		Inventor.AttributeSets AttributeSets{ [System.Runtime.InteropServices.DispId(2130706452)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// Read-write; the value crosses the boundary as a BSTR in both directions. ExtendedName
		/// further down has only a getter, so a rename has to go through this setter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886849)]
		string Name{ [System.Runtime.InteropServices.DispId(83886849)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;[System.Runtime.InteropServices.DispId(83886849)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;}
		/// <summary>
		/// Read-only, so there is no way to set health from here; read it again after changing
		/// suppression, bodies or the definition to see the status the host reports as a
		/// HealthStatusEnum value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886850)]
		Inventor.HealthStatusEnum HealthStatus{ [System.Runtime.InteropServices.DispId(83886850)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;}
		/// <summary>
		/// Read-write bool; the setter's value is marked In only, so the host gets the new value
		/// but nothing is written back through the argument.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886853)]
		bool Adaptive{ [System.Runtime.InteropServices.DispId(83886853)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;[System.Runtime.InteropServices.DispId(83886853)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In] set;}
		/// <summary>
		/// All three flags default to false, so a bare Delete() passes false for consumed sketches,
		/// for dependent features and sketches, and for dependent work features. Pass true only for
		/// the ones that should be kept, and pass them in this order when calling positionally.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886851)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Delete([System.Runtime.InteropServices.In] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentWorkFeatures = false);
		/// <summary>
		/// Read-only; returns a Box object as an interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886852)]
		Inventor.Box RangeBox{ [System.Runtime.InteropServices.DispId(83886852)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// Read-only; returns this feature's Faces collection as an interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886854)]
		Inventor.Faces Faces{ [System.Runtime.InteropServices.DispId(83886854)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// FHidden hides this getter from type-library browsers, though it can still be called by
		/// name; SurfaceBodies below is the visible member and returns a collection instead of a
		/// single body.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886857)]
		Inventor.SurfaceBody SurfaceBody{ [System.Runtime.InteropServices.DispId(83886857)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.TypeLibFunc( 
			System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// Read-write bool; a plain flag set here sits alongside the parameter-driven condition
		/// handled by GetSuppressionCondition and SetSuppressionCondition further down.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886858)]
		bool Suppressed{ [System.Runtime.InteropServices.DispId(83886858)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;[System.Runtime.InteropServices.DispId(83886858)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In] set;}
		/// <summary>
		/// Hidden like SurfaceBody. The RenderStyle comes back as the return value and
		/// StyleSourceType through the out argument, so the caller needs a variable for both;
		/// Appearance and AppearanceSourceType further down are the visible pair.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886859)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.InteropServices.TypeLibFunc( 
			System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
		/// <summary>
		/// Hidden counterpart of GetRenderStyle, taking the same source type first. RenderStyle is
		/// an Optional object marshaled as a VARIANT, so C# lets it be left out, in which case the
		/// compiler passes Type.Missing.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886861)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFunc( 
			System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		void SetRenderStyle([System.Runtime.InteropServices.In] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]  object RenderStyle);
		/// <summary>
		/// ReferenceKey is ref and marked In and Out as a SAFEARRAY of unsigned bytes, so the
		/// caller passes an array variable and reads the host's bytes back from that same variable
		/// afterwards. KeyContext defaults to 0 when omitted.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706454)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetReferenceKey([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] 
			ref byte[] ReferenceKey, [System.Runtime.InteropServices.In] int KeyContext = 0);
		/// <summary>
		/// Takes one bool, Before, that picks one of two positions relative to this feature; it
		/// returns nothing, so read the model again afterwards to see the effect.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706472)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetEndOfPart([System.Runtime.InteropServices.In] bool Before);
		/// <summary>
		/// Read-only; returns a ComponentOccurrencesEnumerator, and the items it yields are the
		/// kind RemoveParticipant expects.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886862)]
		Inventor.ComponentOccurrencesEnumerator Participants{ [System.Runtime.InteropServices.DispId(83886862)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// Takes one ComponentOccurrence marshaled as an interface pointer, so the argument must be
		/// an object from the host, typically one taken from Participants above.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886863)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveParticipant([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
		/// <summary>
		/// Read-only; returns a ParametersEnumerator as an interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886864)]
		Inventor.ParametersEnumerator Parameters{ [System.Runtime.InteropServices.DispId(83886864)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// Read-write bool; the setter's value flows only into the host.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886865)]
		bool Shared{ [System.Runtime.InteropServices.DispId(83886865)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;[System.Runtime.InteropServices.DispId(83886865)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In] set;}
		/// <summary>
		/// Returns a bool and fills three out arguments: the Parameter as an interface pointer, the
		/// ComparisonType, and the Expression as a VARIANT that arrives as object, so its runtime
		/// type has to be checked before use. The caller must supply variables for all three.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886866)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
		/// <summary>
		/// Takes the same three values in the same order that GetSuppressionCondition returns, so a
		/// condition read from one feature can be written onto another. Expression goes over as a
		/// VARIANT, so the marshaler can carry a number or a string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886867)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetSuppressionCondition([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
		/// <summary>
		/// Read-write bool; the setter's value flows only into the host.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886868)]
		bool ConsumeInputs{ [System.Runtime.InteropServices.DispId(83886868)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;[System.Runtime.InteropServices.DispId(83886868)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In] set;}
		/// <summary>
		/// Read-only bool; check it before reading OwnedBy, which returns the owning PartFeature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886869)]
		bool IsOwnedByFeature{ [System.Runtime.InteropServices.DispId(83886869)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;}
		/// <summary>
		/// Read-only; the owner comes back as the generic PartFeature interface, so it has to be
		/// cast to reach members of a specific feature type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886870)]
		Inventor.PartFeature OwnedBy{ [System.Runtime.InteropServices.DispId(83886870)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// Read-only; returns the FeatureDimensions collection as an interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886871)]
		Inventor.FeatureDimensions FeatureDimensions{ [System.Runtime.InteropServices.DispId(83886871)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// Read-only collection of bodies; to change which bodies are affected, call
		/// SetAffectedBodies with a new collection.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886872)]
		Inventor.SurfaceBodies SurfaceBodies{ [System.Runtime.InteropServices.DispId(83886872)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// The Bodies argument is marshaled as an interface pointer, so it must be an
		/// ObjectCollection from the host, not a .NET list or array. Nothing is returned, so read
		/// SurfaceBodies afterwards to confirm the change.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886873)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetAffectedBodies([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
		/// <summary>
		/// Read-only BSTR with no setter; renaming goes through Name.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886874)]
		string ExtendedName{ [System.Runtime.InteropServices.DispId(83886874)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;}
		/// <summary>
		/// Read-write; the Asset crosses as an interface pointer both ways, so the value assigned
		/// must itself be an Asset object from the host.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886875)]
		Inventor.Asset Appearance{ [System.Runtime.InteropServices.DispId(83886875)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;[System.Runtime.InteropServices.DispId(83886875)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set;}
		/// <summary>
		/// Read-write enum that sits next to Appearance; read both together to interpret the
		/// current appearance.
		/// </summary>
		[System.Runtime.InteropServices.DispId(83886876)]
		Inventor.AppearanceSourceTypeEnum AppearanceSourceType{ [System.Runtime.InteropServices.DispId(83886876)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;[System.Runtime.InteropServices.DispId(83886876)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In] set;}
		/// <summary>
		/// Read-only, and the only member whose result is specific to corner chamfers; the returned
		/// CornerChamferDefinition is where the chamfer's own inputs are reached.
		/// </summary>
		[System.Runtime.InteropServices.DispId(151000321)]
		Inventor.CornerChamferDefinition Definition{ [System.Runtime.InteropServices.DispId(151000321)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
	}
	#endregion

}
