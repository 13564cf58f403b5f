/*
 * Declares the late-bound COM contract through which a client drives one mark feature in a part:
 * its identity and ownership, its geometry, its appearance, its suppression and its definition.
 * Every member is an IDispatch call resolved by its DispId, and the runtime supplies each body, so
 * no state lives on the managed side. Each read goes back to the model, so a value can change
 * between calls as the model changes. Interface-typed results come back as COM wrappers, and
 * further calls run through them. ResultEdges and SetRenderStyle take optional VARIANT arguments,
 * so when a C# caller leaves one out, Type.Missing is sent in its place.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Inventor
{
	/// <summary>
	/// This interface encompasses properties and methods for managing Mark Feature.
	/// </summary>
	[ComImport]
	[Guid("5135EBC9-7B7E-46DB-90D3-0B5E61BA11F4")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface MarkFeature
	{

		/// <summary>
		/// This property indicates the specific type of an object.
		/// </summary>		
		[DispId(2130706435)]
		ObjectTypeEnum Type {
			// The enum travels across the dispatch boundary as its underlying integer, so no
			// MarshalAs is needed; compare the result with ObjectTypeEnum members rather than with
			// raw numbers.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706435)]
			get;
		}

		/// <summary>
		/// This property returns the Inventor application.
		/// </summary>		
		[DispId(2130706433)]
		object Application {
			// Marshaled as a plain IDispatch and typed only as object, so a caller must cast it to
			// the application interface it expects before making early-bound calls; late-bound
			// calls work on it directly.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// This property returns the parent ComponentDefinition object.
		/// </summary>		
		[DispId(2130706434)]
		ComponentDefinition Parent {
			// The returned ComponentDefinition is the one that holds this feature, and the
			// feature's collections and document are reached from it; the property has no setter,
			// so a feature cannot be moved to another definition through this member.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This property returns the AttributeSets object associated with this object.
		/// </summary>		
		[DispId(2130706452)]
		AttributeSets AttributeSets {
			// Read-only, so attributes are added or removed through the returned AttributeSets
			// object rather than by assigning a new container.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(2130706452)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This property gets or sets the name of the Mark Feature.
		/// </summary>		
		[DispId(83886849)]
		string Name {
			// The native BSTR result is turned into a managed string by interop; an empty name
			// comes back as an empty string rather than null only if the callee returns an empty
			// BSTR.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886849)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// The value is marshaled In only as a BSTR, so nothing is written back to the caller's
			// variable; the getter and setter carry the same DispId, as a COM property get and put
			// pair do.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886849)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// This property returns the health status of the feature.
		/// </summary>		
		[DispId(83886850)]
		HealthStatusEnum HealthStatus {
			// Read-only; the status reflects the model's last evaluation of the feature, so read
			// it again after changes such as Definition edits or suppression to see their effect.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886850)]
			get;
		}

		/// <summary>
		/// This property gets and sets whether the feature is adaptive
		/// </summary>		
		[DispId(83886853)]
		bool Adaptive {
			// The bool crosses the dispatch boundary as a VARIANT_BOOL and is converted to a
			// managed bool on return.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886853)]
			get;
			// Marked In only, so the new flag is sent to the model and nothing is marshaled back.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886853)]
			[param: In]
			set;
		}

		/// <summary>
		/// This method deletes this Mark Feature from the part document.
		/// </summary>
		/// <param name="RetainConsumedSketches">Input parameter: Indicates whether sketches  used to create the Mark Feature should be retained in the part document.  If the sketch is used to create another Mark Feature, the sketch is  retained even if this parameter is set to False. The default value of this parameter is False.</param>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886851)]
		void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);

		/// <summary>
		/// This property returns the range box of the Mark Feature.
		/// </summary>		
		[DispId(83886852)]
		Box RangeBox {
			// Getter only; the box follows the feature's geometry and cannot be set, so resizing
			// happens through the definition rather than here.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886852)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This property returns the Faces collection object that contains all the faces  created by this Mark Feature.
		/// </summary>		
		[DispId(83886854)]
		Faces Faces {
			// Returns a Faces collection wrapper; enumerate it rather than caching individual
			// faces across model changes, since each read comes back from the live model.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886854)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This property returns the surface body created by this feature.
		/// </summary>		
		[DispId(83886857)]
		SurfaceBody SurfaceBody {
			// FHidden hides this getter from type-library browsers and IntelliSense, but it stays
			// callable; SurfaceBodies further down returns the bodies as a collection instead of a
			// single body.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(83886857)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This property gets or sets whether this object is suppressed.
		/// </summary>		
		[DispId(83886858)]
		bool Suppressed {
			// Reads the feature's current suppression state, which may be driven by the condition
			// set through SetSuppressionCondition as well as by direct assignment.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886858)]
			get;
			// Assigning true or false suppresses or unsuppresses the feature directly; the value
			// is passed In only.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886858)]
			[param: In]
			set;
		}

		/// <summary>
		/// This function returns the render style for this feature.
		/// </summary>
		/// <param name="StyleSourceType">Output parameter: Indicates the source of the render style</param>  
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(83886859)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

		/// <summary>
		/// This method sets the render style for this feature.
		/// </summary>
		/// <param name="StyleSourceType">Input parameter: Indicates the source of the render style</param>
		/// <param name="RenderStyle">Optional input parameter: The RenderStyle object to apply to this feature.</param>  
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(83886861)]
		void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RenderStyle);

		/// <summary>
		/// This method gets the key used to reference this object.
		/// </summary>
		/// <param name="ReferenceKey">SAFEARRAY (VT_UI1) : Input/Output parameter. The byte array that receives the key used to reference this object.</param>  
		/// <param name="KeyContext">Input parameter: An optional integer value that can be used to add context to the reference key. The default value of this parameter is 0.</param>  
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2130706454)]
		void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);

		/// <summary>
		/// This method positions the end of part marker relative to this feature.
		/// </summary>
		/// <param name="Before">Input parameter: Indicates whether the end of part marker is placed before this feature.</param>  
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2130706472)]
		void SetEndOfPart([In] bool Before);

		/// <summary>
		/// This property returns a ComponentOccurrencesEnumerator containing  all participant ComponentOccurrence objects.
		/// </summary>		
		[DispId(83886862)]
		ComponentOccurrencesEnumerator Participants {
			// Read-only enumerator of occurrences; members are taken out through
			// RemoveParticipant, which takes a ComponentOccurrence interface pointer.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886862)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This method removes an occurrence from the Participants collection.
		/// </summary>
		/// <param name="Occurrence">Input parameter: An occurrence object to be removed from the Participants collection.</param>  
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886863)]
		void RemoveParticipant([In, MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

		/// <summary>
		/// This property returns the parameters used to define the  Mark Feature in the part document.
		/// </summary>		
		[DispId(83886864)]
		ParametersEnumerator Parameters {
			// Returns an enumerator over the parameters that drive this feature;
			// SetSuppressionCondition accepts a Parameter, which can be one taken from here.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886864)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This property gets and sets whether the Mark Feature is shared within a component
		/// </summary>		
		[DispId(83886865)]
		bool Shared {
			// Marshaled as a VARIANT_BOOL through IDispatch; read this before setting it to learn
			// whether the feature is currently shared.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886865)]
			get;
			// The flag is passed In only; the setter shares the getter's DispId.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886865)]
			[param: In]
			set;
		}

		/// <summary>
		/// This method is used to get the suppression condition.
		/// 
		/// If a suppression condition is not defined, Parameter will be Nothing and  ComparisonType will be Equal and Expression will be Null and the return value   is False.
		/// </summary>
		/// <param name="Parameter">Output parameter: This is the parameter that controls suppression.  This will be Nothing if no condition is defined.</param>
		/// <param name="ComparisonType">Output parameter: This specifies the type of comparison.</param>
		/// <param name="Expression">Output parameter: This is the value in which the parameter  is compared to.</param>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886866)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

		/// <summary>
		/// This method is used to set the suppression condition.
		/// 
		/// The suppression condition is based on comparing a parameter value with a controlling value.  This value can also be referred to as the "expression". For example, you can specify to  suppress an object if the distance parameter is greater than 1 inch. You use the   ComparisonType parameter to specify the type of comparison, Greater Than. This is the controlling value of the  suppression condition. The object will be suppressed if the parameter value is noted as true in this comparison. There are no restrictions on which comparison types can be used with a specific parameter type. 
		/// </summary>
		/// <param name="Parameter">Input parameter: This is the parameter that controls suppression.  This will be Nothing if no condition is desired.</param>
		/// <param name="ComparisonType">Input parameter: This specifies the type of comparison.</param>
		/// <param name="Expression">Input parameter: This is the value in which the parameter  is compared to.  It is recommended you use an expression (ie "10in").</param>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886867)]
		void SetSuppressionCondition([In, MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In, MarshalAs(UnmanagedType.Struct)] object Expression);

		/// <summary>
		/// Indicates if the consuming inputs (sketches and work planes) of this feature are  visible in the model.
		/// </summary>		
		[DispId(83886868)]
		bool ConsumeInputs {
			// Returns the current visibility setting for the sketches and work planes this feature
			// consumes.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886868)]
			get;
			// Sets that visibility flag; the value is passed In only and nothing is returned to
			// the caller.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886868)]
			[param: In]
			set;
		}

		/// <summary>
		/// This property indicates if this object is owned by a feature.
		/// </summary>		
		[DispId(83886869)]
		bool IsOwnedByFeature {
			// A plain bool query with no side effects, cheap to call before reading OwnedBy.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886869)]
			get;
		}

		/// <summary>
		/// This property returns the feature that owns this object. If the object is not owned  by a feature or subfeature, this returns Nothing.  Use the IsOwnedByFeature property to determine if the object is owned by a feature.
		/// </summary>		
		[DispId(83886870)]
		PartFeature OwnedBy {
			// Typed as the general PartFeature interface rather than MarkFeature, so a caller
			// casts the result to the concrete feature interface it expects.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886870)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This property returns the Feature Dimensions collection object. This collection object  contains all the feature dimensions in the part document that are associated with this feature.
		/// </summary>		
		[DispId(83886871)]
		FeatureDimensions FeatureDimensions {
			// Returns the feature dimensions tied to this feature as one collection wrapper; the
			// property has no setter.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886871)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This property returns the collection of surface bodies on this object.
		/// </summary>		
		[DispId(83886872)]
		SurfaceBodies SurfaceBodies {
			// Pairs with SetAffectedBodies, which takes an ObjectCollection of surface bodies to
			// change which bodies this feature acts on; this getter only reads the current set.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886872)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This method Sets the bodies that are affected by this object.
		/// </summary>
		/// <param name="Bodies">Input parameter: A collection of surface bodies that are affected by this object.</param>  
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83886873)]
		void SetAffectedBodies([In, MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

		/// <summary>
		/// This property returns the extended name of the Mark Feature.
		/// </summary>		
		[DispId(83886874)]
		string ExtendedName {
			// Read-only, unlike Name, so it cannot be renamed directly; any change in it follows
			// from changes elsewhere on the feature.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886874)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// This property gets and sets the Mark Feature's Appearance.
		/// </summary>		
		[DispId(83886875)]
		Asset Appearance {
			// Returns an Asset interface wrapper for the appearance currently in effect on the
			// feature.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886875)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			// Takes an Asset interface pointer, passed In only; the older GetRenderStyle and
			// SetRenderStyle pair declared above is hidden from browsers but still callable.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886875)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// This property gets and sets the source of the Mark Feature's  Appearance.
		/// </summary>		
		[DispId(83886876)]
		AppearanceSourceTypeEnum AppearanceSourceType {
			// The enum comes back as its underlying integer across the dispatch boundary.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886876)]
			get;
			// Sets the appearance source as an enum value passed In only; it sits alongside the
			// Appearance setter above.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(83886876)]
			[param: In]
			set;
		}

		/// <summary>
		/// This property returns the Mark Definition object.
		/// </summary>		
		[DispId(84080641)]
		MarkDefinition Definition {
			// Uses a DispId distinct from the feature members above; the returned MarkDefinition
			// wrapper is the object to read before editing the feature's inputs.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(84080641)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			// Assigns a MarkDefinition interface pointer, passed In only, to redefine the feature;
			// ResultEdges, which follows, then reports the edges produced, optionally for one mark
			// geometry set.
			[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(84080641)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// This method returns the edges resulting from this Mark Feature.
		/// </summary>
		/// <param name="MarkGeometrySet">Optional input parameter: The mark geometry set to get the resulting edges for.</param>  
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(84080642)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Edges ResultEdges([In, Optional, MarshalAs(UnmanagedType.Struct)] object MarkGeometrySet);
	}
}
