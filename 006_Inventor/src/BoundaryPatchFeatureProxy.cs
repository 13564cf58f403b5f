/*
 * Declares the full late-bound surface of one boundary patch feature: naming and health,
 * suppression, deletion, geometry, appearance, assembly participants, and the patch definition
 * behind it. Every member is dispatched through IDispatch by DispId. Each property's getter and
 * setter carry the same id, because the invoke kind, not the id, separates them. Most members
 * return other host interfaces, so callers move from here to the definition, faces, bodies or
 * parent component definition and work on from there. NativeObject and ContainingOccurrence tie
 * this object to a BoundaryPatchFeature and to the occurrence that holds it.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("6F18AA5B-56B7-4880-90A5-190322278B8D")]
    public interface BoundaryPatchFeatureProxy
    {
        [DispId(0x7F000003)]
        ObjectTypeEnum Type
        {
            [DispId(0x7F000003), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returned as a bare IDispatch object, so a caller must cast it or use dynamic to reach
        /// its members.
        /// </summary>
        [DispId(0x7F000001)]
        object Application
        {
            [DispId(0x7F000001), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Typed as the ComponentDefinition interface, which gives a route from the feature back to
        /// the definition that owns it.
        /// </summary>
        [DispId(0x7F000002)]
        ComponentDefinition Parent
        {
            [DispId(0x7F000002), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x7F000014)]
        AttributeSets AttributeSets
        {
            [DispId(0x7F000014), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Marshaled as a BSTR in both directions. ExtendedName is a separate, read-only string.
        /// </summary>
        [DispId(0x5000301)]
        string Name
        {
            [DispId(0x5000301), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
            [DispId(0x5000301), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only. The host reports the feature's state here, and nothing in this interface sets
        /// it.
        /// </summary>
        [DispId(0x5000302)]
        HealthStatusEnum HealthStatus
        {
            [DispId(0x5000302), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x5000305)]
        bool Adaptive
        {
            [DispId(0x5000305), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
            [DispId(0x5000305), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// All three flags default to false, so a bare Delete() passes false for consumed sketches,
        /// for dependent features and sketches, and for dependent work features. Each flag has to
        /// be set to true on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5000303)]
        void Delete([In] bool RetainConsumedSketches = false, [In] bool RetainDependentFeaturesAndSketches = false, [In] bool RetainDependentWorkFeatures = false);

        [DispId(0x5000304)]
        Box RangeBox
        {
            [DispId(0x5000304), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x5000306)]
        Faces Faces
        {
            [DispId(0x5000306), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The getter is marked hidden in the type library, so object browsers leave it out, but it
        /// can still be called. SurfaceBodies returns the collection form.
        /// </summary>
        [DispId(0x5000309)]
        SurfaceBody SurfaceBody
        {
            [DispId(0x5000309), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This is a plain on/off switch. GetSuppressionCondition and SetSuppressionCondition
        /// handle suppression tied to a parameter comparison.
        /// </summary>
        [DispId(0x500030A)]
        bool Suppressed
        {
            [DispId(0x500030A), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
            [DispId(0x500030A), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns the style and reports its source through the out parameter, so both values come
        /// back from one call. Like SetRenderStyle it is hidden; Appearance and
        /// AppearanceSourceType are the visible pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x500030B), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RenderStyle GetRenderStyle(out StyleSourceTypeEnum StyleSourceType);
        
        /// <summary>
        /// RenderStyle is an optional VARIANT, so it may be omitted and only the source type is
        /// sent.
        /// </summary>
        [DispId(0x500030D), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetRenderStyle([In] StyleSourceTypeEnum StyleSourceType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RenderStyle);
        
        /// <summary>
        /// The key is marshaled in and out as a SAFEARRAY of unsigned bytes, so the array the
        /// caller passes is replaced by the one the host returns. KeyContext defaults to 0 when
        /// left out.
        /// </summary>
        [DispId(0x7F000016), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetReferenceKey([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] ref byte[] ReferenceKey, [In] int KeyContext = 0);
        [DispId(0x7F000028), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetEndOfPart([In] bool Before);

        /// <summary>
        /// Read-only enumerator of occurrences. RemoveParticipant takes one of those
        /// ComponentOccurrence objects to drop it.
        /// </summary>
        [DispId(0x500030E)]
        ComponentOccurrencesEnumerator Participants
        {
            [DispId(0x500030E), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x500030F)]
        void RemoveParticipant([In, MarshalAs(UnmanagedType.Interface)] ComponentOccurrence Occurrence);

        [DispId(0x5000310)]
        ParametersEnumerator Parameters
        {
            [DispId(0x5000310), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x5000311)]
        bool Shared
        {
            [DispId(0x5000311), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
            [DispId(0x5000311), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns a bool and fills three outputs. Their types match the inputs of
        /// SetSuppressionCondition, so a condition read here can be passed straight back.
        /// Expression is a VARIANT, so its kind is not fixed by this signature.
        /// </summary>
        [DispId(0x5000312), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetSuppressionCondition([Out, MarshalAs(UnmanagedType.Interface)] out Parameter Parameter, out ComparisonTypeEnum ComparisonType, [Out, MarshalAs(UnmanagedType.Struct)] out object Expression);
        [DispId(0x5000313), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSuppressionCondition([In, MarshalAs(UnmanagedType.Interface)] Parameter Parameter, [In] ComparisonTypeEnum ComparisonType, [In, MarshalAs(UnmanagedType.Struct)] object Expression);

        /// <summary>
        /// A read-write flag dispatched like the other boolean properties, with a shared id for get
        /// and put.
        /// </summary>
        [DispId(0x5000314)]
        bool ConsumeInputs
        {
            [DispId(0x5000314), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
            [DispId(0x5000314), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only. OwnedBy returns the owning PartFeature; the two are separate calls and
        /// neither sets the other.
        /// </summary>
        [DispId(0x5000315)]
        bool IsOwnedByFeature
        {
            [DispId(0x5000315), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x5000316)]
        PartFeature OwnedBy
        {
            [DispId(0x5000316), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x5000317)]
        FeatureDimensions FeatureDimensions
        {
            [DispId(0x5000317), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x5000318)]
        SurfaceBodies SurfaceBodies
        {
            [DispId(0x5000318), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ObjectCollection is untyped, so nothing here checks at compile time that its items are
        /// bodies; the host checks them at call time.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5000319)]
        void SetAffectedBodies([In, MarshalAs(UnmanagedType.Interface)] ObjectCollection Bodies);
        
        [DispId(0x500031A)]
        string ExtendedName
        {
            [DispId(0x500031A), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The Asset interface is marshaled both ways. AppearanceSourceType is a separate property,
        /// so the asset and its source are read and set with two calls.
        /// </summary>
        [DispId(0x500031B)]
        Asset Appearance
        {
            [DispId(0x500031B), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
            [DispId(0x500031B), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(0x500031C)]
        AppearanceSourceTypeEnum AppearanceSourceType
        {
            [DispId(0x500031C), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
            [DispId(0x500031C), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only here. It is the same BoundaryPatchDefinition type that the collection's Add
        /// takes and CreateBoundaryPatchDefinition returns.
        /// </summary>
        [DispId(0x5013301)]
        BoundaryPatchDefinition Definition
        {
            [DispId(0x5013301), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns BoundaryPatchFeature, the same type the collection's Add and indexer return, so
        /// this object can be matched with entries from that collection.
        /// </summary>
        [DispId(0x4001431)]
        BoundaryPatchFeature NativeObject
        {
            [DispId(0x4001431), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the ComponentOccurrence that holds this feature. It uses the same interface type
        /// that RemoveParticipant takes.
        /// </summary>
        [DispId(0x4001433)]
        ComponentOccurrence ContainingOccurrence
        {
            [DispId(0x4001433), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
