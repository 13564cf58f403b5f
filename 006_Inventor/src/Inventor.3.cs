/*
 * Declares COM interfaces and enums through which managed code drives a host CAD application,
 * where every member is bound to the host by its DispId and called through IDispatch. The two
 * extent interfaces give read-only access to the part feature that owns them and, for the from-to
 * width extent, to its bounding entities. GeneralDimension reads and sets a drawing dimension's
 * value display, precision, text, layer, style, arrowheads and inspection data, and the enums
 * supply the numeric codes those members take and return. No state lives on the managed side,
 * since the interfaces hold no fields and each get, set or call is a round trip to the host object
 * behind the runtime wrapper.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// Read-only extent whose Type, Application and Parent use the same DispIds as the matching
    /// members of the other interfaces here, so late-bound code can read these three by one ID on
    /// any of them.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("9A6F5F04-E0DD-463B-96C3-117B88E7BE25"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FullSweepExtent
    {
        [DispId(0x7f000003)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000003)] get; }
        /// <summary>
        /// Comes back as IDispatch wrapped in a plain object, so callers must cast it or call
        /// through dynamic to reach its members.
        /// </summary>
        [DispId(0x7f000001)]
        object Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The getter is typed, so the wrapper is cast to PartFeature on return and the caller
        /// needs no cast of its own.
        /// </summary>
        [DispId(0x7f000002)]
        PartFeature Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000002)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Extent bounded by two entities; all members are getters, so the interface never changes the
    /// feature.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("78E9A7D5-C2AD-48C2-85D5-3A0A58D2FDA5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FromToWidthExtent
    {
        [DispId(0x7f000003)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000003)] get; }
        [DispId(0x7f000001)]
        object Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x7f000002)]
        PartFeature Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000002)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Flagged hidden in the type library, so object browsers leave it out, but it is still
        /// bound and callable by its DispId.
        /// </summary>
        [DispId(0x501b301)]
        Edge Edge { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x501b301)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FromEntity and ToEntity are typed only as object, so the caller must test the runtime
        /// type before using either one.
        /// </summary>
        [DispId(0x501b302)]
        object FromEntity { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x501b302)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x501b303)]
        object ToEntity { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x501b303)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    /// <summary>
    /// Drawing dimension on a sheet; members that have both get and set write straight through to
    /// the host, and the read-only ones can only be changed through other members or returned
    /// objects.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("EE21CD75-39FD-4683-BE24-BFBB9CA66EB4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface GeneralDimension
    {
        [DispId(0x7f000003)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000003)] get; }
        [DispId(0x7f000001)]
        object Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Unlike the extents, the parent here is a Sheet rather than a part feature.
        /// </summary>
        [DispId(0x7f000002)]
        Sheet Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000002)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7f000014)]
        AttributeSets AttributeSets { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000014)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7003801)]
        bool HideValue { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003801)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003801)] [param: In] set; }
        /// <summary>
        /// Read-only, while OverrideModelValue and ModelValueOverridden each have their own setter
        /// under separate DispIds.
        /// </summary>
        [DispId(0x7003802)]
        double ModelValue { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003802)] get; }
        [DispId(0x7003803)]
        double OverrideModelValue { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003803)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003803)] [param: In] set; }
        [DispId(0x700380a)]
        bool ModelValueOverridden { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700380a)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700380a)] [param: In] set; }
        /// <summary>
        /// Precision and TolerancePrecision are separate integers, so setting one leaves the other
        /// as it is.
        /// </summary>
        [DispId(0x7003804)]
        int Precision { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003804)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003804)] [param: In] set; }
        /// <summary>
        /// The setter takes an interface reference, so a DimensionText object must already exist
        /// before it can be assigned here.
        /// </summary>
        [DispId(0x7003805)]
        DimensionText Text { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003805)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003805)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// There is no setter, so tolerance is changed through the returned Tolerance object and
        /// not by replacing it.
        /// </summary>
        [DispId(0x7003806)]
        Tolerance Tolerance { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003806)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003807)]
        void Delete();
        /// <summary>
        /// The array travels as a SAFEARRAY of bytes in both directions and the callee may replace
        /// it, so read the key from the variable after the call; KeyContext is 0 when the argument
        /// is left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7f000016)]
        void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);
        [DispId(0x7003808)]
        Layer Layer { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003808)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003808)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x7003809)]
        bool Attached { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7003809)] get; }
        [DispId(0x700380b)]
        int TolerancePrecision { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700380b)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700380b)] [param: In] set; }
        /// <summary>
        /// Typed as object through IDispatch, so its concrete type has to be checked at runtime.
        /// </summary>
        [DispId(0x700380c)]
        object DimensionLine { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700380c)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x700380d)]
        bool IsInspectionDimension { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700380d)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700380d)] [param: In] set; }
        /// <summary>
        /// All three results are out parameters, so the caller supplies variables and the two BSTRs
        /// arrive as managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700380e)]
        void GetInspectionDimensionData([Out] out InspectionDimensionShapeEnum Shape, [Out, MarshalAs(UnmanagedType.BStr)] out string Label, [Out, MarshalAs(UnmanagedType.BStr)] out string Rate);
        /// <summary>
        /// The default argument values are compiled into each caller, so a call with no arguments
        /// sends kNoInspectionBorder and two empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700380f)]
        void SetInspectionDimensionData([In] InspectionDimensionShapeEnum Shape = InspectionDimensionShapeEnum.kNoInspectionBorder, [In, MarshalAs(UnmanagedType.BStr)] string Label = "", [In, MarshalAs(UnmanagedType.BStr)] string Rate = "");
        /// <summary>
        /// ArrowheadsInside, FirstArrowheadInside and SecondArrowheadInside each have their own
        /// DispId and setter.
        /// </summary>
        [DispId(0x7004001)]
        bool ArrowheadsInside { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004001)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004001)] [param: In] set; }
        [DispId(0x7004005)]
        bool FirstArrowheadInside { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004005)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004005)] [param: In] set; }
        /// <summary>
        /// Returns a sketch DimensionConstraint as an interface reference, cast on return like the
        /// other typed getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DimensionConstraint PromoteToSketch();
        [DispId(0x7004007)]
        bool Retrieved { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004007)] get; }
        [DispId(0x7004006)]
        bool SecondArrowheadInside { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004006)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004006)] [param: In] set; }
        [DispId(0x7004002)]
        DimensionStyle Style { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004002)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004002)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Hidden, read-only member that is still reachable by DispId like the visible ones.
        /// </summary>
        [DispId(0x7004003)]
        bool _ShowLeader { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x7004003)] get; }
        /// <summary>
        /// Typed as object, so the caller must check what kind of source it refers to.
        /// </summary>
        [DispId(0x7004008)]
        object RetrievedFrom { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004008)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Reports one of the GeneralDimensionTypeEnum values declared at the end of this
        /// namespace.
        /// </summary>
        [DispId(0x7004009)]
        GeneralDimensionTypeEnum GeneralDimensionType { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7004009)] get; }
        /// <summary>
        /// The first and second arrowhead types are set apart, so one end can differ from the
        /// other.
        /// </summary>
        [DispId(0x700400a)]
        ArrowheadTypeEnum FirstArrowheadType { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700400a)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700400a)] [param: In] set; }
        [DispId(0x700400b)]
        ArrowheadTypeEnum SecondArrowheadType { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700400b)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700400b)] [param: In] set; }
        /// <summary>
        /// Takes no arguments and returns nothing, so the interface gives no result to check after
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x700400c)]
        void ShowAllExtensionLines();
    }

    /// <summary>
    /// The host compares these raw numbers, so none may be renumbered; the members are not listed
    /// in numeric order, for example kIDispatchGeneralData (0xcd06) comes before
    /// kIntegerGeneralData (0xcd04), so code must go by value and not by position.
    /// </summary>
    [Guid("4CCC6B1E-7682-4867-8F9F-D79C67765C84")]
    public enum GeneralDataTypeEnum
    {
        kBooleanGeneralData = 0xcd01,
        kCollectionGeneralData = 0xcd02,
        kDoubleGeneralData = 0xcd03,
        kIDispatchGeneralData = 0xcd06,
        kIntegerGeneralData = 0xcd04,
        kStringGeneralData = 0xcd05,
        kVTableGeneralData = 0xcd07
    }

    /// <summary>
    /// Declaration order again differs from value order, since kFrontViewFromModel is 0x13a04 but
    /// listed first, so casts and switches must use the values.
    /// </summary>
    [Guid("4629A44C-698B-45B4-8B5D-4A5DD7F203D9")]
    public enum FrontViewPlaneEnum
    {
        kFrontViewFromModel = 0x13a04,
        kFrontViewXYPlane = 0x13a01,
        kFrontViewXZPlane = 0x13a03,
        kFrontViewYZPlane = 0x13a02
    }

    /// <summary>
    /// GeneralDimension.GeneralDimensionType returns one of these two codes, and a switch on it
    /// should keep a default branch because the host sends a plain integer.
    /// </summary>
    [Guid("2E22BE8A-E249-4ADD-99BE-A8D33BEBC244")]
    public enum GeneralDimensionTypeEnum
    {
        kProjectedGeneralDimension = 0x11a02,
        kTrueGeneralDimension = 0x11a01
    }
}
