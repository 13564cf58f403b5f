/*
 * Declares, as a dispatch-only COM interface, what a client can call on one sketch-driven pattern
 * feature reached through a proxy: its name, suppression, appearance, affected bodies and
 * parameters, its faces, bodies and pattern elements, and deleting it. No managed code runs behind
 * any member. The runtime turns each call into an IDispatch invocation keyed by the member's
 * DispId, so the server does the work and returns COM objects wrapped as the Inventor interfaces
 * shown. Definition exchanges the same SketchDrivenPatternDefinition type that the collection
 * interface builds and adds. NativeObject and ContainingOccurrence lead from the proxy to a
 * SketchDrivenPatternFeature and to a ComponentOccurrence.
 */
namespace Inventor {
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// ComImport with this GUID binds the interface to the server's type, and InterfaceIsIDispatch
    /// makes every call late-bound through IDispatch. Members are therefore found by DispId, not by
    /// their order or name in this source. Renaming a member is harmless to the server, but
    /// changing a DispId sends the call to a different member or makes it fail. Instances come from
    /// the server as runtime callable wrappers, never from managed constructors.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("31F0000E-C045-438F-8630-24EC11C60ABC")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface SketchDrivenPatternFeatureProxy {

        /// <summary>
        /// Type uses the same DispId, 2130706435, as Type on the collection interface, and
        /// Application uses 2130706433 in both. These shared numbers come from one common
        /// numbering. The DispId on the property and the one on its accessor must stay identical,
        /// or the accessor is dispatched to another member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type {
            // InternalCall means the runtime's COM bridge, not managed code, supplies this body.
            // The same PreserveSig and InternalCall pair recurs on every accessor and method
            // below, so no member here can be given a managed implementation.
            [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Application comes back as a bare IDispatch pointer wrapped in object. A caller must cast
        /// it to the interface it expects, or use late binding, before calling anything on it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
        object Application {
            [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Parent is marshalled as an interface pointer and exposed as ComponentDefinition. The
        /// property is get-only, so the feature's parent cannot be reassigned through this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706434)]
        Inventor.ComponentDefinition Parent {
            [System.Runtime.InteropServices.DispIdAttribute(2130706434)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get-only, so the AttributeSets reference itself cannot be replaced from here. Each read
        /// is a fresh dispatch call to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706452)]
        Inventor.AttributeSets AttributeSets {
            [System.Runtime.InteropServices.DispIdAttribute(2130706452)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Name travels as a BSTR in both directions. The getter builds a managed string from the
        /// server's BSTR, and a null managed string passed to the setter goes as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886849)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(83886849)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter's value is In-only: it is sent to the server and nothing flows back
            // through the argument. Read Name again to see what the server now holds.
            [System.Runtime.InteropServices.DispIdAttribute(83886849)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// HealthStatusEnum arrives as its integer value. A number the enum type does not name
        /// still comes through as that integer, so a switch over this property needs a default
        /// branch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886850)]
        Inventor.HealthStatusEnum HealthStatus {
            [System.Runtime.InteropServices.DispIdAttribute(83886850)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Adaptive is read/write. Over IDispatch a bool travels as a VARIANT_BOOL, where true is
        /// -1 and false is 0, and the wrapper converts it back to a managed bool on read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886853)]
        bool Adaptive {
            [System.Runtime.InteropServices.DispIdAttribute(83886853)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(83886853)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// All three flags are Optional with a default of false, so Delete() is the same call as
        /// Delete(false, false, false). Named arguments set one flag alone:
        /// Delete(RetainDependentWorkFeatures: true) sends false, false, true. Any reference held
        /// to this proxy afterwards points at a feature the caller has asked the server to delete.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886851)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool RetainConsumedSketches, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool RetainDependentFeaturesAndSketches, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool RetainDependentWorkFeatures);

        /// <summary>
        /// RangeBox is get-only and returns a Box interface. Nothing is cached on the managed side,
        /// so each read makes a new server call and may reflect changes made since the last one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886852)]
        Inventor.Box RangeBox {
            [System.Runtime.InteropServices.DispIdAttribute(83886852)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Faces is returned as a Faces collection interface from the server. No setter exists, so
        /// the set of faces is not written through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886854)]
        Inventor.Faces Faces {
            [System.Runtime.InteropServices.DispIdAttribute(83886854)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// FHidden only keeps this getter out of type-library browsers and completion lists; it can
        /// still be called by its DispId like any other member. SurfaceBody gives a single body,
        /// while SurfaceBodies further down returns a collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886857)]
        Inventor.SurfaceBody SurfaceBody {
            [System.Runtime.InteropServices.DispIdAttribute(83886857)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Suppressed is read/write as a VARIANT_BOOL. GetSuppressionCondition and
        /// SetSuppressionCondition below work through a separate pair of calls, so writing this
        /// flag does not go through them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886858)]
        bool Suppressed {
            [System.Runtime.InteropServices.DispIdAttribute(83886858)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(83886858)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Hidden like SurfaceBody. The style comes back as the return value and its source type as
        /// an out parameter, so the caller must supply a variable for StyleSourceType even when
        /// only the style is wanted. The out value is written by the call and never read from the
        /// caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886859)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Inventor.RenderStyle GetRenderStyle(
                    [System.Runtime.InteropServices.OutAttribute()] out Inventor.StyleSourceTypeEnum StyleSourceType);

        /// <summary>
        /// Also hidden. StyleSourceType is required, while RenderStyle is an Optional VARIANT with
        /// no default. If RenderStyle is omitted, the C# compiler passes Type.Missing, which
        /// reaches the server as a missing-argument VARIANT. The two values GetRenderStyle yields
        /// have the types this method takes, so a pair read there can be passed here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886861)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRenderStyle(
                    [System.Runtime.InteropServices.InAttribute()] Inventor.StyleSourceTypeEnum StyleSourceType, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);

        /// <summary>
        /// ReferenceKey is a SAFEARRAY of unsigned bytes passed both In and Out. The caller's array
        /// goes to the server, and the variable is overwritten with the array the server returns,
        /// so its length after the call need not match its length before. The bytes are opaque to
        /// this interface, and KeyContext is sent as 0 when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706454)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReferenceKey(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte[] ReferenceKey, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int KeyContext);

        /// <summary>
        /// Before is In-only and required, with no default or overload, so every caller must pass
        /// true or false explicitly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706472)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetEndOfPart(
                        [System.Runtime.InteropServices.InAttribute()] 
                        bool Before);

        /// <summary>
        /// Participants returns a ComponentOccurrencesEnumerator and is get-only. Each read is a
        /// new dispatch call, so read it again after RemoveParticipant to see the current set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886862)]
        Inventor.ComponentOccurrencesEnumerator Participants {
            [System.Runtime.InteropServices.DispIdAttribute(83886862)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Occurrence goes as a ComponentOccurrence interface pointer. That is the element type of
        /// the enumerator that Participants returns, so an occurrence read from there can be passed
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886863)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveParticipant(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);

        /// <summary>
        /// Parameters is a get-only ParametersEnumerator. SetSuppressionCondition below takes a
        /// single Inventor.Parameter rather than this enumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886864)]
        Inventor.ParametersEnumerator Parameters {
            [System.Runtime.InteropServices.DispIdAttribute(83886864)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Shared is read/write and marshalled as a VARIANT_BOOL like the other flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886865)]
        bool Shared {
            [System.Runtime.InteropServices.DispIdAttribute(83886865)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(83886865)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Returns a bool and fills three out values in one call: Parameter as an interface
        /// pointer, ComparisonType as an enum integer, and Expression as a VARIANT. Expression can
        /// arrive as any boxed type a VARIANT holds, such as a string or a double, so test its type
        /// before use. The three outs match SetSuppressionCondition's inputs in order and type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886866)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetSuppressionCondition(
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.OutAttribute()] 
                        out Inventor.Parameter Parameter, 
                        [System.Runtime.InteropServices.OutAttribute()] 
                        out Inventor.ComparisonTypeEnum ComparisonType, 
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OutAttribute()] 
                        out object Expression);

        /// <summary>
        /// All three arguments are required. Expression goes as a VARIANT, so a managed string,
        /// double or int is boxed into VT_BSTR, VT_R8 or VT_I4 respectively before the call. For
        /// example, passing 5.0 sends a VT_R8, while passing 5 sends a VT_I4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886867)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSuppressionCondition(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                        Inventor.Parameter Parameter, 
                        [System.Runtime.InteropServices.InAttribute()] 
                        Inventor.ComparisonTypeEnum ComparisonType, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
                        object Expression);

        /// <summary>
        /// ConsumeInputs is read/write and carried as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886868)]
        bool ConsumeInputs {
            [System.Runtime.InteropServices.DispIdAttribute(83886868)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(83886868)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// IsOwnedByFeature and OwnedBy are separate get-only calls. Reading both costs two round
        /// trips to the server, and the server state can change between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886869)]
        bool IsOwnedByFeature {
            [System.Runtime.InteropServices.DispIdAttribute(83886869)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// OwnedBy hands back the general PartFeature interface, so the owner's members are reached
        /// through that interface, not through this proxy type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886870)]
        Inventor.PartFeature OwnedBy {
            [System.Runtime.InteropServices.DispIdAttribute(83886870)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// FeatureDimensions is a get-only collection interface returned by the server on each
        /// read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886871)]
        Inventor.FeatureDimensions FeatureDimensions {
            [System.Runtime.InteropServices.DispIdAttribute(83886871)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// SurfaceBodies reads the bodies as a SurfaceBodies collection, while SetAffectedBodies
        /// writes them through an ObjectCollection. The two sides use different types, so read
        /// values must be copied into an ObjectCollection before they are set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886872)]
        Inventor.SurfaceBodies SurfaceBodies {
            [System.Runtime.InteropServices.DispIdAttribute(83886872)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Bodies is one ObjectCollection interface pointer. ObjectCollection is a general
        /// container, so the compiler does not check that its items are bodies.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886873)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAffectedBodies(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);

        /// <summary>
        /// ExtendedName is get-only and a BSTR like Name, but unlike Name it has no setter, so it
        /// can only be read here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886874)]
        string ExtendedName {
            [System.Runtime.InteropServices.DispIdAttribute(83886874)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Appearance is a read/write Asset interface. Setting it and setting AppearanceSourceType
        /// below are two separate dispatch calls, so code that changes both makes them in the order
        /// it wants the server to receive them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886875)]
        Inventor.Asset Appearance {
            [System.Runtime.InteropServices.DispIdAttribute(83886875)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(83886875)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// AppearanceSourceTypeEnum is passed as its integer value in both directions. A value
        /// outside the named members still arrives as an integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886876)]
        Inventor.AppearanceSourceTypeEnum AppearanceSourceType {
            [System.Runtime.InteropServices.DispIdAttribute(83886876)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(83886876)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Definition gets and sets a SketchDrivenPatternDefinition, the type that CreateDefinition
        /// on the collection returns and Add consumes. A definition therefore flows between these
        /// interfaces without conversion. The setter takes an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84051201)]
        Inventor.SketchDrivenPatternDefinition Definition {
            [System.Runtime.InteropServices.DispIdAttribute(84051201)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(84051201)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// SurfacesVisible is a read/write VARIANT_BOOL. The Optional mark on the setter's value
        /// has no effect on C# property assignment, which always supplies a value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84051202)]
        bool SurfacesVisible {
            [System.Runtime.InteropServices.DispIdAttribute(84051202)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(84051202)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.OptionalAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// SurfacesOpaque is paired with SurfacesVisible, and its setter has the same form. Each is
        /// an independent dispatch call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84051203)]
        bool SurfacesOpaque {
            [System.Runtime.InteropServices.DispIdAttribute(84051203)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(84051203)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.OptionalAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// PatternElements returns a FeaturePatternElements collection interface. It is get-only,
        /// so elements are not assigned through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84051204)]
        Inventor.FeaturePatternElements PatternElements {
            [System.Runtime.InteropServices.DispIdAttribute(84051204)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// NativeObject returns the SketchDrivenPatternFeature interface, the same type that the
        /// collection's indexer and Add return. Members declared only on that interface are reached
        /// through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67114033)]
        Inventor.SketchDrivenPatternFeature NativeObject {
            [System.Runtime.InteropServices.DispIdAttribute(67114033)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// ContainingOccurrence returns a ComponentOccurrence interface, the same type that
        /// RemoveParticipant takes. It is get-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67114035)]
        Inventor.ComponentOccurrence ContainingOccurrence {
            [System.Runtime.InteropServices.DispIdAttribute(67114035)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
