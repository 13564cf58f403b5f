/*
 * Declares a late-bound COM dispatch interface for a vertex definition. It exposes the object's
 * type and owning application read-only, and lets callers read and replace its associative ID and
 * position. Each member is dispatched by DispId to the host application, which holds all of the
 * state.
 */
namespace Inventor
{
    
    
    /// <summary>
    /// Binding happens by this Guid and by each DispId rather than by member name or order, so they
    /// must match the host's type library exactly.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("40E01FF0-E437-4C55-83A4-8E3FA8B19225")]
    public interface VertexDefinition
    {
        
        /// <summary>
        /// Has a getter only; the ObjectTypeEnum value it returns comes straight from the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        ObjectTypeEnum Type
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
            get;
        }
        
        /// <summary>
        /// Marshalled as a raw IDispatch and typed as object, so callers must cast it to a known
        /// interface or call it late-bound before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
        object Application
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// A plain int whose getter and setter share one DispId; any int value is sent to the
        /// server unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50430465)]
        int AssociativeID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50430465)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50430465)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Gets and sets a Point interface pointer. Assigning a new Point is a property-put on this
        /// vertex, whereas changing a Point read from the getter is a call on that Point and does
        /// not invoke this setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50430466)]
        Point Position
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50430466)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50430466)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
}
