/*
 * Exposes the application's flat-pattern bend settings to managed code as a dispatch-only COM
 * interface whose members have no managed bodies. Each property and Copy is reached late-bound by
 * its dispatch ID, so an accessor reaches the application only when its ID matches the one on its
 * property. Enum settings pass as plain values, while the four size settings pass as VARIANTs that
 * the caller boxes and unboxes. Copy returns a separate BendOptions through this same interface,
 * and Parent leads back to the owning object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Provides access to bend options used to calculate a flat pattern.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("CA6A960F-9215-4EF3-AFFC-A90D277BEF4F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface BendOptions
    {
        /// <summary>
        /// Retrieves the type of object.
        /// </summary>
        [DispId(2130706435)]
        ObjectTypeEnum Type
        {
            // The runtime supplies this accessor, and PreserveSig keeps the signature exactly as
            // written, so no managed wrapper code runs around the call.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706435)]
            get;
        }
        /// <summary>
        /// Sets the bend transition. (read/write)
        /// </summary>
        [DispId(151009793)]
        BendTransitionEnum BendTransition
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009793)]
            get;
            // The In marker sends the new value to the application only, and nothing is copied
            // back into the caller's variable.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009793)]
            [param: In]
            set;
        }
        /// <summary>
        /// Sets the bend reflief shape. (read/write)
        /// </summary>
        [DispId(151009794)]
        BendReliefShapeEnum BendReliefShape
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009794)]
            get;
            // No range check happens in managed code, so any integer cast to BendReliefShapeEnum
            // is passed on as it stands.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009794)]
            [param: In]
            set;
        }
        /// <summary>
        /// Sets the bend reflief width. (read/write)
        /// </summary>
        [DispId(151009795)]
        object BendReliefWidth
        {
            // Struct marshalling turns the returned VARIANT into a boxed managed object, so
            // callers must cast the result to the type they expect.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009795)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // The value is marshalled as a VARIANT, so the boxed type the caller chooses, for
            // example a double, travels along with the value.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009795)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Sets the bend reflief depth. (read/write)
        /// </summary>
        [DispId(151009796)]
        object BendReliefDepth
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009796)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // Depth follows the same VARIANT convention as the width but uses its own dispatch ID,
            // so each accessor pair reaches only its own setting.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009796)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Sets the minimum remnant. (read/write)
        /// </summary>
        [DispId(151009797)]
        object MinimumRemnant
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009797)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // A null reference is marshalled here as an empty VARIANT rather than as a number.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009797)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Sets the bend transition arc radius. (read/write)
        /// </summary>
        [DispId(151009798)]
        object BendTransitionArcRadius
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009798)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(151009798)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Retrieves the parent object of the object.
        /// </summary>
        [DispId(2130706434)]
        object Parent
        {
            // IDispatch marshalling returns a late-bound object typed only as object, so the
            // caller must cast it to the parent's interface or call it through dynamic binding.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(2130706434)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Makes an independent copy of the object.
        /// </summary>
        /// <returns>The copied object</returns>      
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(151009799)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BendOptions Copy();
    }
}
