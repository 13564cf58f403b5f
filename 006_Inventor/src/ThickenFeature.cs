/*
 * Declares the COM dispatch interface through which .NET code reads and edits a thicken feature
 * held by the host application. ComImport means there is no managed implementation: the runtime
 * wraps the host's object in a proxy. Every call is routed through IDispatch by its DispId rather
 * than by vtable slot, so the IDs must match the host's type library, while member order and names
 * do not matter. Getters pull values, geometry and links to other objects from the host. Setters
 * and Set methods push changes back to it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The Guid is the interface ID that the runtime queries for when a host object is cast to this
    /// type, so it must match the one the host publishes or the cast fails.
    /// </summary>
    [ComImport]
    [Guid("97E8752C-E818-41FF-8C13-D10B6FBC522F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ThickenFeature
    {
        [DispId(2130706435)] ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(2130706435)] get; }

        /// <summary>
        /// The result is marshalled as a plain IDispatch pointer into object, so callers must cast
        /// it or use late binding to reach its members.
        /// </summary>
        [DispId(2130706433)] object Application { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(2130706433)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2130706434)] ComponentDefinition Parent { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(2130706434)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2130706452)] AttributeSets AttributeSets { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(2130706452)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The string crosses the boundary as a BSTR in both directions; the setter sends the new
        /// name to the host.
        /// </summary>
        [DispId(83886849)] string Name { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886849)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886849)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(83886850)] HealthStatusEnum HealthStatus { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886850)] get; }

        [DispId(83886853)] bool Adaptive { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886853)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886853)][param: In] set; }

        /// <summary>
        /// Each of the three flags is optional and defaults to false, so calling Delete() with no
        /// arguments passes false for all of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(83886851)] void Delete([In][Optional][DefaultParameterValue(false)] bool RetainConsumedSketches, [In][Optional][DefaultParameterValue(false)] bool RetainDependentFeaturesAndSketches, [In][Optional][DefaultParameterValue(false)] bool RetainDependentWorkFeatures);

        [DispId(83886852)] Box RangeBox { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886852)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(83886854)] Faces Faces { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886854)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// FHidden hides this getter from type library browsers, though it can still be called;
        /// SurfaceBodies further down returns a collection of bodies.
        /// </summary>
        [DispId(83886857)] SurfaceBody SurfaceBody { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][TypeLibFunc(TypeLibFuncFlags.FHidden)][DispId(83886857)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(83886858)] bool Suppressed { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886858)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886858)][param: In] set; }

        /// <summary>
        /// Also hidden; the style object is the return value, and the source type comes back
        /// through the out parameter in the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(83886859)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RenderStyle GetRenderStyle([Out] out StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// Counterpart of GetRenderStyle. RenderStyle is marshalled as a VARIANT
        /// (UnmanagedType.Struct) and may be omitted, so a call can pass only the source type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(83886861)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RenderStyle);

        /// <summary>
        /// The array is passed by reference as a SAFEARRAY of unsigned bytes, both in and out, so
        /// the host can replace it; read the key from the same variable after the call. KeyContext
        /// defaults to 0 when left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(2130706454)]
        void GetReferenceKey([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In][Optional][DefaultParameterValue(0)] int KeyContext);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(2130706472)]
        void SetEndOfPart([In] bool Before);

        [DispId(83886862)]
        ComponentOccurrencesEnumerator Participants { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886862)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The occurrence is passed to the host as a COM interface pointer, so it must be an object
        /// that the host itself supplied, for example one taken from Participants.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(83886863)]
        void RemoveParticipant([In][MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

        [DispId(83886864)]
        ParametersEnumerator Parameters { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886864)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(83886865)] bool Shared { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886865)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886865)][param: In] set; }

        /// <summary>
        /// The method returns a bool and fills three out values in the same call. Expression
        /// arrives as a VARIANT boxed into object, so check its runtime type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(83886866)]
        bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, [Out] out ComparisonTypeEnum ComparisonType, [Out][MarshalAs(UnmanagedType.Struct)] out object Expression);

        /// <summary>
        /// Takes the same three values that GetSuppressionCondition returns, this time as inputs,
        /// with Expression again sent as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(83886867)]
        void SetSuppressionCondition([In][MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In][MarshalAs(UnmanagedType.Struct)] object Expression);

        [DispId(83886868)] bool ConsumeInputs { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886868)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886868)][param: In] set; }

        [DispId(83886869)] bool IsOwnedByFeature { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886869)] get; }

        [DispId(83886870)] PartFeature OwnedBy { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886870)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(83886871)] FeatureDimensions FeatureDimensions { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886871)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(83886872)] SurfaceBodies SurfaceBodies { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886872)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The bodies are sent as one ObjectCollection instead of one call per body.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(83886873)]
        void SetAffectedBodies([In][MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

        [DispId(83886874)]
        string ExtendedName { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886874)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Reads and assigns the appearance as an Asset interface pointer; AppearanceSourceType
        /// below is a separate property with its own getter and setter.
        /// </summary>
        [DispId(83886875)] Asset Appearance { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83886875)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886875)][param: In][param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(83886876)] AppearanceSourceTypeEnum AppearanceSourceType { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886876)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83886876)][param: In] set; }

        /// <summary>
        /// Only a getter is declared, so assigning this flag from .NET does not compile;
        /// CreateVerticalSurfaces and AutomaticBlending are declared the same way.
        /// </summary>
        [DispId(83955201)]
        bool AutomaticFaceChain { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83955201)] get; }

        [DispId(83955202)]
        bool CreateVerticalSurfaces { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83955202)] get; }

        /// <summary>
        /// The setter takes the new direction as a PartFeatureExtentDirectionEnum value.
        /// </summary>
        [DispId(83955203)] PartFeatureExtentDirectionEnum Direction { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955203)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955203)] set; }

        /// <summary>
        /// The property has no setter, so it cannot be assigned a different Parameter; the
        /// thickness is reached through the Parameter object it returns.
        /// </summary>
        [DispId(83955204)] Parameter Distance { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83955204)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Marshalled as IDispatch in both directions, so the value must be a COM dispatch object,
        /// and what the getter returns must be cast before use.
        /// </summary>
        [DispId(83955205)]
        object InputFaces { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955205)][return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955205)][param: In][param: MarshalAs(UnmanagedType.IDispatch)] set; }

        [DispId(83955206)] PartFeatureOperationEnum Operation { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955206)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955206)][param: In] set; }

        /// <summary>
        /// ApproximationType, ApproximationOptimized and ApproximationTolerance can each be read
        /// and set separately; the tolerance is a double.
        /// </summary>
        [DispId(83955207)] FeatureApproximationTypeEnum ApproximationType { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955207)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955207)][param: In] set; }

        [DispId(83955208)] bool ApproximationOptimized { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955208)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955208)][param: In] set; }

        [DispId(83955209)] double ApproximationTolerance { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955209)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] [DispId(83955209)][param: In] set; }

        [DispId(83955210)]
        bool AutomaticBlending { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(83955210)] get; }
    }
}
