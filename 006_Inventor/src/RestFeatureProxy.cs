/*
 * Declares a late-bound COM dispatch interface through which .NET callers reach a rest feature as
 * seen inside an assembly occurrence. ComImport with InterfaceIsIDispatch means no managed code
 * runs here: each member call is sent through IDispatch using the DispId on its declaration, and
 * each accessor repeats that DispId so that its get or set lands on the same member. Values come
 * back through return values, out parameters and a ref byte array that the callee may fill or
 * replace. NativeObject and ContainingOccurrence link the proxy back to its RestFeature and its
 * occurrence. Optional and defaulted parameters let callers leave out trailing arguments.
 */
namespace Inventor
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Proxy for a RestFeature object, seen in the context of its containing occurrence.
    /// </summary>
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1B63BB78-7EC2-4D21-A312-A867DCF54110")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface RestFeatureProxy
    {
        /// <summary>
        /// This property is read-only.
        /// Returns the type of the supplied transient object.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            // Only a getter is declared, so assigning Type from .NET is a compile error, and the
            // accessor's DispId matches the property's so the dispatch call resolves to the same
            // member.
            [DispId(2130706435)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// Returns Autodesk Inventor (represented by the Application object) if this is an Autodesk Inventor
        /// object.
        /// </summary>
        [DispId(2130706433)]
        object Application
        {
            // The IDispatch return marshalling hands back a plain object, so callers cast it or
            // use late binding to reach its members; RestFeatures declares the same pattern.
            [DispId(2130706433)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// Return the parent of the Transient object. Returns Nothing if the object has no parent.
        /// </summary>
        [DispId(2130706434)]
        ComponentDefinition Parent
        {
            // Parent is typed as ComponentDefinition rather than object, so callers reach its
            // members without a cast.
            [DispId(2130706434)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// Core entity for the attribute sets owned by this entity.
        /// </summary>
        [DispId(2130706452)]
        AttributeSets AttributeSets
        {
            // With no setter, callers cannot swap this collection; they work through the
            // AttributeSets object that is returned.
            [DispId(2130706452)]
            get;
        }

        /// <summary>
        /// This property is read/write.
        /// Name of the transient object. Use this to override the default supplied by Inventor.
        /// </summary>
        [DispId(83886849)]
        string Name
        {
            // Name has both accessors under one DispId, and IDispatch tells them apart by the
            // property-get or property-put invoke kind, not by separate ids.
            [DispId(83886849)]
            get;
            // The setter takes a .NET string, which the default COM rules marshal as a BSTR on a
            // dispatch interface.
            [DispId(83886849)]
            set;
        }

        /// <summary>
        /// This property is read-only.
        /// The Health Status of this RestFeature
        /// </summary>
        [DispId(83886850)]
        HealthStatusEnum HealthStatus
        {
            // HealthStatus has no setter, so it can only be read and compared against
            // HealthStatusEnum values.
            [DispId(83886850)]
            get;
        }

        /// <summary>
        /// This property is read/write.
        /// Query or set whether this object uses adaptivity.
        /// </summary>
        [DispId(83886853)]
        bool Adaptive
        {
            // Adaptive is a plain bool, which the default COM interop rules marshal as a
            // VARIANT_BOOL on the dispatch call.
            [DispId(83886853)]
            get;
            // The setter shares the getter's DispId, so a later read queries the same member that
            // was written.
            [DispId(83886853)]
            set;
        }

        /// <summary>
        /// This method Deletes the feature.
        /// </summary>
        [DispId(83886851)]
        void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);

        /// <summary>
        /// This property is read-only.
        /// Return a rectangular box that represents the size of the features faces.
        /// </summary>
        [DispId(83886852)]
        Box RangeBox
        {
            // RangeBox hands back a Box object rather than raw coordinates, so the extent is read
            // through that object.
            [DispId(83886852)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// Return the collection of the faces on the resulting surface body, Null if no surface body.
        /// </summary>
        [DispId(83886854)]
        Faces Faces
        {
            // Because Faces can be null, check the result before using it.
            [DispId(83886854)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// Get the surface body interface for the feature. If no surface body then return Null.
        /// </summary>
        [DispId(83886857)]
        SurfaceBody SurfaceBody
        {
            // FHidden only hides SurfaceBody from type-library browsers, and the getter stays
            // callable; SurfaceBodies is the visible collection property for the same kind of
            // data.
            [DispId(83886857)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        /// <summary>
        /// This property is read/write.
        /// The suppressed property for the feature.
        /// </summary>
        [DispId(83886858)]
        bool Suppressed
        {
            // Suppressed reads and writes one DispId; a condition set through
            // SetSuppressionCondition is a separate member with its own DispIds.
            [DispId(83886858)]
            get;
            // The value is a bool marshalled as a VARIANT_BOOL, like the other read/write flags
            // here.
            [DispId(83886858)]
            set;
        }

        /// <summary>
        /// This method Returns the render style override currently applied to this object starting at the
        /// specified source and searching up the source hierarchy. If no override is applied the method
        /// returns Nothing for both the returned style and the source argument.
        /// </summary>
        /// <returns>
        /// RenderStyle
        /// </returns>
        [DispId(83886859)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// This method sets the render style on this object starting at the specified source. This method
        /// will override any style or color override set by this same source type.
        /// </summary>
        [DispId(83886861)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [Optional, MarshalAs(UnmanagedType.Struct), In] object RenderStyle);

        /// <summary>
        /// This method is used in conjunction with the ReferenceKeyManager.BindKeyToObject() method of the
        /// ReferenceKeyManager object. An end-user calls this method to access the reference key to the
        /// supplied object. The end-user then stores this reference key in an array of bytes and eventually
        /// calls the BindKeyToObject() method that converts the key back to an object and the end-user stores
        /// this object for their application's own use.
        /// </summary>
        [DispId(2130706454)]
        void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);

        /// <summary>
        /// SetEndOfPart has no summary; it takes one bool, Before, passed in by value, and returns
        /// nothing to the caller.
        /// </summary>
        [DispId(2130706472)]
        void SetEndOfPart([In] bool Before);

        /// <summary>
        /// This property is read-only.
        /// Returns the component occurrences participating in the feature.
        /// </summary>
        [DispId(83886862)]
        ComponentOccurrencesEnumerator Participants
        {
            // Participants is an enumerator, not a settable list; removal goes through
            // RemoveParticipant, which takes a ComponentOccurrence marshalled as an interface
            // pointer.
            [DispId(83886862)]
            get;
        }

        /// <summary>
        /// This method can be used to remove a component occurrence from the participants collection.
        /// </summary>
        [DispId(83886863)]
        void RemoveParticipant([In, MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

        /// <summary>
        /// This property is read-only.
        /// Allows access to the Parameters that control the values of this RestFeature
        /// </summary>
        [DispId(83886864)]
        ParametersEnumerator Parameters
        {
            // A Parameter from this enumerator is the kind SetSuppressionCondition takes, and
            // GetSuppressionCondition hands one back through an out argument, together with a
            // ComparisonTypeEnum and an expression marshalled as a VARIANT.
            [DispId(83886864)]
            get;
        }

        /// <summary>
        /// This property is read/write.
        /// Query or set whether this feature is shared.
        /// </summary>
        [DispId(83886865)]
        bool Shared
        {
            // Shared pairs its get and set under one DispId, like the other read/write flags.
            [DispId(83886865)]
            get;
            [DispId(83886865)]
            set;
        }

        /// <summary>
        /// This method returns the condition used to suppress the feature, given as a comparison of the
        /// supplied parameter and expression.
        /// </summary>
        /// <returns>bool</returns>
        [DispId(83886866)]
        bool GetSuppressionCondition([Out, MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [Out, MarshalAs(UnmanagedType.Struct)] out object Expression);

        /// <summary>
        /// This method sets the condition used to suppress the feature, given as a comparison of the
        /// supplied parameter and expression.
        /// </summary>
        [DispId(83886867)]
        void SetSuppressionCondition([In, MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In, MarshalAs(UnmanagedType.Struct)] object Expression);

        /// <summary>
        /// This property is read/write.
        /// Should this feature consume its inputs.
        /// </summary>
        [DispId(83886868)]
        bool ConsumeInputs
        {
            // ConsumeInputs is read and written through one DispId; Delete takes its own retain
            // flags on each call, and these all default to false when omitted.
            [DispId(83886868)]
            get;
            [DispId(83886868)]
            set;
        }

        /// <summary>
        /// This property is read-only.
        /// Indicates whether this feature is owned by another feature.
        /// </summary>
        [DispId(83886869)]
        bool IsOwnedByFeature
        {
            // IsOwnedByFeature is a separate read-only flag, and OwnedBy below returns the owner
            // itself, typed as PartFeature.
            [DispId(83886869)]
            get;
        }

        /// <summary>
        /// This property is read only.
        /// Returns the feature that owns this feature.
        /// </summary>
        [DispId(83886870)]
        PartFeature OwnedBy
        {
            [DispId(83886870)]
            get;
        }

        /// <summary>
        /// This property is read only.
        /// Dimensions for a component.
        /// </summary>
        [DispId(83886871)]
        FeatureDimensions FeatureDimensions
        {
            // FeatureDimensions has no setter, so the returned collection is the only way this
            // interface gives to the feature's dimensions.
            [DispId(83886871)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// Return the collection of the surface bodies created by the feature.
        /// </summary>
        [DispId(83886872)]
        SurfaceBodies SurfaceBodies
        {
            // SurfaceBodies returns a collection, while SetAffectedBodies takes bodies in an
            // ObjectCollection passed as an interface pointer.
            [DispId(83886872)]
            get;
        }

        /// <summary>
        /// This method can be used to limit the bodies affected by the feature to a chosen subset.
        /// </summary>
        [DispId(83886873)]
        void SetAffectedBodies([In, MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

        /// <summary>
        /// This property is read-only.
        /// The extended object name for the object.
        /// </summary>
        [DispId(83886874)]
        string ExtendedName
        {
            // ExtendedName is read-only, unlike Name, so it cannot be assigned from .NET.
            [DispId(83886874)]
            get;
        }

        /// <summary>
        /// This property is read/write.
        /// The current appearance override applied to the object.
        /// </summary>
        [DispId(83886875)]
        Asset Appearance
        {
            // Appearance and AppearanceSourceType are separate read/write members with their own
            // DispIds; the hidden GetRenderStyle and SetRenderStyle take a StyleSourceTypeEnum
            // instead, and SetRenderStyle's style argument may be omitted.
            [DispId(83886875)]
            get;
            // The setter takes an Asset interface reference.
            [DispId(83886875)]
            set;
        }

        /// <summary>
        /// This property is read/write.
        /// The source type of the assigned appearance.
        /// </summary>
        [DispId(83886876)]
        AppearanceSourceTypeEnum AppearanceSourceType
        {
            // AppearanceSourceType is exchanged as an AppearanceSourceTypeEnum value rather than
            // as an object.
            [DispId(83886876)]
            get;
            [DispId(83886876)]
            set;
        }

        /// <summary>
        /// This property is read-only.
        /// The native object for this proxy object.
        /// </summary>
        [DispId(67114033)]
        RestFeature NativeObject
        {
            // NativeObject is typed RestFeature, the same type the RestFeatures indexer returns,
            // so code holding a proxy can reach the type that the collection hands out.
            [DispId(67114033)]
            get;
        }

        /// <summary>
        /// This property is read-only.
        /// The occurrence that contains this object. NULL If the data owner is not part of an occurrence
        /// </summary>
        [DispId(67114035)]
        ComponentOccurrence ContainingOccurrence
        {
            // Code that walks up from a proxy should handle a null result here before touching any
            // occurrence members.
            [DispId(67114035)]
            get;
        }
    }
}
