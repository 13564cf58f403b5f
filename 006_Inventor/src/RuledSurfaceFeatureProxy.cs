/*
 * Declares the late-bound dispatch interface through which managed code reaches a ruled surface
 * feature as seen from an assembly occurrence. Every member is invoked through IDispatch by its
 * DispId rather than by vtable slot, so the ids must match the host type library while member
 * order does not matter. Reads such as Definition, Faces or SurfaceBodies hand back further COM
 * interfaces, and NativeObject and ContainingOccurrence lead back to the underlying feature and
 * the occurrence holding it. Strings cross as BSTRs, loosely typed arguments as VARIANTs, and the
 * reference key as a byte SAFEARRAY.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Inventor
{
    /// <summary>
    /// ComImport with this Guid tells the runtime the interface is implemented by the COM object
    /// itself, so it has no managed body and casts succeed only on objects answering this interface
    /// id.
    /// </summary>
    [Guid("1CEE32D6-4997-4E37-ADBB-9AE5873BF30D")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RuledSurfaceFeatureProxy
    {
        /// <summary>
        /// Returns an ObjectTypeEnum, letting callers that receive the proxy as a plain object
        /// branch on its kind before casting.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706435)]
            get;
        }

        /// <summary>
        /// Marshaled as IDispatch, so the application object arrives untyped and has to be cast or
        /// used late-bound.
        /// </summary>
        [DispId(2130706433)]
        object Application
        {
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

        /// <summary>
        /// Getter and setter share one DispId; COM tells them apart as property get and property
        /// put, and the value crosses as a BSTR both ways.
        /// </summary>
        [DispId(83886849)]
        string Name
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886849)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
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
        /// Omitting the arguments passes false for all three retain flags, so a bare Delete() call
        /// is the same as passing false explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886851)]
        void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false,
            [In] bool RetainDependentWorkFeatures = false);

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
            // FHidden only keeps this getter out of type browsers; it can still be called.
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
        /// Returns the style and, through the out parameter, the source it was taken from; this and
        /// SetRenderStyle are marked hidden.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886859)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// RenderStyle is an optional VARIANT, so callers may leave it out and pass only the source
        /// type.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886861)]
        void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object RenderStyle);

        /// <summary>
        /// The byte array is marshaled in both directions as a SAFEARRAY of unsigned bytes, so the
        /// caller passes an array reference and reads the key from the same variable afterwards;
        /// KeyContext defaults to 0 when omitted.
        /// </summary>
        [DispId(2130706454)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetReferenceKey(
            [In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)]
            ref byte[] ReferenceKey,
            [In] int KeyContext = 0);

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

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886863)]
        void RemoveParticipant([In] [MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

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
        /// Returns a bool and fills the parameter, comparison type and expression as out values;
        /// SetSuppressionCondition takes the same three in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886866)]
        bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter,
            out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

        /// <summary>
        /// Expression is marshaled as a VARIANT, so any value COM can wrap in one may be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886867)]
        void SetSuppressionCondition([In] [MarshalAs(UnmanagedType.Interface)] Parameter Parameter,
            [In] ComparisonTypeEnum ComparisonType,
            [In] [MarshalAs(UnmanagedType.Struct)] object Expression);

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
        /// Takes an ObjectCollection rather than a typed list, so the bodies are gathered into that
        /// collection before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886873)]
        void SetAffectedBodies([In] [MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

        [DispId(83886874)]
        string ExtendedName
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886874)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The setter passes an Asset interface; AppearanceSourceType below is a separate property
        /// read and written on its own.
        /// </summary>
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
        /// Readable and writable; the value is the same RuledSurfaceDefinition type that
        /// RuledSurfaceFeatures.CreateDefinition returns.
        /// </summary>
        [DispId(84050433)]
        RuledSurfaceDefinition Definition
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84050433)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84050433)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Leads from the proxy to the RuledSurfaceFeature it stands for.
        /// </summary>
        [DispId(67114033)]
        RuledSurfaceFeature NativeObject
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(67114033)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the ComponentOccurrence through which this proxy is seen.
        /// </summary>
        [DispId(67114035)]
        ComponentOccurrence ContainingOccurrence
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(67114035)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
