/*
 * Declares the late-bound COM interface through which managed code reaches a chamfer feature
 * object that lives in the host application. The interface holds no state or code of its own:
 * every call goes through IDispatch to the host using the DispId on the member, so all state that
 * the calls share is kept by the host object. Methods carry edits such as delete options,
 * suppression conditions, body collections and render styles. Properties read back geometry,
 * parameters, health and ownership, or write simple settings such as the name and the flags.
 * DefinitionType answers with ChamferDefinitionTypeEnum, so that enum's numbers must match what
 * the host sends.
 */
namespace Inventor
{
    // ChamferFeature interface
    [System.Runtime.InteropServices.Guid("539ACB89-A1F6-43E4-BC0A-BDCE1B127584")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport]
    public interface ChamferFeature
    {
        #region Methods

        /// <summary>
        /// The call is routed by DispId, so renaming the method in C# changes nothing, but changing
        /// the DispId reaches a different host member. Each of the three flags defaults to false,
        /// so a bare Delete() sends false, false, false. A caller who wants any of the retain
        /// options must pass the matching flag explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886851)]
        void Delete([System.Runtime.InteropServices.In] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentWorkFeatures = false);

        /// <summary>
        /// Returns the style as an interface pointer and its source through the out parameter, so
        /// callers receive two values from one call. FHidden only hides the member from
        /// type-library browsers; it can still be called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886859)][System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// Counterpart of GetRenderStyle. The source type comes first, and RenderStyle travels as a
        /// VARIANT marked Optional with no default value, so C# fills an omitted argument with
        /// Type.Missing instead of a style object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886861)][System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SetRenderStyle([System.Runtime.InteropServices.In] StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);

        /// <summary>
        /// ReferenceKey is both in and out and is marshaled as a SAFEARRAY of unsigned bytes. The
        /// caller passes an array variable by ref and reads the key bytes back from that same
        /// variable after the call. KeyContext is 0 when omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(2130706454)]
        void GetReferenceKey([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In] int KeyContext = 0);

        /// <summary>
        /// Before has no default value, so every caller must state it explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(2130706472)]
        void SetEndOfPart([System.Runtime.InteropServices.In] bool Before);

        /// <summary>
        /// The occurrence is passed as an interface pointer of the same ComponentOccurrence type
        /// that the Participants enumerator yields, so an item read from Participants can be handed
        /// straight to this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886863)]
        void RemoveParticipant([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)][System.Runtime.InteropServices.In] ComponentOccurrence Occurrence);

