/*
 * Declares a late-bound COM interface through which managed code reads and changes a cosmetic bend
 * feature held by the host application. The CLR never implements it: instances come only from the
 * host's own objects. Every property and method is dispatched through IDispatch by its DispId, so
 * those numbers, not the member names, decide which host member runs. A writable property uses one
 * DispId for both its getter and its setter. Most members read geometry, parameters and status.
 * The setters and methods such as Delete, SetAffectedBodies and SetSuppressionCondition change the
 * feature inside the host document.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// ComImport with this Guid binds the interface to the host's type. FDispatchable and
    /// InterfaceIsIDispatch send every call through IDispatch::Invoke rather than a vtable, so the
    /// order of members here does not affect which one runs.
    /// </summary>
    [ComImport]
    [Guid("B9694561-1C36-4D14-9930-4B8152E1984F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CosmeticBendFeature
    {
        /// <summary>
        /// Marshaled as a four-byte integer, so the enum crosses as its raw numeric value.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.I4)][DispId(2130706435)] get; }
        /// <summary>
        /// Typed as object and marshaled as IDispatch, so callers must cast it or use late binding
        /// to reach its members.
        /// </summary>
        [DispId(2130706433)]
        object Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(2130706433)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2130706434)]
        ComponentDefinition Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(2130706434)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2130706452)]
        AttributeSets AttributeSets { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(2130706452)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The name crosses as a BSTR both ways; the setter only passes the new value in.
        /// </summary>
        [DispId(83886849)]
        string Name { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886849)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886849)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(83886850)]
        HealthStatusEnum HealthStatus { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886850)] [return: MarshalAs(UnmanagedType.I4)] get; }
        [DispId(83886853)]
        bool Adaptive { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886853)] get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886853)] [param: In] set; }
        /// <summary>
        /// Each flag is marshaled as a VARIANT_BOOL and defaults to false, so a bare Delete() call
        /// passes false for all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886851)]
        void Delete([MarshalAs(UnmanagedType.VariantBool)][In][Optional][DefaultParameterValue(false)] bool RetainConsumedSketches, [MarshalAs(UnmanagedType.VariantBool)][In][Optional][DefaultParameterValue(false)] bool RetainDependentFeaturesAndSketches, [MarshalAs(UnmanagedType.VariantBool)][In][Optional][DefaultParameterValue(false)] bool RetainDependentWorkFeatures);
        [DispId(83886852)]
        Box RangeBox { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886852)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(83886854)]
        Faces Faces { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886854)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FHidden hides this getter from type-library browsers, but it can still be called by its
        /// DispId.
        /// </summary>
        [DispId(83886857)]
        SurfaceBody SurfaceBody { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][TypeLibFunc(TypeLibFuncFlags.FHidden)][DispId(83886857)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(83886858)]
        bool Suppressed { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886858)] get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886858)] [param: In] set; }
        /// <summary>
        /// Returns the style and also reports its source through the out parameter. Like
        /// SetRenderStyle below, it carries the hidden flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(83886859)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);
        /// <summary>
        /// The style goes as a VARIANT and is optional with no default, so it may be left out. The
        /// source type must always be given.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(83886861)]
        void SetRenderStyle([MarshalAs(UnmanagedType.I4)][In] StyleSourceTypeEnum StyleSourceType, [Optional][In][MarshalAs(UnmanagedType.Struct)] object RenderStyle);
        /// <summary>
        /// The key travels by reference as a SAFEARRAY of unsigned bytes, so the caller passes an
        /// array variable that holds the key on return. KeyContext is 0 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2130706454)]
        void GetReferenceKey([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);
        /// <summary>
        /// Before crosses as a VARIANT_BOOL and has no default, so every call must supply it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2130706472)]
        void SetEndOfPart([MarshalAs(UnmanagedType.VariantBool)][In] bool Before);
        /// <summary>
        /// Read-only. RemoveParticipant below takes a single ComponentOccurrence, for example one
        /// read from this enumerator.
        /// </summary>
        [DispId(83886862)]
        ComponentOccurrencesEnumerator Participants { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886862)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886863)]
        void RemoveParticipant([MarshalAs(UnmanagedType.Interface)][In] ComponentOccurrence Occurrence);
        [DispId(83886864)]
        ParametersEnumerator Parameters { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886864)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The getter and setter share one DispId; the setter sends the new flag in only.
        /// </summary>
        [DispId(83886865)]
        bool Shared { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886865)] get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886865)] [param: In] set; }
        /// <summary>
        /// Returns a bool and fills three out values. The expression arrives as a boxed VARIANT
        /// whose type the caller must check. SetSuppressionCondition takes the same three values in
        /// the same order, so a condition read here can be written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886866)]
        bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, [MarshalAs(UnmanagedType.I4)] out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886867)]
        void SetSuppressionCondition([MarshalAs(UnmanagedType.Interface)][In] Parameter Parameter, [MarshalAs(UnmanagedType.I4)][In] ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)][In] object Expression);
        [DispId(83886868)]
        bool ConsumeInputs { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886868)] get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886868)] [param: In] set; }
        /// <summary>
        /// Both this flag and OwnedBy below are read-only; OwnedBy comes back as a PartFeature
        /// interface.
        /// </summary>
        [DispId(83886869)]
        bool IsOwnedByFeature { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886869)] get; }
        [DispId(83886870)]
        PartFeature OwnedBy { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886870)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(83886871)]
        FeatureDimensions FeatureDimensions { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886871)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(83886872)]
        SurfaceBodies SurfaceBodies { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886872)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The bodies go to the host as an ObjectCollection interface pointer passed in only.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886873)]
        void SetAffectedBodies([MarshalAs(UnmanagedType.Interface)][In] ObjectCollection Bodies);
        [DispId(83886874)]
        string ExtendedName { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886874)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The getter and setter share one DispId; the setter hands an Asset interface to the host.
        /// </summary>
        [DispId(83886875)]
        Asset Appearance {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886875)] [return: MarshalAs(UnmanagedType.Interface)] get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886875)][param: In][param: MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// The enum crosses as an integer both ways and sits beside Appearance, sharing no DispId
        /// with it.
        /// </summary>
        [DispId(83886876)]
        AppearanceSourceTypeEnum AppearanceSourceType { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886876)] get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][DispId(83886876)] [param: In] set; }
    }
}
