/*
 * Declares a late-bound COM dispatch interface through which managed code reads and edits one
 * freeform feature held by the host application. It covers the feature's identity, health,
 * suppression, appearance, the bodies it produces or affects, and the occurrences that take part
 * in it. The runtime callable wrapper routes every call through IDispatch::Invoke using the
 * member's DispId, so the host does the work and the managed side only marshals arguments. Several
 * members come in pairs that share types, so a value read from one can be passed straight to the
 * other: GetSuppressionCondition with SetSuppressionCondition, GetRenderStyle with SetRenderStyle,
 * and Participants with RemoveParticipant.
 */
namespace Inventor
{


    /// <summary>
    /// ComImport with this Guid makes the runtime wrap an existing COM object rather than expect a
    /// managed implementation. InterfaceIsIDispatch means members bind by DispId, not by vtable
    /// slot, so their order in this declaration does not matter, but every DispId must stay exactly
    /// as the host publishes it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("8DE224FA-1DA2-4B05-BE2B-3E7FB6361FC2")]
    [System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.InterfaceType((short)(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch))]
    public interface AliasFreeformFeatureProxy
    {

        /// <summary>
        /// Type, Application and Parent use the same DispIds in every interface of this namespace
        /// shown here, so one generic late-bound call can read them from any of these objects. Type
        /// has no MarshalAs, so the enum crosses as its default four-byte integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706435)]
        Inventor.ObjectTypeEnum Type
        {
            [System.Runtime.InteropServices.DispId(2130706435)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// Application comes back as a bare IDispatch object, so callers must cast it to the
        /// application interface before using typed members. The cast performs a QueryInterface on
        /// the wrapped object.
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
        /// Parent is typed as ComponentDefinition here, unlike the Parent of the edge work-axis
        /// definition, which is a WorkAxis.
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
        /// AttributeSets has no setter, so callers work through the returned collection rather than
        /// replacing it.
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
        /// Name is marshaled as a BSTR in both directions, so the managed string is converted on
        /// every get and set, and each access is a separate dispatch call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886849)]
        string Name
        {
            [System.Runtime.InteropServices.DispId(83886849)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter carries the same DispId as the getter because IDispatch::Invoke tells
            // them apart by the property-put flag. Changing one id without the other would split
            // the property in two.
            [System.Runtime.InteropServices.DispId(83886849)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }


        /// <summary>
        /// HealthStatus is read-only and explicitly marshaled as a four-byte integer. A value the
        /// host returns that HealthStatusEnum does not name still arrives as an unnamed enum value
        /// instead of failing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886850)]
        Inventor.HealthStatusEnum HealthStatus
        {
            [System.Runtime.InteropServices.DispId(83886850)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// The getter's result is marshaled as VARIANT_BOOL, where true is -1 and false is 0. The
        /// marshaler converts it, so managed code sees an ordinary true or false.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886853)]
        bool Adaptive
        {
            [System.Runtime.InteropServices.DispId(83886853)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(83886853)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }


        /// <summary>
        /// All three Retain flags are optional with a default of false, so a C# call of Delete()
        /// sends false for each. A caller who wants any of them true must pass the arguments
        /// positionally in this order: consumed sketches, dependent features and sketches, then
        /// dependent work features.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886851)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool RetainConsumedSketches, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool RetainDependentFeaturesAndSketches, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool RetainDependentWorkFeatures);

        [System.Runtime.InteropServices.DispId(83886852)]
        Inventor.Box RangeBox
        {
            [System.Runtime.InteropServices.DispId(83886852)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// Faces is read-only, and each read is a new dispatch call that returns an interface
        /// pointer. Holding the result avoids repeated calls when iterating it.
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
        /// SurfaceBody is marked hidden in the type library, so object browsers may not list it
        /// even though it still binds. SurfaceBodies further down is the visible member, and it
        /// returns a collection of bodies.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886857)]
        Inventor.SurfaceBody SurfaceBody
        {
            [System.Runtime.InteropServices.DispId(83886857)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden))]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// Suppressed can be read and written. A write is a property-put the host carries out, and
        /// if the host refuses it the wrapper raises a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886858)]
        bool Suppressed
        {
            [System.Runtime.InteropServices.DispId(83886858)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(83886858)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }


        /// <summary>
        /// GetRenderStyle returns a RenderStyle and, through the out parameter, the
        /// StyleSourceTypeEnum that SetRenderStyle takes as its first argument, so the pair
        /// round-trips. Both methods are hidden in the type library, while Appearance and
        /// AppearanceSourceType further down are visible.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886859)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Inventor.RenderStyle GetRenderStyle([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] out Inventor.StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// The source type is sent as a four-byte integer. RenderStyle is optional and marshaled as
        /// a VARIANT, so any object can be passed; if it is omitted, C# supplies
        /// System.Type.Missing, which reaches the host as a missing-argument VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886861)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden))]
        void SetRenderStyle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);


        /// <summary>
        /// ReferenceKey is an in/out SAFEARRAY of unsigned bytes passed by ref. On return the
        /// caller's variable is set to the array the host fills in, so it must be an assignable
        /// variable. KeyContext is optional and defaults to 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706454)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReferenceKey([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(0)] int KeyContext);

        /// <summary>
        /// Before is required and marshaled as VARIANT_BOOL; it has no default.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706472)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetEndOfPart([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)] bool Before);


        /// <summary>
        /// Participants yields ComponentOccurrence objects, which is the same type
        /// RemoveParticipant takes as its argument.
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
        /// RemoveParticipant returns nothing, so a failure shows only as a COMException raised from
        /// the dispatch call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886863)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveParticipant([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);


        [System.Runtime.InteropServices.DispId(83886864)]
        Inventor.ParametersEnumerator Parameters
        {
            [System.Runtime.InteropServices.DispId(83886864)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        [System.Runtime.InteropServices.DispId(83886865)]
        bool Shared
        {
            [System.Runtime.InteropServices.DispId(83886865)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(83886865)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }


        /// <summary>
        /// The bool result and the three out values come back from a single dispatch call.
        /// Expression is a VARIANT-marshaled object whose runtime type depends on what the host
        /// returns, so test it before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886866)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetSuppressionCondition([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Parameter Parameter, [System.Runtime.InteropServices.Out] out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);

        /// <summary>
        /// Takes the same three values that GetSuppressionCondition yields, in the same order, so a
        /// condition read from one feature can be written to another. All three are required, and
        /// because Expression is sent as a VARIANT its type is checked by the host rather than the
        /// compiler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886867)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSuppressionCondition([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);


        [System.Runtime.InteropServices.DispId(83886868)]
        bool ConsumeInputs
        {
            [System.Runtime.InteropServices.DispId(83886868)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(83886868)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }


        [System.Runtime.InteropServices.DispId(83886869)]
        bool IsOwnedByFeature
        {
            [System.Runtime.InteropServices.DispId(83886869)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        [System.Runtime.InteropServices.DispId(83886870)]
        Inventor.PartFeature OwnedBy
        {
            [System.Runtime.InteropServices.DispId(83886870)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        [System.Runtime.InteropServices.DispId(83886871)]
        Inventor.FeatureDimensions FeatureDimensions
        {
            [System.Runtime.InteropServices.DispId(83886871)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// SurfaceBodies returns its own collection type, while SetAffectedBodies takes an
        /// ObjectCollection. Bodies read here must therefore be placed in an ObjectCollection
        /// before being passed back.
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
        /// The caller must build and fill the ObjectCollection before this call. No managed-side
        /// check is made on its contents; the host receives it as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886873)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAffectedBodies([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);


        /// <summary>
        /// ExtendedName is read-only. Among the string members of this interface, only Name has a
        /// setter.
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
        /// Appearance is read-write and typed as an Asset interface. It is the visible counterpart
        /// to the hidden render-style methods.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886875)]
        Inventor.Asset Appearance
        {
            [System.Runtime.InteropServices.DispId(83886875)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(83886875)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }


        /// <summary>
        /// Both directions use a four-byte integer: the getter declares I4 explicitly, and the
        /// setter relies on the enum's default integer marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886876)]
        Inventor.AppearanceSourceTypeEnum AppearanceSourceType
        {
            [System.Runtime.InteropServices.DispId(83886876)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(83886876)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }


        /// <summary>
        /// _Redefine is hidden and takes one SurfaceBody, the same type that _Add in the features
        /// collection accepts. It returns nothing, so success shows only as the absence of a
        /// COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispId(84011265)]
        [System.Runtime.InteropServices.TypeLibFunc((short)(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Redefine([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.SurfaceBody __MIDL__AliasFreeformFeatureProxy0000);
    }

}
