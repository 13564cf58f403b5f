/*
 * Declares a late-bound COM dispatch interface for one face-deleting part feature. Managed callers
 * use it to read the feature's geometry, inputs and status, to change flags such as suppression,
 * sharing and adaptivity, and to delete it or move the end of part. No logic runs on this side:
 * each member is a runtime-implemented stub. Its call goes by DispId through IDispatch to the
 * application, which does the work and owns every object returned. Members relate only through the
 * server. NativeObject yields the same DeleteFaceFeature type that the DeleteFaceFeatures
 * collection creates and lists.
 */
namespace Inventor
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	
	/// <summary>
	/// Programming interface definition for DeleteFaceFeatureProxy (FA1ACA84-839B-4F18-97FA-5AA81875B0EB).
	/// </summary>
	[ComImport()]
	[Guid("FA1ACA84-839B-4F18-97FA-5AA81875B0EB")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DeleteFaceFeatureProxy
	{
		
		#region Properties
		
		/// <summary>
		/// Calls are routed by the DispId on the property and on each accessor, not by member name
		/// or position. Changing an id sends the call to a different server member, while renaming
		/// the property leaves the call unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
		Inventor.ObjectTypeEnum Type
		{
			// The accessor repeats the property's id, and the two must agree for the call to reach
			// the same server member.
			[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// Marshaled as IDispatch and typed as plain object, so callers must cast or use late
		/// binding to reach its members.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
		object Application
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706433)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		
		/// <summary>
		/// Marshaled as a typed interface rather than IDispatch, so the owning
		/// ComponentDefinition's members are usable without a cast.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706434)]
		Inventor.ComponentDefinition Parent
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706434)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Read-only handle: attribute changes go through the returned collection, since this
		/// interface has no setter for it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706452)]
		Inventor.AttributeSets AttributeSets
		{
			[System.Runtime.InteropServices.DispIdAttribute(2130706452)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// The text crosses as a COM BSTR in both directions. Getter and setter share one DispId
		/// and are told apart by the invoke kind, property get or put.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886849)]
		string Name
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886849)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// Marked In only, so the new name is sent to the server and nothing is written back to
			// the caller.
			[System.Runtime.InteropServices.DispIdAttribute(83886849)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Read-only, so the status can only be observed here and is never set from this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886850)]
		Inventor.HealthStatusEnum HealthStatus
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886850)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
		}
		
		/// <summary>
		/// A plain bool with no MarshalAs, so COM interop's default boolean conversion applies in
		/// both directions.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886853)]
		bool Adaptive
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886853)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886853)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
		
		/// <summary>
		/// Read-only and returned as a typed Box, which needs no cast.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886852)]
		Inventor.Box RangeBox
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886852)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Typed Faces collection. Compare InputFaces, which comes back untyped.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886854)]
		Inventor.Faces Faces
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886854)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// FHidden keeps this out of type browsers but it stays callable. SurfaceBodies returns a
		/// collection type instead of a single body.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886857)]
		Inventor.SurfaceBody SurfaceBody
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886857)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Can be set directly. SetSuppressionCondition instead hands the server a parameter,
		/// comparison and expression.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886858)]
		bool Suppressed
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886858)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886858)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
		
		/// <summary>
		/// Read-only enumerator of occurrences. RemoveParticipant is the member here that takes one
		/// of them out.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886862)]
		Inventor.ComponentOccurrencesEnumerator Participants
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886862)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Read-only enumerator, so parameters cannot be added or removed through this property.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886864)]
		Inventor.ParametersEnumerator Parameters
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886864)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886865)]
		bool Shared
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886865)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886865)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
		
		/// <summary>
		/// Writable flag with the same get/put pairing under one DispId as the other settable
		/// properties.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886868)]
		bool ConsumeInputs
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886868)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886868)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
		
		/// <summary>
		/// Read-only. It pairs with OwnedBy, which returns the owning PartFeature.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886869)]
		bool IsOwnedByFeature
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886869)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886870)]
		Inventor.PartFeature OwnedBy
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886870)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886871)]
		Inventor.FeatureDimensions FeatureDimensions
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886871)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(83886872)]
		Inventor.SurfaceBodies SurfaceBodies
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886872)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Read-only BSTR, unlike Name, which has a setter.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886874)]
		string ExtendedName
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886874)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// Get and set both pass the Asset as a typed interface. The setter is In only, so nothing
		/// comes back through it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886875)]
		Inventor.Asset Appearance
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886875)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886875)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		
		/// <summary>
		/// Settable alongside Appearance. The two are separate calls, so setting one does not send
		/// the other from this side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886876)]
		Inventor.AppearanceSourceTypeEnum AppearanceSourceType
		{
			[System.Runtime.InteropServices.DispIdAttribute(83886876)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(83886876)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
		
		/// <summary>
		/// Returned as an IDispatch object rather than a typed collection, so its concrete type is
		/// not fixed by this signature and callers must cast or bind late.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83953153)]
		object InputFaces
		{
			[System.Runtime.InteropServices.DispIdAttribute(83953153)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		
		/// <summary>
		/// Typed as DeleteFaceFeature, the type that DeleteFaceFeatures.Add returns and its indexer
		/// hands out.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(67114033)]
		Inventor.DeleteFaceFeature NativeObject
		{
			[System.Runtime.InteropServices.DispIdAttribute(67114033)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Returns a typed ComponentOccurrence.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(67114035)]
		Inventor.ComponentOccurrence ContainingOccurrence
		{
			[System.Runtime.InteropServices.DispIdAttribute(67114035)]
			[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// All three flags are optional and default to false, so a bare Delete() sends false for
		/// each. IDispatch passes arguments by position, so reordering these parameters would swap
		/// their meaning at the server.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886851)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void Delete([System.Runtime.InteropServices.In()] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.In()] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.In()] bool RetainDependentWorkFeatures = false);
		
		/// <summary>
		/// Hidden from browsers. It returns the style and writes its source kind into the out
		/// parameter, which the caller must supply as a variable.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886859)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		Inventor.RenderStyle GetRenderStyle([System.Runtime.InteropServices.Out()] out Inventor.StyleSourceTypeEnum StyleSourceType);
		
		/// <summary>
		/// RenderStyle is optional and travels as a VARIANT, so the signature accepts any object.
		/// Which values the server accepts is not fixed here.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886861)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void SetRenderStyle([System.Runtime.InteropServices.In()] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);
		
		/// <summary>
		/// The key is marshaled as a SAFEARRAY of unsigned bytes and passed by ref in both
		/// directions. The caller passes an array variable, which may be replaced, and reads the
		/// key back from it. KeyContext is 0 when omitted.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706454)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void GetReferenceKey([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In()] int KeyContext = 0);
		
		/// <summary>
		/// Before is required, with no default, so callers always choose the side explicitly.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706472)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void SetEndOfPart([System.Runtime.InteropServices.In()] bool Before);
		
		/// <summary>
		/// Takes the occurrence as a typed interface. Participants lists the occurrences involved.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886863)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void RemoveParticipant([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
		
		/// <summary>
		/// Returns a bool and fills three out values. Expression comes back as a VARIANT-marshaled
		/// object, so its runtime type must be checked before use.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886866)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		bool GetSuppressionCondition([System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, [System.Runtime.InteropServices.Out()] out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
		
		/// <summary>
		/// Takes the same three values that GetSuppressionCondition yields, in the same order and
		/// with the same marshaling, so a condition read out can be passed straight back in.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886867)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void SetSuppressionCondition([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In()] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
		
		/// <summary>
		/// Bodies must be an ObjectCollection interface, not a managed array or list.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(83886873)]
		[MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig)]
		void SetAffectedBodies([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
		#endregion
	}
}
