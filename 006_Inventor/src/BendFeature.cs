/*
 * Declares a late-bound COM contract for a bend feature: every member is reached through IDispatch
 * by its DispId, and the runtime supplies each call, so the interface has no managed body to step
 * into. Callers get an instance as a runtime callable wrapper from the host, then read or write
 * properties, with strings crossing as BSTRs, objects as interface pointers and variant-typed
 * arguments as VARIANTs. Each setter shares its getter's DispId, and IDispatch tells the two apart
 * only by invoke kind (property get versus property put). GetSuppressionCondition, GetRenderStyle
 * and GetReferenceKey hand back several values through out or ref arguments, and GetReferenceKey
 * fills a caller-passed byte array marshaled as a SAFEARRAY of unsigned bytes. The defaults on
 * Delete and GetReferenceKey let callers omit the three retain flags and the key context, which
 * then travel as false and 0.
 */
namespace Inventor
{
    /// <summary>
    /// Autodesk Inventor public API.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("BBC883B2-B5E1-44C9-A98F-E7221FC17F3D")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface BendFeature
    {
        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706435)]
        Inventor.ObjectTypeEnum Type
        {
            // Returns an ObjectTypeEnum value, which crosses as a plain integer with no MarshalAs.
            // No wrapper is created and there is no COM reference to release, which makes this
            // read useful for checking what the object is before casting it.
            [System.Runtime.InteropServices.DispId(2130706435)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706433)]
        object Application
        {
            // Application is typed object and marshaled as IDispatch, so the caller gets a
            // late-bound reference. In C#, members on it are resolved at run time, so it must be
            // cast to a known interface or used through dynamic before any member can be called.
            [System.Runtime.InteropServices.DispId(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706434)]
        Inventor.ComponentDefinition Parent
        {
            // Returns the owning ComponentDefinition as a COM interface pointer wrapped by the
            // runtime. The property has no setter, so the parent can be read but a feature cannot
            // be moved to another definition through it.
            [System.Runtime.InteropServices.DispId(2130706434)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706452)]
        Inventor.AttributeSets AttributeSets
        {
            // Returns the AttributeSets collection as an interface pointer. The property is
            // get-only, so callers work through the returned collection object and cannot replace
            // the property itself.
            [System.Runtime.InteropServices.DispId(2130706452)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886849)]
        string Name
        {
            // Name crosses as a BSTR that the marshaler turns into a managed string. Callers
            // therefore never handle or free the native buffer themselves.
            [System.Runtime.InteropServices.DispId(83886849)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Uses the same DispId as the getter; the put invoke kind is the only thing that
            // selects this path. The [In] value is converted to a BSTR for the call only, and
            // nothing is written back into the caller's string.
            [System.Runtime.InteropServices.DispId(83886849)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886850)]
        Inventor.HealthStatusEnum HealthStatus
        {
            // Read-only HealthStatusEnum, returned as an integer enum value. There is no setter,
            // so the status can only be observed here and changed only through other operations on
            // the feature.
            [System.Runtime.InteropServices.DispId(83886850)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886853)]
        bool Adaptive
        {
            // Reads the Adaptive flag; the marshaler converts the COM boolean in the dispatch
            // result into a managed bool.
            [System.Runtime.InteropServices.DispId(83886853)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Shares DispId 83886853 with the getter, so changing the DispId on only one accessor
            // would send reads and writes to different members on the server. The [In] flag means
            // the bool is sent and never read back.
            [System.Runtime.InteropServices.DispId(83886853)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886851)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.In] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentWorkFeatures = false);

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886852)]
        Inventor.Box RangeBox
        {
            // Returns a Box as an interface pointer, with no setter. Each read asks the server
            // through IDispatch, so callers that need the value several times can hold the
            // returned reference instead of reading again.
            [System.Runtime.InteropServices.DispId(83886852)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886854)]
        Inventor.Faces Faces
        {
            // Returns the Faces collection as an interface pointer. It is get-only; callers walk
            // the returned collection rather than assigning a new one.
            [System.Runtime.InteropServices.DispId(83886854)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886857)]
        Inventor.SurfaceBody SurfaceBody
        {
            // Marked FHidden, so type browsers and IntelliSense lists that honour the flag do not
            // show it, yet it is still callable by DispId. SurfaceBodies further down returns a
            // SurfaceBodies collection, whereas this returns a single SurfaceBody.
            [System.Runtime.InteropServices.DispId(83886857)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886858)]
        bool Suppressed
        {
            // Reads the Suppressed flag as a managed bool converted from the COM boolean.
            [System.Runtime.InteropServices.DispId(83886858)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Put side of Suppressed, sharing DispId 83886858 with the getter.
            // GetSuppressionCondition and SetSuppressionCondition, declared nearby, work with a
            // Parameter, a ComparisonTypeEnum and a VARIANT expression. This setter takes only a
            // bool.
            [System.Runtime.InteropServices.DispId(83886858)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886859)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886861)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRenderStyle([System.Runtime.InteropServices.In] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706454)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReferenceKey([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In] int KeyContext = 0);

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706472)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetEndOfPart([System.Runtime.InteropServices.In] bool Before);

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886862)]
        Inventor.ComponentOccurrencesEnumerator Participants
        {
            // Returns a ComponentOccurrencesEnumerator as an interface pointer, with no setter.
            // The list cannot be assigned here; RemoveParticipant, declared just below, takes a
            // single ComponentOccurrence marshaled as an [In] interface.
            [System.Runtime.InteropServices.DispId(83886862)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886863)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveParticipant([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886864)]
        Inventor.ParametersEnumerator Parameters
        {
            // Returns a ParametersEnumerator interface, get-only. SetSuppressionCondition accepts
            // a Parameter interface as its first argument, so a caller needs a Parameter reference
            // from somewhere before setting a condition.
            [System.Runtime.InteropServices.DispId(83886864)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886865)]
        bool Shared
        {
            // Reads the Shared flag, converted from a COM boolean into a managed bool.
            [System.Runtime.InteropServices.DispId(83886865)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Put side of Shared; it must keep DispId 83886865 to match the getter. The [In] bool
            // is only sent to the server, not returned.
            [System.Runtime.InteropServices.DispId(83886865)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886866)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetSuppressionCondition([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886867)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSuppressionCondition([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886868)]
        bool ConsumeInputs
        {
            // Reads ConsumeInputs as a managed bool.
            [System.Runtime.InteropServices.DispId(83886868)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Put side of ConsumeInputs on DispId 83886868. As with the other bool setters, the
            // value is passed [In] and the call returns nothing.
            [System.Runtime.InteropServices.DispId(83886868)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886869)]
        bool IsOwnedByFeature
        {
            // Read-only bool with no setter. OwnedBy, declared next, returns a PartFeature, so the
            // two are read separately and each read is its own dispatch call.
            [System.Runtime.InteropServices.DispId(83886869)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886870)]
        Inventor.PartFeature OwnedBy
        {
            // Returns a PartFeature as an interface pointer. Because PartFeature is a separate
            // interface, the result must be cast before any BendFeature-specific members can be
            // used on it.
            [System.Runtime.InteropServices.DispId(83886870)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886871)]
        Inventor.FeatureDimensions FeatureDimensions
        {
            // Returns a FeatureDimensions interface, get-only. The collection object comes from
            // the server, and callers use it as returned.
            [System.Runtime.InteropServices.DispId(83886871)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886872)]
        Inventor.SurfaceBodies SurfaceBodies
        {
            // Returns the SurfaceBodies collection as an interface pointer. SetAffectedBodies,
            // declared just below, takes an ObjectCollection rather than this type, so a caller
            // passing bodies must place them in an ObjectCollection first.
            [System.Runtime.InteropServices.DispId(83886872)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886873)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAffectedBodies([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886874)]
        string ExtendedName
        {
            // ExtendedName is marshaled as a BSTR like Name but has no setter. Only Name can be
            // assigned through this interface.
            [System.Runtime.InteropServices.DispId(83886874)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886875)]
        Inventor.Asset Appearance
        {
            // Returns the Appearance as an Asset interface pointer wrapped by the runtime.
            [System.Runtime.InteropServices.DispId(83886875)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Sets the Appearance by passing an Asset interface pointer [In] on the shared DispId
            // 83886875. The caller's reference is only sent and is not replaced by the call.
            [System.Runtime.InteropServices.DispId(83886875)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83886876)]
        Inventor.AppearanceSourceTypeEnum AppearanceSourceType
        {
            // Reads AppearanceSourceType as an enum crossing as an integer, sitting beside the
            // Asset-typed Appearance property above.
            [System.Runtime.InteropServices.DispId(83886876)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Put side of AppearanceSourceType on DispId 83886876. The enum value is passed [In]
            // and nothing is written back to the caller.
            [System.Runtime.InteropServices.DispId(83886876)]
            [param: System.Runtime.InteropServices.In]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Autodesk Inventor public API.
        /// </summary>
        [System.Runtime.InteropServices.DispId(150997505)]
        Inventor.BendDefinition Definition
        {
            // Returns the BendDefinition as an interface pointer, with no setter. Its DispId,
            // 150997505, must stay as declared because IDispatch binds by that number, not by the
            // property name.
            [System.Runtime.InteropServices.DispId(150997505)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
