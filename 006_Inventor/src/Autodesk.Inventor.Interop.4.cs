/*
 * Declares the late-bound COM interfaces that managed add-ins use to reach punch features and the
 * collection of notes attached to a punch, plus the enum of punch representation codes. Both
 * interfaces are IDispatch-only, so every call is routed through IDispatch by its DispId; each
 * accessor repeats its property's DispId so get and set reach the same host member. No state is
 * held on the managed side: interfaces declare no fields, so every read or write goes to the host
 * object. PunchNotes counts, indexes, enumerates and adds notes, and PunchToolFeature exposes a
 * punch's settings, bodies, parameters, appearance and suppression.
 */
namespace Inventor
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Punch Notes is a collection object that stores all of the PunchNote objects created for a given Punch tool.
    /// </summary>
    [Guid("46d8f255-f1a2-4c52-8d4b-29c02c8198ff")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface PunchNotes : System.Collections.IEnumerable
    {
        // *** PUBLIC PROPERTIES ***
        
        /// <summary>
        /// Returns the Inventor application object. This is a top level object that
        /// all objects belong to.
        /// </summary>
        [DispId(2130706433)]
        object Application
        {
            // Marshaled as IDispatch and typed object, so callers get a late-bound reference and
            // must cast it to the application interface before making early-bound calls.
            [DispId(2130706433)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Returns the number of objects or elements in the collection.
        /// </summary>
        [DispId(2130706438)]
        int Count
        {
            // Read-only and fetched from the host on each access, so a loop bound taken before
            // calling Add should be read again afterwards.
            [DispId(2130706438)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This member is a function member of Inventor.PunchNotes.
        /// </summary>
        [DispId(0)]
        PunchNote this[[In()] int Index]
        {
            // DispId 0 is the standard default member, so VB-style callers can write notes(i)
            // while C# uses the indexer. Index is passed to the host as given, and the host
            // decides its valid range.
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the type of object.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            // Returns an ObjectTypeEnum value that lets generic code tell this collection from
            // other host objects without trying casts.
            [DispId(2130706435)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        // *** PUBLIC FUNCTIONS ***
        
        /// <summary>
        /// Adds a new PunchNote object to this collection and returns that object.
        /// </summary>
        [DispId(117491201)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PunchNote Add(
            [In()]
            [MarshalAs(UnmanagedType.Interface)] Point2d Position, 
            [In()]
            [MarshalAs(UnmanagedType.Interface)] GeometryIntent PunchEdge, 
            [In()]
            [Optional()]
            [MarshalAs(UnmanagedType.Struct)] object DimensionStyle);
        
        /// <summary>
        /// DispId -4 is the standard enumerator member. The custom marshaler wraps the host's
        /// IEnumVARIANT as an IEnumerator so foreach works, and the restricted flag hides the
        /// member from scripting browsers. The new modifier hides the inherited IEnumerable
        /// declaration, so calls on a PunchNotes reference bind to this marshaled version.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// The enum codes are the host's raw values and do not start at zero, so
    /// default(PunchRepresentationTypeEnum) is 0 and matches no named member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c012b19e-2122-4a88-a67c-9f2533bc8211")]
    public enum PunchRepresentationTypeEnum
    {
        /// <summary>
        /// Codes run consecutively from 64513 here to 64517. Casting an integer in that range gives
        /// a named member, and any other integer gives an unnamed value.
        /// </summary>
        kDefaultPunchRepresentation = 64513,
        kFormedFeaturePunchRepresentation = 64514,
        k2DSketchPunchRepresentation = 64515,
        kCentermarkPunchRepresentation = 64516,
        /// <summary>
        /// The combined choice has its own code and cannot be built from the two single ones.
        /// OR-ing 64515 and 64516 gives 64519, not 64517, so these values must not be treated as
        /// flags.
        /// </summary>
        k2DSketchAndCenterMarkPunchRepresentation = 64517,
    }
    
    /// <summary>
    /// This object represents the new punch tool feature. Punch tool features are only valid to be created and used while in Sheet Metal files..This object contains information about a single punch tool feature,
    /// as well as providing access to all of its properties. The properties are the same as those found in the Inventor User interface.
    /// </summary>
    [Guid("0dc3c610-f23d-44ad-b688-a47cab5b04cb")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface PunchToolFeature
    {
        /// <summary>
        /// Returns the type of object.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            // Uses the same DispId as Type on PunchNotes, as Application below does too, so
            // late-bound code reading these members works on either object.
            [DispId(2130706435)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the Inventor application object. This is a top level object that
        /// all objects belong to.
        /// </summary>
        [DispId(2130706433)]
        object Application
        {
            // As on PunchNotes, this is marshaled as IDispatch and returned as object, so cast it
            // before use.
            [DispId(2130706433)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Returns the ComponentDefinition object that this object belongs to. Useful in determining where you are in the object hierarchy.
        /// </summary>
        [DispId(2130706434)]
        ComponentDefinition Parent
        {
            // Returned as an interface pointer to the owning definition, which gives code that
            // holds only the feature a path to the rest of the part.
            [DispId(2130706434)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the AttributeSets of the object. Attribute sets hold attribute information of the object. Each Attribute set is a collection of attributes which typically have a logical grouping.
        /// </summary>
        [DispId(2130706452)]
        AttributeSets AttributeSets
        {
            // Interface marshaling hands back a reference to the host's collection, not a managed
            // copy, so attribute sets changed through it act on this feature's data.
            [DispId(2130706452)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns or sets the name of this object.
        /// </summary>
        [DispId(83886849)]
        string Name
        {
            // The getter converts the host's BSTR into a managed string on every read.
            [DispId(83886849)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            
            // The setter marshals the new name as a BSTR. Whether an empty or repeated name is
            // accepted is left to the host.
            [DispId(83886849)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Returns the health status of the Feature.
        /// </summary>
        [DispId(83886850)]
        HealthStatusEnum HealthStatus
        {
            // Read-only: there is no set accessor, so health can be read here but never assigned
            // through this interface.
            [DispId(83886850)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns whether this feature is adaptive or not.
        /// If this feature has suppression dependencies, then it might be modified
        /// depending on state of adaptive options of those dependent features.
        /// </summary>
        [DispId(83886853)]
        bool Adaptive
        {
            // Read through IDispatch, where the host's VARIANT_BOOL is converted to a managed
            // bool.
            [DispId(83886853)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            
            // No MarshalAs is given, so the default dispatch conversion of bool to VARIANT_BOOL
            // applies to the value being set.
            [DispId(83886853)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This member is a function member of Inventor.PunchToolFeature.
        /// </summary>
        /// <param name="RetainConsumedSketches">[In] Boolean Variable</param>
        /// <param name="RetainDependentFeaturesAndSketches">[In] Boolean Variable</param>
        /// <param name="RetainDependentWorkFeatures">[In] Boolean Variable</param>
        [DispId(83886851)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Delete(
            [In()]
            bool RetainConsumedSketches = false, 
            [In()]
            bool RetainDependentFeaturesAndSketches = false, 
            [In()]
            bool RetainDependentWorkFeatures = false);
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(83886852)]
        Box RangeBox
        {
            // Get-only. The Box comes back as an interface pointer from the host, so it can be
            // read but not reassigned through this property.
            [DispId(83886852)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(83886854)]
        Faces Faces
        {
            // Get-only interface pointer to the feature's Faces collection. There is no setter, so
            // faces cannot be replaced through this property.
            [DispId(83886854)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This member is not intended for outside use and may be changed.
        /// </summary>
        [DispId(83886857)]
        SurfaceBody SurfaceBody
        {
            // FHidden on the getter keeps this member out of type library browsers. SurfaceBodies,
            // further down, exposes all bodies of the feature as a collection.
            [DispId(83886857)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(83886858)]
        bool Suppressed
        {
            // Returns the current suppression flag as a managed bool.
            [DispId(83886858)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            
            // The flag is sent straight to the host. The condition-based suppression set through
            // SetSuppressionCondition is a separate member, and the host decides how the two
            // interact.
            [DispId(83886858)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This member is a function member of Inventor.PunchToolFeature.
        /// </summary>
        /// <param name="StyleSourceType">[Out] Inventor.StyleSourceTypeEnum Variable</param>
        /// <returns>[Out, Retval] Inventor.RenderStyle Variable</returns>
        [DispId(83886859)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RenderStyle GetRenderStyle(
            out StyleSourceTypeEnum StyleSourceType);
        
        /// <summary>
        /// This member is a function member of Inventor.PunchToolFeature.
        /// </summary>
        /// <param name="StyleSourceType">[In] Inventor.StyleSourceTypeEnum Variable</param>
        /// <param name="RenderStyle">[In] Inventor.RenderStyle Variable</param>
        [DispId(83886861)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetRenderStyle(
            [In()]
            StyleSourceTypeEnum StyleSourceType, 
            [In()]
            [Optional()]
            [MarshalAs(UnmanagedType.Struct)] object RenderStyle);
        
        /// <summary>
        /// This member is a function member of Inventor.PunchToolFeature.
        /// </summary>
        /// <param name="ReferenceKey">[In, Out, ByRef] Byte Array Variable</param>
        /// <param name="KeyContext">[In] Integer Variable</param>
        [DispId(2130706454)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetReferenceKey(
            [In()]
            [Out()]
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] 
            ref byte[] ReferenceKey, 
            [In()]
            int KeyContext = 0);
        
        /// <summary>
        /// This member is a function member of Inventor.PunchToolFeature.
        /// </summary>
        /// <param name="Before">[In] Boolean Variable</param>
        [DispId(2130706472)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetEndOfPart(
            [In()]
            bool Before);
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(83886862)]
        ComponentOccurrencesEnumerator Participants
        {
            // Get-only. Occurrences are removed through RemoveParticipant, which takes a single
            // ComponentOccurrence, not through this enumerator.
            [DispId(83886862)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This member is a function member of Inventor.PunchToolFeature.
        /// </summary>
        /// <param name="Occurrence">[In] Inventor.ComponentOccurrence Variable</param>
        [DispId(83886863)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoveParticipant(
            [In()]
            [MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(83886864)]
        ParametersEnumerator Parameters
        {
            // Returns every parameter of the feature as one enumerator, while Angle and Depth
            // below each return one Parameter directly.
            [DispId(83886864)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(83886865)]
        bool Shared
        {
            // Read-only half of Shared, returned as a managed bool.
            [DispId(83886865)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            
            // Assigns the shared flag. As with the other bool setters, the value crosses as a
            // VARIANT_BOOL.
            [DispId(83886865)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This member is a function member of Inventor.PunchToolFeature.
        /// </summary>
        /// <param name="Parameter">[Out, ByRef] Inventor.Parameter Variable</param>
        /// <param name="ComparisonType">[Out, ByRef] Inventor.ComparisonTypeEnum Variable</param>
        /// <param name="Expression">[Out, ByRef] Variant Variable</param>
        [DispId(83886866)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetSuppressionCondition(
            [MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, 
            out ComparisonTypeEnum ComparisonType, 
            [MarshalAs(UnmanagedType.Struct)] out object Expression);
        
        /// <summary>
        /// This member is a function member of Inventor.PunchToolFeature.
        /// </summary>
        /// <param name="Parameter">[In] Inventor.Parameter Variable</param>
        /// <param name="ComparisonType">[In] Inventor.ComparisonTypeEnum Variable</param>
        /// <param name="Expression">[In] Variant Variable</param>
        [DispId(83886867)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSuppressionCondition(
            [In()]
            [MarshalAs(UnmanagedType.Interface)] Parameter Parameter, 
            [In()]
            ComparisonTypeEnum ComparisonType, 
            [In()]
            [MarshalAs(UnmanagedType.Struct)] object Expression);
        
        /// <summary>
        /// Identifies if the selected sheet metal profile(s) are consumed.
        /// </summary>
        [DispId(83886868)]
        bool ConsumeInputs
        {
            // Reads whether the selected profiles are consumed by the feature.
            [DispId(83886868)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            
            // Sets consumption of the inputs. The Delete flag RetainConsumedSketches concerns
            // sketches consumed this way, so the two members are related.
            [DispId(83886868)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read only. Identifies whether this feature is owned by another feature in the model.
        /// </summary>
        [DispId(83886869)]
        bool IsOwnedByFeature
        {
            // Check this before relying on OwnedBy, whose own comment limits its result to
            // features that have an owner.
            [DispId(83886869)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the owning feature if the feature is owned by another feature.
        /// </summary>
        [DispId(83886870)]
        PartFeature OwnedBy
        {
            // Typed as PartFeature, a general feature interface, so the caller must cast to reach
            // the owner's concrete feature type.
            [DispId(83886870)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Additional Dimensions for this feature.
        /// </summary>
        [DispId(83886871)]
        FeatureDimensions FeatureDimensions
        {
            // Get-only interface pointer to the feature's additional dimensions, which are
            // separate from the Angle and Depth parameters.
            [DispId(83886871)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the SurfaceBodies object that holds all bodies of this feature.
        /// </summary>
        [DispId(83886872)]
        SurfaceBodies SurfaceBodies
        {
            // SetAffectedBodies takes an ObjectCollection, not a SurfaceBodies, so a caller builds
            // that collection from the bodies it wants before passing it.
            [DispId(83886872)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Specify which solid bodies are to be affected by this cut operation.
        /// </summary>
        /// <param name="Bodies">[In] Inventor.ObjectCollection Variable</param>
        [DispId(83886873)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetAffectedBodies(
            [In()]
            [MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);
        
        /// <summary>
        /// Returns the extended name of this definition object.
        /// </summary>
        [DispId(83886874)]
        string ExtendedName
        {
            // Unlike Name, this BSTR property has no setter, so the extended name can only be
            // read.
            [DispId(83886874)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns the Appearance for this set of Faces. Sets the Appearance for this set of Faces. Setting to an Asset object assigns a local override appearance. Setting to 0 (Nothing in VB) removes the local override appearance. Returns local override appearance if there is one otherwise returns Nothing.
        /// </summary>
        [DispId(83886875)]
        Asset Appearance
        {
            // Returns the local override asset as an interface pointer. Reading it does not reveal
            // where a non-local appearance comes from; AppearanceSourceType below covers that.
            [DispId(83886875)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            
            // The asset is passed as an interface pointer, so a null reference reaches the host as
            // a null pointer, which the existing summary describes as removing the override.
            [DispId(83886875)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(83886876)]
        AppearanceSourceTypeEnum AppearanceSourceType
        {
            // Reports, as an AppearanceSourceTypeEnum, where the feature's appearance comes from,
            // which complements the Appearance property above.
            [DispId(83886876)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            
            // Assigns the appearance source as an enum value. Any meaning beyond the value itself
            // is applied by the host.
            [DispId(83886876)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Populates iFeature information.
        /// </summary>
        [DispId(151002369)]
        iFeatureDefinition iFeatureDefinition
        {
            // Read-write interface pointer to the iFeature information, unlike
            // iFeatureTemplateDescriptor below, which is get-only.
            [DispId(151002369)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            
            // Passes the definition by interface pointer, so the host receives the caller's object
            // and not a managed copy.
            [DispId(151002369)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Returns the iFeature template information for this object if it is not an iFeature, the template information
        /// will be empty.
        /// </summary>
        [DispId(151002370)]
        iFeatureTemplateDescriptor iFeatureTemplateDescriptor
        {
            // Per its summary, this returns empty template information, not a missing object, when
            // the feature is not an iFeature, so callers test the contents rather than null.
            [DispId(151002370)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(151002371)]
        ObjectCollection PunchCenterPoints
        {
            // Returned as a general ObjectCollection, so its items come back untyped and must be
            // cast by the caller.
            [DispId(151002371)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            
            // Assigning hands the host a new collection reference. The host decides which item
            // types it accepts as center points.
            [DispId(151002371)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Angle of the feature.
        /// </summary>
        [DispId(151002372)]
        Parameter Angle
        {
            // Get-only: the Parameter object is returned rather than a number, so to change the
            // angle, work through the returned Parameter, since this property cannot be assigned.
            [DispId(151002372)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Contains the depth and height values of the collected faces.
        /// </summary>
        [DispId(151002373)]
        Parameter Depth
        {
            // Like Angle, this returns a Parameter, not a value, and has no setter, so depth edits
            // go through the returned object.
            [DispId(151002373)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This Indicates if the feature has depth through the bends.
        /// </summary>
        [DispId(151002374)]
        bool AcrossBends
        {
            // Reads whether the depth extends through bends.
            [DispId(151002374)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            
            // Sets whether the depth extends through bends. Because the value is sent straight to
            // the host, a new value takes effect through the host's own update of the feature.
            [DispId(151002374)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(151002375)]
        bool UnfoldInFlatPattern
        {
            // Reads whether the punch is unfolded in the flat pattern.
            [DispId(151002375)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            
            // Sets the flat pattern unfold flag. The value crosses as a VARIANT_BOOL like the
            // other bool setters.
            [DispId(151002375)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This property is a function member of Inventor.PunchToolFeature.
        /// </summary>
        [DispId(151002376)]
        PunchRepresentationTypeEnum PunchRepresentationType
        {
            // Returns one of the codes 64513 to 64517 from the enum above as the host reports it.
            [DispId(151002376)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            
            // Accepts any PunchRepresentationTypeEnum value, including an unnamed one made by
            // casting an integer, since C# does not range-check enum casts. For example, 0
            // compiles and is passed to the host unchanged.
            [DispId(151002376)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
}
