/*
 * Declares the static state and the platform-invoke bindings through which managed code reaches a
 * native units library, the Windows kernel and the C and C++ runtime libraries. Each field carries
 * FixedAddressValueType, which keeps its storage at one address for its whole lifetime, so native
 * code can keep a pointer to it across garbage collections. Each method is an extern entry point.
 * A call goes from managed code through the runtime's marshaler straight to the named export, and
 * raw pointers pass unchanged, so native code reads and writes memory the caller owns. The class
 * has no logic of its own: it enforces no call order, starts up nothing and frees nothing, so all
 * of that falls to the callers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using b;
using std;
using Units;

/// <summary>
/// The class is internal and never instantiated in practice, since every member is static and
/// callers reach it through the type name; making it static would not change how the bindings are
/// called.
/// </summary>
internal class Module1
{
	/// <summary>
	/// A pinned int that starts at 0. This class declares it but never reads or writes it, so any
	/// meaning given to its values comes from the code that assigns them.
	/// </summary>
	[FixedAddressValueType]
	internal static int InitState;

	/// <summary>
	/// StartProgress, EndProgress, CurrentProgress and PendingProgress are four independent
	/// Progress slots, each at its own fixed address. Writing one never affects another, and all
	/// four start at Progress's default value.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress StartProgress;

	[FixedAddressValueType]
	internal static Progress EndProgress;

	/// <summary>
	/// Starts at 0. In unchecked arithmetic, incrementing past int.MaxValue (2147483647) wraps to
	/// -2147483648, so a caller that counts upward here must cap it or test for that wrap.
	/// </summary>
	[FixedAddressValueType]
	internal static int RetryCount;

	/// <summary>
	/// Starts false. The runtime stores a managed bool in one byte, so native code that reads it
	/// through a pointer must read a single byte, not a four-byte BOOL.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsInitialized;

	[FixedAddressValueType]
	internal static Progress CurrentProgress;

	[FixedAddressValueType]
	internal static Progress PendingProgress;

	/// <summary>
	/// Typed as a pointer to a parameterless unmanaged function pointer, so stepping it by one
	/// moves to the next slot of a table of such pointers. It starts null, and it has the same type
	/// as __onexitbegin_app_domain below.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// An untyped native pointer that starts null. The garbage collector never traces what it
	/// points to, so the referenced memory stays alive only as long as native code keeps it alive.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ThreadContext;

	[FixedAddressValueType]
	internal static int ThreadCount;

	/// <summary>
	/// Unsigned 64-bit. A count kept here cannot go negative: in unchecked code, decrementing 0
	/// wraps to 18446744073709551615, so a loop that counts down must stop at zero before it
	/// subtracts.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Shares its type with __onexitend_app_domain. Subtracting two such pointers gives a distance
	/// in slots, not bytes: two addresses 24 bytes apart on a 64-bit process are 3 slots apart.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Reverses EncodePointer. A value encoded in this process decodes back to the original
	/// pointer, so a stored encoded pointer must pass through here before it is called or
	/// dereferenced. StdCall and Cdecl behave the same on 64-bit Windows, so the calling convention
	/// matters only in a 32-bit process.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DecodePointer", ExactSpelling = true)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Returns the pointer combined with a per-process secret, so the result is meaningful only to
	/// DecodePointer in the same process. ReliabilityContract with Cer.Success lets this run inside
	/// a constrained execution region, which the runtime prepares before the region starts.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "EncodePointer", ExactSpelling = true)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// The declarations from here to the end all use Cdecl and SetLastError. After each call,
	/// Marshal.GetLastWin32Error returns the last error the native code left on the thread, until
	/// another such call replaces it. EntryPoint binds the exact decorated export name, so renaming
	/// the managed method never changes which export it calls.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@Dimension@Units@@SAX_N@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DestroyDimension([In][Out] Dimension* p0);

	/// <summary>
	/// The return type is void, so the only effect visible to the caller is whatever the native
	/// routine does to the FactorComponent at p0.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@FactorComponent@Units@@SAX_N@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyFactorComponent([In][Out] FactorComponent* p0);

	/// <summary>
	/// p0 must address a live native Factor. The marshaler forwards any address, null included,
	/// without checking it, and a bad address shows up as an access violation inside native code
	/// rather than as a managed exception.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@Factor@Units@@SAX_N@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyFactor([In][Out] Factor* p0);

	/// <summary>
	/// Attribute order has no effect. SuppressUnmanagedCodeSecurity skips the stack walk for
	/// unmanaged-code permission on each call, which matters only where code access security is
	/// enforced.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@AbsoluteUnitComponent@Units@@SAX_N@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DestroyAbsoluteComponent([In][Out] AbsoluteUnitComponent* p0);

	/// <summary>
	/// [In][Out] on a raw pointer adds no copying: the native routine sees the caller's own
	/// DerivedUnitComponent memory, so any change it makes is there when the call returns.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@DerivedUnitComponent@Units@@SAX_N@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyDerivedComponent([In][Out] DerivedUnitComponent* p0);

	/// <summary>
	/// Takes one PrimitiveUnitComponent address and returns nothing, like the other bindings of
	/// this shape above. The caller keeps ownership of the storage at p0.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@PrimitiveUnitComponent@Units@@SAX_N@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DestroyPrimitiveComponent([In][Out] PrimitiveUnitComponent* p0);

	/// <summary>
	/// p0 lacks the [In][Out] that p1 carries, but both are raw Unit pointers, so they are
	/// marshaled identically as bare addresses. The declaration sets no ownership rule for the
	/// returned Unit address.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Unit@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Unit* MultiplyUnits(Unit* p0, [In][Out] Unit* p1);

	/// <summary>
	/// Passing the same Unit address twice reaches native code twice; nothing on the managed side
	/// records that an object has already been through this call.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@Unit@Units@@SAX_N@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DestroyUnit([In][Out] Unit* p0);

	/// <summary>
	/// Both operands and the result are Unit addresses. Whether the result is new native storage or
	/// one of the operands is not set by this declaration, so the native library's rules decide who
	/// releases it.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Unit@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Unit* DivideUnits([In][Out] Unit* p0, [In][Out] Unit* p1);

	/// <summary>
	/// The additive bindings on the three component kinds share one shape: two operands of one
	/// component type and a result of that same type. The distinct pointer types keep an absolute
	/// component from being passed where a derived or primitive one is expected.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@AbsoluteUnitComponent@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe AbsoluteUnitComponent* AddAbsoluteComponents([In][Out] AbsoluteUnitComponent* p0, [In][Out] AbsoluteUnitComponent* p1);

	/// <summary>
	/// The result is a raw DerivedUnitComponent address from native code. The garbage collector
	/// does not track it, so its lifetime ends only when native code releases it.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@DerivedUnitComponent@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DerivedUnitComponent* AddDerivedComponents([In][Out] DerivedUnitComponent* p0, [In][Out] DerivedUnitComponent* p1);

	/// <summary>
	/// PrimitiveUnitComponent version of the same two-operand shape. A null operand is forwarded
	/// unchanged.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@PrimitiveUnitComponent@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PrimitiveUnitComponent* AddPrimitiveComponents([In][Out] PrimitiveUnitComponent* p0, [In][Out] PrimitiveUnitComponent* p1);

	/// <summary>
	/// Takes a Quantity address and returns nothing. p0 stays owned by the caller, and the call
	/// gives no managed signal of success or failure beyond the thread's last error.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@Quantity@Units@@SAX_N@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyQuantity([In][Out] Quantity* p0);

	/// <summary>
	/// PrefixOrSuffix version of the single-pointer, void-returning shape; p0 must point to a live
	/// native object.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@PrefixOrSuffix@Units@@SAX_N@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyPrefixOrSuffix([In][Out] PrefixOrSuffix* p0);

	/// <summary>
	/// Symbol version of the same shape. As with every binding here, calling it through a dangling
	/// pointer is not caught on the managed side.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@Symbol@Units@@SAX_N@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DestroySymbol([In][Out] Symbol* p0);

	/// <summary>
	/// Dimension operands and result are all raw addresses. Marshal.GetLastWin32Error right after
	/// the call reflects this export, not an earlier one.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Dimension@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Dimension* MultiplyDimensions([In][Out] Dimension* p0, [In][Out] Dimension* p1);

	/// <summary>
	/// Same operand and result types as MultiplyDimensions but a different export, so the two are
	/// not interchangeable even though their signatures match.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Dimension@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Dimension* DivideDimensions([In][Out] Dimension* p0, [In][Out] Dimension* p1);

	/// <summary>
	/// Operands and result are PrefixOrSuffix addresses passed without copying, so both operands
	/// are in whatever state native code leaves them when the call returns.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@PrefixOrSuffix@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe PrefixOrSuffix* MultiplyPrefixes([In][Out] PrefixOrSuffix* p0, [In][Out] PrefixOrSuffix* p1);

	/// <summary>
	/// The subtractive bindings mirror the additive ones for each component kind, each taking two
	/// operands and returning one of the same type.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@AbsoluteUnitComponent@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe AbsoluteUnitComponent* SubtractAbsoluteComponents([In][Out] AbsoluteUnitComponent* p0, [In][Out] AbsoluteUnitComponent* p1);

	/// <summary>
	/// DerivedUnitComponent version of the two-operand shape. Neither operand is copied, so native
	/// changes to either one are seen by the caller.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@DerivedUnitComponent@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe DerivedUnitComponent* SubtractDerivedComponents([In][Out] DerivedUnitComponent* p0, [In][Out] DerivedUnitComponent* p1);

	/// <summary>
	/// PrimitiveUnitComponent version. Its returned address follows the same native ownership rules
	/// as the additive counterpart.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@PrimitiveUnitComponent@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe PrimitiveUnitComponent* SubtractPrimitiveComponents([In][Out] PrimitiveUnitComponent* p0, [In][Out] PrimitiveUnitComponent* p1);

	/// <summary>
	/// Converts UTF-16 text at p2 into bytes at p4 using code page p0. Passing -1 as p3 converts
	/// through the terminating null and counts it, and passing 0 as p5 returns the byte count
	/// needed instead of writing anything: for "abc" with a single-byte code page that count is 4.
	/// A return of 0 means failure, with the reason in the thread's last error.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "WideCharToMultiByte", ExactSpelling = true, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	/// <summary>
	/// Raises a native C++ exception for the object at p0, described by the throw information at
	/// p1. It does not return normally, so code after the call does not run.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_CxxThrowException", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void _CxxThrowException(void* p0, [In][Out] _s__ThrowInfo* p1);

	/// <summary>
	/// The ulong size matches a 64-bit size_t. The returned block is native memory the garbage
	/// collector never sees, so it stays allocated until it goes back to a release routine of the
	/// library that handed it out; mixing heaps of different runtime libraries is undefined.
	/// </summary>
	[DllImport("MSVCP140D.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPEAX_K@Z", SetLastError = true, PreserveSig = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void* AllocateMemory(ulong p0);

	/// <summary>
	/// Releases what the exception-pointer object at p0 holds. Each __ExceptionPtrCopy needs one
	/// matching destroy, so shared exception data is released exactly once.
	/// </summary>
	[DllImport("VCRUNTIME140D.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__ExceptionPtrDestroy", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

	/// <summary>
	/// Takes the block and its size. The size must equal the one requested at allocation. delete
	/// and ReleaseMemory bind the same export of the same library, so either name reaches one
	/// routine.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPEAX_K@Z", SetLastError = true, PreserveSig = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void delete(void* p0, ulong p1);

	/// <summary>
	/// Copies the exception data at p0 into p1. Data copied this way must later go through
	/// __std_exception_destroy so that any message it owns is released once.
	/// </summary>
	[DllImport("VCRUNTIME140D.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__std_exception_copy", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy([In][Out][Optional] __std_exception_data* p0, [In][Out][Optional] __std_exception_data* p1);

	/// <summary>
	/// sbyte* is the managed form of a native char pointer. The bytes are not copied, so the buffer
	/// must stay valid and unmoved for the length of the call.
	/// </summary>
	[DllImport("MSVCP140D.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_Doprint@_Locinfo@std@@QEAAXPEB_WI_N_K_K_JPEAD20@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void FreeString(sbyte* p0);

	/// <summary>
	/// Copies the exception pointer at p1 into the one at p0, after which both refer to the same
	/// exception. Each of them later needs its own __ExceptionPtrDestroy.
	/// </summary>
	[DllImport("VCRUNTIME140D.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__ExceptionPtrCopy", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// Uses the same export name as AllocateMemory but in a different library, so a block from here
	/// must be released through the same library it came from, not the other one.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPEAX_K@Z", SetLastError = true, PreserveSig = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateBlock(ulong p0);

	/// <summary>
	/// Reports an invalid-parameter failure and ends the process instead of returning, so no
	/// statement after a call to it runs.
	/// </summary>
	[DllImport("VCRUNTIME140D.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_invoke_watson", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void _invoke_watson([In][Out][Optional] char* p0, [In][Out][Optional] char* p1, [In][Out][Optional] char* p2, uint p3, ulong p4);

	/// <summary>
	/// SchemaFormat passes by value as its underlying integer, so its managed and native
	/// definitions must number their members the same way or native code receives a different
	/// format.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Factor@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVFactorComponent@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Factor* ParseFactor([In][Out] Factor* p0, [In][Out] BoolHandle* p1, [In][Out] FactorComponent* p2, SchemaFormat p3);

	/// <summary>
	/// Returns a BoolHandle address, the same type as p1. The declaration leaves open whether that
	/// is p1 itself or other native storage.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Factor@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVFactorComponent@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe BoolHandle* FormatFactor([In][Out] Factor* p0, [In][Out] BoolHandle* p1);

	/// <summary>
	/// The result has the type of p1. p0 supplies the Factor it is taken from, and both must stay
	/// valid for the call.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringFactorComponent@Factor@Units@@QEAAAEAV?$vector@PEAVFactorComponent@Units@@@3@AEAV23@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe FactorComponent* GetFactorComponent([In][Out] Factor* p0, [In][Out] FactorComponent* p1);

	/// <summary>
	/// Returns a SchemaFormat by value, so nothing native stays tied to the result; an integer
	/// outside the managed enum's defined members still arrives as that raw number.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaFormat@Factor@Units@@QEAA?AW4SchemaFormat@2@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SchemaFormat GetFactorFormat([In][Out] Factor* p0);

	/// <summary>
	/// Five arguments: four raw addresses of distinct types and a SchemaFormat by value. The
	/// distinct pointer types keep the Unit and EnumHandle arguments from being swapped at compile
	/// time.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Symbol@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Symbol* ParseSymbol([In][Out] Symbol* p0, [In][Out] BoolHandle* p1, [In][Out] Unit* p2, [In][Out] EnumHandle* p3, SchemaFormat p4);

	/// <summary>
	/// Symbol version of the format shape, returning a BoolHandle address of the same type as p1.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Symbol@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe BoolHandle* FormatSymbol([In][Out] Symbol* p0, [In][Out] BoolHandle* p1);

	/// <summary>
	/// Returns a Unit address typed like p1. The Symbol at p0 must be live for the call.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringUnit@Symbol@Units@@QEAAAEAV?$vector@PEAVUnit@Units@@@3@AEAV23@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Unit* GetSymbolUnit([In][Out] Symbol* p0, [In][Out] Unit* p1);

	/// <summary>
	/// The result is typed EnumHandle, like p1; p0 names the Symbol it belongs to.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringSeparator@Symbol@Units@@QEAAAEAVstring_view@std@@AEAV23@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe EnumHandle* GetSymbolEnum([In][Out] Symbol* p0, [In][Out] EnumHandle* p1);

	/// <summary>
	/// The format value comes back by value in a register, so the Symbol at p0 may be released
	/// right after the call without affecting it.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaFormat@Symbol@Units@@QEAA?AW4SchemaFormat@2@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SchemaFormat GetSymbolFormat([In][Out] Symbol* p0);

	/// <summary>
	/// The bool p3 is marshaled as a single byte (U1), matching a native one-byte bool rather than
	/// the default four-byte BOOL. Placement passes by value as its underlying integer.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@PrefixOrSuffix@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe PrefixOrSuffix* ParsePrefix([In][Out] PrefixOrSuffix* p0, [In][Out] BoolHandle* p1, Placement p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// PrefixOrSuffix version of the format shape, returning a BoolHandle address.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringName@PrefixOrSuffix@Units@@QEAAAEAV?$vector@PEAVUnit@Units@@@3@AEAV23@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe BoolHandle* FormatPrefix([In][Out] PrefixOrSuffix* p0, [In][Out] BoolHandle* p1);

	/// <summary>
	/// Returns a Placement enum by value. As with SchemaFormat, the managed numbering must match
	/// the native one.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaFormat@PrefixOrSuffix@Units@@QEAA?AW4Placement@2@XZ", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Placement GetPrefixPlacement([In][Out] PrefixOrSuffix* p0);

	/// <summary>
	/// Without the U1 return marshaling, the marshaler would read a four-byte BOOL and take in
	/// three bytes the native side never set, so a native false could arrive as true.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?IsValid@PrefixOrSuffix@Units@@QEBA_NXZ", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsPrefixSpaced([In][Out] PrefixOrSuffix* p0);

	/// <summary>
	/// p1 and p2 have the same type, so the compiler cannot catch them swapped; argument order is
	/// the only thing that separates them.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Quantity@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Quantity* ParseQuantity([In][Out] Quantity* p0, [In][Out] BoolHandle* p1, [In][Out] BoolHandle* p2, [In][Out] FloatHandle* p3, SchemaFormat p4);

	/// <summary>
	/// Quantity version of the format shape. The result is typed like p1.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@FactorComponent@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe BoolHandle* FormatQuantity([In][Out] Quantity* p0, [In][Out] BoolHandle* p1);

	/// <summary>
	/// A separate export from FormatQuantity with the identical managed signature. Choosing between
	/// them depends on the name alone, not on the types.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Quantity@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe BoolHandle* FormatQuantityValue([In][Out] Quantity* p0, [In][Out] BoolHandle* p1);

	/// <summary>
	/// Returns a FloatHandle address typed like p1, taken from the Quantity at p0.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringSignificand@Quantity@Units@@QEAAAEAV?$vector@UDiu@Units@@@3@AEAV23@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe FloatHandle* GetQuantityValue([In][Out] Quantity* p0, [In][Out] FloatHandle* p1);

	/// <summary>
	/// SchemaFormat for a Quantity, returned by value with no native storage involved.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaFormat@Quantity@Units@@QEAA?AW4SchemaFormat@2@XZ", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe SchemaFormat GetQuantityFormat([In][Out] Quantity* p0);

	/// <summary>
	/// The double p1 passes by value as a 64-bit float, so a value such as 0.5 reaches native code
	/// exactly, while 0.1 reaches it as its nearest binary approximation.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@FactorComponent@Units@@QEAAPEAU12@NAEBVvector@std@@AEBVFactorComponent@2@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe FactorComponent* ParseFactorComponent([In][Out] FactorComponent* p0, double p1, [In][Out] AllocatorHolder* p2);

	/// <summary>
	/// The double result is returned by value in a floating-point register and copied out, so no
	/// native memory remains tied to it. NaN and infinities pass through unchanged.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@FactorComponent@Units@@QEAA?AW4SchemaFormat@2@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double GetFactorComponentExponent([In][Out] FactorComponent* p0);

	/// <summary>
	/// Returns an AllocatorHolder address typed like p1, taken from the FactorComponent at p0.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringFactorComponent@Factor@Units@@SA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVFactorComponent@Units@@@3@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AllocatorHolder* FormatFactorComponent([In][Out] FactorComponent* p0, [In][Out] AllocatorHolder* p1);

	/// <summary>
	/// Three raw addresses of three distinct types, so the compiler rejects any reordering of the
	/// arguments.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@DerivedUnitComponent@Units@@QEAAPEAU12@AEBVvector@std@@AEBVFactorComponent@2@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DerivedUnitComponent* AddDerivedFactor([In][Out] DerivedUnitComponent* p0, [In][Out] AllocatorHolder* p1, [In][Out] FactorComponent* p2);

	/// <summary>
	/// DerivedUnitComponent version of the AllocatorHolder-returning shape.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringFactorComponent@DerivedUnitComponent@Units@@QEAAAEAV?$vector@PEAVFactorComponent@Units@@@3@AEAV23@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AllocatorHolder* FormatDerivedComponent([In][Out] DerivedUnitComponent* p0, [In][Out] AllocatorHolder* p1);

	/// <summary>
	/// The result is typed like p1. p0 is the DerivedUnitComponent it is taken from.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringFactorComponent@DerivedUnitComponent@Units@@QEAAAEAV?$vector@PEAVFactorComponent@Units@@@3@I@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe FactorComponent* GetDerivedFactor([In][Out] DerivedUnitComponent* p0, [In][Out] FactorComponent* p1);

	/// <summary>
	/// The three ParseUnit bindings differ only in the component type of p4 and each binds its own
	/// export, so the component's type alone selects the native routine. Units.System is written in
	/// full because a bare System would name the namespace imported at the top.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@Unit@Units@@QEAAPEAU12@AEBV?$vector@PEAVUnit@Units@@@3@$$QEAV?$vector@PEAVPrefixOrSuffix@Units@@U?$allocator@PEAVPrefixOrSuffix@Units@@@std@@@std@@_N4$$QEAV?$vector@PEAVSymbol@Units@@U?$allocator@PEAVSymbol@Units@@@std@@@3@W4System@2@AEBVPrimitiveUnitComponent@2@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Unit* ParseUnitPrimitive([In][Out] Unit* p0, [In][Out] BoolHandle* p1, [In][Out] BoolHandle* p2, Units.System p3, [In][Out] PrimitiveUnitComponent* p4, SchemaFormat p5);

	/// <summary>
	/// Derived-component version. Units.System passes by value as its underlying integer.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@Unit@Units@@QEAAPEAU12@AEBV?$vector@PEAVUnit@Units@@@3@$$QEAV?$vector@PEAVPrefixOrSuffix@Units@@U?$allocator@PEAVPrefixOrSuffix@Units@@@std@@@std@@_N4$$QEAV?$vector@PEAVSymbol@Units@@U?$allocator@PEAVSymbol@Units@@@std@@@3@W4System@2@AEBVDerivedUnitComponent@2@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Unit* ParseUnitDerived([In][Out] Unit* p0, [In][Out] BoolHandle* p1, [In][Out] BoolHandle* p2, Units.System p3, [In][Out] DerivedUnitComponent* p4, SchemaFormat p5);

	/// <summary>
	/// Absolute-component version of the same six-argument shape.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?InitSchema@Unit@Units@@QEAAPEAU12@AEBV?$vector@PEAVUnit@Units@@@3@$$QEAV?$vector@PEAVPrefixOrSuffix@Units@@U?$allocator@PEAVPrefixOrSuffix@Units@@@std@@@std@@_N4$$QEAV?$vector@PEAVSymbol@Units@@U?$allocator@PEAVSymbol@Units@@@std@@@3@W4System@2@AEBVAbsoluteUnitComponent@2@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Unit* ParseUnitAbsolute([In][Out] Unit* p0, [In][Out] BoolHandle* p1, [In][Out] BoolHandle* p2, Units.System p3, [In][Out] AbsoluteUnitComponent* p4, SchemaFormat p5);

	/// <summary>
	/// Unit version of the format shape, returning a BoolHandle address typed like p1.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@Unit@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe BoolHandle* FormatUnit([In][Out] Unit* p0, [In][Out] BoolHandle* p1);

	/// <summary>
	/// A different export from FormatUnit with the identical managed signature, so only the name
	/// decides which routine is reached.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringDirect@Unit@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe BoolHandle* FormatUnitSymbol([In][Out] Unit* p0, [In][Out] BoolHandle* p1);

	/// <summary>
	/// Returns a Units.System by value; an integer the managed enum does not define still comes
	/// back as that raw value.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaFormatSystem@Unit@Units@@QEAA?AW4System@2@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Units.System GetUnitSystem([In][Out] Unit* p0);

	/// <summary>
	/// Returns a QueryHandle address typed like p1, taken from the Unit at p0.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringUnit@Unit@Units@@QEAAAEAV?$vector@PEAVUnit@Units@@@3@AEAV23@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe QueryHandle* GetUnitQuery([In][Out] Unit* p0, [In][Out] QueryHandle* p1);

	/// <summary>
	/// Returns a ValueHandle address typed like p1. p0 must address a live Unit.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringPrefix@Unit@Units@@QEAAAEAV?$vector@PEAVPrefixOrSuffix@Units@@V?$allocator@PEAVPrefixOrSuffix@Units@@@std@@@std@@AEAV23@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ValueHandle* GetUnitValue([In][Out] Unit* p0, [In][Out] ValueHandle* p1);

	/// <summary>
	/// Returns a WideHandle address typed like p1, taken from the Unit at p0.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringSymbol@Unit@Units@@QEAAAEAV?$vector@PEAVSymbol@Units@@V?$allocator@PEAVSymbol@Units@@@std@@@std@@AEAV23@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe WideHandle* GetUnitWide([In][Out] Unit* p0, [In][Out] WideHandle* p1);

	/// <summary>
	/// SchemaFormat for a Unit, returned by value.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaFormat@Unit@Units@@QEAA?AW4SchemaFormat@2@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SchemaFormat GetUnitFormat([In][Out] Unit* p0);

	/// <summary>
	/// Takes and returns raw addresses. AllocatorMover is the only other type passed, and it
	/// returns from FormatPrimitiveComponent below.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@PrimitiveUnitComponent@Units@@QEAA?AW4SchemaFormat@2@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PrimitiveUnitComponent* ParsePrimitiveComponent([In][Out] PrimitiveUnitComponent* p0, [In][Out] AllocatorMover* p1);

	/// <summary>
	/// Returns an AllocatorMover address typed like p1.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaStringPrimitiveUnitComponent@PrimitiveUnitComponent@Units@@QEAAAEAV?$vector@PEAVPrimitiveUnitComponent@Units@@@3@AEAV23@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AllocatorMover* FormatPrimitiveComponent([In][Out] PrimitiveUnitComponent* p0, [In][Out] AllocatorMover* p1);

	/// <summary>
	/// Dimension version of the parse shape, with SchemaFormat passed by value last.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetString@Dimension@Units@@QEAAAEAV?$basic_string@_WU?$char_traits@_W@std@@V?$allocator@_W@2@@std@@AEBV?$vector@PEAVUnit@Units@@@3@W4SchemaFormat@2@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Dimension* ParseDimension([In][Out] Dimension* p0, [In][Out] BoolHandle* p1, SchemaFormat p2);

	/// <summary>
	/// Returns a BoolHandle address typed like p1, taken from the Dimension at p0.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetStringBase@Dimension@Units@@QEAAAEAV?$basic_string@_WU?$char_traits@_W@std@@V?$allocator@_W@2@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe BoolHandle* FormatDimension([In][Out] Dimension* p0, [In][Out] BoolHandle* p1);

	/// <summary>
	/// SchemaFormat for a Dimension, returned by value.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaFormat@Dimension@Units@@QEAA?AW4SchemaFormat@2@XZ", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe SchemaFormat GetDimensionFormat([In][Out] Dimension* p0);

	/// <summary>
	/// The double p2 passes by value, so later changes to the caller's variable do not reach native
	/// code after the call.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaString@AbsoluteUnitComponent@Units@@QEAAAEAV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe AbsoluteUnitComponent* ParseAbsoluteComponent([In][Out] AbsoluteUnitComponent* p0, [In][Out] BoolHandle* p1, double p2);

	/// <summary>
	/// AbsoluteUnitComponent version of the format shape.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetStringBase@AbsoluteUnitComponent@Units@@QEAA?AV?$pair@Vstring_view@std@@W4SchemaFormat@Units@@@std@@AEBV?$vector@PEAVUnit@Units@@@3@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe BoolHandle* FormatAbsoluteComponent([In][Out] AbsoluteUnitComponent* p0, [In][Out] BoolHandle* p1);

	/// <summary>
	/// Returns a double by value; reading it leaves the component at p0 unchanged on the managed
	/// side.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetSchemaFormat@AbsoluteUnitComponent@Units@@QEAA?AW4SchemaFormat@2@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double GetAbsoluteOffset([In][Out] AbsoluteUnitComponent* p0);

	/// <summary>
	/// The BoolHandle comes first and the engine second. The two pointer types differ, so the
	/// compiler rejects the arguments in the other order.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?Load@UnitsEngine@Units@@QEAAX_NAEBVstring_view@std@@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void LoadUnitsEngine([In][Out] BoolHandle* p0, [In][Out] UnitsEngine* p1);

	/// <summary>
	/// Uses the same export as delete: a sized release whose size must equal the one used at
	/// allocation.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPEAX_K@Z", SetLastError = true, PreserveSig = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void ReleaseMemory(void* p0, ulong p1);

	/// <summary>
	/// Unsized release. The block must come from this same library's allocator, and passing null is
	/// forwarded unchanged.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPEAX@Z", SetLastError = true, PreserveSig = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void ReleasePointer(void* p0);

	/// <summary>
	/// Releases whatever the exception data at p0 owns. Each copy made by __std_exception_copy
	/// needs exactly one call here.
	/// </summary>
	[DllImport("VCRUNTIME140D.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__std_exception_destroy", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __std_exception_destroy([In][Out][Optional] __std_exception_data* p0);

	/// <summary>
	/// The result is a Symbol address of the same type as both operands.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?operator@Symbol@Units@@QEAAAEAV12@AEAV12@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Symbol* CombineSymbols([In][Out] Symbol* p0, [In][Out] Symbol* p1);

	/// <summary>
	/// Quantity operands and result are raw addresses. Neither operand is copied before the call.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?operator@Quantity@Units@@QEAAAEAV12@AEAV12@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Quantity* AddQuantities([In][Out] Quantity* p0, [In][Out] Quantity* p1);

	/// <summary>
	/// Factor version of the two-operand shape.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?operator@Factor@Units@@QEAAAEAV12@AEAV12@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Factor* MultiplyFactors([In][Out] Factor* p0, [In][Out] Factor* p1);

	/// <summary>
	/// Binds an export in the runtime library, not in the units library, even though it takes and
	/// returns Factor addresses.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?assign@?$basic_string@_WU?$char_traits@_W@std@@V?$allocator@_W@2@@std@@QEAAAEAV12@AEBV12@_K1@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Factor* DivideFactors([In][Out] Factor* p0, [In][Out] Factor* p1);

	/// <summary>
	/// Same managed signature as CombineSymbols but a different export, so the two names are not
	/// interchangeable.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?operator@Symbol@Units@@SAAEAV12@AEAVstring@std@@AEAV23@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Symbol* JoinSymbols([In][Out] Symbol* p0, [In][Out] Symbol* p1);

	/// <summary>
	/// Quantity version of the two-operand shape, on a different export from AddQuantities.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?operator@Quantity@Units@@SAAEAV12@AEAV12@0@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe Quantity* DivideQuantities([In][Out] Quantity* p0, [In][Out] Quantity* p1);

	/// <summary>
	/// PrefixOrSuffix version of the two-operand shape.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?operator@PrefixOrSuffix@Units@@QEAAAEAV12@AEAV12@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe PrefixOrSuffix* DividePrefixes([In][Out] PrefixOrSuffix* p0, [In][Out] PrefixOrSuffix* p1);

	/// <summary>
	/// Takes nothing and returns an int, so, unlike its neighbours, it needs no unsafe context.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxQueryExceptionSize", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Takes an untyped pointer and returns an int by value.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxDetectRethrow", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Takes an untyped pointer and an int and returns nothing; the int passes by value.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// Three untyped pointers and an int, returning an int. None of the pointers is copied.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxExceptionFilter", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Ends the process with p0 as its exit code and never returns, so finally blocks still pending
	/// on the calling thread do not run.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ExitProcess", ExactSpelling = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ExitProcess(uint p0);

	/// <summary>
	/// Takes two untyped pointers and returns an int by value.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// UnitsEngine operands and result are raw addresses. The engine objects must stay live for the
	/// whole call.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?operator@UnitsEngine@Units@@QEAAAEAU12@AEAU12@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe UnitsEngine* MultiplyEngines([In][Out] UnitsEngine* p0, [In][Out] UnitsEngine* p1);

	/// <summary>
	/// Same managed signature as MultiplyEngines but a different export.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??4UnitsEngine@Units@@QEAAAEAU01@AEAU01@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe UnitsEngine* DivideEngines([In][Out] UnitsEngine* p0, [In][Out] UnitsEngine* p1);

	/// <summary>
	/// Receives only an engine address and returns one, so any storage the engine needs must
	/// already exist at p0 or come from native code.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??0UnitsEngine@Units@@QEAA@AEAU01@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe UnitsEngine* CreateEngine([In][Out] UnitsEngine* p0);

	/// <summary>
	/// Returns nothing, so the engine at p0 gives no managed-side signal of what it went through.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??1UnitsEngine@Units@@QEAA@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyEngine([In][Out] UnitsEngine* p0);

	/// <summary>
	/// Returns a double by value. The three pointer arguments are read in place without copying, so
	/// they must stay valid until the call returns.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetDomainRatio@UnitsEngine@Units@@QEAANAEBVstring_view@std@@0VNumeric@2@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double ConvertUnits([In][Out] UnitsEngine* p0, [In][Out] BoolHandle* p1, [In][Out] BoolHandle* p2, [In][Out] ListNodeA* p3);

	/// <summary>
	/// Like ConvertUnits but with one BoolHandle, returning a double by value.
	/// </summary>
	[DllImport("ForgeUnits.Native.Wrapper.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetDomainRatio@UnitsEngine@Units@@QEAANAEBVstring_view@std@@UNumericValue@Base@2@@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe double GetConversionFactor([In][Out] UnitsEngine* p0, [In][Out] BoolHandle* p1, [In][Out] ListNodeA* p2);

	/// <summary>
	/// Takes nothing and returns an untyped pointer. PreserveSig passes the native return value
	/// through unchanged.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_getFiberPtrId", SetLastError = true, PreserveSig = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// Runs the C runtime's termination processing without ending the process, so the process keeps
	/// running after the call.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	/// <summary>
	/// Suspends the calling thread for p0 milliseconds: 1500 blocks for about one and a half
	/// seconds, 0 gives up the rest of the time slice, and 0xFFFFFFFF waits forever.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Sleep", ExactSpelling = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// Ends the process abnormally and does not return.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "abort", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void abort();

	/// <summary>
	/// Sets the value the C runtime uses in its stack buffer-overrun checks. Changing it while a
	/// checked function is active would make that function's check fail on return.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__security_init_cookie", SetLastError = true, PreserveSig = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Takes an optional exception-pointers record and returns an int filter result.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __FrameUnwindFilter([In][Out][Optional] _EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Returns the address of a pointer slot rather than the pointer itself, so a caller can read
	/// or replace the stored value through it.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__current_exception_context", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception_context();

	/// <summary>
	/// Ends the program through the C++ termination path and does not return.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "terminate", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// Like __current_exception_context, this returns the address of a pointer slot, one level of
	/// indirection above the stored value.
	/// </summary>
	[DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__current_exception", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void** __current_exception();
}
