/*
 * Declares the late-bound COM contract through which managed add-ins reach one slot feature in the
 * host application's part model. The interface is imported and dispatch-only, so no managed code
 * runs behind it. Each property access or method call goes through IDispatch under the DispId
 * attached to it, and the host does the work. Returned objects arrive as COM interface pointers
 * wrapped by the runtime, and the interface keeps no state of its own. Several get and set members
 * have mirrored signatures, so values read from one can be handed back to the other: the render
 * style pair, the suppression condition pair and Definition. Calling Delete with no arguments
 * passes false for all three retention flags.
 */
namespace Inventor
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// <para>'SlotFeature' Object</para>
	/// 	   <para>Represents a slot feature.</para>
	/// </summary>
	[ComImport]
	[Guid("8C52ED26-6010-45F1-80BE-A838C7BF67C4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface SlotFeature
	{
		/// <summary>
		/// <para>'Type' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// </summary>
		[DispId(2130706435)]
		Inventor.ObjectTypeEnum Type{
			// The enum has no MarshalAs attribute, so it crosses the dispatch call as its
			// underlying integer and the marshaler maps it onto ObjectTypeEnum. Every accessor
			// repeats the DispId of its property, because IDispatch finds the member by that
			// number and not by the managed name.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706435)]
			get;
		}
		/// <summary>
		/// <para>'Application' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// <para>Application object.</para>
		/// </summary>
		[DispId(2130706433)]
		object Application{
			// This is marshaled as a raw IDispatch and surfaced as object rather than as a typed
			// interface. Callers must cast it to the host's application type, or use late binding,
			// before they can call anything on it.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		/// <summary>
		/// <para>'Parent' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// </summary>
		[DispId(2130706434)]
		Inventor.ComponentDefinition Parent{
			// Marshaled as a COM interface, so the runtime wraps the returned pointer in a
			// callable wrapper typed as ComponentDefinition. Calls made on that wrapper go
			// straight back to the host.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'AttributeSets' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// </summary>
		[DispId(2130706452)]
		Inventor.AttributeSets AttributeSets{
			// Returned the same way as Parent, as a wrapped interface pointer. Because there is no
			// setter, callers change attribute data through the returned collection rather than by
			// replacing it here.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706452)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'Name' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Get and Set accessors</para>
		/// <para>Type: System.String (read-write BSTR argument type)</para> 
		/// 	<para>The feature name.</para>
		/// </summary>
		[DispId(83886849)]
		string Name{
			// The host's BSTR is converted to a managed string on the way out. The get and set
			// accessors share one DispId, and IDispatch tells them apart by the invoke kind,
			// property get or property put.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886849)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// The managed string is marshaled in as a BSTR. The parameter is marked In only, so
			// the marshaler copies nothing back to the caller after the put returns.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886849)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// <para>'HealthStatus' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// <para>Type: HealthStatusEnum (enum parameter type VT_I4)</para>
		/// 	<para>The health status of the feature.</para>
		/// </summary>
		[DispId(83886850)]
		Inventor.HealthStatusEnum HealthStatus{
			// The getter is the only accessor, so callers can read the health value but cannot
			// assign it through this interface. The value maps from VT_I4 onto HealthStatusEnum.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886850)]
			get;
		}
		/// <summary>
		/// <para>'Adaptive' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Get and Set accessors</para>
		/// <para>Type: System.Boolean (read-write VARIANT_BOOL argument type)</para> 
		/// 	<para>Defines if the feature is adaptive.</para>
		/// </summary>
		[DispId(83886853)]
		bool Adaptive{
			// Booleans here are VARIANT_BOOL on the COM side. The marshaler maps them to and from
			// bool, so managed callers never handle the raw integer form.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886853)]
			get;
			// This setter shares the getter's DispId and sends the new flag as a property put. The
			// value is In only.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886853)]
			[param: In]
			set;
		}
		/// <summary>
		/// <para>'Delete' method</para>
		/// <para>Object: SlotFeature</para>
		/// 	   <para>Deletes this object.</para>
		/// </summary>
		/// <param name="RetainConsumedSketches">
		/// 		<para>Type: System.Boolean (VARIANT_BOOL argument type)</para>  
		/// 		<para>Optional: True if consumed sketches should be retained.</para>
		/// </param>
		/// <param name="RetainDependentFeaturesAndSketches">
		/// 		<para>Type: System.Boolean (VARIANT_BOOL argument type)</para>  
		/// 		<para>Optional: True if dependent features and sketches should be retained.</para>
		/// </param>
		/// <param name="RetainDependentWorkFeatures">
		/// 		<para>Type: System.Boolean (VARIANT_BOOL argument type)</para>  
		/// 		<para>Optional: True if dependent work features should be retained.</para>
		/// </param>
		[DispId(83886851)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Delete([In]bool RetainConsumedSketches = false, [In]bool RetainDependentFeaturesAndSketches = false, [In]bool RetainDependentWorkFeatures = false);
		
		/// <summary>
		/// <para>'RangeBox' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// 	<para>The range box of the feature.</para>
		/// </summary>
		[DispId(83886852)]
		Inventor.Box RangeBox{
			// No value is held on the managed side. Each read is a new dispatch call that returns
			// a Box wrapper describing the feature as the host currently has it.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886852)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'Faces' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// 	<para>Returns the face objects of the feature.</para>
		/// </summary>
		[DispId(83886854)]
		Inventor.Faces Faces{
			// Returned as a wrapped Faces interface. Like the other getters it has no arguments,
			// so each read simply asks the host for the current collection.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886854)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'SurfaceBody' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// 	<para>The feature body.</para>
		/// </summary>
		[DispId(83886857)]
		Inventor.SurfaceBody SurfaceBody{
			// Marked hidden in the type library, so object browsers may not list it even though it
			// stays callable. SurfaceBodies further down gives the collection form of the bodies
			// this feature produces.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886857)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'Suppressed' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Get and Set accessors</para>
		/// <para>Type: System.Boolean (read-write VARIANT_BOOL argument type)</para> 
		/// 	<para>The suppression state of this object.</para>
		/// </summary>
		[DispId(83886858)]
		bool Suppressed{
			// This reads the feature's suppression flag as a bool converted from VARIANT_BOOL.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886858)]
			get;
			// Writing the flag is a property put under the same DispId as the getter. The
			// condition-based suppression calls are separate members that take a Parameter, a
			// ComparisonTypeEnum and an expression instead of a plain bool.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886858)]
			[param: In]
			set;
		}
		/// <summary>
		/// <para>'GetRenderStyle' method</para>
		/// <para>Object: SlotFeature</para>
		/// 	   <para>Returns the render style of the feature.</para>
		/// </summary>
		/// <param name="StyleSourceType">
		/// 		<para>Type: StyleSourceTypeEnum (VT_BYREF VT_I4 enum argument type)</para>  
		/// 		<para>The enum type of the style source object.</para>
		/// </param>
		/// <returns>
		/// 	<para>Type: RenderStyle (VT_DISPATCH object return type)</para>  
		/// 	<para>The render style of the feature.</para>
		/// </returns>
		[DispId(83886859)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
		/// <summary>
		/// <para>'SetRenderStyle' method</para>
		/// <para>Object: SlotFeature</para>
		/// 	   <para>Sets the render style of the feature.</para>
		/// </summary>
		/// <param name="StyleSourceType">
		/// 		<para>Type: StyleSourceTypeEnum (VT_I4 enum argument type)</para>  
		/// 		<para>The enum type of the style source object.</para>
		/// </param>
		/// <param name="RenderStyle">
		/// 		<para>Type: System.Object (optional VT_VARIANT argument type)</para>  
		/// 		<para>The render style of the feature.</para>
		/// </param>
		[DispId(83886861)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void SetRenderStyle([In]Inventor.StyleSourceTypeEnum StyleSourceType, [MarshalAs(UnmanagedType.Struct), In, Optional]object RenderStyle);
		/// <summary>
		/// <para>'GetReferenceKey' method</para>
		/// <para>Object: SlotFeature</para>
		/// 	   <para>Returns a persistent byte array for the object.</para>
		/// </summary>
		/// <param name="ReferenceKey">
		/// 		<para>Type: System.Byte[] (VT_BYREF VT_ARRAY VT_UI1 argument type)</para>  
		/// 		<para>The reference key.</para>
		/// </param>
		/// <param name="KeyContext">
		/// 		<para>Type: System.Int32 (VT_I4 argument type)</para>  
		/// 		<para>Optional: Defines a context as a modifier to the reference key generation (default = 0).</para>
		/// </param>
		[DispId(2130706454)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void GetReferenceKey([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1), In, Out]ref byte[] ReferenceKey, [In]int KeyContext = 0);
		/// <summary>
		/// <para>'SetEndOfPart' method</para>
		/// <para>Object: SlotFeature</para>
		/// 	   <para>Sets the roll back state to end of part, before or after this feature.</para>
		/// </summary>
		/// <param name="Before">
		/// 		<para>Type: System.Boolean (VARIANT_BOOL argument type)</para>  
		/// 		<para>When true sets it to end of part before this feature, false sets it to end of part after this feature.</para>
		/// </param>
		[DispId(2130706472)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetEndOfPart([In]bool Before);
		
		/// <summary>
		/// <para>'Participants' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// <para>Returns the participants of the feature.</para>
		/// </summary>
		[DispId(83886862)]
		Inventor.ComponentOccurrencesEnumerator Participants{
			// Participants come back as an enumerator of occurrences. RemoveParticipant takes a
			// single ComponentOccurrence, so an item taken from this enumerator has the exact type
			// that call expects.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886862)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'RemoveParticipant' method</para>
		/// <para>Object: SlotFeature</para>
		/// 	   <para>Removes the occurrence from the feature participants list.</para>
		/// </summary>
		/// <param name="Occurrence">
		/// 		<para>Type: ComponentOccurrence (VT_DISPATCH object argument type)</para>  
		/// 		<para>The occurrence to be removed.</para>
		/// </param>
		[DispId(83886863)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RemoveParticipant([MarshalAs(UnmanagedType.Interface), In]Inventor.ComponentOccurrence Occurrence);
		/// <summary>
		/// <para>'Parameters' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// 	<para>Returns a collection of feature parameters.</para>
		/// </summary>
		[DispId(83886864)]
		Inventor.ParametersEnumerator Parameters{
			// Returned as a read-only ParametersEnumerator wrapper. The property has no setter, so
			// the set of parameters can't be replaced from here.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886864)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'Shared' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Get and Set accessors</para>
		/// <para>Type: System.Boolean (read-write VARIANT_BOOL argument type)</para> 
		/// 	<para>Defines if this feature is shared.</para>
		/// </summary>
		[DispId(83886865)]
		bool Shared{
			// This reads the shared flag, converted from VARIANT_BOOL.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886865)]
			get;
			// Writes the shared flag with a property put under the same DispId as the getter. The
			// value is passed In only.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886865)]
			[param: In]
			set;
		}
		/// <summary>
		/// <para>'GetSuppressionCondition' method</para>
		/// <para>Object: SlotFeature</para>
		/// 	   <para>Gets the suppression condition of the feature.</para>
		/// </summary>
		/// <param name="Parameter">
		/// 		<para>Type: Parameter (VT_BYREF VT_DISPATCH object argument type)</para>  
		/// 		<para>The parameter of the suppression condition.</para>
		/// </param>
		/// <param name="ComparisonType">
		/// 		<para>Type: ComparisonTypeEnum (VT_BYREF VT_I4 enum argument type)</para>  
		/// 		<para>Specifies the equality of the parameter to the expression value.</para>
		/// </param>
		/// <param name="Expression">
		/// 		<para>Type: System.Object (VT_BYREF VT_VARIANT argument type)</para>  
		/// 		<para>The parameter expression value.</para>
		/// </param>
		/// <returns>
		/// 	<para>Type: System.Boolean (VT_BOOL return type)</para>  
		/// 	<para>Whether a suppression condition is set.</para>
		/// </returns>
		[DispId(83886866)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)]out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)]out object Expression);
		/// <summary>
		/// <para>'SetSuppressionCondition' method</para>
		/// <para>Object: SlotFeature</para>
		/// 	   <para>Sets the suppression condition of the feature.</para>
		/// </summary>
		/// <param name="Parameter">
		/// 		<para>Type: Parameter (VT_DISPATCH object argument type)</para>  
		/// 		<para>The conparison parameter.</para>
		/// </param>
		/// <param name="ComparisonType">
		/// 		<para>Type: ComparisonTypeEnum (VT_I4 enum argument type)</para>  
		/// 		<para>Specifies the equality of the parameter to the expression value.</para>
		/// </param>
		/// <param name="Expression">
		/// 		<para>Type: System.Object (VT_VARIANT argument type)</para>  
		/// 		<para>The parameter expression value.</para>
		/// </param>
		[DispId(83886867)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetSuppressionCondition([MarshalAs(UnmanagedType.Interface), In]Inventor.Parameter Parameter, [In]Inventor.ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct), In]object Expression);
		/// <summary>
		/// <para>'ConsumeInputs' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Get and Set accessors</para>
		/// <para>Type: System.Boolean (read-write VARIANT_BOOL argument type)</para> 
		/// 	<para>Sets whether the inputs should be consumed or not.</para>
		/// </summary>
		[DispId(83886868)]
		bool ConsumeInputs{
			// This reads whether the feature consumes its inputs, as a bool converted from
			// VARIANT_BOOL.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886868)]
			get;
			// A property put under the getter's DispId. Because the value is passed In only,
			// nothing about the host's response is returned through this setter.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886868)]
			[param: In]
			set;
		}
		/// <summary>
		/// <para>'IsOwnedByFeature' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// 	<para>Indicates if the feature is owned by another feature.</para>
		/// </summary>
		[DispId(83886869)]
		bool IsOwnedByFeature{
			// This flag is read-only, like OwnedBy below. Read it together with OwnedBy when
			// working out whether another feature owns this one.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886869)]
			get;
		}
		/// <summary>
		/// <para>'OwnedBy' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// 	<para>Returns the feature that owns this feature.</para>
		/// </summary>
		[DispId(83886870)]
		Inventor.PartFeature OwnedBy{
			// The owner comes back typed as the general PartFeature interface rather than as any
			// specific feature type. Callers who need a specific kind must cast the wrapper.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886870)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'FeatureDimensions' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// 	<para>Returns a collection of the dimensions of the feature.</para>
		/// </summary>
		[DispId(83886871)]
		Inventor.FeatureDimensions FeatureDimensions{
			// Returned as a wrapped FeatureDimensions interface. There is no setter, so callers
			// work on the dimensions through the returned object.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886871)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'SurfaceBodies' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// <para>Returns the collection of surface bodies produced by this feature.</para>
		/// </summary>
		[DispId(83886872)]
		Inventor.SurfaceBodies SurfaceBodies{
			// SetAffectedBodies takes an ObjectCollection, not this SurfaceBodies type. Bodies
			// read here therefore have to be added to an ObjectCollection before they can be
			// passed to that call.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886872)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// <para>'SetAffectedBodies' method</para>
		/// <para>Object: SlotFeature</para>
		/// 	   <para>Sets the surface bodies affected by feature.</para>
		/// </summary>
		/// <param name="Bodies">
		/// 		<para>Type: ObjectCollection (VT_DISPATCH object argument type)</para>  
		/// 		<para>A collection of bodies affected by the feature.</para>
		/// </param>
		[DispId(83886873)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetAffectedBodies([MarshalAs(UnmanagedType.Interface), In]Inventor.ObjectCollection Bodies);
		/// <summary>
		/// <para>'ExtendedName' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Read Only</para> 
		/// <para>Type: System.String (VT_BSTR return type)</para>
		/// </summary>
		[DispId(83886874)]
		string ExtendedName{
			// Read-only and returned as a BSTR converted to a managed string. Name, not this
			// property, is the writable name of the feature.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886874)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// <para>'Appearance' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Get and Set accessors</para>
		/// <para>Type: Asset (read-write VT_DISPATCH object type)</para> 
		/// </summary>
		[DispId(83886875)]
		Inventor.Asset Appearance{
			// The current appearance is returned as a wrapped Asset interface pointer.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886875)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			// Takes an Asset interface pointer, marked In only. AppearanceSourceType is a separate
			// property, so assigning an asset and choosing the source kind are two distinct
			// dispatch calls.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886875)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// <para>'AppearanceSourceType' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Get and Set accessors</para>
		/// <para>Type: AppearanceSourceTypeEnum (read-write VT_I4 enum type)</para> 
		/// </summary>
		[DispId(83886876)]
		Inventor.AppearanceSourceTypeEnum AppearanceSourceType{
			// This reads the appearance source as an enum mapped from VT_I4.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886876)]
			get;
			// Writes the appearance source kind as a property put under the same DispId as the
			// getter.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886876)]
			[param: In]
			set;
		}
		/// <summary>
		/// <para>'Definition' property</para>
		/// <para>Object: SlotFeature</para>
		/// <para>Get and Set accessors</para>
		/// <para>Type: SlotDefinition (read-write VT_DISPATCH object type)</para> 
		/// <para>Contains the feature definition of a slot feature.</para>
		/// </summary>
		[DispId(84089089)]
		Inventor.SlotDefinition Definition{
			// Returns the slot's definition as a wrapped SlotDefinition interface. The getter and
			// setter use the same type, so a definition read here can be given back to the setter.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(84089089)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			// The definition is passed as an interface pointer, In only. Replacing it is a single
			// property put, and the host carries out whatever follows from the new definition.
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(84089089)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		
	}
}
