/*
 * Declares the late-bound COM contract through which managed callers reach a snap fit feature as
 * seen through an assembly occurrence. The runtime supplies every member, so no managed code runs
 * here, and each call is routed by its DispId through IDispatch::Invoke. Getters hand back related
 * objects such as the parent definition, faces, bodies, parameters, dimensions and owner. Paired
 * getters and setters change the name, suppression, adaptivity, sharing, input consumption and
 * appearance, and the methods delete the feature, set the end of part, remove participants, set
 * affected bodies and handle suppression conditions and render styles. NativeObject and
 * ContainingOccurrence tie the proxy to a feature and an occurrence.
 */
namespace Inventor
{
	/// <summary>Represents a snap fit feature in the context of an assembly occurrence.</summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("B13C95CF-8B79-4F03-8EF0-BE81A400529F")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface SnapFitFeatureProxy
	{
		#region Class SnapFitFeatureProxy Members
		
		#region Method GetReferenceKey
		/// <summary>Returns the reference key.</summary>
		[System.Runtime.InteropServices.DispId(2130706454)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetReferenceKey([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(0)] int KeyContext);  
		#endregion 

		
		#region Method SetEndOfPart
		/// <summary>Sets the end of part.</summary>
		[System.Runtime.InteropServices.DispId(2130706472)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetEndOfPart([System.Runtime.InteropServices.In] bool Before);
		#endregion 

		#region Property Type
		/// <summary>Returns the type of this object.</summary>
		[System.Runtime.InteropServices.DispId(2130706435)]
		ObjectTypeEnum Type
		{
			// Type is read-only and returns an ObjectTypeEnum value, so callers can tell this
			// object apart from other Inventor objects before they cast it to a more specific
			// interface.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(2130706435)]
			get;
		}
		#endregion 
		
		#region Property Application
		/// <summary>Returns the Inventor application.</summary>
		[System.Runtime.InteropServices.DispId(2130706433)]
		object Application
		{
			// The application comes back as a raw IDispatch pointer wrapped in object rather than
			// a typed interface, so callers cast it to the interface they need or call it
			// late-bound.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(2130706433)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		#endregion 
		
		#region Property Parent
		/// <summary>Returns the parent component definition.</summary>
		[System.Runtime.InteropServices.DispId(2130706434)]
		ComponentDefinition Parent
		{
			// Parent is marshalled as a COM interface pointer and typed as ComponentDefinition,
			// and the runtime wraps it in a runtime callable wrapper so callers can use it like
			// any other interface in this namespace.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(2130706434)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion
		
		#region Property AttributeSets
		/// <summary>Returns the attribute sets associated with this object.</summary>
		[System.Runtime.InteropServices.DispId(2130706452)]
		Inventor.AttributeSets AttributeSets
		{
			// AttributeSets is read-only and comes back as an interface pointer, so each read is a
			// separate IDispatch call that returns a wrapper around whatever object the COM side
			// supplies.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(2130706452)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 

		#region Property Name
		/// <summary>Gets or sets the name of this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886849)]
		string Name
		{
			// The getter receives a BSTR from the COM side, and the marshaller copies it into a
			// managed string and frees the native copy.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886849)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter shares the getter's DispId, and IDispatch tells the two apart by the
			// property-put invoke flag. The string goes in only, as a BSTR, so the caller's own
			// value is left unchanged.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886849)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In]
			set;
		}
		#endregion 

		#region Property HealthStatus
		/// <summary>Returns the status of the feature.</summary>
		[System.Runtime.InteropServices.DispId(83886850)]
		Inventor.HealthStatusEnum HealthStatus
		{
			// HealthStatus has no setter, and the enum crosses as its integer value, so a value
			// outside the declared members of HealthStatusEnum still arrives as that integer.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886850)]
			get;
		}
		#endregion 

		#region Property Adaptive
		/// <summary>Gets and sets whether the feature is adaptive.</summary>
		[System.Runtime.InteropServices.DispId(83886853)]
		bool Adaptive
		{
			// Through IDispatch the bool crosses as a VARIANT_BOOL, where true is -1 and false is
			// 0, and the marshaller maps it back to a managed bool.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886853)]
			get;
			// Setting Adaptive is a property-put on the same DispId. The value is input only, and
			// the managed side makes no check on it before the call goes out.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886853)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		#endregion 

		#region Method Delete
		/// <summary>Deletes the feature.</summary>
		[System.Runtime.InteropServices.DispId(83886851)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Delete([System.Runtime.InteropServices.In] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentWorkFeatures = false);
		#endregion 
		
		#region Property RangeBox
		/// <summary>Returns the bounding box surrounding objects.</summary>
		[System.Runtime.InteropServices.DispId(83886852)]
		Inventor.Box RangeBox
		{
			// RangeBox returns a Box interface, and nothing on the managed side caches it, so
			// every read asks the COM object again and reflects the feature at the moment of the
			// call.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886852)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 
		
		#region Property Faces
		/// <summary>Returns the faces of this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886854)]
		Inventor.Faces Faces
		{
			// Faces is read-only and returns a collection interface, and as with the other getters
			// each access is a fresh IDispatch call.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886854)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 
		
		#region Property SurfaceBody
		/// <summary>Returns the surface body of this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886857)]
		Inventor.SurfaceBody SurfaceBody
		{
			// SurfaceBody is flagged FHidden, which keeps it out of type-library browsers but
			// leaves it callable. SurfaceBodies returns the bodies as a collection instead.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886857)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
			get;
		}
		#endregion 
		
		#region Property Suppressed
		/// <summary>Gets and sets the state of the feature as being suppressed.</summary>
		[System.Runtime.InteropServices.DispId(83886858)]
		bool Suppressed
		{
			// Suppressed reads the feature's current state as a VARIANT_BOOL mapped to bool.
			// GetSuppressionCondition and SetSuppressionCondition deal with the automatic
			// condition instead.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886858)]
			get;
			// Writing Suppressed is a property-put on the same DispId. The value passes in only,
			// and the managed side does no validation before the call.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886858)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		#endregion 
		
		#region Method GetRenderStyle
		/// <summary>Returns a value indicating whether a modified style is associated with the object and, if so, what that style is.</summary>
		/// <returns>The style information.</returns>
		[System.Runtime.InteropServices.DispId(83886859)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
		#endregion 

		#region Method SetRenderStyle
		/// <summary>Sets a property indicating whether a modified style is associated with the object and, if so, what that style is.</summary>
		[System.Runtime.InteropServices.DispId(83886861)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		void SetRenderStyle([System.Runtime.InteropServices.In] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object RenderStyle);
		#endregion 

		#region Property Participants
		/// <summary>Returns the collection of participant occurrences.</summary>
		[System.Runtime.InteropServices.DispId(83886862)]
		Inventor.ComponentOccurrencesEnumerator Participants
		{
			// Participants comes back as a ComponentOccurrencesEnumerator interface.
			// RemoveParticipant takes a single ComponentOccurrence, which is the same type as the
			// items this enumerator is meant to list.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886862)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 

		#region Method RemoveParticipant
		/// <summary>Removes a participant from this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886863)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveParticipant([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
		#endregion 

		#region Property Parameters
		/// <summary>Returns the parameters of this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886864)]
		Inventor.ParametersEnumerator Parameters
		{
			// Parameters is read-only, and the enumerator interface is marshalled as a COM
			// interface pointer and wrapped for managed use on every read.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886864)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 

		#region Property Shared
		/// <summary>Gets and sets whether the feature will be shared among all occurrences or controlled per occurrence.</summary>
		[System.Runtime.InteropServices.DispId(83886865)]
		bool Shared
		{
			// The Shared getter returns a VARIANT_BOOL converted to bool, like the other flags on
			// this interface.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886865)]
			get;
			// The Shared setter is input only and reuses the getter's DispId, so renumbering one
			// without the other would split the property across two different COM members.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886865)]
			[param: System.Runtime.InteropServices.In] 
			set;
		}
		#endregion 

		#region Method GetSuppressionCondition
		/// <summary>Returns the condition used to automatically suppress the feature.</summary>
		[System.Runtime.InteropServices.DispId(83886866)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
		#endregion 

		#region Method SetSuppressionCondition
		/// <summary>Sets the condition to automatically suppress the feature.</summary>
		[System.Runtime.InteropServices.DispId(83886867)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
		#endregion

		#region Property ConsumeInputs
		/// <summary>Gets and sets whether the feature consumes its inputs.</summary>
		[System.Runtime.InteropServices.DispId(83886868)]
		bool ConsumeInputs
		{
			// ConsumeInputs reads its flag through IDispatch, and the VARIANT_BOOL is converted to
			// a managed bool on return.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886868)]
			get;
			// Setting ConsumeInputs is a property-put call that sends the bool in only, and its
			// DispId has to match the getter's for the property to stay whole.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886868)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		#endregion 

		#region Property IsOwnedByFeature
		/// <summary>Returns whether this feature is owned by another feature.</summary>
		[System.Runtime.InteropServices.DispId(83886869)]
		bool IsOwnedByFeature
		{
			// IsOwnedByFeature and OwnedBy form a pair. This flag reports whether an owner exists,
			// and OwnedBy returns that owner.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886869)]
			get;
		}
		#endregion 

		#region Property OwnedBy
		/// <summary>Returns the feature that owns this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886870)]
		Inventor.PartFeature OwnedBy
		{
			// OwnedBy is typed as the general PartFeature interface, so callers cast the result to
			// a more specific feature interface when they need its members.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886870)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 

		#region Property FeatureDimensions
		/// <summary>Returns the dimensions of this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886871)]
		Inventor.FeatureDimensions FeatureDimensions
		{
			// FeatureDimensions is returned as an interface pointer and wrapped for managed use.
			// It has no setter, so this property cannot replace the collection.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886871)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 

		#region Property SurfaceBodies
		/// <summary>Returns the surface bodies of this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886872)]
		Inventor.SurfaceBodies SurfaceBodies
		{
			// SurfaceBodies returns a SurfaceBodies collection, but SetAffectedBodies takes an
			// ObjectCollection, so bodies read here have to be placed into such a collection
			// before they can be passed back.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886872)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 

		#region Method SetAffectedBodies
		/// <summary>Sets the bodies affected by this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886873)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetAffectedBodies([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
		#endregion 

		#region Property ExtendedName
		/// <summary>Returns the extended name of this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886874)]
		string ExtendedName
		{
			// ExtendedName is read-only and, like Name, crosses as a BSTR that is copied into a
			// managed string. It cannot be set, so renaming goes through Name.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886874)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		#endregion 

		#region Property Appearance
		/// <summary>Gets and sets the appearance of this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886875)]
		Inventor.Asset Appearance
		{
			// Appearance returns an Asset interface, and AppearanceSourceType reports where that
			// appearance comes from.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886875)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			// Assigning Appearance passes an Asset interface pointer in only. The hidden
			// GetRenderStyle and SetRenderStyle methods work with RenderStyle objects instead.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886875)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [param: System.Runtime.InteropServices.In]
			set;
		}
		#endregion 

		#region Property AppearanceSourceType
		/// <summary>Gets and sets the source of the appearance of this feature.</summary>
		[System.Runtime.InteropServices.DispId(83886876)]
		Inventor.AppearanceSourceTypeEnum AppearanceSourceType
		{
			// AppearanceSourceType crosses as its integer value and pairs with Appearance to
			// describe how the feature looks.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886876)]
			get;
			// Setting the source type is a separate property-put from setting Appearance, so the
			// two changes go out as two COM calls in the order the caller makes them.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(83886876)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		#endregion 

		#region Property NativeObject
		/// <summary>Returns the native feature this proxy stands for.</summary>
		[System.Runtime.InteropServices.DispId(67114033)]
		Inventor.SnapFitFeature NativeObject
		{
			// NativeObject returns a plain SnapFitFeature rather than a proxy, which is the same
			// type that the SnapFitFeatures indexer hands back.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(67114033)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 

		#region Property ContainingOccurrence
		/// <summary>Returns the occurrence that contains this proxy.</summary>
		[System.Runtime.InteropServices.DispId(67114035)]
		Inventor.ComponentOccurrence ContainingOccurrence
		{
			// ContainingOccurrence returns the ComponentOccurrence the proxy is seen through, and
			// together with NativeObject it links the proxy to both a feature and an occurrence.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(67114035)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion 
		
		#endregion
	}
}
