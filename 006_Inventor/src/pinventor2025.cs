/*
 * Declares two COM dispatch interfaces through which managed code reaches the host program's fold
 * features. Every member is called through IDispatch, and the runtime binds each one to the host
 * object by its DispId, not by its position. FoldFeatureProxy reads and edits a single fold: its
 * identity, health, suppression, geometry, appearance and definition. FoldFeatures is the
 * enumerable collection of folds. A new fold takes two calls in order: CreateFoldDefinition from a
 * sketch line and an angle, then Add with the returned FoldDefinition, which yields the new
 * FoldFeature. Neither interface holds state of its own; every value lives in the host object
 * behind the reference.
 */
namespace Inventor {
  /// <summary>
  /// The Guid is the interface identifier the runtime uses when a host object is cast to
  /// FoldFeatureProxy, so it must match the host's type library exactly. Because the interface is
  /// dispatch-only, the order of members carries no meaning and may change freely. Each DispId,
  /// however, must stay exactly as written: a wrong number sends the call to a different host
  /// member or makes it fail at run time.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("10FCE1AE-95AF-49F4-99FD-B391C181212F"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  public interface FoldFeatureProxy {
    /// <summary>
    /// Type gives the host's kind for this object as an ObjectTypeEnum. It lets a caller holding a
    /// loosely typed reference check what it holds before casting. FoldFeatures uses the same
    /// DispId for its own Type, because shared members are bound by number.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x7f000103)]
    global::Inventor.ObjectTypeEnum Type { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x7f000103)] get; }
    /// <summary>
    /// Application is marshalled as a plain IDispatch and typed as object, so a caller must cast it
    /// before using any typed member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x7f000101)]
    object Application { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x7f000101)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
    /// <summary>
    /// Parent is returned as a ComponentDefinition interface reference, marshalled as a COM
    /// interface pointer rather than as a dispatch object.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x7f000102)]
    global::Inventor.ComponentDefinition Parent { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x7f000102)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// AttributeSets is read-only here; any change goes through the returned AttributeSets object,
    /// not through a setter on this interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x7f000114)]
    global::Inventor.AttributeSets AttributeSets { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x7f000114)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// The getter and setter share DispId 0x5000301, and the invoke flags tell the host which is
    /// meant. The string crosses the boundary as a BSTR in both directions.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000301)]
    string Name { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000301)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000301)] [param: global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
    /// <summary>
    /// HealthStatus has only a getter, so the host computes the value and a caller cannot assign
    /// it.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000302)]
    global::Inventor.HealthStatusEnum HealthStatus { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000302)] get; }
    /// <summary>
    /// Adaptive can be both read and written under one DispId. The bool travels as a VARIANT
    /// boolean through Invoke.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000305)]
    bool Adaptive { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000305)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000305)] [param: global::System.Runtime.InteropServices.In] set; }
    /// <summary>
    /// All three flags are optional and default to false, so Delete() with no arguments sends false
    /// for each. Any flag passed explicitly goes to the host exactly as given. The method returns
    /// nothing, so a failure can only surface as a COM error, not through a result value.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000303)]
    void Delete([global::System.Runtime.InteropServices.In] bool RetainConsumedSketches = false, [global::System.Runtime.InteropServices.In] bool RetainDependentFeaturesAndSketches = false, [global::System.Runtime.InteropServices.In] bool RetainDependentWorkFeatures = false);
    /// <summary>
    /// RangeBox returns a Box interface that the host builds for the fold; it has no setter.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000304)]
    global::Inventor.Box RangeBox { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000304)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// Faces is read-only and returned as a Faces collection interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000306)]
    global::Inventor.Faces Faces { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000306)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// The FHidden flag hides this getter from type-library browsers, but it is still callable.
    /// SurfaceBodies, further down, returns a collection of bodies rather than a single
    /// SurfaceBody.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000309)]
    global::Inventor.SurfaceBody SurfaceBody { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000309), global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// Suppressed can be read and written under one DispId, so assigning it goes through the same
    /// dispatch member that reading does.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x500030a)]
    bool Suppressed { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500030a)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500030a)] [param: global::System.Runtime.InteropServices.In] set; }
    /// <summary>
    /// GetRenderStyle is hidden from browsers like SurfaceBody. It returns the RenderStyle and
    /// fills StyleSourceType through an out parameter, so one call yields both values. Appearance
    /// and AppearanceSourceType, below, expose a separate get/set pair under their own DispIds.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500030b), global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
    global::Inventor.RenderStyle GetRenderStyle(out global::Inventor.StyleSourceTypeEnum StyleSourceType);
    /// <summary>
    /// StyleSourceType comes first and is required. RenderStyle is marked optional and crosses as a
    /// VARIANT, so the caller may pass any object the host will accept, or leave it out.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500030d), global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    void SetRenderStyle([global::System.Runtime.InteropServices.In] global::Inventor.StyleSourceTypeEnum StyleSourceType, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);
    /// <summary>
    /// ReferenceKey is passed by reference as a SAFEARRAY of unsigned bytes, marked both In and
    /// Out. The caller supplies the array variable and the host writes the key bytes back into it.
    /// KeyContext is optional and is sent as 0 when omitted.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x7f000116)]
    void GetReferenceKey([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [global::System.Runtime.InteropServices.In] int KeyContext = 0);
    /// <summary>
    /// The single Before flag is passed to the host as given; the method returns nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x7f000128)]
    void SetEndOfPart([global::System.Runtime.InteropServices.In] bool Before);
    /// <summary>
    /// Participants is read-only and comes back as a ComponentOccurrencesEnumerator interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x500030e)]
    global::Inventor.ComponentOccurrencesEnumerator Participants { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500030e)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// Occurrence is marshalled as a COM interface pointer, so the caller must pass a
    /// ComponentOccurrence obtained from the host, not a managed implementation.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500030f)]
    void RemoveParticipant([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Inventor.ComponentOccurrence Occurrence);
    /// <summary>
    /// Parameters returns a ParametersEnumerator and has no setter.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000310)]
    global::Inventor.ParametersEnumerator Parameters { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000310)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// Shared can be read and written through one DispId.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000311)]
    bool Shared { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000311)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000311)] [param: global::System.Runtime.InteropServices.In] set; }
    /// <summary>
    /// The host fills Parameter, ComparisonType and Expression through out parameters and returns a
    /// bool. Expression arrives as a VARIANT boxed in object, so a caller must check its runtime
    /// type before using it. The three outs match, in the same order, the inputs of
    /// SetSuppressionCondition below.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000312)]
    bool GetSuppressionCondition([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out global::Inventor.Parameter Parameter, out global::Inventor.ComparisonTypeEnum ComparisonType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
    /// <summary>
    /// Takes the same three values that GetSuppressionCondition hands out, in the same order.
    /// Expression is sent as a VARIANT, so the value kind a caller passes decides what the host
    /// receives.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000313)]
    void SetSuppressionCondition([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Inventor.Parameter Parameter, [global::System.Runtime.InteropServices.In] global::Inventor.ComparisonTypeEnum ComparisonType, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
    /// <summary>
    /// ConsumeInputs can be read and written under one DispId.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000314)]
    bool ConsumeInputs { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000314)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000314)] [param: global::System.Runtime.InteropServices.In] set; }
    /// <summary>
    /// IsOwnedByFeature is read-only. It appears next to OwnedBy, which returns a PartFeature
    /// reference.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000315)]
    bool IsOwnedByFeature { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000315)] get; }
    /// <summary>
    /// OwnedBy is read-only and returns a PartFeature interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000316)]
    global::Inventor.PartFeature OwnedBy { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000316)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// FeatureDimensions is read-only and returned as a FeatureDimensions collection interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000317)]
    global::Inventor.FeatureDimensions FeatureDimensions { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000317)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// SurfaceBodies returns a collection of bodies, while the hidden SurfaceBody returns a single
    /// body. The two are separate DispIds.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x5000318)]
    global::Inventor.SurfaceBodies SurfaceBodies { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000318)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// Bodies is passed as an ObjectCollection interface, so the caller builds that collection
    /// through the host before calling.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x5000319)]
    void SetAffectedBodies([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Inventor.ObjectCollection Bodies);
    /// <summary>
    /// ExtendedName has only a getter, unlike Name, and comes back as a BSTR.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x500031a)]
    string ExtendedName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500031a)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    /// <summary>
    /// Appearance reads and writes an Asset interface under one DispId. Both directions marshal it
    /// as a COM interface pointer.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x500031b)]
    global::Inventor.Asset Appearance { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500031b)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500031b)] [param: global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
    /// <summary>
    /// AppearanceSourceType is a readable and writable enum, kept under a DispId separate from
    /// Appearance, so each is set by its own call.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x500031c)]
    global::Inventor.AppearanceSourceTypeEnum AppearanceSourceType { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500031c)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x500031c)] [param: global::System.Runtime.InteropServices.In] set; }
    /// <summary>
    /// Definition uses the FoldDefinition type that FoldFeatures.CreateFoldDefinition returns and
    /// FoldFeatures.Add consumes. Its setter takes that interface as well. Its DispId sits in a
    /// different numeric block from the members above, yet binding depends only on the exact
    /// number.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x9001101)]
    global::Inventor.FoldDefinition Definition { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x9001101)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x9001101)] [param: global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
  }
  /// <summary>
  /// FoldFeatures has its own interface identifier and is dispatch-only, like FoldFeatureProxy.
  /// Deriving from IEnumerable lets a C# foreach run over the collection through GetEnumerator
  /// below.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), global::System.Runtime.InteropServices.Guid("2B564484-AF79-47BF-836B-15F288717791"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface FoldFeatures : global::System.Collections.IEnumerable {
    /// <summary>
    /// Type is bound by the same DispId as on FoldFeatureProxy, so both report their host object
    /// kind the same way.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x7f000103)]
    global::Inventor.ObjectTypeEnum Type { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x7f000103)] get; }
    /// <summary>
    /// Application is again returned as an untyped IDispatch reference, so callers cast it before
    /// use.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x7f000101)]
    object Application { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x7f000101)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
    /// <summary>
    /// DispId 0 is the COM default member, which makes this indexer the collection's default
    /// property for dispatch clients. Index is a VARIANT typed as object, so the host decides which
    /// values it accepts. Each item comes back typed as FoldFeature, not FoldFeatureProxy.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x0)]
    global::Inventor.FoldFeature this[[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x0)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// Count is read-only and comes back as a 32-bit int from the host.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x7f000106)]
    int Count { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x7f000106)] get; }
    /// <summary>
    /// DispId -4 is the standard COM new-enumerator member, and FRestricted hides it from scripting
    /// clients. The custom marshaler wraps the host's enumerator object as a managed IEnumerator.
    /// The new keyword makes this member stand in for IEnumerable.GetEnumerator, so foreach reaches
    /// the host.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(-4), global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
    new global::System.Collections.IEnumerator GetEnumerator();
    /// <summary>
    /// Add takes a FoldDefinition and returns the FoldFeature the host creates from it. The
    /// definition should come from CreateFoldDefinition on this collection, called first.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x9000f01)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
    global::Inventor.FoldFeature Add([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Inventor.FoldDefinition FoldDefinition);
    /// <summary>
    /// First of the two creation steps: it turns a SketchLine bend line and a BendAngle into a
    /// FoldDefinition that the caller then passes to Add. BendAngle is typed object and sent as a
    /// VARIANT, so the value kind the caller chooses is what the host receives.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispId(0x9000f02)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
    global::Inventor.FoldDefinition CreateFoldDefinition([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Inventor.SketchLine BendLine, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object BendAngle);
  }
}
