/*
 * Describes to the runtime's COM interop layer the dispatch interfaces that managed code uses to
 * read and edit reference features and their proxies. They also cover walking and indexing
 * collections of these features, and the callback that binds a stored byte key back to a model
 * object. Every member is late-bound: the runtime turns each property access or call into an
 * IDispatch invocation keyed by the member's dispatch ID. Arguments are marshaled as BSTRs,
 * VARIANTs, SAFEARRAYs or interface pointers. No type here holds managed state, because the COM
 * server owns every object. The sink interface and the delegate at the end must keep parameter
 * lists that match exactly.
 */
namespace Inventor
{
    /// <summary>
    /// The runtime never creates an object of this type; it only wraps server objects. A cast to
    /// this interface succeeds only if the server object answers QueryInterface for this exact
    /// GUID. Because the interface is IDispatch-based, calls are routed by dispatch ID rather than
    /// by member order, so reordering members is harmless while changing an ID is not.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("3D65F35E-2F1A-469E-9E5D-E02437A6E3BA")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ReferenceFeatureProxy
    {
        
        /// <summary>
        /// The same dispatch ID is used for Type on both collection interfaces below, so the server
        /// resolves all three by number, not by name. The enum arrives as its underlying integer,
        /// so a value the managed enum does not name still comes through as a raw number.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type
        {
            // Each accessor repeats its property's dispatch ID; the two must stay equal, because
            // the runtime invokes by this number.
            [global::System.Runtime.InteropServices.DispIdAttribute(2130706435)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
        }
        
        /// <summary>
        /// Marshaled as a bare IDispatch object rather than a typed interface, so callers must cast
        /// it to the interface they expect. That cast performs a QueryInterface and throws
        /// InvalidCastException if the server object does not support the interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706433)]
        object Application
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2130706433)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Marshaled as an interface pointer, so the runtime wraps it in a callable wrapper already
        /// typed as ComponentDefinition, and no cast is needed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706434)]
        Inventor.ComponentDefinition Parent
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2130706434)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only reference to a server-side collection; any change is made through the returned
        /// object, not by assigning this property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706452)]
        Inventor.AttributeSets AttributeSets
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2130706452)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write text carried as a BSTR in both directions. A C# null becomes a null BSTR.
        /// Whether the server accepts an empty, null or duplicate name is decided on the server,
        /// and a rejected value comes back as a failed call that managed code sees as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886849)]
        string Name
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886849)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // [In] marks the new value as flowing only to the server; the caller's string is never
            // written back.
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(83886849)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            set;
        }
        
        /// <summary>
        /// Read-only. Re-read it after an edit instead of caching it, since the value is computed
        /// by the server on each property-get.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886850)]
        Inventor.HealthStatusEnum HealthStatus
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886850)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
        }
        
        /// <summary>
        /// A bool crosses IDispatch as a VARIANT_BOOL, so true travels as -1 and false as 0; the
        /// runtime converts in both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886853)]
        bool Adaptive
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886853)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
            // Writing sends a property-put with the same dispatch ID as the getter; the two
            // accessors are one server property.
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.InteropServices.DispIdAttribute(83886853)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            set;
        }
        
        /// <summary>
        /// All three flags default to false, so Delete() sends false, false, false, and
        /// Delete(true) sends true, false, false. C# compiles these defaults into each calling
        /// site, so changing them here affects only callers that are recompiled.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886851)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        void Delete([global::System.Runtime.InteropServices.In()] bool RetainConsumedSketches = false, [global::System.Runtime.InteropServices.In()] bool RetainDependentFeaturesAndSketches = false, [global::System.Runtime.InteropServices.In()] bool RetainDependentWorkFeatures = false);
        
        /// <summary>
        /// Returns a server-side Box as an interface pointer; each read asks the server again
        /// rather than reusing a managed copy.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886852)]
        Inventor.Box RangeBox
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886852)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only collection of faces, wrapped as an interface pointer typed to Faces.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886854)]
        Inventor.Faces Faces
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886854)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only. The plural SurfaceBodies property further down returns a collection type,
        /// while this one returns a single SurfaceBody.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886857)]
        Inventor.SurfaceBody SurfaceBody
        {
            // FHidden only hides the getter from type-library browsers and IntelliSense; it
            // remains callable from managed code.
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [global::System.Runtime.InteropServices.DispIdAttribute(83886857)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write bool carried as VARIANT_BOOL, sharing one dispatch ID between get and put.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886858)]
        bool Suppressed
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886858)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
            // The setter takes its value [In] only, so reading the property back is the only way
            // to see what the server kept.
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.InteropServices.DispIdAttribute(83886858)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            set;
        }
        
        /// <summary>
        /// Hidden from browsers but callable. It yields two results: the returned RenderStyle, and
        /// the source type written into the out parameter. C# therefore requires the caller to
        /// supply a variable for StyleSourceType.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(83886859)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
        
        /// <summary>
        /// RenderStyle is [Optional] and marshaled as a VARIANT. If a C# caller omits it, the
        /// compiler passes System.Reflection.Missing.Value, which the runtime sends as the COM
        /// "parameter not found" marker rather than as null. StyleSourceType is always required.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(83886861)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        void SetRenderStyle([global::System.Runtime.InteropServices.In()] Inventor.StyleSourceTypeEnum StyleSourceType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);
        
        /// <summary>
        /// The key is a SAFEARRAY of unsigned bytes passed [In, Out] by reference: the array the
        /// caller holds is sent to the server, and afterwards the variable refers to the array the
        /// server returned, whose length may differ. KeyContext defaults to 0, so
        /// GetReferenceKey(ref key) sends 0 as the second argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706454)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        void GetReferenceKey([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=global::System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [global::System.Runtime.InteropServices.In()] int KeyContext = 0);
        
        /// <summary>
        /// Takes a single bool sent as VARIANT_BOOL and returns nothing; a failure reported by the
        /// server reaches the caller as an exception, not as a return value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706472)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        void SetEndOfPart([global::System.Runtime.InteropServices.In()] bool Before);
        
        /// <summary>
        /// Returns an enumerator object from the server; each read asks the server again, so a
        /// later read reflects participants removed through RemoveParticipant.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886862)]
        Inventor.ComponentOccurrencesEnumerator Participants
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886862)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The occurrence is passed as an [In] interface pointer only; the caller's reference is
        /// not replaced, and no result comes back apart from success or an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886863)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        void RemoveParticipant([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
        
        /// <summary>
        /// Read-only enumerator of parameters, wrapped as an interface pointer typed to
        /// ParametersEnumerator.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886864)]
        Inventor.ParametersEnumerator Parameters
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886864)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write bool carried as VARIANT_BOOL under one dispatch ID for get and put.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886865)]
        bool Shared
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886865)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.InteropServices.DispIdAttribute(83886865)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            set;
        }
        
        /// <summary>
        /// Returns a bool and also fills three out parameters in one round trip. Expression arrives
        /// as a VARIANT, so its runtime type (for example string or double) depends on what the
        /// server stored, and callers should test it before casting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886866)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        bool GetSuppressionCondition([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
        
        /// <summary>
        /// Mirrors the getter's three-part shape, so the Parameter, ComparisonType and Expression
        /// read by GetSuppressionCondition can be passed straight back. Expression is sent as a
        /// VARIANT, so a boxed number or a string is converted to the matching VARIANT type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886867)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        void SetSuppressionCondition([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [global::System.Runtime.InteropServices.In()] Inventor.ComparisonTypeEnum ComparisonType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
        
        /// <summary>
        /// Read-write bool; get and put share one dispatch ID, so both address the same server
        /// property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886868)]
        bool ConsumeInputs
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886868)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.InteropServices.DispIdAttribute(83886868)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            set;
        }
        
        /// <summary>
        /// Read-only bool computed by the server, carried as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886869)]
        bool IsOwnedByFeature
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886869)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
        }
        
        /// <summary>
        /// Read-only reference to a PartFeature, marshaled as an interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886870)]
        Inventor.PartFeature OwnedBy
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886870)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only collection of dimensions, wrapped as an interface pointer typed to
        /// FeatureDimensions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886871)]
        Inventor.FeatureDimensions FeatureDimensions
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886871)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only collection; SetAffectedBodies below is the member that writes body choices,
        /// taking an ObjectCollection instead of this type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886872)]
        Inventor.SurfaceBodies SurfaceBodies
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886872)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Bodies is passed [In] as an ObjectCollection interface pointer, so the caller builds
        /// that collection through the server first; a plain managed list is not of this type and
        /// will not compile here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886873)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        void SetAffectedBodies([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
        
        /// <summary>
        /// Read-only text returned as a BSTR; unlike Name it has no setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886874)]
        string ExtendedName
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886874)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-write reference to an Asset, passed as an interface pointer in both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886875)]
        Inventor.Asset Appearance
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886875)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The new Asset is sent [In] as an interface pointer, so it must be a server object
            // that supports the Asset interface.
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.InteropServices.DispIdAttribute(83886875)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            set;
        }
        
        /// <summary>
        /// Read-write enum; it travels as its underlying integer under a single dispatch ID shared
        /// by get and put.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83886876)]
        Inventor.AppearanceSourceTypeEnum AppearanceSourceType
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83886876)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.InteropServices.DispIdAttribute(83886876)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            set;
        }
        
        /// <summary>
        /// Returned as a bare IDispatch object, because its concrete interface is not fixed by this
        /// declaration; callers cast it, and a wrong cast throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83921154)]
        object ReferencedEntity
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83921154)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only reference wrapped as an interface pointer typed to ReferenceComponent.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(83921153)]
        Inventor.ReferenceComponent ReferenceComponent
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(83921153)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the ReferenceFeature interface, the same element type that the two collection
        /// interfaces below index, so results from this property and from those collections can be
        /// handled by the same code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(67114033)]
        Inventor.ReferenceFeature NativeObject
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(67114033)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only ComponentOccurrence reference wrapped as an interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(67114035)]
        Inventor.ComponentOccurrence ContainingOccurrence
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(67114035)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// A collection of ReferenceFeature objects. Inheriting IEnumerable lets foreach walk it
    /// through the enumerator member at the end, while Count and the indexer give random access.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("347FB32C-79ED-4A5B-89B1-7B14FF6A9CA8")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ReferenceFeatures : global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Same dispatch ID as Type on the proxy interface; the server resolves it by number.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2130706435)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
        }
        
        /// <summary>
        /// As on the proxy, this comes back as a bare IDispatch object that must be cast before
        /// use.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706433)]
        object Application
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2130706433)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Dispatch ID 0 marks the COM default member, which is why C# exposes it as the indexer.
        /// Index is marshaled as a VARIANT: features[1] boxes an int and sends a VT_I4, while
        /// features["a"] sends a VT_BSTR. The server decides which key types and ranges it accepts,
        /// and it rejects others with an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        Inventor.ReferenceFeature this[[global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index]
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Element count as an int; it is fetched from the server on every read, so a loop bound
        /// should be read once if the collection is not being changed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706438)]
        int Count
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2130706438)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
        }
        
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custom" +
            "Marshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        new global::System.Collections.IEnumerator GetEnumerator();
    }
    /// <summary>
    /// A second collection shape over the same ReferenceFeature elements. Unlike ReferenceFeatures,
    /// it has no Application property, and its indexer takes only an int.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("BEBB7A1A-2E50-4C62-A4E1-64B2E9A18AE6")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ReferenceFeaturesEnumerator : global::System.Collections.IEnumerable
    {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2130706435)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
        }
        
        /// <summary>
        /// Same dispatch ID as Count on ReferenceFeatures, so both are read the same way on the
        /// server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2130706438)]
        int Count
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2130706438)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            get;
        }
        
        /// <summary>
        /// Index is a plain int sent as VT_I4, so only numeric positions compile here; a name key,
        /// as allowed by ReferenceFeatures, is not possible.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        Inventor.ReferenceFeature this[[global::System.Runtime.InteropServices.In()] int Index]
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Uses the same standard enumerator dispatch ID and custom marshaler as ReferenceFeatures,
        /// so foreach works the same way over both collection types.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custom" +
            "Marshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        new global::System.Collections.IEnumerator GetEnumerator();
    }
    /// <summary>
    /// Event interface that the server calls on a subscriber rather than one the add-in calls. A
    /// subscriber's method must match the signature below, because the server invokes it by
    /// dispatch ID with these exact argument types.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("4DA70A52-6AE0-4674-95A6-6D7E563CD589")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ReferenceKeyEventsSink
    {
        
        /// <summary>
        /// Parameter directions define the handler's contract. ReferenceKey is an [In, Out] byte
        /// SAFEARRAY, so the handler may replace it. Document and Context arrive [In] only. Object
        /// is [In, Out], so the handler returns the bound object by assigning it. MatchType is out,
        /// so C# forces the handler to assign it on every path. HandlingCode is [In, Out], so the
        /// handler reads the incoming value and may overwrite it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(50443137)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall))]
        void OnBindKeyToObject([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=global::System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Document, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object Object, out Inventor.SolutionNatureEnum MatchType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.NameValueMap Context, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref Inventor.HandlingCodeEnum HandlingCode);
    }
    /// <summary>
    /// Must list the same parameters, in the same order, with the same marshaling as
    /// OnBindKeyToObject; a mismatch breaks the binding of handlers to the event at run time.
    /// ComVisible(false) keeps the delegate itself out of the COM type information.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ReferenceKeyEventsSink_OnBindKeyToObjectEventHandler([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=global::System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Document, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object Object, out Inventor.SolutionNatureEnum MatchType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.NameValueMap Context, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref Inventor.HandlingCodeEnum HandlingCode);
}
