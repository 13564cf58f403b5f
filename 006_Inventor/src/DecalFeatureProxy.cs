/*
 * Declares a late-bound COM view of a single decal. Every member is reached through IDispatch by
 * its DispId, so the numbers decide which server member runs, not the names or the order of the
 * declarations. The properties read, and often change, the decal's state in the host: its name,
 * suppression, appearance, image, target face and wrapping flags. Several methods hand back
 * results through out or ref parameters. Nothing is cached in managed code, so each get or set is
 * a separate call into the server, and NativeObject and ContainingOccurrence link this object to a
 * DecalFeature and a ComponentOccurrence.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
	/// <summary>
	/// The Guid names the interface to COM, and each property carries the same DispId as its
	/// accessors so that the get and the set reach the same server member.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("3BE697C4-0242-46F3-A420-27E86761D1D7"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface DecalFeatureProxy
	{
		[DispId(0x7F000003)]
		ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7F000003)] get; }

		/// <summary>
		/// The result is marshaled as IDispatch and typed as object, so callers either use it
		/// late-bound or cast it to a known interface.
		/// </summary>
		[DispId(0x7F000001)]
		object Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7F000001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

		[DispId(0x7F000002)]
		ComponentDefinition Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7F000002)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x7F000014)]
		AttributeSets AttributeSets { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7F000014)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Both accessors pass the text as a BSTR, so a set sends the whole new name in one call.
		/// </summary>
		[DispId(0x05000301)]
		string Name { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000301)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000301)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x05000302)]
		HealthStatusEnum HealthStatus { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000302)] get; }

		[DispId(0x05000305)]
		bool Adaptive { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000305)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000305)] [param: In] set; }

		/// <summary>
		/// All three flags are optional and default to false, so calling Delete() with no arguments
		/// sends false for each flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000303)]
		void Delete([In, Optional, DefaultParameterValue(false)] bool RetainConsumedSketches, [In, Optional, DefaultParameterValue(false)] bool RetainDependentFeaturesAndSketches, [In, Optional, DefaultParameterValue(false)] bool RetainDependentWorkFeatures);

		[DispId(0x05000304)]
		Box RangeBox { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000304)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x05000306)]
		Faces Faces { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000306)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// FHidden only hides this member from type-library browsers; it can still be called like
		/// any other member.
		/// </summary>
		[DispId(0x05000309)]
		SurfaceBody SurfaceBody { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000309), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x0500030A)]
		bool Suppressed { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500030A)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500030A)] [param: In] set; }

		/// <summary>
		/// The style is the return value, and its source kind comes back through the out parameter,
		/// so one call yields both.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500030B)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);

		/// <summary>
		/// RenderStyle is marshaled as a VARIANT; when a C# caller omits it, Type.Missing is sent,
		/// which COM receives as a missing argument.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500030D)]
		void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RenderStyle);

		/// <summary>
		/// The array crosses as a SAFEARRAY of unsigned bytes in both directions: the caller's
		/// array goes in, and the array the server writes comes back in the same variable.
		/// KeyContext is sent as 0 when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7F000016)]
		void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In, Optional, DefaultParameterValue(0)] int KeyContext);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7F000028)]
		void SetEndOfPart([In] bool Before);

		/// <summary>
		/// The entries of this enumerator are the kind of object RemoveParticipant below takes, so
		/// an item read here can be passed straight to it.
		/// </summary>
		[DispId(0x0500030E)]
		ComponentOccurrencesEnumerator Participants { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500030E)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500030F)]
		void RemoveParticipant([In, MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

		[DispId(0x05000310)]
		ParametersEnumerator Parameters { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000310)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x05000311)]
		bool Shared { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000311)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000311)] [param: In] set; }

		/// <summary>
		/// The bool return comes with three out values; Expression returns as a VARIANT whose type
		/// is set by the server. SetSuppressionCondition takes the same three values, so a
		/// condition read here can be written back unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000312)]
		bool GetSuppressionCondition([MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [MarshalAs(UnmanagedType.Struct)] out object Expression);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000313)]
		void SetSuppressionCondition([In, MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In, MarshalAs(UnmanagedType.Struct)] object Expression);

		[DispId(0x05000314)]
		bool ConsumeInputs { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000314)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000314)] [param: In] set; }

		[DispId(0x05000315)]
		bool IsOwnedByFeature { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000315)] get; }

		[DispId(0x05000316)]
		PartFeature OwnedBy { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000316)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x05000317)]
		FeatureDimensions FeatureDimensions { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000317)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x05000318)]
		SurfaceBodies SurfaceBodies { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000318)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// The bodies go in as an ObjectCollection; SurfaceBodies above reads the bodies back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05000319)]
		void SetAffectedBodies([In, MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);

		[DispId(0x0500031A)]
		string ExtendedName { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500031A)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Appearance and AppearanceSourceType are separate settable properties, and each change is
		/// its own server call.
		/// </summary>
		[DispId(0x0500031B)]
		Asset Appearance { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500031B)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500031B)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(0x0500031C)]
		AppearanceSourceTypeEnum AppearanceSourceType { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500031C)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x0500031C)] [param: In] set; }

		/// <summary>
		/// Image, Face, WrapFace and ChainFaces match the four arguments of DecalFeatures.Add, so a
		/// decal created there can be edited here afterwards.
		/// </summary>
		[DispId(0x05010401)]
		SketchImage Image { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05010401)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05010401)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(0x05010402)]
		Face Face { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05010402)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05010402)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(0x05010403)]
		bool WrapFace { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05010403)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05010403)] [param: In] set; }

		[DispId(0x05010404)]
		bool ChainFaces { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05010404)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x05010404)] [param: In] set; }

		/// <summary>
		/// NativeObject is typed as DecalFeature, the same type that DecalFeatures returns from its
		/// indexer and from Add.
		/// </summary>
		[DispId(0x04001431)]
		DecalFeature NativeObject { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x04001431)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x04001433)]
		ComponentOccurrence ContainingOccurrence { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x04001433)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
