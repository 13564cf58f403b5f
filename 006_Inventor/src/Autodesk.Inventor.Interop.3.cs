/*
 * Declares a COM interface through which managed add-ins reach a feature object that lives in the
 * host application. Every member is reached by IDispatch late binding under its DispId rather than
 * through a vtable slot. On each property access or call, the runtime issues an Invoke with that
 * DispId. It marshals strings as BSTR, object references as COM interfaces or IDispatch,
 * VARIANT-typed values as object, and byte arrays as SAFEARRAYs of unsigned bytes. Nothing is
 * cached on the managed side, so each read goes back to the host and reflects its current model.
 */
namespace Inventor
{
    /// <summary>
    /// ComImport with this GUID means the runtime never supplies an implementation, and a cast to
    /// this type succeeds only if the host object answers QueryInterface for the GUID. Because
    /// calls are dispatched by DispId, member order here does not matter. Each DispId must still
    /// match the host's type library, or the call reaches a different member or fails with a
    /// dispatch error.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0E7B7C43-1EA3-4FA9-95ED-5A1370E81E3F")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface NonParametricBaseFeatureProxy
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type { get; }
        
        /// <summary>
        /// Typed as object and marshaled as IDispatch, so callers must cast the result to the
        /// application interface they expect before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
        object Application { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// Returned as the ComponentDefinition interface, so the caller gets a typed reference and
        /// needs no cast for the members that interface declares.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706434)]
        Inventor.ComponentDefinition Parent { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(2130706452)]
        Inventor.AttributeSets AttributeSets { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// The setter repeats the getter's DispId. IDispatch tells property get from property put
        /// by the invoke flag, so both accessors must share one id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886849)]
        string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispIdAttribute(83886849)] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886850)]
        Inventor.HealthStatusEnum HealthStatus { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886853)]
        bool Adaptive { get; [System.Runtime.InteropServices.DispIdAttribute(83886853)] set; }
        
        /// <summary>
        /// The three flags are optional with a default of false. C# inserts false for any flag the
        /// caller leaves out, so Delete() sends three false values to the host.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886851)]
        void Delete(bool RetainConsumedSketches = false, bool RetainDependentFeaturesAndSketches = false, bool RetainDependentWorkFeatures = false);
        
        [System.Runtime.InteropServices.DispIdAttribute(83886852)]
        Inventor.Box RangeBox { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886854)]
        Inventor.Faces Faces { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Hidden from type-library browsing but still callable through its DispId like any other
        /// member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886857)]
        Inventor.SurfaceBody SurfaceBody { [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886858)]
        bool Suppressed { get; [System.Runtime.InteropServices.DispIdAttribute(83886858)] set; }
        
        /// <summary>
        /// The style comes back as the return value while its source type arrives through the out
        /// parameter, so one call yields both.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(83886859)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
        
        /// <summary>
        /// RenderStyle is an optional VARIANT without a default. When a C# caller omits it,
        /// Type.Missing is passed, which reaches the host as a "parameter not found" VARIANT rather
        /// than as null.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(83886861)]
        void SetRenderStyle(Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);
        
        /// <summary>
        /// The key travels both ways as a SAFEARRAY of bytes. The caller passes an array by ref,
        /// and after the call the variable holds whatever array the host wrote back, so read the
        /// key from the variable only once the call returns. KeyContext defaults to 0 when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706454)]
        void GetReferenceKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, int KeyContext = 0);
        
        [System.Runtime.InteropServices.DispIdAttribute(2130706472)]
        void SetEndOfPart(bool Before);
        
        /// <summary>
        /// Returns a read-only enumerator; this interface has no property that adds participants,
        /// and RemoveParticipant below is the only member that changes them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886862)]
        Inventor.ComponentOccurrencesEnumerator Participants { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886863)]
        void RemoveParticipant([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
        
        [System.Runtime.InteropServices.DispIdAttribute(83886864)]
        Inventor.ParametersEnumerator Parameters { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886865)]
        bool Shared { get; [System.Runtime.InteropServices.DispIdAttribute(83886865)] set; }
        
        /// <summary>
        /// The boolean result comes back together with three out values. Expression is an out
        /// VARIANT marshaled to object, so its runtime type is whatever the host places in it and
        /// should be checked before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886866)]
        bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
        
        /// <summary>
        /// Expression is passed as a VARIANT. A string, a number or another automation-compatible
        /// value is boxed as object and converted by the marshaler, and the host interprets it at
        /// call time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886867)]
        void SetSuppressionCondition([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
        
        [System.Runtime.InteropServices.DispIdAttribute(83886868)]
        bool ConsumeInputs { get; [System.Runtime.InteropServices.DispIdAttribute(83886868)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886869)]
        bool IsOwnedByFeature { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886870)]
        Inventor.PartFeature OwnedBy { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886871)]
        Inventor.FeatureDimensions FeatureDimensions { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886872)]
        Inventor.SurfaceBodies SurfaceBodies { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Bodies is a COM ObjectCollection rather than a managed list, so callers must fill a
        /// collection created by the host before passing it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886873)]
        void SetAffectedBodies([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
        
        [System.Runtime.InteropServices.DispIdAttribute(83886874)]
        string ExtendedName { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        
        /// <summary>
        /// The get and put for Appearance share one DispId and both marshal the Asset as a COM
        /// interface reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886875)]
        Inventor.Asset Appearance { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispIdAttribute(83886875)] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83886876)]
        Inventor.AppearanceSourceTypeEnum AppearanceSourceType { get; [System.Runtime.InteropServices.DispIdAttribute(83886876)] set; }
        
        /// <summary>
        /// Like SetAffectedBodies, this takes a host ObjectCollection. Faces added to it must be
        /// COM objects the host created, not managed wrappers of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83920897)]
        void DeleteFaces([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Faces);
        
        [System.Runtime.InteropServices.DispIdAttribute(83920898)]
        bool IsSolid { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83920899)]
        void Edit();
        
        [System.Runtime.InteropServices.DispIdAttribute(83920900)]
        void ExitEdit();
        
        [System.Runtime.InteropServices.DispIdAttribute(83920902)]
        Inventor.SurfaceBodies InputSurfaceBodies { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(83920903)]
        bool IsComposite { get; }
        
        /// <summary>
        /// BRepEntities is typed as object and sent as an IDispatch pointer. The compiler performs
        /// no type check, so a wrong kind of entity fails only when the host processes the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83920904)]
        void Redefine([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object BRepEntities);
        
        [System.Runtime.InteropServices.DispIdAttribute(83920905)]
        bool IsAssociative { get; }
        
        /// <summary>
        /// Hidden like SurfaceBody and with the same SurfaceBody type, but reached under its own
        /// DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83920901)]
        Inventor.SurfaceBody BaseSolidBody { [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Typed as NonParametricBaseFeature rather than this interface, so it returns a different
        /// COM interface than the one the caller already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67114033)]
        Inventor.NonParametricBaseFeature NativeObject { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Returns the ComponentOccurrence interface marshaled as a typed COM reference, so its
        /// members are available without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67114035)]
        Inventor.ComponentOccurrence ContainingOccurrence { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
}
