/*
 * Declares the late-bound COM interface through which managed code reads and edits one rib feature
 * in a part. Every member is dispatched over IDispatch by its DispId, so each call runs in the
 * host and nothing is computed here. Callers get an instance from the host, read state such as
 * name, health, faces, bodies and parameters, and change it through setters and through methods
 * like Delete, SetEndOfPart and the suppression-condition pair. The rib's own settings are reached
 * through Definition.
 */
namespace Inventor
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///Represents a rib feature.</summary>
	[GuidAttribute("D65B8777-CF40-4542-9A0F-28F2F6EF0678")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
	[ComImportAttribute()]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface RibFeature
	{
		/// <summary>
		/// The host is returned as a plain object marshalled as IDispatch, so callers must cast it
		/// or use late binding to reach its members.
		/// </summary>
		[DispId(2130706433)]
		object Application
		{
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2130706435)]
		Inventor.ObjectTypeEnum Type
		{
			[DispId(2130706435)]
			get;
		}

		[DispId(2130706434)]
		Inventor.ComponentDefinition Parent
		{
			[DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The name crosses the COM boundary as a BSTR in both directions; the getter and the
		/// setter share one DispId, which late-bound calls rely on.
		/// </summary>
		[DispId(83886849)]
		string Name
		{
			[DispId(83886849)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;

			[DispId(83886849)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In()]
			set;
		}

		[DispId(83886850)]
		Inventor.HealthStatusEnum HealthStatus
		{
			[DispId(83886850)]
			get;
		}

		[DispId(83886853)]
		bool Adaptive
		{
			[DispId(83886853)]
			get;

			[DispId(83886853)]
			[param: In()]
			set;
		}

		[DispId(2130706452)]
		Inventor.AttributeSets AttributeSets
		{
			[DispId(2130706452)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Any of the three flags that is omitted is passed as false.
		/// </summary>
		[DispId(83886851)]
		void Delete([In()][Optional()][DefaultParameterValue(false)]bool RetainConsumedSketches, [In()] [Optional()] [DefaultParameterValue(false)] bool RetainDependentFeaturesAndSketches, [In()] [Optional()] [DefaultParameterValue(false)] bool RetainDependentWorkFeatures);

		[DispId(83886852)]
		Inventor.Box RangeBox
		{
			[DispId(83886852)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886854)]
		Inventor.Faces Faces
		{
			[DispId(83886854)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886857)]
		Inventor.SurfaceBody SurfaceBody
		{
			// FHidden only hides this accessor from type-library browsers; it can still be called,
			// and SurfaceBodies below returns the collection form.
			[DispId(83886857)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886858)]
		bool Suppressed
		{
			[DispId(83886858)]
			get;

			[DispId(83886858)]
			[param: In()]
			set;
		}

		/// <summary>
		/// The style is the return value, while its source type comes back through the out
		/// parameter, so both are read in a single call.
		/// </summary>
		[DispId(83886859)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);

		/// <summary>
		/// RenderStyle is marshalled as a VARIANT and may be left out, in which case only the
		/// source type is passed.
		/// </summary>
		[DispId(83886861)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void SetRenderStyle([In()] Inventor.StyleSourceTypeEnum StyleSourceType, [In()][Optional()][MarshalAs(UnmanagedType.Struct)]object RenderStyle);

		/// <summary>
		/// The byte array is passed by reference and filled by the host, so the caller's variable
		/// is replaced with the key; KeyContext is sent as 0 when omitted.
		/// </summary>
		[DispId(2130706454)]
		void GetReferenceKey([In(), Out()][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)]ref byte[] ReferenceKey, [In()][Optional()][DefaultParameterValue(0)]int KeyContext);

		[DispId(2130706472)]
		void SetEndOfPart([In()] bool Before);

		[DispId(83886862)]
		Inventor.ComponentOccurrencesEnumerator Participants
		{
			[DispId(83886862)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886863)]
		void RemoveParticipant([In()][MarshalAs(UnmanagedType.Interface)]Inventor.ComponentOccurrence Occurrence);

		[DispId(83886864)]
		Inventor.ParametersEnumerator Parameters
		{
			[DispId(83886864)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886865)]
		bool Shared
		{
			[DispId(83886865)]
			get;

			[DispId(83886865)]
			[param: In()]
			set;
		}

		/// <summary>
		/// Besides the bool result, the parameter, comparison and expression are all returned
		/// through out arguments; Expression arrives as a VARIANT, so its runtime type can vary.
		/// </summary>
		[DispId(83886866)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

		/// <summary>
		/// Takes the same three values that GetSuppressionCondition returns.
		/// </summary>
		[DispId(83886867)]
		void SetSuppressionCondition([In()][MarshalAs(UnmanagedType.Interface)]Inventor.Parameter Parameter, [In()]Inventor.ComparisonTypeEnum ComparisonType, [In()][MarshalAs(UnmanagedType.Struct)]object Expression);

		[DispId(83886868)]
		bool ConsumeInputs
		{
			[DispId(83886868)]
			get;

			[DispId(83886868)]
			[param: In()]
			set;
		}

		[DispId(83886869)]
		bool IsOwnedByFeature
		{
			[DispId(83886869)]
			get;
		}

		[DispId(83886870)]
		Inventor.PartFeature OwnedBy
		{
			[DispId(83886870)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886871)]
		Inventor.FeatureDimensions FeatureDimensions
		{
			[DispId(83886871)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886872)]
		Inventor.SurfaceBodies SurfaceBodies
		{
			[DispId(83886872)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The bodies are passed as one collection object rather than as an array.
		/// </summary>
		[DispId(83886873)]
		void SetAffectedBodies([In()][MarshalAs(UnmanagedType.Interface)]Inventor.ObjectCollection Bodies);

		[DispId(83886874)]
		string ExtendedName
		{
			[DispId(83886874)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(83886875)]
		Inventor.Asset Appearance
		{
			[DispId(83886875)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;

			[DispId(83886875)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(83886876)]
		Inventor.AppearanceSourceTypeEnum AppearanceSourceType
		{
			[DispId(83886876)]
			get;

			[DispId(83886876)]
			[param: In()]
			set;
		}

		/// <summary>
		/// Both accessors marshal the definition as a COM interface, so assigning this property
		/// hands the host a definition object to apply to the rib.
		/// </summary>
		[DispId(83914753)]
		Inventor.RibDefinition Definition
		{
			[DispId(83914753)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;

			[DispId(83914753)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

	}
}
