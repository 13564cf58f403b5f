/*
 * Declares a dispatch-only COM interface for a contour flange feature. .NET code reads and changes
 * the feature through it, and the runtime routes each call through IDispatch by the member's
 * DispId. Most members are properties whose getter and setter share one DispId. Others return
 * further interop interfaces, such as Faces, SurfaceBody, Definition and BendFeature, which
 * callers navigate onward from. Some members work as pairs: GetSuppressionCondition and
 * SetSuppressionCondition exchange the same three values, and Participants lists the kind of
 * occurrence that RemoveParticipant removes.
 */
namespace Inventor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The runtime uses this Guid to query the COM object for the interface and then invokes every
    /// member by its DispId rather than by vtable slot. Reordering members here therefore changes
    /// nothing, but a wrong DispId silently calls a different server member.
    /// </summary>
    [ComImport()]
    [Guid("159DE5F6-0CF1-48F6-87AA-2865091762D3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(16)]
    public interface ContourFlangeFeatureProxy {
        
        [DispId(2130706435)]
        ObjectTypeEnum Type {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706435)]
            get;
        }
        
        [DispId(2130706433)]
        object Application {
            // Marshalled as a raw IDispatch and typed as object, so callers must cast it or use
            // late binding to reach its members.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706433)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Returns the owning ComponentDefinition by interface; the concrete kind of definition is
        /// only known at run time, so cast before using members specific to one kind.
        /// </summary>
        [DispId(2130706434)]
        ComponentDefinition Parent {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706434)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(2130706452)]
        AttributeSets AttributeSets {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706452)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The getter and setter both pass the string as a BSTR and must keep the same DispId. If
        /// one id changed without the other, reads and writes would reach different server members.
        /// </summary>
        [DispId(83886849)]
        string Name {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886849)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886849)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(83886850)]
        HealthStatusEnum HealthStatus {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886850)]
            get;
        }
        
        /// <summary>
        /// Like Suppressed, Shared and ConsumeInputs below, this bool is read and written through
        /// one DispId, and each read or assignment is a separate round trip to the server.
        /// </summary>
        [DispId(83886853)]
        bool Adaptive {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886853)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886853)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// All three flags default to false, so Delete() with no arguments sends false for each. C#
        /// inserts these defaults at the call site, so callers keep the values they were compiled
        /// with.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886851)]
        void Delete([In()] bool RetainConsumedSketches = false, [In()] bool RetainDependentFeaturesAndSketches = false, [In()] bool RetainDependentWorkFeatures = false);
        
        [DispId(83886852)]
        Box RangeBox {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886852)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(83886854)]
        Faces Faces {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886854)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(83886857)]
        SurfaceBody SurfaceBody {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886857)]
            [TypeLibFunc(64)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(83886858)]
        bool Suppressed {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886858)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886858)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The style is the return value and its source arrives as an out value of the same call,
        /// so the two describe one reading of the feature.
        /// </summary>
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886859)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RenderStyle GetRenderStyle([Out()] out StyleSourceTypeEnum StyleSourceType);
        
        /// <summary>
        /// RenderStyle is optional and sent as a VARIANT. When a C# caller leaves it out, the
        /// runtime sends a missing-argument VARIANT rather than a null object.
        /// </summary>
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886861)]
        void SetRenderStyle([In()] StyleSourceTypeEnum StyleSourceType, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In()] object RenderStyle);
        
        /// <summary>
        /// ReferenceKey travels as a SAFEARRAY of bytes in both directions and is passed by ref.
        /// The marshaller may therefore hand back a different array of a different length, and the
        /// caller must read the variable after the call rather than keep an earlier reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2130706454)]
        void GetReferenceKey(
                            [In()]
                            [Out()]
                            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
                            ref byte[] ReferenceKey, 
                            [Optional()]
                            [DefaultParameterValue(0)]
                            [In()]
                            int KeyContext);
        
        /// <summary>
        /// Takes only a Before flag and no position, so it always acts relative to this feature
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2130706472)]
        void SetEndOfPart([In()] bool Before);
        
        /// <summary>
        /// Returns occurrences of the same ComponentOccurrence type that RemoveParticipant accepts.
        /// Read it again after a removal rather than reusing an enumerator fetched before.
        /// </summary>
        [DispId(83886862)]
        ComponentOccurrencesEnumerator Participants {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886862)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886863)]
        void RemoveParticipant([In()] [MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);
        
        [DispId(83886864)]
        ParametersEnumerator Parameters {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886864)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(83886865)]
        bool Shared {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886865)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886865)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Returns a bool and fills three out values matching SetSuppressionCondition's parameters,
        /// so the Parameter, comparison and Expression read here can be passed straight back.
        /// Expression comes back as a VARIANT and may hold any boxed type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886866)]
        bool GetSuppressionCondition([Out()] [MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, [Out()] out ComparisonTypeEnum ComparisonType, [Out()] [MarshalAs(UnmanagedType.Struct)] out object Expression);
        
        /// <summary>
        /// Expression is sent as a VARIANT, so a boxed number or a string both marshal; the
        /// declaration does not limit which kinds are valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886867)]
        void SetSuppressionCondition([In()] [MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In()] ComparisonTypeEnum ComparisonType, [In()] [MarshalAs(UnmanagedType.Struct)] object Expression);
        
        [DispId(83886868)]
        bool ConsumeInputs {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886868)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886868)]
            [param: In()]
            set;
        }
        
        [DispId(83886869)]
        bool IsOwnedByFeature {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886869)]
            get;
        }
        
        [DispId(83886870)]
        PartFeature OwnedBy {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886870)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(83886871)]
        FeatureDimensions FeatureDimensions {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886871)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(83886872)]
        SurfaceBodies SurfaceBodies {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886872)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Takes a general ObjectCollection of bodies, while SurfaceBodies above is read-only. This
        /// is the only member here that takes bodies as input, so callers must fill a collection
        /// before calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886873)]
        void SetAffectedBodies([In()] [MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);
        
        [DispId(83886874)]
        string ExtendedName {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886874)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(83886875)]
        Asset Appearance {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886875)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886875)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(83886876)]
        AppearanceSourceTypeEnum AppearanceSourceType {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886876)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886876)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Unlike most object-valued members here, Definition can be written as well as read. It
        /// uses the same ContourFlangeDefinition type that ContourFlangeFeatures.Add takes, and
        /// both accessors share one DispId.
        /// </summary>
        [DispId(151001857)]
        ContourFlangeDefinition Definition {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151001857)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151001857)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Read-only. The returned BendFeature is a separate COM object that the caller holds until
        /// it is released.
        /// </summary>
        [DispId(151001859)]
        BendFeature BendFeature {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151001859)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
