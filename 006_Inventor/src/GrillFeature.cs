using System.Runtime.InteropServices;

namespace Inventor;

/// <summary>Represents a grill feature.</summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("5EC2AE01-F47C-4E11-B8CD-67A017E07132")]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
public interface GrillFeature
{
    /// <summary>Returns the type of this object.</summary>
    [DispId(2130706435)]
    ObjectTypeEnum Type { get; }

    /// <summary>Returns the application object.</summary>
    [DispId(2130706433)]
    object Application { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>Returns the parent component definition.</summary>
    [DispId(2130706434)]
    ComponentDefinition Parent { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Returns the attribute sets of this object.</summary>
    [DispId(2130706452)]
    AttributeSets AttributeSets { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Gets or sets the name of this feature.</summary>
    [DispId(83886849)]
    string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>Returns the health status of this feature.</summary>
    [DispId(83886850)]
    HealthStatusEnum HealthStatus { get; }

    /// <summary>Specifies whether the grill is an adaptive entity.</summary>
    [DispId(83886853)]
    bool Adaptive { get; [param: In] set; }

    /// <summary>Deletes this object.</summary>
    /// <param name="RetainConsumedSketches">in: Flag that specifies if the sketches consumed by the feature are retained (default False)</param>
    /// <param name="RetainDependentFeaturesAndSketches">in: Flag that specifies if dependent features and dependent sketches are retained (default False)</param>
    /// <param name="RetainDependentWorkFeatures">in: Flag that specifies if dependent work features are retained (default False)</param>
    [DispId(83886851)]
    void Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool RetainConsumedSketches, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool RetainDependentFeaturesAndSketches, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool RetainDependentWorkFeatures);

    /// <summary>Bounding box of this entity.</summary>
    [DispId(83886852)]
    Box RangeBox { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Collection containing the faces of this feature.</summary>
    [DispId(83886854)]
    Faces Faces { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Surface body associated with this feature.</summary>
    [DispId(83886857)]
    SurfaceBody? SurfaceBody { [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Specifies whether this object is suppressed or not.</summary>
    [DispId(83886858)]
    bool Suppressed { get; [param: In] set; }

    /// <summary>Returns the Style and StyleSource of this entity.</summary>
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(83886859)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RenderStyle? GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

    /// <summary>Sets the Style of this feature.</summary>
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(83886861)]
    void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object? RenderStyle);

    /// <summary>Gets a binary reference key.</summary>
    [DispId(2130706454)]
    void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(0)] int KeyContext);

    /// <summary>Sets this feature to end of part (EOP special feature)</summary>
    [DispId(2130706472)]
    void SetEndOfPart([In] bool Before);

    /// <summary>Enumerator of occurrences of the components that participate in this grill.</summary>
    [DispId(83886862)]
    ComponentOccurrencesEnumerator Participants { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Removes an occurrence of a component from the Participants collection.</summary>
    [DispId(83886863)]
    void RemoveParticipant([In, MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

    /// <summary>Returns the parameters of this feature.</summary>
    [DispId(83886864)]
    ParametersEnumerator Parameters { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Specifies whether or not this feature is shared.</summary>
    [DispId(83886865)]
    bool Shared { get; [param: In] set; }

    /// <summary>Returns the suppression condition of this grill.</summary>
    [DispId(83886866)]
    bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter? Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object? Expression);

    /// <summary>Sets the suppression condition of this grill.</summary>
    [DispId(83886867)]
    void SetSuppressionCondition([In, MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In, MarshalAs(UnmanagedType.Struct)] object? Expression);

    /// <summary>Does the operation consume the input bodies?</summary>
    [DispId(83886868)]
    bool ConsumeInputs { get; [param: In] set; }

    /// <summary>Is this feature owned by another feature</summary>
    [DispId(83886869)]
    bool IsOwnedByFeature { get; }

    /// <summary>What feature owns this feature?</summary>
    [DispId(83886870)]
    PartFeature? OwnedBy { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Collection containing the feature dimensions of this feature.</summary>
    [DispId(83886871)]
    FeatureDimensions? FeatureDimensions { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Collection containing the surface bodies of the result solids of this feature.</summary>
    [DispId(83886872)]
    SurfaceBodies? SurfaceBodies { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>Sets the affected bodies.</summary>
    [DispId(83886873)]
    void SetAffectedBodies([In, MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

    /// <summary>Returns the extended name of this feature.</summary>
    [DispId(83886874)]
    string ExtendedName { [return: MarshalAs(UnmanagedType.BStr)] get; }

    /// <summary>Gets or sets the appearance of this feature.</summary>
    [DispId(83886875)]
    Asset Appearance { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

    /// <summary>Gets or sets the source of this feature's appearance.</summary>
    [DispId(83886876)]
    AppearanceSourceTypeEnum AppearanceSourceType { get; [param: In] set; }
}
