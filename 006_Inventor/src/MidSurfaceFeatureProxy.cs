/*
 * Declares the late-bound COM contract through which managed code reaches a mid-surface feature as
 * seen from within an assembly occurrence. Each member is a property accessor or method whose call
 * is routed by its DispId to the host application, so no managed logic runs here and all state
 * lives in the host. Most members cover naming, health, suppression, appearance, deletion and
 * participants. NativeObject and ContainingOccurrence tie the proxy back to the underlying
 * MidSurfaceFeature and to the occurrence that holds it. Underscore-prefixed members are hidden
 * from type-library browsers but remain callable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// ComImport means there is no managed implementation: instances arrive from the host as
    /// runtime callable wrappers matched to this Guid. Because the interface is IDispatch-only,
    /// every call is bound at run time by DispId. Member names and declaration order may change
    /// freely, but a changed DispId or Guid would make calls reach the wrong member or fail.
    /// </summary>
    [Guid("3F96EC38-31B5-46BD-B45D-CA049B450786")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface MidSurfaceFeatureProxy
    {
        /// <summary>
        /// Read-only: only a getter is declared, so the type tag cannot be assigned from managed
        /// code.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            [DispId(2130706435)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        /// <summary>
        /// Marshaled as a bare IDispatch and typed object, so callers must cast the result to the
        /// application interface they expect; a cast to an interface the object does not support
        /// throws InvalidCastException.
        /// </summary>
        [DispId(2130706433)]
        object Application
        {
            [DispId(2130706433)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2130706434)]
        ComponentDefinition Parent
        {
            [DispId(2130706434)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2130706452)]
        AttributeSets AttributeSets
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(2130706452)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Both directions use a BSTR, so the string is copied across the boundary on every get and
        /// set, and a null string on set is passed as a null BSTR.
        /// </summary>
        [DispId(83886849)]
        string Name
        {
            [DispId(83886849)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(83886849)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(83886850)]
        HealthStatusEnum HealthStatus
        {
            [DispId(83886850)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        /// <summary>
        /// Like the other bool members, this travels as a COM boolean inside the dispatch call, and
        /// managed true and false map onto it.
        /// </summary>
        [DispId(83886853)]
        bool Adaptive
        {
            [DispId(83886853)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
            [DispId(83886853)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In]
            set;
        }

        /// <summary>
        /// All three flags default to false. C# writes the defaults into the calling code, so
        /// Delete() sends three explicit false values to the host rather than leaving them out.
        /// </summary>
        [DispId(83886851)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);

        [DispId(83886852)]
        Box RangeBox
        {
            [DispId(83886852)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(83886854)]
        Faces Faces
        {
            [DispId(83886854)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(83886857)]
        SurfaceBody SurfaceBody
        {
            [DispId(83886857)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(83886858)]
        bool Suppressed
        {
            [DispId(83886858)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
            [DispId(83886858)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns the render style and fills the out parameter with its source type; the host
        /// writes that value, so the caller's variable need not be set beforehand.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(83886859)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// RenderStyle is optional and goes as a VARIANT, so a caller may omit it and send only the
        /// source type; when it is omitted, C# passes Type.Missing, which COM receives as a missing
        /// argument.
        /// </summary>
        [DispId(83886861)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [Optional][In][MarshalAs(UnmanagedType.Struct)] object RenderStyle);

        /// <summary>
        /// The key travels as a SAFEARRAY of unsigned bytes in both directions. The caller passes
        /// an array variable by ref, and after the call that variable holds the array returned by
        /// the host, which may differ from the one passed in. KeyContext is 0 when omitted.
        /// </summary>
        [DispId(2130706454)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void GetReferenceKey([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);

        [DispId(2130706472)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SetEndOfPart([In] bool Before);

        /// <summary>
        /// Returned as an enumerator interface rather than a managed list, so each read of the
        /// property asks the host anew.
        /// </summary>
        [DispId(83886862)]
        ComponentOccurrencesEnumerator Participants
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(83886862)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(83886863)]
        void RemoveParticipant([In][MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

        [DispId(83886864)]
        ParametersEnumerator Parameters
        {
            [DispId(83886864)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(83886865)]
        bool Shared
        {
            [DispId(83886865)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
            [DispId(83886865)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns a bool and fills three out parameters. Expression comes back as a VARIANT
        /// converted to a managed object, so its runtime type follows whatever the host placed in
        /// it.
        /// </summary>
        [DispId(83886866)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

        /// <summary>
        /// Takes the same three values that GetSuppressionCondition hands out, so a condition read
        /// through that method can be passed straight back here.
        /// </summary>
        [DispId(83886867)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SetSuppressionCondition([In][MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In][MarshalAs(UnmanagedType.Struct)] object Expression);

        [DispId(83886868)]
        bool ConsumeInputs
        {
            [DispId(83886868)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
            [DispId(83886868)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In]
            set;
        }

        [DispId(83886869)]
        bool IsOwnedByFeature
        {
            [DispId(83886869)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(83886870)]
        PartFeature OwnedBy
        {
            [DispId(83886870)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(83886871)]
        FeatureDimensions FeatureDimensions
        {
            [DispId(83886871)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(83886872)]
        SurfaceBodies SurfaceBodies
        {
            [DispId(83886872)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(83886873)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SetAffectedBodies([In][MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

        [DispId(83886874)]
        string ExtendedName
        {
            [DispId(83886874)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(83886875)]
        Asset Appearance
        {
            [DispId(83886875)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(83886875)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(83886876)]
        AppearanceSourceTypeEnum AppearanceSourceType
        {
            [DispId(83886876)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
            [DispId(83886876)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In]
            set;
        }

        /// <summary>
        /// The underscore-prefixed members from here through _Thicknesses carry
        /// TypeLibFunc(FHidden) on their accessors or methods. This keeps them out of type-library
        /// browsers, yet managed code can call them like any other member.
        /// </summary>
        [DispId(84014337)]
        SurfaceBodies _InputBodies
        {
            [DispId(84014337)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(84014338)]
        SurfaceBodies _OutputBodies
        {
            [DispId(84014338)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Takes an ObjectCollection of bodies, the same collection type that SetAffectedBodies
        /// uses, and returns nothing.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(84014339)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void _Edit([In][MarshalAs(UnmanagedType.Interface)] ObjectCollection InputBodies);

        [DispId(84014340)]
        MidSurfaceThicknesses _Thicknesses
        {
            [DispId(84014340)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// NativeObject returns the MidSurfaceFeature this proxy stands for, and
        /// ContainingOccurrence returns the ComponentOccurrence it belongs to. Both are read-only
        /// and come back as interface pointers.
        /// </summary>
        [DispId(67114033)]
        MidSurfaceFeature NativeObject
        {
            [DispId(67114033)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(67114035)]
        ComponentOccurrence ContainingOccurrence
        {
            [DispId(67114035)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
