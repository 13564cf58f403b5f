/*
 * Declares a late-bound dispatch interface through which .NET code reads and changes one hem
 * feature held by the host application. The runtime routes every member through IDispatch by its
 * DispId, so each DispId must match the host's type library exactly, and the MarshalAs attributes
 * decide whether strings, objects and arrays cross as BSTRs, interfaces, VARIANTs or SAFEARRAYs.
 * No state is kept on the .NET side: every property read and write goes straight to the COM
 * object. Definition returns the HemDefinition type that the hem collection's Add method takes.
 */
namespace Inventor
{
	using System;
	using System.Runtime.InteropServices;
	using Inventor;

	/// <summary>
	/// Wrapper interface for the COM Interface Inventor::HemFeatureProxy
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("0F6DEA5E-48E4-49BE-854E-164A89406DDC")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HemFeatureProxy
	{

		#region Methods

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Delete
		/// </summary>
		[DispId(83886851)]
		void Delete(
			[In] bool RetainConsumedSketches = false, 
			[In] bool RetainDependentFeaturesAndSketches = false, 
			[In] bool RetainDependentWorkFeatures = false);

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.GetRenderStyle
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(83886859)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RenderStyle GetRenderStyle(
			out StyleSourceTypeEnum StyleSourceType);

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.SetRenderStyle
		/// </summary>
		[DispId(83886861)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void SetRenderStyle(
			[In] StyleSourceTypeEnum StyleSourceType, 
			[In] [Optional] [MarshalAs(UnmanagedType.Struct)] object RenderStyle);

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.GetReferenceKey
		/// </summary>
		[DispId(2130706454)]
		void GetReferenceKey(
			[In] [Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, 
			[In] int KeyContext = 0);

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.SetEndOfPart
		/// </summary>
		[DispId(2130706472)]
		void SetEndOfPart(
			[In] bool Before);

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.RemoveParticipant
		/// </summary>
		[DispId(83886863)]
		void RemoveParticipant(
			[In] [MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.GetSuppressionCondition
		/// </summary>
		[DispId(83886866)]
		bool GetSuppressionCondition(
			[MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, 
			out ComparisonTypeEnum ComparisonType, 
			[MarshalAs(UnmanagedType.Struct)] out object Expression);

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.SetSuppressionCondition
		/// </summary>
		[DispId(83886867)]
		void SetSuppressionCondition(
			[In] [MarshalAs(UnmanagedType.Interface)] Parameter Parameter, 
			[In] ComparisonTypeEnum ComparisonType, 
			[In] [MarshalAs(UnmanagedType.Struct)] object Expression);

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.SetAffectedBodies
		/// </summary>
		[DispId(83886873)]
		void SetAffectedBodies(
			[In] [MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);
		#endregion

		#region Properties

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Type
		/// </summary>
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			// Read-only, and the returned value is cast to the enum without any range check on the
			// .NET side.
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Application
		/// </summary>
		[DispId(2130706433)]
		object Application
		{
			// The result is typed as object and marshaled as IDispatch, so it is late-bound and
			// must be cast to a concrete interface before its members can be called early-bound.
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Parent
		/// </summary>
		[DispId(2130706434)]
		ComponentDefinition Parent
		{
			// Returns the owning component definition as an interface pointer wrapped in a runtime
			// callable wrapper.
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.AttributeSets
		/// </summary>
		[DispId(2130706452)]
		AttributeSets AttributeSets
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Name
		/// </summary>
		[DispId(83886849)]
		string Name
		{
			// The getter converts the returned BSTR to a .NET string, and the setter below
			// converts the assigned string back to a BSTR.
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.HealthStatus
		/// </summary>
		[DispId(83886850)]
		HealthStatusEnum HealthStatus
		{
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Adaptive
		/// </summary>
		[DispId(83886853)]
		bool Adaptive
		{
			// Adaptive, Suppressed, Shared and ConsumeInputs are boolean properties with a getter
			// and an [In] setter, and each is marshaled as a COM boolean.
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.RangeBox
		/// </summary>
		[DispId(83886852)]
		Box RangeBox
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Faces
		/// </summary>
		[DispId(83886854)]
		Faces Faces
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.SurfaceBody
		/// </summary>
		[DispId(83886857)]
		SurfaceBody SurfaceBody
		{
			// FHidden keeps this getter out of type library browsers, but it can still be called.
			// SurfaceBodies below is a separate, visible property.
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Suppressed
		/// </summary>
		[DispId(83886858)]
		bool Suppressed
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Participants
		/// </summary>
		[DispId(83886862)]
		ComponentOccurrencesEnumerator Participants
		{
			// Enumerates component occurrences, and RemoveParticipant takes one
			// ComponentOccurrence of this same type.
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Parameters
		/// </summary>
		[DispId(83886864)]
		ParametersEnumerator Parameters
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Shared
		/// </summary>
		[DispId(83886865)]
		bool Shared
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.ConsumeInputs
		/// </summary>
		[DispId(83886868)]
		bool ConsumeInputs
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.IsOwnedByFeature
		/// </summary>
		[DispId(83886869)]
		bool IsOwnedByFeature
		{
			// IsOwnedByFeature and OwnedBy are both read-only. OwnedBy returns its owner as a
			// PartFeature interface.
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.OwnedBy
		/// </summary>
		[DispId(83886870)]
		PartFeature OwnedBy
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.FeatureDimensions
		/// </summary>
		[DispId(83886871)]
		FeatureDimensions FeatureDimensions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.SurfaceBodies
		/// </summary>
		[DispId(83886872)]
		SurfaceBodies SurfaceBodies
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.ExtendedName
		/// </summary>
		[DispId(83886874)]
		string ExtendedName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Appearance
		/// </summary>
		[DispId(83886875)]
		Asset Appearance
		{
			// Appearance is read and written as an interface pointer. AppearanceSourceType below
			// is a separate property that is set on its own.
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.AppearanceSourceType
		/// </summary>
		[DispId(83886876)]
		AppearanceSourceTypeEnum AppearanceSourceType
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Wrapper method for Inventor::HemFeatureProxy.Definition
		/// </summary>
		[DispId(150998529)]
		HemDefinition Definition
		{
			// Returns the hem's definition as the same HemDefinition type that
			// HemFeatures.CreateHemDefinition produces and HemFeatures.Add consumes.
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		#endregion
	}
}
