/*
 * Declares a COM dispatch interface through which .NET callers reach a face feature that the host
 * design application owns. It has no implementation of its own, and the runtime turns every
 * accessor and method into an IDispatch call that the server finds by DispId. Callers get an
 * object of this type from the host, read state and geometry through getters, and change it
 * through setters and methods such as Delete, SetSuppressionCondition and SetAffectedBodies. Some
 * members work in pairs: Participants yields the occurrences that RemoveParticipant accepts, and
 * AppearanceSourceType goes with Appearance.
 */
namespace Inventor
{
    using System;
    
    
    /// <summary>
    /// ComImport stops the runtime from generating an implementation, and the Guid must match the
    /// interface identifier the server registers. InterfaceIsIDispatch makes every call late-bound
    /// through IDispatch::Invoke, so the order of members here plays no part in binding. Only each
    /// DispId decides which server member runs, so a wrong DispId reaches a different member or
    /// fails.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("600E3CEE-1600-4999-ACE4-7CED6483BECE")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface FaceFeature {
        
        /// <summary>
        /// Object Type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type {
            // Type has only a getter, so assigning to it is a compile-time error. The enum arrives
            // as an integer inside the returned variant and is cast to ObjectTypeEnum, whether or
            // not the value is one of its named members.
            [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// VB object wrappers reference the Application object using IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
        object Application {
            // The MarshalAs IDispatch return gives the caller a plain object wrapping the server's
            // dispatch pointer. To use it with early binding, the caller must cast it to a typed
            // interface. Late-bound access, such as the dynamic keyword, works on it directly.
            [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Parent Component
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706434)]
        Inventor.ComponentDefinition Parent {
            // Parent comes back as an interface pointer wrapped in a runtime callable wrapper
            // typed as ComponentDefinition. Every read is a separate cross-process or
            // cross-apartment call to the server, so reading it repeatedly in a loop repeats that
            // cost.
            [System.Runtime.InteropServices.DispIdAttribute(2130706434)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Object supporting sets of application-, document-, and other object-scope
        /// attributes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706452)]
        Inventor.AttributeSets AttributeSets {
            // AttributeSets belongs to the same DispId range as Type, Application, Parent and
            // GetReferenceKey, apart from the range used by the feature-specific members below.
            // The returned object is a live server object, not a snapshot.
            [System.Runtime.InteropServices.DispIdAttribute(2130706452)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Object name
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886849)]
        string Name {
            // The getter receives a BSTR from the server and the marshaller converts it into a new
            // managed string on every call. Two reads therefore give equal strings that need not
            // be the same object reference.
            [System.Runtime.InteropServices.DispIdAttribute(83886849)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter shares DispId 83886849 with the getter; the runtime tells them apart by
            // invoking as a property put rather than a property get. A change to the DispId must
            // therefore be made on both accessors and on the property together. The managed string
            // is copied into a BSTR for the call.
            [System.Runtime.InteropServices.DispIdAttribute(83886849)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Gets the health status of this feature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886850)]
        Inventor.HealthStatusEnum HealthStatus {
            // HealthStatus is read-only, and the server computes its value. Writing it is a
            // compile-time error; the only way to influence it is through the state the feature's
            // other members change.
            [System.Runtime.InteropServices.DispIdAttribute(83886850)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Is this feature adaptive?
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886853)]
        bool Adaptive {
            // Through IDispatch, the bool travels as a COM Boolean variant and the marshaller
            // converts it to a managed bool. Reading and writing use the same DispId, 83886853.
            [System.Runtime.InteropServices.DispIdAttribute(83886853)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The value goes to the server as an input-only argument, as InAttribute marks.
            // Whether the server accepts a particular value is decided there, and a refusal comes
            // back to the caller as an exception rather than a return code.
            [System.Runtime.InteropServices.DispIdAttribute(83886853)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Delete this object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886851)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.InAttribute()] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.InAttribute()] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.InAttribute()] bool RetainDependentWorkFeatures = false);
        
        /// <summary>
        /// Gets the range box of the Face Surface Body
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886852)]
        Inventor.Box RangeBox {
            // RangeBox is read-only and returns a Box interface from the server. This getter comes
            // directly after Delete, whose three Retain flags all default to false when omitted,
            // so a call such as Delete() passes false for each of them.
            [System.Runtime.InteropServices.DispIdAttribute(83886852)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Surface Faces for the produced surface body.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886854)]
        Inventor.Faces Faces {
            // Faces returns the face collection as an interface wrapper. Its DispId, 83886854,
            // sits between those of Adaptive and SurfaceBody, so the DispIds of this group do not
            // follow declaration order.
            [System.Runtime.InteropServices.DispIdAttribute(83886854)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Surface Body produced by this feature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886857)]
        Inventor.SurfaceBody SurfaceBody {
            // FHidden keeps SurfaceBody out of type-library browsers, but it stays fully callable.
            // SurfaceBodies, further down, returns the collection form. GetRenderStyle and
            // SetRenderStyle carry the same FHidden flag.
            [System.Runtime.InteropServices.DispIdAttribute(83886857)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Is this feature suppressed?
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886858)]
        bool Suppressed {
            // Suppressed reads the current state as a bool. GetSuppressionCondition returns a bool
            // and fills its three out parameters with the Parameter, comparison type and
            // expression that make up the stored condition.
            [System.Runtime.InteropServices.DispIdAttribute(83886858)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends the new suppressed state as an input-only Boolean. Just below,
            // SetRenderStyle declares its RenderStyle argument Optional and marshals it as a
            // VARIANT (UnmanagedType.Struct), so it can be left out. GetReferenceKey takes a ref
            // byte array marshalled as a SAFEARRAY of VT_UI1, and KeyContext defaults to 0.
            [System.Runtime.InteropServices.DispIdAttribute(83886858)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get the render style for this feature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886859)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
        
        /// <summary>
        /// Set the render style for this feature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886861)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRenderStyle([System.Runtime.InteropServices.InAttribute()] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);
        
        /// <summary>
        /// Gets the ReferenceKey of this object that can be stored and used later as a
        /// reliable persistent reference each time ReferenceKeyManager.KeyToBinding is
        /// called with this Key. It is a reference to this object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706454)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReferenceKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.InAttribute()] int KeyContext = 0);
        
        /// <summary>
        /// Determines whether the end-of- part marker is before or after this feature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706472)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetEndOfPart([System.Runtime.InteropServices.InAttribute()] bool Before);
        
        /// <summary>
        /// Gets the participating components (occurrences) in this feature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886862)]
        Inventor.ComponentOccurrencesEnumerator Participants {
            // Participants returns an enumerator of ComponentOccurrence objects. Those objects are
            // the type RemoveParticipant accepts as its Occurrence argument, which is marshalled
            // as an interface pointer.
            [System.Runtime.InteropServices.DispIdAttribute(83886862)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Removes an existing participant for this feature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886863)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveParticipant([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
        
        /// <summary>
        /// Gets all the Parameters created by this feature, which can be driven ( GetDrivenParametersEnumertor) driving (GetDrivingParametersEnumerator).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886864)]
        Inventor.ParametersEnumerator Parameters {
            // Parameters returns a ParametersEnumerator wrapper. SetSuppressionCondition takes one
            // Parameter, with a ComparisonTypeEnum and an Expression marshalled as a VARIANT, so
            // any object the runtime can put in a variant can be passed as the expression.
            [System.Runtime.InteropServices.DispIdAttribute(83886864)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Is this feature shared among participating part documents?
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886865)]
        bool Shared {
            // Shared is read as a COM Boolean converted to a managed bool, and the same DispId,
            // 83886865, serves both of its accessors.
            [System.Runtime.InteropServices.DispIdAttribute(83886865)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The new value goes to the server as an input-only argument. Any refusal by the
            // server reaches the caller as an exception thrown from this assignment.
            [System.Runtime.InteropServices.DispIdAttribute(83886865)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Gets the current condition defining when the feature should be suppressed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886866)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetSuppressionCondition([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
        
        /// <summary>
        /// Sets the condition defining when this feature should be suppressed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886867)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSuppressionCondition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [System.Runtime.InteropServices.InAttribute()] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
        
        /// <summary>
        /// Indicates if the feature can consume input sketches. If set to TRUE (default)
        /// and the inputs are constrained, the sketches will be consumed, otherwise the
        /// sketches will be copied and for each new sketch a copy feature will be
        /// created. The output feature will then use the copied sketches instead of the
        /// original ones.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886868)]
        bool ConsumeInputs {
            // ConsumeInputs is read back from the server on each access, not cached in the
            // wrapper.
            [System.Runtime.InteropServices.DispIdAttribute(83886868)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter passes the flag as an input-only Boolean under the same DispId as the
            // getter, 83886868.
            [System.Runtime.InteropServices.DispIdAttribute(83886868)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Is this feature owned by a feature?
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886869)]
        bool IsOwnedByFeature {
            // IsOwnedByFeature is read-only. It goes with OwnedBy below, which returns the owning
            // PartFeature, so callers can test this flag before they read OwnedBy.
            [System.Runtime.InteropServices.DispIdAttribute(83886869)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the PartFeature this feature belongs to.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886870)]
        Inventor.PartFeature OwnedBy {
            // OwnedBy comes back as a PartFeature interface wrapper, and like the other interface
            // getters it has no setter.
            [System.Runtime.InteropServices.DispIdAttribute(83886870)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Gets the dimensions defining this feature. (dimensions created when sketch,
        /// that created this feature, was created).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886871)]
        Inventor.FeatureDimensions FeatureDimensions {
            // FeatureDimensions returns a read-only property holding a FeatureDimensions
            // collection wrapper obtained from the server.
            [System.Runtime.InteropServices.DispIdAttribute(83886871)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Gets the SurfaceBodies produced by this feature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886872)]
        Inventor.SurfaceBodies SurfaceBodies {
            // SurfaceBodies returns the collection of bodies, while SurfaceBody returns a single
            // one. SetAffectedBodies, just below, takes an ObjectCollection marshalled as an
            // interface pointer, so callers build that collection before the call.
            [System.Runtime.InteropServices.DispIdAttribute(83886872)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Sets the bodies affected by this feature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886873)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAffectedBodies([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
        
        /// <summary>
        /// Gets the Tooltip of this feature
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886874)]
        string ExtendedName {
            // ExtendedName has only a getter, unlike Name, so it cannot be assigned. Its BSTR
            // result becomes a new managed string on each read.
            [System.Runtime.InteropServices.DispIdAttribute(83886874)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Gets or sets the appearance of this object
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886875)]
        Inventor.Asset Appearance {
            // Appearance returns an Asset interface wrapper under DispId 83886875, which both
            // accessors share.
            [System.Runtime.InteropServices.DispIdAttribute(83886875)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter passes the Asset as an input-only interface pointer.
            // AppearanceSourceType, below, is a separate property with its own DispId, so setting
            // one property here sends no write to the other.
            [System.Runtime.InteropServices.DispIdAttribute(83886875)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Gets or sets the  appearance source type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886876)]
        Inventor.AppearanceSourceTypeEnum AppearanceSourceType {
            // AppearanceSourceType travels as an integer in a variant and is cast to
            // AppearanceSourceTypeEnum when read.
            [System.Runtime.InteropServices.DispIdAttribute(83886876)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The enum value goes to the server as an input-only argument under the same DispId as
            // the getter, 83886876.
            [System.Runtime.InteropServices.DispIdAttribute(83886876)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Bend Feature this Face Feature produces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(151000833)]
        Inventor.BendFeature BendFeature {
            // BendFeature and Definition use DispIds from a numeric range separate from the other
            // members. Both are read-only interface getters, and BendFeature returns a BendFeature
            // wrapper.
            [System.Runtime.InteropServices.DispIdAttribute(151000833)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Face Feature Definition.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(151000834)]
        Inventor.FaceFeatureDefinition Definition {
            // Definition returns a FaceFeatureDefinition interface wrapper. It has no setter, so
            // the feature cannot be given a different definition object through this property.
            [System.Runtime.InteropServices.DispIdAttribute(151000834)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
