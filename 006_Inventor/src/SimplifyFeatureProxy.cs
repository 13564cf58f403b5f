/*
 * Declares the late-bound COM dispatch interface that .NET code uses to read and edit a simplify
 * feature as it appears through an assembly occurrence. The runtime supplies every member. Each
 * call goes through IDispatch using the DispId on that accessor or method, and the application
 * does the actual work. NativeObject and ContainingOccurrence link the proxy back to the feature
 * it stands for and to the occurrence it is seen through. Settable members pair a get and a set
 * under one DispId. Strings, interface pointers and VARIANTs are converted at the boundary as the
 * MarshalAs attributes direct.
 */
namespace Inventor
{
	/// <summary>
	///Represents a proxy to a simplify feature.
	///<br>The feature can be removed using the <see cref="SimplifyFeatureProxy.Delete(System.Boolean,System.Boolean,System.Boolean)"/>  method.</br>
	///</summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.GuidAttribute("DEE26F6E-A035-479F-88A6-43D0A262C424")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	public  interface SimplifyFeatureProxy
	{
		///<sumamry>
		/// Returns the Type of the object the feature or proxy represents.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706435)]
		ObjectTypeEnum Type
		{
			// The accessor repeats the property's DispId because, for a dispinterface, the runtime
			// invokes the getter by that number rather than by name. Type, Application and Parent
			// carry the same DispIds in the other interfaces of this document as well.
			[System.Runtime.InteropServices.DispId(2130706435)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.Application"/> object.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706433)]
		object Application
		{
			// The value is marshaled as a bare IDispatch pointer and typed as object, so callers
			// must cast it to the application interface they need. That cast becomes a COM
			// QueryInterface call at run time.
			[System.Runtime.InteropServices.DispId(2130706433)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.ComponentDefinition"/> for the parent of the feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706434)]
		Inventor.ComponentDefinition Parent
		{
			// The definition comes back as an interface pointer wrapped by the runtime and typed
			// as the general ComponentDefinition. Members of a more specific definition type need
			// a further cast.
			[System.Runtime.InteropServices.DispId(2130706434)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.AttributeSets"/> associated with the feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706452)]
		Inventor.AttributeSets AttributeSets
		{
			// Every read crosses into the application through IDispatch. Code that uses the
			// attribute sets repeatedly can keep the returned reference instead of reading the
			// property again.
			[System.Runtime.InteropServices.DispId(2130706452)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// The name of the simplify feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886849)]
		string Name
		{
			// The application returns the name as a BSTR, which the runtime converts into a
			// managed string on each read.
			[System.Runtime.InteropServices.DispId(83886849)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			// The setter shares the getter's DispId. COM tells the two apart by invoke kind
			// (property get versus property put), so both attributes must keep the same number.
			// The new name is sent as a BSTR.
			[System.Runtime.InteropServices.DispId(83886849)]
			[param:System.Runtime.InteropServices.InAttribute]
			[param:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}

		///<sumamry>
		/// Returns the current status of the feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886850)]
		Inventor.HealthStatusEnum HealthStatus
		{
			// Read-only, with no setter. Each read asks the application again, so a value held in
			// a local variable does not follow later changes to the model.
			[System.Runtime.InteropServices.DispId(83886850)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns or sets whether the feature is adaptive.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886853)]
		bool Adaptive
		{
			// Get and put share one DispId. The .NET bool crosses the dispatch call as a COM
			// boolean.
			[System.Runtime.InteropServices.DispId(83886853)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			// InAttribute marks the value as flowing into the application only. Nothing is copied
			// back to the caller after the put.
			[System.Runtime.InteropServices.DispId(83886853)]
			[param:System.Runtime.InteropServices.InAttribute]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}
		///<sumamry>
		/// Deletes the feature, optionally retaining consumed sketches and dependent features.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886851)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void Delete([System.Runtime.InteropServices.InAttribute] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.InAttribute] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.InAttribute] bool RetainDependentWorkFeatures = false);
		///<sumamry>
		/// Returns a <see cref="Inventor.Box"/> object that defines the range for the features.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886852)]
		Inventor.Box RangeBox
		{
			// The Box is returned as a fresh interface reference on each read. The property has no
			// setter, so the range cannot be assigned through it.
			[System.Runtime.InteropServices.DispId(83886852)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.Faces"/> on the feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886854)]
		Inventor.Faces Faces
		{
			// The Faces collection comes back as an interface pointer on every read. Its contents
			// are decided by the application, not by this declaration.
			[System.Runtime.InteropServices.DispId(83886854)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.SurfaceBody"/> created by the feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886857)]
		Inventor.SurfaceBody SurfaceBody
		{
			// FHidden keeps this getter out of type-library browsers, but .NET code can still call
			// it like any other member.
			[System.Runtime.InteropServices.DispId(83886857)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
			get;
		}

		///<sumamry>
		/// Returns or sets whether the feature is suppressed.
		///<br>True if suppressed; false otherwise.</br>
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886858)]
		bool Suppressed
		{
			// Reading and writing both go through this one DispId. Suppression can also be driven
			// by a condition set through SetSuppressionCondition, which is a separate member with
			// its own DispId.
			[System.Runtime.InteropServices.DispId(83886858)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			// The value is passed in only and the put returns nothing. A caller that needs the
			// resulting state must read the property again.
			[System.Runtime.InteropServices.DispId(83886858)]
			[param:System.Runtime.InteropServices.InAttribute]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.RenderStyle"/> of the simplify feature and its source type.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886859)]
		[return:System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
		///<sumamry>
		/// Applies a <see cref="Inventor.RenderStyle"/> with the specified application type to the simplify feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886861)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		void SetRenderStyle([System.Runtime.InteropServices.InAttribute] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.InAttribute,System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);
		///<sumamry>
		/// Returns the content of the ReferenceKey that the proxy references.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(2130706454)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void GetReferenceKey([System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.OutAttribute, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.InAttribute] int KeyContext = 0);
		/// <summary>
		/// This method has no summary, and its only input is the Before flag, sent as a boolean. It
		/// uses a DispId from the same high range as Type, Application and Parent, not the range of
		/// the feature-specific members.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2130706472)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void SetEndOfPart([System.Runtime.InteropServices.InAttribute] bool Before);
		///<sumamry>
		/// Returns an <see cref="Inventor.ComponentOccurrencesEnumerator"/> object containing all the participant  <see cref="Inventor.ComponentOccurrence"/> objects on the simplify feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886862)]
		Inventor.ComponentOccurrencesEnumerator Participants
		{
			// The enumerator is returned as an interface pointer. RemoveParticipant below takes a
			// ComponentOccurrence, which is the same kind of value this enumerator holds.
			[System.Runtime.InteropServices.DispId(83886862)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Removes a participant.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886863)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void RemoveParticipant([System.Runtime.InteropServices.InAttribute,System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]Inventor.ComponentOccurrence Occurrence);
		///<sumamry>
		/// Returns a <see cref="Inventor.ParametersEnumerator"/> object containing all <see cref="Inventor.Parameter"/> objects associated with the simplify feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886864)]
		Inventor.ParametersEnumerator Parameters
		{
			// The result is an enumerator with no Add member, so this interface offers no way to
			// attach new parameters to the feature.
			[System.Runtime.InteropServices.DispId(83886864)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns or sets whether the feature is shared.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886865)]
		bool Shared
		{
			// Like the other flags on this interface, get and put use a single DispId,
			// distinguished only by invoke kind.
			[System.Runtime.InteropServices.DispId(83886865)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			// The value is passed in only. Read the getter afterwards to see the state the
			// application settled on.
			[System.Runtime.InteropServices.DispId(83886865)]
			[param:System.Runtime.InteropServices.InAttribute]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.Parameter"/>, Comparison Type and Expression that describes the suppression condition of a conditionally suppressed feature.
		///<br>Returns True if the feature is conditionally suppressed; False otherwise.</br>
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886866)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
		///<sumamry>
		/// Sets the <see cref="Inventor.Parameter"/>, Comparison Type and Expression that conditionally suppress the feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886867)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void SetSuppressionCondition([System.Runtime.InteropServices.InAttribute,System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]Inventor.Parameter Parameter, [System.Runtime.InteropServices.InAttribute] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
		///<sumamry>
		/// Returns or sets whether the source features or the profiles will be consumed.
		///<br>True if feature will consume its inputs; False otherwise.</br>
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886868)]
		bool ConsumeInputs
		{
			// This flag is stored on the feature. Delete's RetainConsumedSketches argument, by
			// contrast, is chosen per call and is not read from this property.
			[System.Runtime.InteropServices.DispId(83886868)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			// In-only boolean. The put sends the value and returns nothing.
			[System.Runtime.InteropServices.DispId(83886868)]
			[param:System.Runtime.InteropServices.InAttribute]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}

		///<sumamry>
		/// Returns whether the feature is owned by a feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886869)]
		bool IsOwnedByFeature
		{
			// Read-only. It pairs with OwnedBy below, which returns the owning PartFeature, so
			// callers can check this flag before reading OwnedBy.
			[System.Runtime.InteropServices.DispId(83886869)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the feature that owns the current feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886870)]
		Inventor.PartFeature OwnedBy
		{
			// The owner is typed as the general PartFeature interface. Reaching the members of a
			// particular feature type requires a cast.
			[System.Runtime.InteropServices.DispId(83886870)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the collection of <see cref="Inventor.FeatureDimensions"/> objects for the feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886871)]
		Inventor.FeatureDimensions FeatureDimensions
		{
			// The collection is returned as an interface reference. With no setter, the dimensions
			// collection itself cannot be replaced through this property.
			[System.Runtime.InteropServices.DispId(83886871)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the bodies that are affected by the feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886872)]
		Inventor.SurfaceBodies SurfaceBodies
		{
			// Each access reads through IDispatch. SetAffectedBodies below is the matching write
			// path, since this property has no setter.
			[System.Runtime.InteropServices.DispId(83886872)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Sets the bodies on which the feature should operate.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886873)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void SetAffectedBodies([System.Runtime.InteropServices.InAttribute,System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]Inventor.ObjectCollection Bodies);
		///<sumamry>
		/// Returns the extended name of the simplify feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886874)]
		string ExtendedName
		{
			// A read-only BSTR converted to a managed string. Unlike Name, it has no setter.
			[System.Runtime.InteropServices.DispId(83886874)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
		///<sumamry>
		/// Returns or sets the appearance <see cref="Inventor.Asset"/> of the simplify feature.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886875)]
		Inventor.Asset Appearance
		{
			// Appearance and AppearanceSourceType are separate properties with separate DispIds. A
			// put on one sends only that one value and carries nothing for the other.
			[System.Runtime.InteropServices.DispId(83886875)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			// The asset is passed in as an interface pointer. MarshalAs Interface makes the
			// runtime hand over the Asset COM interface itself, not an IDispatch or a VARIANT.
			[System.Runtime.InteropServices.DispId(83886875)]
			[param:System.Runtime.InteropServices.InAttribute]
			[param:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}

		///<sumamry>
		/// Defines the source for the appearance.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(83886876)]
		Inventor.AppearanceSourceTypeEnum AppearanceSourceType
		{
			// The enum crosses COM as its underlying integer, and the runtime converts it back to
			// AppearanceSourceTypeEnum on return.
			[System.Runtime.InteropServices.DispId(83886876)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			// The value is sent in as an integer under the same DispId as the getter.
			[System.Runtime.InteropServices.DispId(83886876)]
			[param:System.Runtime.InteropServices.InAttribute]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}

		///<sumamry>
		/// Returns or sets the <see cref="Inventor.SimplifyDefinition"/> containing the feature's parameters.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(84087809)]
		Inventor.SimplifyDefinition Definition
		{
			// Both accessors carry this DispId, which sits in a range apart from the other feature
			// members. The definition is returned as an interface pointer.
			[System.Runtime.InteropServices.DispId(84087809)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			// The setter accepts a SimplifyDefinition interface pointer.
			// SimplifyFeatures.CreateDefinition, declared in this document, produces objects of
			// that type.
			[System.Runtime.InteropServices.DispId(84087809)]
			[param:System.Runtime.InteropServices.InAttribute]
			[param:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}

		///<sumamry>
		/// Returns the native object for proxy.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(67114033)]
		Inventor.SimplifyFeature NativeObject
		{
			// The result is the SimplifyFeature interface, not another proxy. This DispId shares
			// its range only with ContainingOccurrence, the two members that tie the proxy to its
			// context.
			[System.Runtime.InteropServices.DispId(67114033)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

		///<sumamry>
		/// Returns the <see cref="Inventor.ComponentOccurrence"/> associated with this occurrence proxy.
		///</sumamry>
		[System.Runtime.InteropServices.DispId(67114035)]
		Inventor.ComponentOccurrence ContainingOccurrence
		{
			// Together with NativeObject, this gives both halves of the proxy: which feature it
			// stands for and which occurrence it is seen through.
			[System.Runtime.InteropServices.DispId(67114035)]
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}

	}
}
