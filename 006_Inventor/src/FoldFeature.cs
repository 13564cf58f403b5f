/*
 * Exposes a sheet-metal fold feature to .NET callers as a late-bound COM automation object, so
 * each member call is sent to the host application through IDispatch by its DispId. Callers get
 * the interface from the host and then read identity, health, geometry, bodies, parameters and
 * ownership, or change the name, suppression, appearance and definition. Several members work in
 * pairs: Get/SetSuppressionCondition, Get/SetRenderStyle, Participants with RemoveParticipant, and
 * IsOwnedByFeature with OwnedBy. The interface holds no state of its own, and every value lives in
 * the host document.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Inventor
{
    /// <summary>
    /// Fixed interface identity for COM; because the interface is dispatch-only, calls bind by the
    /// DispId on each member rather than by member order, so a changed DispId would invoke a
    /// different host member.
    /// </summary>
    [Guid("4594DFB7-06DB-4707-9F10-B42F740EE37D")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface FoldFeature
    {
        /// <summary>
        /// Shares a DispId range with Application, Parent, AttributeSets, GetReferenceKey and
        /// SetEndOfPart, which sets these members apart from the fold-specific ones.
        /// </summary>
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
            // Returned as a raw IDispatch object rather than a typed interface, so callers must
            // cast it or use late binding to reach the application's members.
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
            [DispId(2130706452)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(83886849)]
        string Name
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886849)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The new name is marshaled as a BSTR; ExtendedName has no setter, so it can only be
            // read.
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
        /// All three retain flags default to false, so a call with no arguments asks the host to
        /// keep none of the consumed sketches, dependent features, sketches or work features.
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

        [DispId(83886857)]
        SurfaceBody SurfaceBody
        {
            // Marked hidden in the type library; SurfaceBodies returns a collection of bodies,
            // while this property returns a single SurfaceBody.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886857)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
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
        /// The style comes back as the return value and its source as an out enum, so callers must
        /// check StyleSourceType before treating the returned RenderStyle as set on this feature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(83886859)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// RenderStyle is optional and marshaled as a VARIANT; when a .NET caller omits it,
        /// Type.Missing is passed, which lets the call change only StyleSourceType.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(83886861)]
        void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In][Optional][MarshalAs(UnmanagedType.Struct)]object RenderStyle);

        /// <summary>
        /// The key is an in/out SAFEARRAY of bytes that the host fills, so callers pass a byte[]
        /// variable by ref and read it back afterward; KeyContext defaults to 0 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2130706454)]
        void GetReferenceKey([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);

        /// <summary>
        /// Only a Before flag is passed, so the end-of-part marker is placed relative to this
        /// feature, either just before it or just after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2130706472)]
        void SetEndOfPart([In] bool Before);

        [DispId(83886862)]
        ComponentOccurrencesEnumerator Participants
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886862)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Takes one ComponentOccurrence as an interface pointer, the same object type that the
        /// Participants enumerator yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886863)]
        void RemoveParticipant([In][MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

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
        /// Returns a bool alongside three out values: the driving Parameter, the comparison to
        /// apply and the Expression as a VARIANT, so callers must read the bool before trusting the
        /// out values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886866)]
        bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

        /// <summary>
        /// Takes the same parameter, comparison and expression trio that GetSuppressionCondition
        /// reports, so a condition that was read can be written back unchanged.
        /// </summary>
        [DispId(83886867)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSuppressionCondition([In][MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In][MarshalAs(UnmanagedType.Struct)] object Expression);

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

        /// <summary>
        /// Pairs with OwnedBy; callers should test this flag before reading OwnedBy, which returns
        /// the owning PartFeature.
        /// </summary>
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
        /// Bodies arrive as a generic ObjectCollection, so the interface does not check element
        /// types.
        /// </summary>
        [DispId(83886873)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetAffectedBodies([In][MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

        [DispId(83886874)]
        string ExtendedName
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886874)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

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

        /// <summary>
        /// Read or set together with Appearance, which holds the Asset; this enum tells where the
        /// feature's appearance comes from.
        /// </summary>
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
        /// Uses a DispId outside the range the other feature members use; the setter takes a
        /// FoldDefinition interface, so a caller can read the definition, change it and assign it
        /// back.
        /// </summary>
        [DispId(150999297)]
        FoldDefinition Definition
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(150999297)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(150999297)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
