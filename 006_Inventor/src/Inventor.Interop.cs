/*
 * Declares managed views of COM objects that belong to the host application, so .NET code can
 * create, inspect and edit shell features that hollow solid bodies. A caller takes a ShellFeatures
 * collection and builds a ShellDefinition with CreateDefinition. It passes that definition to Add
 * to get a ShellFeature, and reaches existing features through the indexer or foreach.
 * ShellThicknessFaceSet pairs a set of faces with a thickness parameter. No member has a body:
 * every call is forwarded to the host by dispatch ID, so all state lives in the host.
 */
namespace Inventor
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Because of ComImport, casting a COM object to this interface becomes a QueryInterface for
	/// this exact IID, so the Guid must stay as the host registers it. The interface is
	/// IDispatch-only, so each member is reached by its DispId rather than by its position. Members
	/// can be reordered, but their DispIds must not change.
	/// </summary>
	[Guid("EE0E6545-A868-4A60-A152-2AF4C5FB44DC")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ShellFeatureProxy
	{
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706435)]
			get;
		}

		/// <summary>
		/// Marshalled through IDispatch and typed as a plain object, so callers cast it to the
		/// interface they need or use it late-bound.
		/// </summary>
		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2130706434)]
		ComponentDefinition Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2130706452)]
		AttributeSets AttributeSets
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706452)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The string crosses the boundary as a BSTR in both directions, and the setter sends the
		/// new name to the host.
		/// </summary>
		[DispId(83886849)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886849)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886849)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(83886850)]
		HealthStatusEnum HealthStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886850)]
			get;
		}

		[DispId(83886853)]
		bool Adaptive
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886853)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886853)]
			[param: In]
			set;
		}

		/// <summary>
		/// All three flags default to false, so Delete() with no arguments passes false for each
		/// one. Any argument that is given is sent to the host as it is.
		/// </summary>
		[DispId(83886851)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);

		[DispId(83886852)]
		Box RangeBox
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886852)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886854)]
		Faces Faces
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886854)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Hidden from type-library browsers; it returns a single body, while SurfaceBodies further
		/// down returns a collection.
		/// </summary>
		[DispId(83886857)]
		SurfaceBody SurfaceBody
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(83886857)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886858)]
		bool Suppressed
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886858)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886858)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returns the style, and through the out parameter where that style comes from.
		/// SetRenderStyle takes the same two values in the opposite order, with the style as an
		/// optional VARIANT. Appearance and AppearanceSourceType further down form a visible
		/// get/set pair of the same shape.
		/// </summary>
		[DispId(83886859)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

		/// <summary>
		/// When RenderStyle is left out, C# passes Type.Missing, which reaches the host as a
		/// missing-argument VARIANT rather than as null.
		/// </summary>
		[DispId(83886861)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RenderStyle);

		/// <summary>
		/// The array is marshalled both in and out as a SAFEARRAY of unsigned bytes, so after the
		/// call the caller's variable holds the array the host returned. KeyContext is sent as 0
		/// unless the caller gives a value.
		/// </summary>
		[DispId(2130706454)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void GetReferenceKey([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);

		[DispId(2130706472)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetEndOfPart([In] bool Before);

		/// <summary>
		/// Participants is read-only, so RemoveParticipant is the only member here that takes an
		/// occurrence away.
		/// </summary>
		[DispId(83886862)]
		ComponentOccurrencesEnumerator Participants
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886862)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886863)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void RemoveParticipant([In][MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

		[DispId(83886864)]
		ParametersEnumerator Parameters
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886864)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886865)]
		bool Shared
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886865)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886865)]
			[param: In]
			set;
		}

		/// <summary>
		/// One call delivers the bool result and all three out values. Expression arrives as a
		/// VARIANT, so its runtime type depends on what the host holds. SetSuppressionCondition
		/// takes the same three values in the same order.
		/// </summary>
		[DispId(83886866)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

		[DispId(83886867)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetSuppressionCondition([In][MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In][MarshalAs(UnmanagedType.Struct)] object Expression);

		[DispId(83886868)]
		bool ConsumeInputs
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886868)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886868)]
			[param: In]
			set;
		}

		[DispId(83886869)]
		bool IsOwnedByFeature
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886869)]
			get;
		}

		[DispId(83886870)]
		PartFeature OwnedBy
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886870)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886871)]
		FeatureDimensions FeatureDimensions
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886871)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83886872)]
		SurfaceBodies SurfaceBodies
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886872)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Bodies are passed as a generic ObjectCollection, so the types of its elements are not
		/// checked on the managed side.
		/// </summary>
		[DispId(83886873)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetAffectedBodies([In][MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

		[DispId(83886874)]
		string ExtendedName
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886874)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(83886875)]
		Asset Appearance
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886875)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886875)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(83886876)]
		AppearanceSourceTypeEnum AppearanceSourceType
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886876)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83886876)]
			[param: In]
			set;
		}

		/// <summary>
		/// Definition can be both read and written, so a ShellDefinition can be fetched, changed
		/// and assigned back. It is the same type that ShellFeatures.Add consumes.
		/// </summary>
		[DispId(83915265)]
		ShellDefinition Definition
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83915265)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83915265)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// NativeObject is typed as ShellFeature rather than as this interface, and
		/// ContainingOccurrence as a ComponentOccurrence; neither has a setter.
		/// </summary>
		[DispId(67114033)]
		ShellFeature NativeObject
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(67114033)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(67114035)]
		ComponentOccurrence ContainingOccurrence
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(67114035)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	/// <summary>
	/// Deriving from IEnumerable lets foreach walk the collection, and the actual enumeration comes
	/// from the GetEnumerator below.
	/// </summary>
	[Guid("3B4B3DE9-7B05-47A7-975A-2C370BBBF974")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ShellFeatures : System.Collections.IEnumerable
	{
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706435)]
			get;
		}

		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// DispId 0 makes this the default member, so late-bound callers can index the collection
		/// without naming the member. Index travels as a VARIANT, so any object, such as an int or
		/// a string, is boxed and passed on, and the host decides whether it is valid.
		/// </summary>
		[DispId(0)]
		ShellFeature this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2130706438)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706438)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard new-enum member. The custom marshaler wraps the host's
		/// IEnumVARIANT as an IEnumerator. The new modifier hides the inherited
		/// IEnumerable.GetEnumerator, so foreach on this interface binds to this method.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Needs a ShellDefinition, for example one returned by CreateDefinition below or read from
		/// a feature's Definition property.
		/// </summary>
		[DispId(83915521)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ShellFeature Add([In][MarshalAs(UnmanagedType.Interface)] ShellDefinition Definition);

		/// <summary>
		/// Hidden from browsers. It takes only faces, thickness and direction, and uses a C#
		/// default of kInsideShellDirection. CreateDefinition adds solids, method and extra
		/// options.
		/// </summary>
		[DispId(83915522)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ShellDefinition CreateShellDefinition([In][Optional][MarshalAs(UnmanagedType.Struct)] object InputFaces, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Thickness, [In] ShellDirectionEnum Direction = ShellDirectionEnum.kInsideShellDirection);

		/// <summary>
		/// Every argument is optional. Omitted object arguments reach the host as missing VARIANTs,
		/// while Direction and Method fall back through DefaultParameterValue. For example,
		/// CreateDefinition(faces) sends faces, then missing Solids and Thickness, then
		/// kInsideShellDirection, kSharpShellMethod and a missing MoreOptions.
		/// </summary>
		[DispId(83915523)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ShellDefinition CreateDefinition([In][Optional][MarshalAs(UnmanagedType.Struct)] object InputFaces, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Solids, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Thickness, [In][Optional][DefaultParameterValue(ShellDirectionEnum.kInsideShellDirection)] ShellDirectionEnum Direction, [In][Optional][DefaultParameterValue(ShellMethodEnum.kSharpShellMethod)] ShellMethodEnum Method, [In][Optional][MarshalAs(UnmanagedType.Struct)] object MoreOptions);
	}
	/// <summary>
	/// CreateDefinition uses kSharpShellMethod when Method is omitted. The values are the host's
	/// codes, so they must not be renumbered.
	/// </summary>
	[Guid("1B2D1B2B-026B-4792-8681-7307689557E1")]
	public enum ShellMethodEnum
	{
		kSharpShellMethod = 130305,
		kRoundedShellMethod = 130306
	}
	/// <summary>
	/// Faces can be replaced through its setter, but Thickness has no setter. The returned
	/// Parameter is therefore the only handle this interface gives to the thickness value.
	/// </summary>
	[Guid("0F8F253B-5ED8-4AE0-9C62-3DEFDCCD0BC4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ShellThicknessFaceSet
	{
		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(2130706435)]
			get;
		}

		[DispId(83963393)]
		FaceCollection Faces
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83963393)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83963393)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(83963394)]
		Parameter Thickness
		{
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[DispId(83963394)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(83963395)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void Delete();
	}
	/// <summary>
	/// Shift, Ctrl and Alt are the bits 1, 2 and 4, and every other member is a bitwise OR of them.
	/// Shift plus Ctrl is 1 | 2 = 3, and all three keys are 1 | 2 | 4 = 7. Test for one key with
	/// (state &amp; kShiftStateCtrl) != 0. There is no Flags attribute, but all eight combinations
	/// are named, so every value from 0 to 7 has a name.
	/// </summary>
	[Guid("84094af2-bc3b-4eec-be9f-6c52f372a6a7")]
	public enum ShiftStateEnum
	{
		kShiftStateNone = 0,
		kShiftStateShift = 1,
		kShiftStateCtrl = 2,
		kShiftStateAlt = 4,
		kShiftStateShiftCtrl = 3,
		kShiftStateShiftAlt = 5,
		kShiftStateCtrlAlt = 6,
		kShiftStateShiftCtrlAlt = 7
	}
	/// <summary>
	/// Only the first member has an explicit value, so the next two count on to 68354 and 68355.
	/// Inserting a member between them would shift those codes.
	/// </summary>
	[Guid("58FA10D9-8D87-480C-BE8C-1FA2FC14C043")]
	public enum ShortcutTypeEnum
	{
		kNoShortcut = 68353,
		kAliasShortcut,
		kAcceleratorShortcut
	}
}
