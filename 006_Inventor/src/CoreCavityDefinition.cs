/*
 * Describes the inputs of a core-cavity feature as a COM dispatch interface with no managed body.
 * Every accessor and Copy is a late-bound call that the application resolves by its DispId, so the
 * get and set of one property must keep the same id. A caller sets the two SurfaceBody inputs, the
 * pull direction, the tolerance and the three collections, and can reach the owning
 * CoreCavityFeature through Parent. Copy returns a CoreCavityDefinition, which can be edited and
 * passed to the feature's Definition setter. The shown code enforces no order among the setters.
 */
namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    ///CoreCavityDefinition represents a definition of CoreCavityFeature. Use it to define the
    ///parameters of CoreCavityFeature
    /// </summary>
    [ComImport()]
    [Guid("6486F293-4BCF-42EA-91A3-08C82ADBED52")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CoreCavityDefinition
    {
        /// <summary>
        /// Returns the Application object.
        /// </summary>
        [DispId(2130706433)]
        object Application
        {
            // Marshaled as IDispatch, so the result arrives as a plain object and must be cast
            // before typed members can be used. It shares its dispatch id with
            // CoreCavityFeature.Application.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706433)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Returns the type of this object as an enum.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            // Read-only, and the ObjectTypeEnum value lets code that holds only a general object
            // tell what kind of object it has.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706435)]
            get;
        }

        /// <summary>
        /// Returns the parent CoreCavityFeature for this CoreCavityDefinition.
        /// </summary>
        [DispId(2130706434)]
        CoreCavityFeature Parent
        {
            // Typed as the feature interface, unlike CoreCavityFeature.Parent, which returns a
            // ComponentDefinition, so a caller can walk from definition to feature to component.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706434)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns or sets the volume shape that defines Core.It should be 'Tool'.
        /// </summary>
        [DispId(84009473)]
        SurfaceBody PartBody
        {
            // Returns the current body as a COM interface reference wrapped for .NET.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009473)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // In-only: the body reference travels to the application and nothing comes back. The
            // setter shares the getter's dispatch id, which is how both reach the same property.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009473)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets collection of faces of fabrication components which should be used
        ///for runoffs calculations.
        /// </summary>
        [DispId(84009474)]
        ObjectCollection RunoffSurfaces
        {
            // ObjectCollection is a general container, so nothing in this declaration restricts
            // which objects it holds.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009474)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Replacing the collection goes through the same dispatch id as reading it.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009474)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets collection of face drafts for extrude up, to, to-all operations e.t.c.
        /// </summary>
        [DispId(84009475)]
        ObjectCollection HolePatches
        {
            // Has the same ObjectCollection shape as RunoffSurfaces, so the element types are not
            // fixed here either.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009475)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009475)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets collection of inserts which should be used as Part Body for CoreCavity.
        /// </summary>
        [DispId(84009476)]
        ObjectCollection Inserts
        {
            // Inserts are passed as a collection, while PartBody takes a single SurfaceBody.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009476)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009476)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets the volume shape that defines Cavity.It should be 'Workpiece'.
        /// </summary>
        [DispId(84009477)]
        SurfaceBody WorkpieceBody
        {
            // WorkpieceBody and PartBody are the two single-body inputs, and Tolerance is
            // described as acting on this one.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009477)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009477)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets Pull Direction.
        /// </summary>
        [DispId(84009478)]
        UnitVector PullDirection
        {
            // Typed as UnitVector, so the value gives only an orientation and carries no length.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009478)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009478)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets tolerance.Core and Cavity may have semantical contradictory body
        ///kinds.This contradiction is resolved by making the output body a void body if input
        ///Core and Cavity are coincident.To avoid this situation and take into account existing
        ///tolerances tolerance shifts the WorkpieceBody.
        /// </summary>
        [DispId(84009479)]
        double Tolerance
        {
            // A plain double marshaled by value, with no range check in this declaration.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009479)]
            get;
            // In-only double: a value such as 0.01 is passed straight through, with no rounding or
            // clamping on this side.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(84009479)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Returns a copy of this CoreCavityDefinition.
        /// </summary>
        [DispId(84009480)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CoreCavityDefinition Copy();
    }
}
