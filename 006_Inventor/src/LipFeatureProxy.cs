/*
 * Gives managed code late-bound access to a lip feature through IDispatch. The runtime implements
 * every member and dispatches it by its DispId, so the ids, not the member order or names, decide
 * which host operation runs. Object results come back as further COM interfaces, text travels as
 * BSTR, and loosely typed arguments travel as VARIANT. Much of the state is read and written
 * through pairs of members, such as GetSuppressionCondition with SetSuppressionCondition,
 * GetRenderStyle with SetRenderStyle, and Appearance with AppearanceSourceType. NativeObject and
 * ContainingOccurrence lead from this object to a LipFeature and to a ComponentOccurrence.
 */
namespace Inventor
{
    /// <summary>
    /// ComImport gives the interface no managed implementation. Casting a host object to it becomes
    /// a QueryInterface for the Guid below, so changing that Guid makes every such cast fail.
    /// InterfaceIsIDispatch routes each call through Invoke with the member's DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8742661B-564A-4CE3-A32C-6F08894FB760")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface LipFeatureProxy
    {
        /// <summary>
        /// Read-only. It carries the same DispId as Type on LipFeatures, and the host receives only
        /// that id, not the property name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706435)]
        ObjectTypeEnum Type
        {
            [System.Runtime.InteropServices.DispId(2130706435)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The host object is marshaled as a bare IDispatch and surfaces as object, so callers must
        /// cast it to a concrete interface or use dynamic before calling into it.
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
        /// Read-only, and returned as a ComponentDefinition interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706434)]
        Inventor.ComponentDefinition Parent
        {
            [System.Runtime.InteropServices.DispId(2130706434)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(2130706452)]
        Inventor.AttributeSets AttributeSets
        {
            [System.Runtime.InteropServices.DispId(2130706452)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Read-write text sent and received as a BSTR. The getter and setter share one DispId, and
        /// IDispatch tells them apart by the property-get or property-put flag of the call, so both
        /// accessors must keep the same id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886849)]
        string Name
        {
            [System.Runtime.InteropServices.DispId(83886849)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(83886849)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Read-only; this interface declares no setter for it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886850)]
        HealthStatusEnum HealthStatus
        {
            [System.Runtime.InteropServices.DispId(83886850)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Read-write flag that travels through IDispatch as a VARIANT boolean, with one DispId for
        /// both get and put.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886853)]
        bool Adaptive
        {
            [System.Runtime.InteropServices.DispId(83886853)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(83886853)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// All three flags are optional and default to false. Delete() therefore sends false,
        /// false, false, and Delete(true) sends true, false, false. A named argument such as
        /// RetainDependentWorkFeatures: true sets only the third flag and leaves the first two
        /// false.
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
        /// Read-only Faces collection, returned as an interface pointer like the other
        /// object-valued getters.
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
        /// FHidden hides this getter from type-library browsers, but it can still be called.
        /// SurfaceBodies further down returns a collection instead of a single SurfaceBody.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886857)]
        Inventor.SurfaceBody SurfaceBody
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispId(83886857)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Read-write flag; get and put share one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886858)]
        bool Suppressed
        {
            [System.Runtime.InteropServices.DispId(83886858)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(83886858)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Hidden method that returns the RenderStyle as its result and reports the style source
        /// kind through the out argument, so one call yields both values. The Appearance and
        /// AppearanceSourceType properties form a parallel read-write pair.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886859)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
        /// <summary>
        /// RenderStyle is optional with no default value, so omitting it in C# passes Type.Missing,
        /// which interop sends as a missing VARIANT. StyleSourceType has no default and must always
        /// be given.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886861)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRenderStyle([System.Runtime.InteropServices.In] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);
        /// <summary>
        /// ReferenceKey is passed by reference as a SAFEARRAY of bytes in both directions. The
        /// caller supplies an array variable and reads the key from that same variable after the
        /// call. Omitting KeyContext sends 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706454)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReferenceKey([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(0)] int KeyContext);
        /// <summary>
        /// Before has no default value, so every call must pass true or false explicitly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706472)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetEndOfPart([System.Runtime.InteropServices.In] bool Before);
        /// <summary>
        /// Read-only; the occurrences come back as a ComponentOccurrencesEnumerator interface
        /// pointer.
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
        /// Takes a single ComponentOccurrence, marshaled as an interface pointer, and returns
        /// nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886863)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveParticipant([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
        /// <summary>
        /// Read-only ParametersEnumerator, returned as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886864)]
        Inventor.ParametersEnumerator Parameters
        {
            [System.Runtime.InteropServices.DispId(83886864)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Read-write flag; get and put share one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886865)]
        bool Shared
        {
            [System.Runtime.InteropServices.DispId(83886865)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(83886865)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Returns a bool and fills three out arguments in the same call. Expression arrives as a
        /// VARIANT unpacked into object, so its runtime type must be checked before use. The three
        /// outs match the three inputs of SetSuppressionCondition in order, so values read here can
        /// be passed straight back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886866)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
        /// <summary>
        /// Takes the parameter as an interface pointer, the comparison as an enum value and
        /// Expression as a VARIANT. None of the three is optional.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886867)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSuppressionCondition([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
        /// <summary>
        /// Read-write flag; get and put share one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886868)]
        bool ConsumeInputs
        {
            [System.Runtime.InteropServices.DispId(83886868)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(83886868)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-only, like OwnedBy below, which returns a PartFeature interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886869)]
        bool IsOwnedByFeature
        {
            [System.Runtime.InteropServices.DispId(83886869)]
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
        /// <summary>
        /// Read-only FeatureDimensions collection, returned as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886871)]
        Inventor.FeatureDimensions FeatureDimensions
        {
            [System.Runtime.InteropServices.DispId(83886871)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Collection-valued counterpart of the hidden SurfaceBody getter above.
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
        /// Takes the whole ObjectCollection as a single interface pointer. This interface declares
        /// no getter that returns the collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886873)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAffectedBodies([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
        /// <summary>
        /// Read-only BSTR with its own DispId, separate from Name, and no setter.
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
        /// Read-write Asset passed as an interface pointer in both directions; get and put share
        /// one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886875)]
        Inventor.Asset Appearance
        {
            [System.Runtime.InteropServices.DispId(83886875)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(83886875)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Read-write enum, read and written alongside Appearance.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886876)]
        Inventor.AppearanceSourceTypeEnum AppearanceSourceType
        {
            [System.Runtime.InteropServices.DispId(83886876)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(83886876)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Returns a LipFeature, the same type the LipFeatures indexer yields, so code written
        /// against LipFeature works on this result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(67114033)]
        Inventor.LipFeature NativeObject
        {
            [System.Runtime.InteropServices.DispId(67114033)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Read-only ComponentOccurrence, marshaled as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(67114035)]
        Inventor.ComponentOccurrence ContainingOccurrence
        {
            [System.Runtime.InteropServices.DispId(67114035)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
