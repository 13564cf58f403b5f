/*
 * Holds the module's static helpers in four groups. The first are copy and construct routines that
 * write into a caller-supplied destination and return it. The second runs module load and unload:
 * a counter, ejx, and a GCHandle slot that holds the current failure message. The third sets up
 * exit-callback lists, and the fourth keeps an owner-counted lock object. The handle slot must be
 * allocated by CreateLanguageSupport before any SetHandleTarget or GetHandleTarget call and freed
 * last by DestroyLanguageSupport. DomainUnload and Cleanup share one rule: only the caller that
 * drops ejx to zero runs hwf.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal unsafe partial class Module1
{
    #region Static Functions
    /// <summary>
    /// Each Construct helper passes the destination, cast to the worker's parameter type, and the
    /// source to a worker routine, then returns the destination so the call can be used as an
    /// expression; the Copy helpers further down do the same without the tag argument.
    /// </summary>
    internal static std.UnitSet* ConstructUnitSet(std.UnitSet* result, std._Exact_args_t tag, std.BoolHandle* _This_arg)
    {
        jbp((std.BoolHandle*)result, _This_arg);
        return result;
    }

    /// <summary>
    /// Copies the 8-byte pointer value itself, not the engine it points to, so afterwards
    /// destination and source refer to the same engine.
    /// </summary>
    internal static std.vx* StoreEnginePointer(std.vx* result, Units.UnitsEngine** _Arg)
    {
        *(long*)result = *(long*)_Arg;
        return result;
    }

    internal static std.mz* ConstructList(std.mz* result, std._Exact_args_t tag, std.AllocatorHolder* _This_arg)
    {
        evm((std.ListHead*)result, (std.ListHead*)_This_arg);
        return result;
    }

    internal static std.ms* ConstructQuantity(std.ms* result, std._Exact_args_t tag, Units.Quantity* _This_arg)
    {
        DivideQuantities((Units.Quantity*)result, _This_arg);
        return result;
    }

    internal static std.mn* ConstructSymbol(std.mn* result, std._Exact_args_t tag, Units.Symbol* _This_arg)
    {
        JoinSymbols((Units.Symbol*)result, _This_arg);
        return result;
    }

    internal static std.mi* ConstructUnit(std.mi* result, std._Exact_args_t tag, Units.Unit* _This_arg)
    {
        DivideUnits((Units.Unit*)result, _This_arg);
        return result;
    }

    internal static std.md* ConstructFactor(std.md* result, std._Exact_args_t tag, Units.Factor* _This_arg)
    {
        DivideFactors((Units.Factor*)result, _This_arg);
        return result;
    }

    internal static std.ly* ConstructDimension(std.ly* result, std._Exact_args_t tag, Units.Dimension* _This_arg)
    {
        MultiplyDimensions((Units.Dimension*)result, _This_arg);
        return result;
    }

    internal static std.ls* ConstructAllocator(std.ls* result, std._Exact_args_t tag, std.AllocatorMover* _This_arg)
    {
        jbj((std.AllocatorBase*)result, (std.AllocatorBase*)_This_arg);
        return result;
    }

    /// <summary>
    /// Reaches the same worker, jbp, as ConstructUnitSet, so both fill the destination the same
    /// way.
    /// </summary>
    internal static std.UnitSetAlt* ConstructUnitSetAlt(std.UnitSetAlt* result, std.BoolHandle* _Arg)
    {
        jbp((std.BoolHandle*)result, _Arg);
        return result;
    }

    /// <summary>
    /// Copies the first 4 bytes of the schema format as an int, with no conversion.
    /// </summary>
    internal static std.OpaqueInt32B* StoreSchemaFormat(std.OpaqueInt32B* result,
        std._Exact_args_t tag, Units.SchemaFormat* _This_arg)
    {
        *(int*)result = *(int*)_This_arg;
        return result;
    }

    internal static std.OpaqueInt64B* ConstructEngine(std.OpaqueInt64B* result,
        std._Exact_args_t tag, Units.UnitsEngine* _This_arg)
    {
        DivideEngines((Units.UnitsEngine*)result, _This_arg);
        return result;
    }

    internal static std.na* CopyList(std.na* result, std.AllocatorHolder* _Arg)
    {
        evm((std.ListHead*)result, (std.ListHead*)_Arg);
        return result;
    }

    internal static std.mt* CopyQuantity(std.mt* result, Units.Quantity* _Arg)
    {
        DivideQuantities((Units.Quantity*)result, _Arg);
        return result;
    }

    internal static std.mo* CopySymbol(std.mo* result, Units.Symbol* _Arg)
    {
        JoinSymbols((Units.Symbol*)result, _Arg);
        return result;
    }

    internal static std.mj* CopyUnit(std.mj* result, Units.Unit* _Arg)
    {
        DivideUnits((Units.Unit*)result, _Arg);
        return result;
    }

    internal static std.me* CopyFactor(std.me* result, Units.Factor* _Arg)
    {
        DivideFactors((Units.Factor*)result, _Arg);
        return result;
    }

    internal static std.lz* CopyDimension(std.lz* result, Units.Dimension* _Arg)
    {
        MultiplyDimensions((Units.Dimension*)result, _Arg);
        return result;
    }

    internal static std.lt* CopyAllocator(std.lt* result, std.AllocatorMover* _Arg)
    {
        jbj((std.AllocatorBase*)result, (std.AllocatorBase*)_Arg);
        return result;
    }

    /// <summary>
    /// Copies the 8 bytes of the double as they are.
    /// </summary>
    internal static std.vy* StoreDouble(std.vy* result, double* _Arg)
    {
        *(double*)result = *_Arg;
        return result;
    }

    internal static std.OpaqueInt32A* CopySchemaFormat(std.OpaqueInt32A* result, Units.SchemaFormat* _Arg)
    {
        *(int*)result = *(int*)_Arg;
        return result;
    }

    internal static std.BlockRho8* CopyEngine(std.BlockRho8* result, Units.UnitsEngine* _Arg)
    {
        DivideEngines((Units.UnitsEngine*)result, _Arg);
        return result;
    }

    /// <summary>
    /// Copies the stored pointer, not the BoolHandle it points to.
    /// </summary>
    internal static std.vm* StoreBoolHandlePointer(std.vm* result, std._Exact_args_t tag, std.BoolHandle** _This_arg)
    {
        *(long*)result = *(long*)_This_arg;
        return result;
    }

    internal static std.wa* StoreByte(std.wa* result, byte* _Arg)
    {
        *(byte*)result = *_Arg;
        return result;
    }

    internal static std.wb* CopyBoolHandlePointer(std.wb* result, std.BoolHandle** _Arg)
    {
        *(long*)result = *(long*)_Arg;
        return result;
    }

    /// <summary>
    /// Copies a single raw byte, so the destination gets exactly the stored bool byte, with no
    /// mapping to 0 or 1.
    /// </summary>
    internal static std.vj* StoreBool(std.vj* result, std._Exact_args_t tag, bool* _This_arg)
    {
        *(byte*)result = *(byte*)_This_arg;
        return result;
    }

    internal static std.wc* CopyBool(std.wc* result, bool* _Arg)
    {
        *(byte*)result = *(byte*)_Arg;
        return result;
    }
    #endregion

    /// <summary>
    /// Always throws, and passes both the primary exception and the nested one to the new
    /// exception.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary " +
            "exception that caused the C++ module to fail to load.\n", innerException,
            nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// InitializeUninitializer passes DomainUnload here, so it runs when the module uninitializer
    /// raises its event.
    /// </summary>
    internal static void RegisterUnloadHandler(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false only when __scrt_native_dllmain_reason is 0 or 1; any other value yields true.
    /// </summary>
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint reason = __scrt_native_dllmain_reason;
        switch (reason)
        {
            case 0:
            case 1:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Ignores the cookie and always returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static int DoNothing(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this reads (hvk() &amp;&amp; !ejw) || (hvl()
    /// &amp;&amp; !ekc &amp;&amp; state is uninitialized); for example, with hvk() true and ejw
    /// false the result is true whatever the second group holds. NativeExitCallback clears ejw and
    /// ekc, which can make this true again.
    /// </summary>
    [SecuritySafeCritical]
    internal static bool IsInitializationNeeded()
    {
        return hvk() && !ejw || hvl() && !ekc &&
            __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
    }

    internal static bool GetStartupFlag()
    {
        return eju;
    }

    /// <summary>
    /// These Reset helpers each put one field back to its start value: 0, false or
    /// Progress.NotStarted. DomainUnload does nothing while RetryCount is 0.
    /// </summary>
    internal static void ResetRetryCount()
    {
        RetryCount = 0;
    }

    internal static void ResetInitState()
    {
        InitState = 0;
    }

    internal static void ResetIsInitialized()
    {
        IsInitialized = false;
    }

    internal static void ResetCurrentProgress()
    {
        CurrentProgress = b.Progress.NotStarted;
    }

    internal static void ResetStartProgress()
    {
        StartProgress = b.Progress.NotStarted;
    }

    internal static void ResetPendingProgress()
    {
        PendingProgress = b.Progress.NotStarted;
    }

    internal static void ResetEndProgress()
    {
        EndProgress = b.Progress.NotStarted;
    }

    /// <summary>
    /// The message is stored in the handle slot before hvo runs, so a later GetHandleTarget on the
    /// same slot names this step.
    /// </summary>
    [SecuritySafeCritical]
    internal static void InitializeDefaultDomain(b.LanguageSupport* languageSupport)
    {
        SetHandleTarget((zq*)languageSupport,
            "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        hvo();
    }

    /// <summary>
    /// The message is set before registration, so a failure while adding DomainUnload is reported
    /// with this text.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void InitializeUninitializer(b.LanguageSupport* languageSupport)
    {
        SetHandleTarget((zq*)languageSupport,
            "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new EventHandler(DomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears ejw. Only when ejz was set do _cexit run, the startup state
    /// return to uninitialized and ejz get cleared. ekc is cleared in every case, and the method
    /// always returns 0.
    /// </summary>
    [SecurityCritical]
    internal static int NativeExitCallback(void* cookie)
    {
        _exit_callback();
        ejw = false;
        if (ejz)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            ejz = false;
        }
        ekc = false;
        return 0;
    }

    /// <summary>
    /// Acts only when RetryCount is nonzero, and Interlocked.Exchange lets just the first caller
    /// that finds InitState at 0 go on, since it leaves 1 behind for everyone after. Then ejx is
    /// decremented and the app exit callback runs; hwf runs only if that decrement reached zero.
    /// For example, with ejx at 2 the count drops to 1 and hwf is skipped.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object sender, EventArgs e)
    {
        if (RetryCount != 0 && Interlocked.Exchange(ref InitState, 1) == 0)
        {
            // The zero test is taken before RunAppExitCallback, so the callback runs for this
            // caller either way, while hwf is left to the caller that drained the counter.
            bool isLastThread = Interlocked.Decrement(ref ejx) == 0;
            RunAppExitCallback();
            if (isLastThread)
            {
                hwf();
            }
        }
    }

    /// <summary>
    /// Undoes the ejx increment made by InitializeLanguageSupport, using the same rule as
    /// DomainUnload that only the caller reaching zero runs hwf. Any failure here is rethrown as a
    /// nested module load exception carrying both the original failure and the new one; the bare
    /// catch covers thrown objects that are not Exception and passes null as the nested one.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void Cleanup(b.LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            bool isLastThread = Interlocked.Decrement(ref ejx) == 0;
            RunAppExitCallback();
            if (isLastThread)
            {
                hwf();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Allocates the message handle slot and returns the same pointer; DestroyLanguageSupport is
    /// the matching release.
    /// </summary>
    [SecurityCritical]
    internal static b.LanguageSupport* CreateLanguageSupport(b.LanguageSupport* languageSupport)
    {
        AllocateHandle((zq*)languageSupport);
        return languageSupport;
    }

    [SecurityCritical]
    internal static void DestroyLanguageSupport(b.LanguageSupport* languageSupport)
    {
        FreeHandle((zq*)languageSupport);
    }

    /// <summary>
    /// The failure message is set first so the catch blocks can read it back. The ejx increment
    /// sits in the finally of an empty try inside a constrained region, so it and flag = true run
    /// together without interruption. flag then tells the catch whether Cleanup must undo the
    /// increment. On failure Cleanup runs first, and if Cleanup throws, its nested exception
    /// replaces the module load exception.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void InitializeLanguageSupport(b.LanguageSupport* languageSupport)
    {
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((zq*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref ejx);
                flag = true;
            }
            // hwc runs only after the counter is raised, so a failure here always passes through
            // Cleanup.
            hwc(languageSupport);
        }
        catch (Exception innerException)
        {
            if (flag)
            {
                Cleanup(languageSupport, innerException);
            }
            ThrowModuleLoadException(GetHandleTarget((zq*)languageSupport), innerException);
        }
        catch
        {
            if (flag)
            {
                Cleanup(languageSupport, null);
            }
            ThrowModuleLoadException(GetHandleTarget((zq*)languageSupport), null);
        }
    }

    /// <summary>
    /// The first 8 bytes at handle hold a GCHandle as an integer, and the target is cast to string,
    /// so it must be a string or null. After FreeHandle the slot is 0, and converting 0 back to a
    /// GCHandle throws InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal static string GetHandleTarget(zq* handle)
    {
        nint numPtr = new IntPtr(*(long*)handle);
        GCHandle gcHandle = (GCHandle)numPtr;
        return (string)gcHandle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing GCHandle while the slot value stays the same, so
    /// AllocateHandle must have filled the slot first.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static zq* SetHandleTarget(zq* handle, string value)
    {
        nint numPtr = new IntPtr(*(long*)handle);
        GCHandle gcHandle = (GCHandle)numPtr;
        gcHandle.Target = value;
        return handle;
    }

    /// <summary>
    /// Frees the GCHandle and then zeroes the slot; a second call on the same slot finds 0 and
    /// throws when converting it.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandle(zq* handle)
    {
        nint numPtr = new IntPtr(*(long*)handle);
        GCHandle gcHandle = (GCHandle)numPtr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and writes its integer value to the slot;
    /// each call needs one matching FreeHandle, or the handle stays allocated.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static zq* AllocateHandle(zq* handle)
    {
        nint numPtr = (nint)GCHandle.Alloc(null);
        *(long*)handle = numPtr;
        return handle;
    }

    /// <summary>
    /// Forwards to the overload that takes a ulong count, widening count from int.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Returns the GCHandle stored in ThreadContext, boxed as a ValueType, or null when
    /// ThreadContext is 0.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static ValueType GetLockHandle()
    {
        if (ThreadContext != 0)
        {
            nint numPtr = new IntPtr(ThreadContext);
            return (ValueType)GCHandle.FromIntPtr(numPtr);
        }

        return null;
    }

    /// <summary>
    /// Clears ThreadContext before handing the new lock object to hws.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void SetLockObject(object value)
    {
        ThreadContext = 0;
        hws(value);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool IsLockHeld()
    {
        return hwt() != null;
    }

    /// <summary>
    /// Creates a fresh lock object and restarts ThreadCount at 0 only when none is present, then
    /// counts this owner; for example, the first call leaves ThreadCount at 1 and a second call at
    /// 2.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void IncrementOwnerCount()
    {
        if (!IsLockHeld())
        {
            SetLockObject(new object());
            ThreadCount = 0;
        }

        ThreadCount++;
    }

    /// <summary>
    /// Each call should match one IncrementOwnerCount; when ThreadCount falls to 0, for example
    /// from 1, hwu runs.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void DecrementOwnerCount()
    {
        ThreadCount--;
        if (ThreadCount == 0)
        {
            hwu();
        }
    }

    /// <summary>
    /// Monitor.Enter throws ArgumentNullException when hwt() returns null, so callers check
    /// IsLockHeld first, as TryEnterLock does.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AcquireLock()
    {
        Monitor.Enter(hwt());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
        Monitor.Exit(hwt());
    }

    /// <summary>
    /// Enters the monitor only when a lock object is present and reports whether it did; a true
    /// result needs a matching ExitAttemptedLock or ReleaseLock.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static bool TryEnterLock()
    {
        bool flag = false;
        if (IsLockHeld())
        {
            AcquireLock();
            flag = true;
        }

        return flag;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool ExitAttemptedLock()
    {
        bool flag = false;
        if (IsLockHeld())
        {
            ReleaseLock();
            flag = true;
        }

        return flag;
    }

    /// <summary>
    /// Counts the caller as an owner, creating the lock object if needed, and returns whether one
    /// is present afterwards; DestroyNonexistantLock is the matching release.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool TryEnterNonexistantLock()
    {
        IncrementOwnerCount();
        return IsLockHeld();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void DestroyNonexistantLock()
    {
        DecrementOwnerCount();
    }

    /// <summary>
    /// On success this sets up the exit list and returns 1; if the lock check fails, nothing is
    /// allocated and it returns 0.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static int _initatexit_m()
    {
        bool value = true;
        int result = 0;
        if (TryEnterNonexistantLock() == value)
        {
            // AllocHGlobal throws OutOfMemoryException rather than returning zero when the 256
            // bytes cannot be obtained. The encoded start pointer goes into both emd and emh, so
            // the list begins empty, and eme records 32.
            IntPtr value2 = Marshal.AllocHGlobal(256);
            emd = (delegate*<void>*)EncodePointer(value2.ToPointer());
            emh = emd;
            eme = 32UL;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Does the same setup for the app-domain list, but returns 1 whether or not the allocation
    /// happened.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static int _initatexit_app_domain()
    {
        bool expected = true;
        if (TryEnterNonexistantLock() == expected)
        {
            nint value = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(value.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32UL;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Takes the low 32 bits of the pointer value as a metadata token and resolves that method in
    /// this module. It returns the method's native entry point; a value that is not a method token
    /// of this module makes ResolveMethodHandle throw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static delegate*<void*> ExtractMetadataTokenValue(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)(void*)methodToken);
        IntPtr functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}

namespace msclr.interop
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    using wchar_t = System.Char;

    /// <summary>
    /// _Needs_Context is one static field shared by every class deriving from context_node_base,
    /// including both string marshalers.
    /// </summary>
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }
}
