/*
 * Declares a late-bound COM interface through which managed code drives a flange feature object
 * that lives in the host application. Every member is reached through IDispatch by its DispId, not
 * by its position in a vtable, so the order of members here does not affect calls. Properties
 * expose the feature's state, geometry, owners and definition, and methods delete it, move the
 * end-of-part marker, manage participants, affected bodies, suppression conditions and render
 * style. Strings cross as BSTRs, and returned objects arrive as runtime-callable wrappers around
 * COM interfaces.
 */
namespace Inventor
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// ComImport means the runtime supplies no implementation, and a cast to this interface succeeds
  /// only if the COM object answers QueryInterface for this Guid.
  /// </summary>
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("5475DDC1-3397-46D6-A7A3-E1C34FA5BD7E")]
  public interface FlangeFeature
  {
    [DispId(0x7F000003)]
    ObjectTypeEnum Type
    {
      [DispId(0x7F000003)]
      get;
    }

    /// <summary>
    /// Typed as object and marshaled as IDispatch, so callers either bind late or cast the result
    /// to a known interface.
    /// </summary>
    [DispId(0x7F000001)]
    object Application
    {
      [DispId(0x7F000001)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(0x7F000002)]
    ComponentDefinition Parent
    {
      [DispId(0x7F000002)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x7F000014)]
    AttributeSets AttributeSets
    {
      [DispId(0x7F000014)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x05000301)]
    string Name
    {
      [DispId(0x05000301)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(0x05000301)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(0x05000302)]
    HealthStatusEnum HealthStatus
    {
      [DispId(0x05000302)]
      get;
    }

    [DispId(0x05000305)]
    bool Adaptive
    {
      [DispId(0x05000305)]
      get;
      [DispId(0x05000305)]
      [param: In]
      set;
    }

    /// <summary>
    /// When a flag is omitted, C# passes false for it at the call site, so a bare Delete() call
    /// retains nothing.
    /// </summary>
    [DispId(0x05000303)]
    void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);

    [DispId(0x05000304)]
    Box RangeBox
    {
      [DispId(0x05000304)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x05000306)]
    Faces Faces
    {
      [DispId(0x05000306)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x05000309)]
    SurfaceBody SurfaceBody
    {
      [DispId(0x05000309)]
      [TypeLibFunc(TypeLibFuncFlags.FHidden)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x0500030A)]
    bool Suppressed
    {
      [DispId(0x0500030A)]
      get;
      [DispId(0x0500030A)]
      [param: In]
      set;
    }

    /// <summary>
    /// Returns the style and reports where it comes from through the out parameter, so one call
    /// yields both values.
    /// </summary>
    [DispId(0x0500030B)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

    /// <summary>
    /// RenderStyle crosses as a VARIANT, and because it is optional with no default, omitting it
    /// sends a missing-parameter marker instead of null.
    /// </summary>
    [DispId(0x0500030D)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RenderStyle);

    /// <summary>
    /// The byte array is a SAFEARRAY marshaled in both directions, so the key written by the callee
    /// replaces the caller's array variable.
    /// </summary>
    [DispId(0x7F000016)]
    void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);

    [DispId(0x7F000028)]
    void SetEndOfPart([In] bool Before);

    [DispId(0x0500030E)]
    ComponentOccurrencesEnumerator Participants
    {
      [DispId(0x0500030E)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x0500030F)]
    void RemoveParticipant([In, MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

    [DispId(0x05000310)]
    ParametersEnumerator Parameters
    {
      [DispId(0x05000310)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x05000311)]
    bool Shared
    {
      [DispId(0x05000311)]
      get;
      [DispId(0x05000311)]
      [param: In]
      set;
    }

    /// <summary>
    /// The three out values come back alongside the bool result, and Expression is converted from a
    /// VARIANT to whatever managed type matches its contents.
    /// </summary>
    [DispId(0x05000312)]
    bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

    /// <summary>
    /// Expression is marshaled as a VARIANT, so any value the runtime can convert to one may be
    /// passed.
    /// </summary>
    [DispId(0x05000313)]
    void SetSuppressionCondition([In, MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In, MarshalAs(UnmanagedType.Struct)] object Expression);

    [DispId(0x05000314)]
    bool ConsumeInputs
    {
      [DispId(0x05000314)]
      get;
      [DispId(0x05000314)]
      [param: In]
      set;
    }

    [DispId(0x05000315)]
    bool IsOwnedByFeature
    {
      [DispId(0x05000315)]
      get;
    }

    [DispId(0x05000316)]
    PartFeature OwnedBy
    {
      [DispId(0x05000316)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x05000317)]
    FeatureDimensions FeatureDimensions
    {
      [DispId(0x05000317)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x05000318)]
    SurfaceBodies SurfaceBodies
    {
      [DispId(0x05000318)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// The collection is passed as a COM interface pointer, not copied element by element.
    /// </summary>
    [DispId(0x05000319)]
    void SetAffectedBodies([In, MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

    [DispId(0x0500031A)]
    string ExtendedName
    {
      [DispId(0x0500031A)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(0x0500031B)]
    Asset Appearance
    {
      [DispId(0x0500031B)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      // The setter receives an interface pointer, so the asset must itself be a COM object, such
      // as one obtained from the host.
      [DispId(0x0500031B)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    [DispId(0x0500031C)]
    AppearanceSourceTypeEnum AppearanceSourceType
    {
      [DispId(0x0500031C)]
      get;
      [DispId(0x0500031C)]
      [param: In]
      set;
    }

    [DispId(0x09001901)]
    BendFeature BendFeature
    {
      [DispId(0x09001901)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x09001903)]
    FlangeDefinition Definition
    {
      [DispId(0x09001903)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      // The setter takes a FlangeDefinition interface pointer, so a definition read from the
      // getter can be passed back through it.
      [DispId(0x09001903)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }
  }
}
