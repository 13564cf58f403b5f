/*
 * A COM-imported, dispatch-only interface with no managed body. The runtime turns every property
 * read, write and method call into an IDispatch call, routed by the DispId on that member, on a
 * feature object owned by the host application. The interface holds no state of its own. Name,
 * suppression, appearance, participants and affected bodies all live in the host, so each read
 * shows the host's current value and each write or method call changes the model directly.
 * Optional arguments default on the managed side: Delete() with no arguments sends false for all
 * three retain flags, and GetReferenceKey sends a KeyContext of 0.
 */
namespace Inventor
{
    /// <summary>TrimFeature Object</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("98588913-EE07-4969-8939-3DFDEE09180E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface TrimFeature
    {
        /// <summary>Returns the type of the object.</summary>
        /// <returns>An ObjectTypeEnum indicating the type of an object.</returns>
        [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type
        {
            // The getter repeats the DispId of its property. IDispatch finds members only by this
            // number, so a change on either line sends the read to whatever host member owns the
            // new number. Reading Type lets code that holds this object only through a general
            // reference find out its kind before casting.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
            get;
        }
        
        /// <summary>Returns the Inventor application object for the specified object.</summary>
        /// <returns>An Application object containing the reference to the Inventor application object.</returns>
        [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
        object Application
        {
            // Because the return is marshalled as IDispatch, the member is typed object rather
            // than a specific interface. Callers cast it to the application interface they need.
            // The runtime resolves that cast with QueryInterface on the returned COM object, and
            // the cast fails if the object does not support that interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>Gets the parent component definition that this trim features resides in.</summary>
        /// <returns>A ComponentDefinition object containing the reference to the parent ComponentDefinition object.</returns>
        [System.Runtime.InteropServices.DispIdAttribute(2130706434)]
        Inventor.ComponentDefinition Parent
        {
            // The returned interface pointer is wrapped by the runtime in a managed wrapper typed
            // as ComponentDefinition. Each read is a fresh call to the host rather than a cached
            // field, so repeated reads in a loop each cross the interop boundary.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2130706434)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>Returns the Attribute Sets collection to which this object belongs.</summary>
        /// <returns>The reference to the AttributeSets object.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(2130706452)]
        Inventor.AttributeSets AttributeSets
        {
            // Returns the host's live attribute-set collection as an interface. Nothing is copied
            // onto the managed side, so additions or removals made through it act on the feature
            // in the model.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2130706452)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>A user defined or internally assigned name to the feature at the time of creation.  Every feature has both.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886849)]
        string Name
        {
            // The BSTR returned by the host is converted by the marshaller into a managed string.
            // That string is a snapshot and does not follow later renames.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886849)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Shares DispId 83886849 with the getter. IDispatch tells the two apart as a property
            // get and a property put, so both accessors must keep the same number. The managed
            // string is converted to a BSTR for the call. This is the only name on the interface
            // that can be written, because ExtendedName has no setter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886849)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>Returns the health of the object.</summary>
        /// <returns>A HealthStatusEnum indicating the health of an object.</returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886850)]
        Inventor.HealthStatusEnum HealthStatus
        {
            // No setter is declared, so health can only be read here. Reading it after a write
            // such as Suppressed, SetAffectedBodies or SetSuppressionCondition shows the host's
            // verdict on the changed feature.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886850)]
            get;
        }

        /// <summary>Obtains or sets whether a part feature can adapt to changes in the configuration of the part.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886853)]
        bool Adaptive
        {
            // Over IDispatch a bool travels as a VARIANT_BOOL. The marshaller converts it to and
            // from a managed bool, so callers see only true or false.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886853)]
            get;
            // Pairs with the getter on DispId 83886853. The value is passed in only, and the
            // change is made in the host model at once rather than staged on the managed side.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886853)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>Deletes the object from the document.</summary>
        /// <remarks>If <c>RetainConsumedSketches</c> is true, the sketch will not be deleted, but will be reparented to the sketch node in the browser.  If <c>RetainDependentFeaturesAndSketches</c> is true, all features and sketches that are dependent on the input body, excluding the feature to be deleted, will not be deleted.  If <c>RetainDependentWorkFeatures</c> is true, all sketches and work features that are dependent on the feature to be deleted will not be deleted.
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(83886851)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
        System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.InAttribute()] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.InAttribute()] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.InAttribute()] bool RetainDependentWorkFeatures = false);
        
        /// <summary>Gets the range box in units of centimeters.  This is calculated from the design features contributing to this browser node relative to the component containing them.</summary>
        /// <returns>The range box.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886852)]
        Inventor.Box RangeBox
        {
            // The box comes back as a COM Box object, not a managed value type. Reading its corner
            // points makes further interop calls, and the box reflects the feature as the host
            // holds it at the moment of the read.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886852)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>Gets the resulting faces of this Feature.</summary>
        /// <returns>The collection of faces created by this feature.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886854)]
        Inventor.Faces Faces
        {
            // Returns the host's face collection wrapped as an interface. Enumerate it, or read
            // its count on each use, rather than keeping indexes across edits, because the faces
            // belong to the live model.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886854)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>Returns the SurfaceBody of the surface feature.</summary>
        /// <returns>The resulting surface body.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886857)]
        Inventor.SurfaceBody SurfaceBody
        {
            // FHidden only hides this getter from type-library browsers; it stays callable through
            // DispId 83886857. The SurfaceBody type can hold only one body. SurfaceBodies, on
            // DispId 83886872, returns a collection and is the member that can report more than
            // one body for this feature.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(83886857)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>Obtains or sets if this feature is suppressed.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886858)]
        bool Suppressed
        {
            // Reads the current suppression state from the host. A parameter-driven condition set
            // through SetSuppressionCondition is a separate setting, and GetSuppressionCondition
            // reports it through its out arguments rather than through this flag.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886858)]
            get;
            // Shares DispId 83886858 with the getter. Writing the flag acts in the host model
            // immediately. HealthStatus and the geometry members such as Faces and SurfaceBodies
            // are live reads, so they show the result only after this call returns.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886858)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>Returns the render style attributes associated with this feature.</summary>
        /// <returns>An RenderStyle object containing the reference to the parent RenderStyle object.</returns>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(83886859)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
        System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Inventor.RenderStyle GetRenderStyle([System.Runtime.InteropServices.Out()] out Inventor.StyleSourceTypeEnum StyleSourceType);
        
        /// <summary>Sets the render style used for this feature.</summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(83886861)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
        System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRenderStyle([System.Runtime.InteropServices.In()] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OptionalAttribute()] object RenderStyle);
        
        /// <summary>VBA: Returns the reference key for this object.</summary>
        /// <remarks>
        /// If <c>KeyContext</c> is 0, the reference key is for 'Local Permanent.
        /// If <c>KeyContext</c> is 2 or greater, the reference is for 'Global Transient'.
        /// 
        /// You must pass an empty array as <c>ReferenceKey</c> and it will be populated in the function.
        /// 
        /// In VB you can convert the refkey to a string by using following :
        /// refKeyString = Join(refKey, ",")
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(2130706454)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
        System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReferenceKey([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In()] int KeyContext = 0);
        
        /// <summary>Places all other features after this trim before or after the end of the part.</summary>
        /// <remarks>A trim feature may be inserted at any point in the part history.  Use this method to reposition the trim such that all other features appear before or after this trim feature.  To place a feature at the end of a part, pass false to the method, otherwise if the second argument is true, the feature will be placed at the top of the part.</remarks>
        [System.Runtime.InteropServices.DispIdAttribute(2130706472)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
        System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetEndOfPart([System.Runtime.InteropServices.In()] bool Before);
        
        /// <summary>Obtains a collection of component occurrences.</summary>
        /// <returns>An ComponentOccurrencesEnumerator object.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886862)]
        Inventor.ComponentOccurrencesEnumerator Participants
        {
            // Returns an enumerator of component occurrences. These are the objects that
            // RemoveParticipant takes, so a caller normally picks the occurrence to remove from
            // this list.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886862)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Takes a single ComponentOccurrence, marshalled as an interface pointer, and returns
        /// nothing. A managed null goes to the host as a null interface pointer, and the outcome of
        /// that is decided by the host. To confirm a removal, read Participants again afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886863)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
        System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveParticipant([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
        
        /// <summary>Obtains a collection of Parameter objects.</summary>
        /// <returns>An ParametersEnumerator object.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886864)]
        Inventor.ParametersEnumerator Parameters
        {
            // Returns an enumerator of Parameter objects, the same Parameter type that
            // GetSuppressionCondition hands back and that SetSuppressionCondition takes as its
            // first argument.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886864)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>Get or set the flag indicating whether this is part of an Assembly Cut feature and whether other participants are allowed in the suppression behavior.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886865)]
        bool Shared
        {
            // Read over IDispatch like the other flags. The meaning of the value is the one in the
            // property's summary, and nothing on the managed side checks or caches it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886865)]
            get;
            // Pairs with the getter on DispId 83886865 and writes straight into the host model.
            // Participants is a live read, so it reflects any effect of this write on a later
            // call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886865)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>Gets the condition for which this feature is suppressed.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886866)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
        System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.Out()] out Inventor.Parameter Parameter, [System.Runtime.InteropServices.Out()] out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Out()] out object Expression);
        
        /// <summary>Sets the condition for which this feature is suppressed.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886867)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
        System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In()] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object Expression);

        /// <summary>Obtains or sets a flag to determine if the inputs to this feature are consumed.  If consumed then the suppression is disabled.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886868)]
        bool ConsumeInputs
        {
            // A plain bool read through DispId 83886868. Because a true value disables
            // suppression, as the summary states, read it before relying on Suppressed or a
            // suppression condition to take effect.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886868)]
            get;
            // Writes through the same DispId as the getter. The In attribute marks the bool as
            // passed one way, and the host applies the change to the model directly.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886868)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>Determines if this is owned by a feature.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886869)]
        bool IsOwnedByFeature
        {
            // Read-only. Check it before using OwnedBy: it tells whether there is an owning
            // feature to return, and what OwnedBy gives back when there is none is decided by the
            // host.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886869)]
            get;
        }
        
        /// <summary>Gets the owner of this feature.</summary>
        /// <returns>A PartFeature object.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886870)]
        Inventor.PartFeature OwnedBy
        {
            // Typed as the general PartFeature interface rather than a specific feature kind.
            // Callers cast the result to the interface they expect, and the runtime resolves that
            // cast with QueryInterface on the returned object.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886870)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>Returns the FeatureDimensions collection object which contains the collection of dimensions.</summary>
        /// <returns>FeatureDimensions object.</returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886871)]
        Inventor.FeatureDimensions FeatureDimensions
        {
            // Returns the host's dimension collection for this feature as an interface, with no
            // managed copy. Edits made through it act on the live model.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886871)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>Gets the resulting surface bodies of this Feature.</summary>
        /// <returns>The collection of surface bodies created by this feature.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886872)]
        Inventor.SurfaceBodies SurfaceBodies
        {
            // Unlike the hidden SurfaceBody getter, this getter is visible and returns a
            // collection. It is the member that can report several bodies when the trim affects
            // more than one, for example after SetAffectedBodies has named two bodies and the
            // feature is next edited.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886872)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>Allows explicit setting of the affected component definition bodies in a multi-body trim feature.</summary>
        /// <param name="Bodies">ObjectCollection containing references to the ComponentDefinitionBody objects to be trimmed.</param>
        /// <remarks>Changing this does not effect features already created in the specified bodies.  This method just changes the definition of the feature for the next edit session.</remarks>
        [System.Runtime.InteropServices.DispIdAttribute(83886873)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
        System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAffectedBodies([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
        
        /// <summary>Returns the name that is a concatentation of the parent and self names.</summary>
        /// <returns>A string.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(83886874)]
        string ExtendedName
        {
            // No setter. The value is built from the names it concatenates, and of those this
            // interface can write only Name. The BSTR is converted into a managed string snapshot
            // on each read.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886874)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>Gets or sets the appearance to use.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886875)]
        Inventor.Asset Appearance
        {
            // Returns an Asset interface rather than the RenderStyle used by the hidden
            // GetRenderStyle and SetRenderStyle pair. This visible pair, with
            // AppearanceSourceType, is the one exposed to type-library browsers.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886875)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The asset is passed as an interface pointer and applied in the host through the same
            // DispId as the getter. Read AppearanceSourceType afterwards to see which source the
            // host now records for the feature.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886875)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>Gets or sets the appearance source type for the feature.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(83886876)]
        Inventor.AppearanceSourceTypeEnum AppearanceSourceType
        {
            // Returns an AppearanceSourceTypeEnum. It describes where the feature's appearance
            // comes from, which is separate from the StyleSourceTypeEnum that the hidden
            // render-style methods use.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886876)]
            get;
            // Shares DispId 83886876 with the getter. The enum value is passed in only and written
            // to the host model at once. Reading Appearance after this call shows the asset the
            // host then applies.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(83886876)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
