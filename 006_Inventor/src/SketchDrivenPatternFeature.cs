/*
 * Gives .NET callers a typed view of a COM automation object for a sketch-driven pattern feature,
 * so they can call it without writing their own marshaling. Every member is called late through
 * IDispatch by its DispId, so each call crosses into the COM server, which does the work and keeps
 * the state; the interface holds none of its own. Reads go through getters and writes through
 * setters or Set methods, and several members come in matching pairs: GetRenderStyle with
 * SetRenderStyle, GetSuppressionCondition with SetSuppressionCondition, Participants with
 * RemoveParticipant, and IsOwnedByFeature with OwnedBy. Strings travel as BSTRs, loose values as
 * VARIANTs and keys as byte SAFEARRAYs.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means no managed class implements this interface, so a cast from a COM object
    /// succeeds only when that object answers QueryInterface for this Guid. Because the interface
    /// is IDispatch-based, members are matched by DispId and not by their order here, so reordering
    /// members is harmless but changing a DispId breaks that call.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("CD9F482B-1EE9-4F16-AEFD-2C5934AC17CC")]
    public interface SketchDrivenPatternFeature
    {
        
        // Methods:
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886859)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);
        
        /// <summary>
        /// Counterpart of the hidden GetRenderStyle, which returns the style and reports its source
        /// through an out parameter; here the source kind goes in first and the style object is
        /// optional. The style object is sent as a VARIANT, so a caller may leave it out. Both
        /// members are hidden from type browsers through FHidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886861)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetRenderStyle([In()] StyleSourceTypeEnum StyleSourceType, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object RenderStyle);
        
        /// <summary>
        /// The key is a byte SAFEARRAY passed by ref in both directions, so the caller passes an
        /// array variable and reads the filled array back from that same variable after the call.
        /// KeyContext is 0 when the caller leaves it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2130706454)]
        void GetReferenceKey([In()] [Out()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In()] int KeyContext = 0);

        /// <summary>
        /// The only input is the Before flag, and nothing is returned, so any effect has to be seen
        /// through later reads of this or other objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2130706472)]
        void SetEndOfPart([In()] bool Before);

        /// <summary>
        /// Takes the same kind of ComponentOccurrence object that Participants enumerates, passed
        /// as an interface pointer; Participants has no setter, so this is the member that takes an
        /// occurrence out.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886863)]
        void RemoveParticipant([In()] [MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);
        
        /// <summary>
        /// Reads back the same three values that SetSuppressionCondition accepts, all as out
        /// parameters, together with a bool result. Expression arrives as a VARIANT, so its runtime
        /// type must be checked before it is cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886866)]
        bool GetSuppressionCondition([Out()] [MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, [Out()] out ComparisonTypeEnum ComparisonType, [Out()] [MarshalAs(UnmanagedType.Struct)] out object Expression);
        
        /// <summary>
        /// Mirrors GetSuppressionCondition. Expression is sent as a VARIANT, so it can carry either
        /// a number or a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886867)]
        void SetSuppressionCondition([In()] [MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In()] ComparisonTypeEnum ComparisonType, [In()] [MarshalAs(UnmanagedType.Struct)] object Expression);

        /// <summary>
        /// All three retain flags default to false, so a bare Delete() sends false for consumed
        /// sketches, for dependent features and sketches, and for dependent work features; any flag
        /// can be named to change just that one.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886851)]
        void Delete([In()] bool RetainConsumedSketches = false, [In()] bool RetainDependentFeaturesAndSketches = false, [In()] bool RetainDependentWorkFeatures = false);

        /// <summary>
        /// The bodies go in as one ObjectCollection interface and not as an array; SurfaceBodies is
        /// the read-only member that exposes a body collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83886873)]
        void SetAffectedBodies([In()] [MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);
        
        // Properties:
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            // Read-only. Code that holds this object as a plain object can use the returned
            // ObjectTypeEnum to find its kind before casting.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706435)]
            get;
        }
        
        [DispId(2130706433)]
        object Application
        {
            // Comes back as a raw IDispatch typed as object, so callers cast it to whatever
            // application interface they expect.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706433)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(2130706434)]
        ComponentDefinition Parent
        {
            // Read-only interface pointer to the ComponentDefinition this feature belongs to.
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
            // Name is read/write as a BSTR, while ExtendedName further down can only be read.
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
        HealthStatusEnum HealthStatus
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886850)]
            get;
        }
        
        [DispId(83886853)]
        bool Adaptive
        {
            // Plain read/write flag sent across as a bool.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886853)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886853)]
            [param: In()]
            set;
        }
        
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
            // Hidden through FHidden and returns one SurfaceBody, while SurfaceBodies returns a
            // collection of bodies.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886857)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(83886858)]
        bool Suppressed
        {
            // A direct on/off flag, separate from the condition stored through
            // SetSuppressionCondition.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886858)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886858)]
            [param: In()]
            set;
        }
        
        [DispId(83886862)]
        ComponentOccurrencesEnumerator Participants
        {
            // Read-only enumerator; there is no setter, so occurrences are removed with
            // RemoveParticipant.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886862)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(83886864)]
        ParametersEnumerator Parameters
        {
            // Read-only enumerator of Parameter objects, the same interface type that the
            // suppression-condition methods take and return.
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
            [param: In()]
            set;
        }
        
        [DispId(83886868)]
        bool ConsumeInputs
        {
            // Read/write flag; like the other setters here, it sends the value and returns
            // nothing.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886868)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886868)]
            [param: In()]
            set;
        }
        
        [DispId(83886869)]
        bool IsOwnedByFeature
        {
            // Read together with OwnedBy, which returns the owning PartFeature as an interface
            // pointer.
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
            // Read-only collection interface; it has no setter, so it cannot be swapped out
            // through this property.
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
            // Appearance and AppearanceSourceType are separate properties, so setting the asset
            // and setting its source kind take two separate calls.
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
        AppearanceSourceTypeEnum AppearanceSourceType
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886876)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886876)]
            [param: In()]
            set;
        }
        
        [DispId(84051201)]
        SketchDrivenPatternDefinition Definition
        {
            // The getter returns a SketchDrivenPatternDefinition interface and the setter takes
            // one, so a caller can read the definition, change it and assign it back.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84051201)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84051201)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(84051202)]
        bool SurfacesVisible
        {
            // Read/write flag; its setter value carries the Optional attribute, as does the
            // SurfacesOpaque setter.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84051202)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84051202)]
            [param: In()]
            [param: Optional()]
            set;
        }
        
        [DispId(84051203)]
        bool SurfacesOpaque
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84051203)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84051203)]
            [param: In()]
            [param: Optional()]
            set;
        }
        
        [DispId(84051204)]
        FeaturePatternElements PatternElements
        {
            // Read-only; returns the FeaturePatternElements collection for the elements of this
            // pattern.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84051204)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