        /// <summary>
        /// Returns a bool and fills three out values. Expression comes back as a VARIANT held in an
        /// object, so its runtime type depends on what the host supplies, and callers should test
        /// it before casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886866)]
        bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);

        /// <summary>
        /// Takes the same Parameter, ComparisonTypeEnum and VARIANT triple that
        /// GetSuppressionCondition yields, so a condition read with one method can be passed back
        /// unchanged to the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886867)]
        void SetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)][System.Runtime.InteropServices.In] Parameter Parameter, [System.Runtime.InteropServices.In] ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.In] object Expression);

        /// <summary>
        /// Bodies is typed as the general ObjectCollection and passed as an interface pointer, so
        /// the compiler does not check what kind of items the collection holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886873)]
        void SetAffectedBodies([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)][System.Runtime.InteropServices.In] ObjectCollection Bodies);

        #endregion

        #region Properties

        /// <summary>
        /// The property declares only a getter, so assigning Type in C# fails to compile. The same
        /// holds for every getter-only property below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706435)]
        ObjectTypeEnum Type { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(2130706435)] get; }

        /// <summary>
        /// The property is typed as object but marshaled as IDispatch. Callers must cast the result
        /// to the host's application interface, or use dynamic late binding, to reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706433)]
        object Application { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(2130706433)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Returns the owning definition through the general ComponentDefinition interface, so code
        /// that needs a more specific definition type must cast the result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706434)]
        ComponentDefinition Parent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(2130706434)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(2130706452)]
        AttributeSets AttributeSets { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(2130706452)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-write string marshaled as a BSTR in both directions. The getter and setter share
        /// DispId 83886849, and IDispatch tells them apart only by the property-get and
        /// property-put flags.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886849)]
        string Name {
            // The return is marshaled as a BSTR, so the host's string arrives as an ordinary
            // managed string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886849)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            // The setter's value is sent to the host as a BSTR and is marked In, so nothing flows
            // back through it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886849)][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][param: System.Runtime.InteropServices.In] set;
        }

        /// <summary>
        /// Read-only, so a feature's health can be read here but not assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886850)]
        HealthStatusEnum HealthStatus { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886850)] get; }

        /// <summary>
        /// Read-write bool. As with Name, the get and put both use DispId 83886853.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886853)]
        bool Adaptive {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886853)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886853)][param: System.Runtime.InteropServices.In] set;
        }

        /// <summary>
        /// Returns a Box object rather than raw numbers, so callers must read the extents through
        /// that object's own members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886852)]
        Box RangeBox { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886852)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-only Faces collection, returned as an interface pointer on each get.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886854)]
        Faces Faces { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886854)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Hidden by FHidden, and returns a single SurfaceBody. SurfaceBodies further down returns
        /// a collection instead, and both can still be called.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886857)]
        SurfaceBody SurfaceBody { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886857)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)][System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] get; }

        /// <summary>
        /// Setting this property is a put on DispId 83886858, which is a different host member from
        /// SetSuppressionCondition on 83886867. The two therefore do not reach the same entry
        /// point.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886858)]
        bool Suppressed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886858)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886858)][param: System.Runtime.InteropServices.In] set;
        }

        /// <summary>
        /// Returns occurrences of the same type that RemoveParticipant accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886862)]
        ComponentOccurrencesEnumerator Participants { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886862)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-only. The enumerator comes from the host and cannot be replaced through this
        /// interface; single Parameter objects, such as the one SetSuppressionCondition takes, are
        /// a separate type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886864)]
        ParametersEnumerator Parameters { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886864)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-write bool. Its get and put share DispId 83886865.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886865)]
        bool Shared {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886865)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886865)][param: System.Runtime.InteropServices.In] set;
        }

        /// <summary>
        /// Read-write bool. Its get and put share DispId 83886868.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886868)]
        bool ConsumeInputs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886868)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886868)][param: System.Runtime.InteropServices.In] set;
        }

        /// <summary>
        /// Pairs with OwnedBy. Read this flag before using OwnedBy, because the interface declares
        /// nothing about what OwnedBy yields when this is false.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886869)]
        bool IsOwnedByFeature { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886869)] get; }

        /// <summary>
        /// Typed as the general PartFeature, so callers must cast the result to reach members of a
        /// specific feature type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886870)]
        PartFeature OwnedBy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886870)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-only FeatureDimensions interface, with no setter to replace it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886871)]
        FeatureDimensions FeatureDimensions { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886871)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns a collection, unlike the hidden single-body SurfaceBody property above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886872)]
        SurfaceBodies SurfaceBodies { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886872)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-only BSTR with its own DispId, separate from the writable Name, so assigning a name
        /// never writes to this property directly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886874)]
        string ExtendedName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886874)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }

        /// <summary>
        /// Read-write Asset passed as an interface pointer in both directions. Assigning null
        /// marshals as a null interface pointer to the host.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886875)]
        Asset Appearance {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886875)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886875)][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)][param: System.Runtime.InteropServices.In] set;
        }

        /// <summary>
        /// Kept as a property separate from Appearance, so setting the source type and setting the
        /// asset are two distinct puts on two DispIds.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886876)]
        AppearanceSourceTypeEnum AppearanceSourceType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886876)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83886876)][param: System.Runtime.InteropServices.In] set;
        }

        /// <summary>
        /// Hidden EdgeCollection. Its DispId opens the 839091xx block used by this property and the
        /// chamfer-specific ones after it, while the members above use 838868xx and 21307064xx
        /// numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83909121)]
        EdgeCollection ChamferedEdges { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83909121)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)][System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] get; }

        /// <summary>
        /// Hidden and read-only. The host's integer is cast onto ChamferDefinitionTypeEnum, so a
        /// number outside 26881 to 26883, for example 26884, arrives as an unnamed enum value
        /// rather than an error. Switch statements on this property therefore need a default
        /// branch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83909122)]
        ChamferDefinitionTypeEnum DefinitionType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83909122)][System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] get; }

        /// <summary>
        /// Unlike DefinitionType, this property is not hidden, and it returns a ChamferDefinition
        /// interface instead of an enum code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83909123)]
        ChamferDefinition Definition { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83909123)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Hidden, read-only bool. There is no setter, so it can be read here but not changed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83909127)]
        bool AutomaticEdgeChain { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83909127)][System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] get; }

        /// <summary>
        /// Hidden, read-only bool in the same DispId block as AutomaticEdgeChain. It has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83909128)]
        bool PreserveAllFeatures { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(83909128)][System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] get; }

        #endregion
    }
}
