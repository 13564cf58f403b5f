/*
 * Declares a late-bound COM binding for a sketch dimension between two sketch points. A caller
 * casts a host object to this interface, and every call goes to the host through IDispatch by
 * dispatch id, so no managed code runs here. Read-only members expose the two points, the
 * orientation, the owning Sketch, the center point, the anchor points and the Parameter. The text
 * position, the Driven flag and two hidden values can also be written back. Delete and
 * FlipDirection act on the host object and return no data.
 */
using System;

namespace Inventor
{
    /// <summary>
    /// Calls go through IDispatch, so members are found by dispatch id and not by position. That is
    /// why declaring Type before Application here has no effect on which member the server runs.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("C173A079-012F-11D5-8DEA-0010B541CAA8")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface TwoPointDistanceDimConstraint
    {
        
        [System.Runtime.InteropServices.DispId(2130706435)]
        ObjectTypeEnum Type
        {
            [System.Runtime.InteropServices.DispId(2130706435)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(2130706433)]
        object Application
        {
            [System.Runtime.InteropServices.DispId(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(2130706434)]
        Sketch Parent
        {
            [System.Runtime.InteropServices.DispId(2130706434)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// TextPoint can be read and written. The getter and setter share one dispatch id, and
        /// IDispatch tells a property get from a property put.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83907841)]
        Point2d TextPoint
        {
            [System.Runtime.InteropServices.DispId(83907841)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The new Point2d is passed in one direction only, as an interface pointer, and the
            // setter returns nothing to the caller.
            [System.Runtime.InteropServices.DispId(83907841)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Driven is a bool with both a get and a put under one dispatch id. Across IDispatch the
        /// value travels inside a VARIANT as a COM boolean.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83907842)]
        bool Driven
        {
            [System.Runtime.InteropServices.DispId(83907842)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(83907842)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Parameter has no setter on this interface, so the value can't be assigned here directly.
        /// The hidden _DisplayValue is the only double this interface can write.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83907843)]
        Parameter Parameter
        {
            [System.Runtime.InteropServices.DispId(83907843)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(83907844)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// This is marshalled as a typed interface, so the returned AttributeSets needs no cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706452)]
        AttributeSets AttributeSets
        {
            [System.Runtime.InteropServices.DispId(2130706452)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ReferenceKey goes both in and out as a SAFEARRAY of unsigned bytes. The caller passes an
        /// array variable by ref and receives the array the host returns. KeyContext is optional in
        /// C# and sends 0 when it is left out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2130706454)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReferenceKey([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In()] int KeyContext = 0);
        
        /// <summary>
        /// _DisplayValue is flagged hidden in the type library. That hides it from type-library
        /// browsers but not from calls: this declaration still invokes it normally.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83907845)]
        double _DisplayValue
        {
            [System.Runtime.InteropServices.DispId(83907845)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Writing _DisplayValue passes a double in by value. It shares the getter's dispatch
            // id, with IDispatch telling the put from the get.
            [System.Runtime.InteropServices.DispId(83907845)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Visible can be read and written, and is hidden in the same way as _DisplayValue. Its
        /// getter and setter share one dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83907846)]
        bool Visible
        {
            [System.Runtime.InteropServices.DispId(83907846)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(83907846)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DimensionCenterPoint is get-only, unlike TextPoint, so it can be read but not assigned
        /// through this interface. The Point2d comes back as a typed interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83907847)]
        Point2d DimensionCenterPoint
        {
            [System.Runtime.InteropServices.DispId(83907847)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// AnchorPoints returns an ObjectCollection rather than a typed list, so this declaration
        /// doesn't state the type of its items.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83907848)]
        ObjectCollection AnchorPoints
        {
            [System.Runtime.InteropServices.DispId(83907848)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// PointOne and PointTwo are get-only SketchPoint references. Which points the dimension
        /// spans can't be changed through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83905793)]
        SketchPoint PointOne
        {
            [System.Runtime.InteropServices.DispId(83905793)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(83905794)]
        SketchPoint PointTwo
        {
            [System.Runtime.InteropServices.DispId(83905794)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Orientation is read-only and returns a DimensionOrientationEnum with no MarshalAs
        /// attribute. The enum crosses IDispatch as its integer value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83905796)]
        DimensionOrientationEnum Orientation
        {
            [System.Runtime.InteropServices.DispId(83905796)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// FlipDirection takes no arguments and returns nothing, so a caller can't learn the
        /// outcome from the call itself. Any change can only be seen by reading properties
        /// afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83905797)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FlipDirection();
    }
}
