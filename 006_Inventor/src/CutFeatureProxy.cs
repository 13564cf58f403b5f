/*
 * Declares a late-bound COM dispatch interface for one cut feature: name, health, suppression and
 * its condition, the occurrences it cuts, the bodies it affects, appearance and its cut
 * definition. The COM server supplies every instance, and each call goes through IDispatch by its
 * DispId, so a property's getter and setter share one DispId. Type and Application carry the same
 * DispIds here as on the cut collection.
 */
using System;
using System.Runtime.InteropServices;

namespace Inventor
{
	/// <summary>
	/// ComImport with this Guid tells the runtime the type lives in the COM server, which must
	/// supply every instance.
	/// </summary>
	[Guid("58370C0B-5F01-422A-AA66-DC7FD8AAC4CD")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface CutFeatureProxy
	{
		ObjectTypeEnum Type { [DispId(2130706435)] get; }

		object Application
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(2130706433)]
			get;
		}

		ComponentDefinition Parent
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2130706434)]
			get;
		}

		AttributeSets AttributeSets
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2130706452)]
			get;
		}

		/// <summary>
		/// The name is read and written as a BSTR under one DispId, so a rename is a property-put
		/// on the same member the getter reads.
		/// </summary>
		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(83886849)]
			get;
			[DispId(83886849)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		HealthStatusEnum HealthStatus { [DispId(83886850)] get; }

		bool Adaptive
		{
			[DispId(83886853)]
			get;
			[DispId(83886853)]
			[param: In]
			set;
		}

		/// <summary>
		/// All three flags default to false, so a bare Delete() sends false for each.
		/// </summary>
		[DispId(83886851)]
		void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);

		Box RangeBox
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886852)]
			get;
		}

		Faces Faces
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886854)]
			get;
		}

		SurfaceBody SurfaceBody
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(83886857)]
			get;
		}

		bool Suppressed
		{
			[DispId(83886858)]
			get;
			[DispId(83886858)]
			[param: In]
			set;
		}

		/// <summary>
		/// This method is hidden from type browsers, and the style's source comes back through the
		/// out argument alongside the returned style.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(83886859)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		RenderStyle GetRenderStyle([Out] out StyleSourceTypeEnum StyleSourceType);

		/// <summary>
		/// RenderStyle crosses as a VARIANT and may be omitted.
		/// </summary>
		[DispId(83886861)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RenderStyle);

		/// <summary>
		/// The key travels by reference as a SAFEARRAY of unsigned bytes, so the caller reads the
		/// key from the same variable after the call; KeyContext defaults to 0.
		/// </summary>
		[DispId(2130706454)]
		void GetReferenceKey([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);

		[DispId(2130706472)]
		void SetEndOfPart([In] bool Before);

		ComponentOccurrencesEnumerator Participants
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886862)]
			get;
		}

		/// <summary>
		/// Takes one occurrence of the kind that Participants enumerates.
		/// </summary>
		[DispId(83886863)]
		void RemoveParticipant([In][MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

		ParametersEnumerator Parameters
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886864)]
			get;
		}

		bool Shared
		{
			[DispId(83886865)]
			get;
			[DispId(83886865)]
			[param: In]
			set;
		}

		/// <summary>
		/// Besides the returned flag, the condition's parameter, comparison and expression come
		/// back through out arguments, with the expression arriving as a VARIANT boxed in an
		/// object.
		/// </summary>
		[DispId(83886866)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] [Out] out Parameter Parameter, [Out] out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] [Out] out object Expression);

		[DispId(83886867)]
		void SetSuppressionCondition([In][MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In][MarshalAs(UnmanagedType.Struct)] object Expression);

		bool ConsumeInputs
		{
			[DispId(83886868)]
			get;
			[DispId(83886868)]
			[param: In]
			set;
		}

		bool IsOwnedByFeature { [DispId(83886869)] get; }

		PartFeature OwnedBy
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886870)]
			get;
		}

		FeatureDimensions FeatureDimensions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886871)]
			get;
		}

		SurfaceBodies SurfaceBodies
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886872)]
			get;
		}

		/// <summary>
		/// The bodies are passed as one ObjectCollection rather than a typed list.
		/// </summary>
		[DispId(83886873)]
		void SetAffectedBodies([In][MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

		string ExtendedName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(83886874)]
			get;
		}

		Asset Appearance
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886875)]
			get;
			[param: In][param: MarshalAs(UnmanagedType.Interface)]
			[DispId(83886875)]
			set;
		}

		AppearanceSourceTypeEnum AppearanceSourceType
		{
			[DispId(83886876)]
			get;
			[DispId(83886876)]
			[param: In]
			set;
		}

		CutDefinition Definition
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(150998017)]
			get;
		}
	}
}
