/*
 * Exposes a core-cavity feature of a part as a COM dispatch interface with no managed body, so
 * each accessor and method is a late-bound call that the application resolves by its DispId. The
 * feature's inputs live in a CoreCavityDefinition reached through Definition, and its results come
 * back as the Core and Cavity bodies. The remaining members are the shared feature operations:
 * naming, health, suppression, appearance, deletion and end-of-part placement. Delete's three
 * Retain flags default to false when omitted. GetReferenceKey fills a byte array passed by
 * reference, and GetSuppressionCondition returns its parameter, comparison and expression through
 * out arguments next to a bool result.
 */
namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Represents core-cavity feature in a part document.
    /// </summary>
    [ComImport()]
    [Guid("8C1243A8-F557-4626-A5F1-8B9F988B2EFC")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CoreCavityFeature
    {
        /// <summary>
        /// Returns the type of this object as an enum.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            // Read-only, and it shares its dispatch id with the Type property of
            // CoreCavityDefinition, so late-bound code reads it the same way on either object.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706435)]
            get;
        }

        /// <summary>
        /// Returns the Application object.
        /// </summary>
        [DispId(2130706433)]
        object Application
        {
            // Returned through IDispatch as a plain object, so cast it before calling typed
            // members on it.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706433)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Returns the parent of this feature.
        /// </summary>
        [DispId(2130706434)]
        ComponentDefinition Parent
        {
            // Returns the owning ComponentDefinition, one level above this feature, while
            // Definition returns the feature's own inputs and CoreCavityDefinition.Parent leads
            // back down to a feature.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706434)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the collection of attribute sets.  This collection contains all attribute sets
        ///associated with this object.
        /// </summary>
        [DispId(2130706452)]
        AttributeSets AttributeSets
        {
            // Has no setter, so the collection reference itself cannot be replaced through this
            // interface.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706452)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns or sets the name of the feature.
        /// </summary>
        [DispId(83886849)]
        string Name
        {
            // The name crosses as a BSTR, which .NET turns into an ordinary string on return.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886849)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // In-only BSTR: the new name is sent and nothing is returned, and ExtendedName below
            // has no setter, so this is the only way to rename through this interface.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886849)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Returns the health status of this feature.
        /// </summary>
        [DispId(83886850)]
        HealthStatusEnum HealthStatus
        {
            // Read-only, and nothing in this interface sets it directly.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886850)]
            get;
        }

        /// <summary>
        /// Returns or sets the adaptivity of this feature.
        /// </summary>
        [DispId(83886853)]
        bool Adaptive
        {
            // Plain bool read with its own dispatch id.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886853)]
            get;
            // Writes the adaptivity flag only. ConsumeInputs is a separate property with its own
            // dispatch id.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886853)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Deletes this feature.
        /// </summary>
        [DispId(83886851)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Delete([In()] bool RetainConsumedSketches = false, [In()] bool RetainDependentFeaturesAndSketches = false, [In()] bool RetainDependentWorkFeatures = false);

        /// <summary>
        /// Returns the Box that bounds the feature.
        /// </summary>
        [DispId(83886852)]
        Box RangeBox
        {
            // Read-only, and it returns a Box reference rather than raw numbers, so the bounds are
            // read through that Box object.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886852)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Returns the collection of Face objects from the feature.
        /// </summary>
        [DispId(83886854)]
        Faces Faces
        {
            // Returns the feature's Faces collection. The two split bodies themselves are reached
            // through Core and Cavity below.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886854)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Deprecated in V10 R3.
        ///Returns the surface body that represents the shape of this feature.
        /// </summary>
        [DispId(83886857)]
        SurfaceBody SurfaceBody
        {
            // This getter is marked hidden in the type library, so type browsers do not list it,
            // but its dispatch id still answers calls. SurfaceBodies returns every body of the
            // feature as a collection instead.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886857)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Returns or sets whether this feature is suppressed.
        /// </summary>
        [DispId(83886858)]
        bool Suppressed
        {
            // Reads the plain suppression flag.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886858)]
            get;
            // Sets suppression directly. GetSuppressionCondition and SetSuppressionCondition
            // instead describe suppression as a parameter, a ComparisonTypeEnum and an expression
            // passed as a VARIANT.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886858)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Deprecated in V12.
        ///Returns the appearance overrides in effect for this feature.
        /// </summary>
        [DispId(83886859)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// Deprecated in V12.
        ///Sets the appearance overrides in effect for this feature.
        /// </summary>
        [DispId(83886861)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetRenderStyle([In()] StyleSourceTypeEnum StyleSourceType, [In(), Optional, MarshalAs(UnmanagedType.Struct)] object RenderStyle);

        /// <summary>
        /// Returns a key that represents this feature.
        /// </summary>
        [DispId(2130706454)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetReferenceKey([In(), Out(), MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In()] int KeyContext = 0);

        /// <summary>
        /// Changes the end of a part to before or after this feature.
        /// </summary>
        [DispId(2130706472)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetEndOfPart([In()] bool Before);

        /// <summary>
        /// Deprecated in V12.
        ///Returns a collection of assembly members that are participating to the component pattern
        ///feature.This collection is enumerable, providing access to participant subassemblies
        ///components.
        /// </summary>
        [DispId(83886862)]
        ComponentOccurrencesEnumerator Participants
        {
            // Read-only enumerator of component occurrences, and RemoveParticipant takes one such
            // occurrence as an interface reference.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886862)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Deprecated in V12.
        ///Removes the specified occurrence from participation in the component pattern feature.
        /// </summary>
        [DispId(83886863)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoveParticipant([In(), MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

        /// <summary>
        /// Returns the feature parameters.
        /// </summary>
        [DispId(83886864)]
        ParametersEnumerator Parameters
        {
            // Read-only enumerator, so parameters are visited one by one through it rather than
            // through a list that can be assigned.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886864)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns True if sharing in context is enabled.  This property is used only for features
        ///that are the head of the history bubble of a component of type ContactSetDefinition.
        /// </summary>
        [DispId(83886865)]
        bool Shared
        {
            // Readable on any CoreCavityFeature reference, even though the summary ties its
            // meaning to history-bubble heads.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886865)]
            get;
            // Writes the sharing flag as a plain bool with the same dispatch id as the getter.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886865)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Gets the suppression condition for this feature.
        /// </summary>
        [DispId(83886866)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

        /// <summary>
        /// Sets the suppression condition for this feature.
        /// </summary>
        [DispId(83886867)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSuppressionCondition([In(), MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In()] ComparisonTypeEnum ComparisonType, [In(), MarshalAs(UnmanagedType.Struct)] object Expression);

        /// <summary>
        /// Returns or sets whether this feature is adaptive and consumes the inputs.
        /// </summary>
        [DispId(83886868)]
        bool ConsumeInputs
        {
            // Reads the consume-inputs flag.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886868)]
            get;
            // Writes the consume-inputs flag, which is a separate property from Adaptive with its
            // own dispatch id.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886868)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Returns whether this feature is available only in context of some existing part feature.
        /// </summary>
        [DispId(83886869)]
        bool IsOwnedByFeature
        {
            // Read-only bool that pairs with OwnedBy below.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886869)]
            get;
        }

        /// <summary>
        /// Returns the owning feature if this feature depends entirely on other feature.
        /// </summary>
        [DispId(83886870)]
        PartFeature OwnedBy
        {
            // Returns the owning PartFeature as an interface reference. Checking IsOwnedByFeature
            // first tells the caller whether an owner is expected at all.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886870)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the collection of FeatureDimensions associated with this feature.
        /// </summary>
        [DispId(83886871)]
        FeatureDimensions FeatureDimensions
        {
            // Read-only collection of the dimensions tied to this feature, with no setter to
            // replace it.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886871)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the Collection of SurfaceBody objects from the feature.
        /// </summary>
        [DispId(83886872)]
        SurfaceBodies SurfaceBodies
        {
            // Returns all of the feature's bodies as a SurfaceBodies collection, while
            // SetAffectedBodies, which follows, takes its bodies in a general ObjectCollection.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886872)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Only applies to structural shape feature. Specifies the collection of affected bodies.
        /// </summary>
        [DispId(83886873)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetAffectedBodies([In(), MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

        /// <summary>
        /// Returns the extended feature name.
        /// </summary>
        [DispId(83886874)]
        string ExtendedName
        {
            // Read-only BSTR with no setter, so renaming goes through Name.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886874)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Returns and sets feature appearance properties.  An override is in effect if AppearanceSourceType
        ///returns Overridden. The value of Appearance returns Nothing if the object does not
        ///have an appearance override, even though it may have an appearance in effect.
        /// </summary>
        [DispId(83886875)]
        Asset Appearance
        {
            // Read it together with AppearanceSourceType to tell an override from an appearance
            // that comes from elsewhere.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886875)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Takes an Asset interface reference, sent in only, and shares the getter's dispatch
            // id.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886875)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Returns or sets the appearance source type for the feature, which indicated whether it
        ///has an appearance override.
        /// </summary>
        [DispId(83886876)]
        AppearanceSourceTypeEnum AppearanceSourceType
        {
            // Reads the enum that says where the feature's appearance comes from.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886876)]
            get;
            // Written as a plain enum value with its own dispatch id, separate from the Appearance
            // setter.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(83886876)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Returns surface body corresponding to Core.
        /// </summary>
        [DispId(84009985)]
        SurfaceBody Core
        {
            // Read-only output body with no setter, so its shape can only change through the
            // inputs held in Definition.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009985)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns surface body corresponding to cavity.
        /// </summary>
        [DispId(84009986)]
        SurfaceBody Cavity
        {
            // Read-only output body, the counterpart of Core, and like Core it cannot be assigned
            // through this interface.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009986)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns or sets definition object ot CeroCavityFeature.
        /// </summary>
        [DispId(84009987)]
        CoreCavityDefinition Definition
        {
            // Returns the inputs as a CoreCavityDefinition, whose Parent is typed to lead back to
            // a CoreCavityFeature.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009987)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Accepts a whole CoreCavityDefinition, for instance one made by Copy and then edited,
            // sent in only as an interface reference.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009987)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
