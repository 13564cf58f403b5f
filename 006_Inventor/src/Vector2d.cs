/*
 * Declares a late-bound COM dispatch interface for a 2D vector that lives in the host application.
 * .NET callers use it to read and write the vector's coordinates, apply arithmetic and transforms,
 * and run comparisons. Every member is a body-less declaration that the runtime routes through
 * IDispatch by its DispId, so the server computes every result and holds the vector's state.
 * Mutating calls such as ScaleBy, AddVector and Normalize return nothing, so their effect shows
 * only through later reads of X, Y or GetVectorData. Other vectors and the matrix are passed in as
 * COM interface pointers.
 */
namespace Inventor
{
    
    
    /// <summary>
    /// With ComImport and InterfaceIsIDispatch, no vtable layout is assumed: the runtime binds to
    /// the live object by this Guid and invokes each member by its DispId, so the Guid and every
    /// DispId must stay exactly as written or calls fail to bind. DefaultMember names
    /// GetVectorData, which sits at DispId 0, the dispatch default-value slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("GetVectorData")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("CB69F175-558E-11D3-B793-0060B0F159EF")]
    public interface Vector2d
    {
        
        /// <summary>
        /// Coords is marshalled both ways as a SafeArray of VT_R8 doubles. The caller's array goes
        /// in, and whatever array the server hands back replaces the caller's reference. Read the
        /// coordinates from the variable after the call, not from an earlier alias of the array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        void GetVectorData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R8)] ref double[] Coords);
        
        /// <summary>
        /// Uses the same two-way SafeArray marshalling as GetVectorData: the array passed in
        /// carries the coordinates to the server, and the caller's reference may be replaced on
        /// return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111602)]
        void PutVectorData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R8)] ref double[] Coords);
        
        /// <summary>
        /// The getter and setter share one DispId, and dispatch tells them apart as property-get
        /// versus property-put. Reading X and then writing it is therefore two separate COM calls,
        /// with no atomicity between them; the same holds for Y.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67111603)]
        double X
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(67111603)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(67111603)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(67111604)]
        double Y
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(67111604)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(67111604)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Value arrives as a Matrix2d interface pointer. The call returns nothing, so its effect
        /// can be seen only through later reads of X, Y or GetVectorData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111605)]
        void TransformBy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Matrix2d Value);
        
        /// <summary>
        /// Value is a plain double passed by value and nothing here checks its range, so zero or
        /// negative factors reach the server unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111606)]
        void ScaleBy([System.Runtime.InteropServices.In()] double Value);
        
        /// <summary>
        /// The other operand is passed as an interface pointer and the call returns nothing. To
        /// keep this vector's earlier coordinates, read X and Y or call Copy before the call;
        /// SubtractVector follows the same pattern.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111607)]
        void AddVector([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Vector2d Value);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111608)]
        void SubtractVector([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Vector2d Value);
        
        /// <summary>
        /// Returns the server's double unchanged; this declaration sets no unit or sign convention
        /// for the angle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111609)]
        double AngleTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Vector2d Vector);
        
        /// <summary>
        /// Takes no arguments and returns nothing. AsUnitVector is the member that returns a result
        /// object instead, typed as UnitVector2d.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111610)]
        void Normalize();
        
        /// <summary>
        /// Has a getter only, so the length cannot be assigned; changing it has to go through calls
        /// such as ScaleBy or Normalize.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67111611)]
        double Length
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(67111611)]
            get;
        }
        
        /// <summary>
        /// Tolerance is optional with a default of 0d, so C# callers who omit it send exactly 0d
        /// and any other value is sent as given. IsPerpendicularTo and IsEqualTo follow the same
        /// rule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111612)]
        bool IsParallelTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Vector2d Vector, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.DefaultParameterValue(0d)] double Tolerance);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111613)]
        bool IsPerpendicularTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Vector2d Vector, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.DefaultParameterValue(0d)] double Tolerance);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111614)]
        bool IsEqualTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Vector2d Vector, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.DefaultParameterValue(0d)] double Tolerance);
        
        /// <summary>
        /// Both operands stay on the server side; only the resulting double crosses back to the
        /// caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111615)]
        double DotProduct([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Vector2d Vector);
        
        /// <summary>
        /// The result comes back as a UnitVector2d interface pointer rather than a Vector2d, so
        /// callers see only that interface's members on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111616)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        UnitVector2d AsUnitVector();
        
        /// <summary>
        /// Returns a Vector2d interface reference from the server, which the runtime wraps like
        /// every other interface result in this file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67111617)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Vector2d Copy();
    }
}
