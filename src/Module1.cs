/*
 * Holds the module-level state and native entry points for a managed add-in that runs inside a
 * native host. It declares a large set of extern functions bound to the host library, adds thin
 * helpers around them, and defines the add-in's entry functions and the load and unload
 * bookkeeping for this mixed module. m_main and m_machines both go through m_CheckLicense before
 * any form opens or the post runs, and m_version echoes only host versions from 2100 to 2199.
 * LoadNativeModule counts loads in ModuleLoadCount; OnDomainUnload and HandleLoadFailureCleanup
 * count them back down and run the exit callbacks. Load-failure text travels through a GCHandle
 * kept in the first eight bytes of a native struct, and nested native startup is tracked in
 * NativeStartupDepth around a lock object obtained from bby.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using EvraZoNet;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one address for the life of the
    /// domain, so native code can hold a pointer to it. OnDomainUnload sets this flag to 1 through
    /// Interlocked.Exchange, so only the first unload that finds it at 0 runs the exit callback and
    /// the count-down. It is an int because Interlocked.Exchange has no bool overload.
    /// ResetShutdownFlag puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ShutdownFlag;
    /// <summary>
    /// PendingProgress, SavedProgress and CurrentProgress work the same way as this field: each one
    /// has its own Reset method that puts it back to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static ModuleLoading.Progress LastProgress;
    [FixedAddressValueType]
    internal static ModuleLoading.Progress PendingProgress;
    /// <summary>
    /// OnDomainUnload does nothing at all while this is 0, not even the shutdown-flag exchange.
    /// ResetUnloadHookCount sets it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int UnloadHookCount;
    /// <summary>
    /// ResetExitRequested sets this back to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool ExitRequested;
    [FixedAddressValueType]
    internal static ModuleLoading.Progress SavedProgress;
    [FixedAddressValueType]
    internal static ModuleLoading.Progress CurrentProgress;
    /// <summary>
    /// End marker of the per-domain exit list. _initatexit_app_domain sets it equal to the begin
    /// pointer, and equal begin and end mean the list holds no entries yet.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Raw GCHandle value. When it is non-null, GetAppDomainValue turns it back into a GCHandle and
    /// returns that boxed; when it is null, the result is null. SetAppDomainValue clears it before
    /// passing the new value to bbx.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* AppDomainHandle;
    /// <summary>
    /// Nesting depth of native startup. IncrementNativeStartup restarts it from 0 whenever
    /// HasSyncObject is false, then adds one. DecrementNativeStartup calls bbz when it falls back
    /// to 0, so every increment needs one matching decrement.
    /// </summary>
    [FixedAddressValueType]
    internal static int NativeStartupDepth;
    /// <summary>
    /// Capacity of the per-domain exit list counted in entries, not bytes: the 256 bytes allocated,
    /// divided by 8-byte function pointers, gives 32.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Start of the per-domain exit list. It is stored in EncodePointer form, so it must go through
    /// DecodePointer before anything reads the entries behind it.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// IsModuleLoaded reports this field.
    /// </summary>
    [FixedAddressValueType]
    internal static bool ModuleLoaded;
    /// <summary>
    /// While this is false and baq() returns true, IsNativeStartupPending reports startup as
    /// pending. ExitNativeRuntime clears it right after _exit_callback.
    /// </summary>
    [FixedAddressValueType]
    internal static bool PerProcessInitialized;
    /// <summary>
    /// Tells ExitNativeRuntime whether to call _cexit and reset the startup state. It is cleared
    /// there, so a second exit skips _cexit.
    /// </summary>
    [FixedAddressValueType]
    internal static bool NativeStartedByModule;
    /// <summary>
    /// One of the three conditions in the second half of IsNativeStartupPending. ExitNativeRuntime
    /// clears it as its last step, whichever branch ran.
    /// </summary>
    [FixedAddressValueType]
    internal static bool NativeInitialized;
    /// <summary>
    /// Number of loads of this module. LoadNativeModule raises it; OnDomainUnload and
    /// HandleLoadFailureCleanup lower it, and whichever decrement reaches 0 also calls bbl. It
    /// changes only through Interlocked, so concurrent loads and unloads do not lose counts.
    /// </summary>
    [FixedAddressValueType]
    internal static int ModuleLoadCount;
    /// <summary>
    /// Read by __scrt_is_safe_for_managed_code, which treats any value above 1 as allowing managed
    /// code and 0 or 1 as not allowing it.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __scrt_native_dllmain_reason;
    /// <summary>
    /// Native startup moves through these three states in order. IsNativeStartupPending treats only
    /// uninitialized as not yet started, and ExitNativeRuntime puts the state back to uninitialized
    /// after _cexit.
    /// </summary>
    internal enum __scrt_native_startup_state { uninitialized, initializing, initialized }
    [FixedAddressValueType]
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    /// <summary>
    /// Start of the module-level exit list that _initatexit_m sets up. It is kept encoded, like the
    /// per-domain list.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_m;
    /// <summary>
    /// End marker of the module-level list. It starts equal to the begin pointer, which means the
    /// list is empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_m;
    /// <summary>
    /// Capacity in entries of the module-level list: 32, for the same 256-byte block that
    /// _initatexit_m allocates.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size;
    /// <summary>
    /// Kernel32 function that reverses EncodePointer using the same per-process value. The
    /// ReliabilityContract lets it be called inside constrained execution regions during load and
    /// shutdown.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer(void* _Ptr);
    /// <summary>
    /// Kernel32 function that encodes a pointer with a per-process value. Both _initatexit methods
    /// store their list begin pointers in this form, never raw.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* EncodePointer(void* _Ptr);
    /// <summary>
    /// These declarations name no library. MethodImpl Unmanaged marks them as native
    /// implementations, and PreserveSig returns the native result unchanged instead of turning it
    /// into an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bcm(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CAtlComModule* bcn(ATL.CAtlComModule* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bco(ATL.CAtlComModule* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcp(ATL.CAtlComModule* p0);
    /// <summary>
    /// Most imports from here on name the host library and use Cdecl, where the caller clears the
    /// arguments. SetLastError makes the runtime keep the Win32 last error after each call for
    /// Marshal.GetLastWin32Error. SuppressUnmanagedCodeSecurity skips the per-call permission stack
    /// walk on the .NET Framework.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcq(ATL.ba* p0, ATL.ba* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcr(ATL.ba* p0);
    /// <summary>
    /// bcs is overloaded by pointer type. C# picks the declaration from the static argument types,
    /// so a char* argument and an sbyte* argument reach different declarations.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcs(ATL.ba* p0, char* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcs(ATL.ba* p0, ATL.ba* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcs(ATL.ba* p0);
    /// <summary>
    /// C runtime invalid-parameter handler that does not return to its caller.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();
    /// <summary>
    /// Frees memory from the C runtime heap, for example the buffer that _dupenv_s fills in.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);
    /// <summary>
    /// The __Cxx entries belong to the C++ exception-handling runtime. Their exception objects and
    /// records pass through untyped as void*.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();
    /// <summary>
    /// Win32 LocalFree returns null on success and gives the handle back on failure.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LocalFree(void* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* bct(ulong p0);
    /// <summary>
    /// Frees a BSTR made by SysAllocString or SysAllocStringByteLen. The char* is the BSTR itself,
    /// which points just past its length prefix.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SysFreeString(char* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AfxThrowArchiveException(int p0, char* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowMemoryException();
    /// <summary>
    /// Returns the address of the calling thread's errno. SafeMemoryCopy writes through it before
    /// it reports a bad argument.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* _errno();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    /// <summary>
    /// Copies p1 bytes, not characters, from the sbyte buffer into a new BSTR. With a null source
    /// it allocates that many bytes and leaves them unset.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowInvalidArgException();
    /// <summary>
    /// Sized and unsized delete. AssignBstr uses the sized form with the same 24 bytes it
    /// allocated; FreeMemory uses the unsized form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint bcu(CArchive* p0, void* p1, uint p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcv(CArchive* p0, void* p1, uint p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong bcw(CArchive* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcx(CArchive* p0, ulong p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcy(sbyte* p0);
    /// <summary>
    /// The @ lets the C# keyword new serve as the method name. AssignBstr asks it for a 24-byte
    /// block and checks the result for null before constructing into it.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0);
    /// <summary>
    /// Takes an HRESULT. AssignBstr calls it when no data block could be built.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _com_issue_error(int p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);
    /// <summary>
    /// Copies p2 bytes and allows source and destination to overlap. SafeMemoryCopy calls it only
    /// after its size and null checks pass.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcz(void* p0, ulong p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcz(void* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double length_gt(gt* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eval_gt_pt(gt* p0, double p1, p_2d* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bda(Cnc.Tool.TlID* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Cnc.Tool.TlAssembly* bdb(Cnc.Tool.TlAssembly* p0, Cnc.Tool.TlAssembly* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdc(Cnc.Tool.TlAssembly* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bdd(ATL.ba* p0, char* p1, int p2);
    /// <summary>
    /// MarshalAs U2 sends the char as one 16-bit unit, matching a native wide character rather than
    /// a narrow one.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bdd(ATL.ba* p0, [MarshalAs(UnmanagedType.U2)] char p1, int p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bde(ATL.ba* p0, char* p1, char* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bde(ATL.ba* p0, [MarshalAs(UnmanagedType.U2)] char p1, [MarshalAs(UnmanagedType.U2)] char p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bdf(ATL.ba* p0, sbyte* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bdf(ATL.ba* p0, char* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bdf(ATL.ba* p0, ATL.bb* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcq(ATL.ba* p0, sbyte* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcs(ATL.ba* p0, sbyte* p1);
    /// <summary>
    /// MarshalAs U1 on the return reads a one-byte native bool instead of the four-byte BOOL the
    /// marshaller assumes by default. The other U1 returns and U1 bool parameters below follow the
    /// same rule.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bdg(ATL.bb* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bdh(ATL.bb* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* bdi(ATL.bb* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* bdj(ATL.bb* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* bdk(ATL.ba* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcs(ATL.ba* p0, ATL.IAtlStringMgr* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdl(ATL.bb* p0, char* p1, int p2, char* p3, int p4);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bdm(char* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdn(char* p0, ATL.CAtlTransactionManager* p1);
    /// <summary>
    /// C runtime lookup of the environment variable named by p2. It stores a newly allocated copy
    /// in *p0 and its size in *p1, and that copy must later be passed to free.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _dupenv_s(sbyte** p0, ulong* p1, sbyte* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CMastercamInterface* GetApp();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int get_level_number_from_name(char* p0);
    /// <summary>
    /// _wtol, like _wtoi further on, returns 0 when the text does not start with a number. A 0
    /// result therefore cannot tell the text "0" from unreadable input.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _wtol(char* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe op_group* OMgetActiveMachineGroup([MarshalAs(UnmanagedType.U1)] bool p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void get_ent_assoc(DB_LIST_ENT** p0, DB_LIST_ENT** p1, ent* p2, int p3, bool* p4);
    /// <summary>
    /// Win32 ini writer for a whole section: the section name, a block of key=value strings that
    /// ends with two nulls, and the file name.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WritePrivateProfileSectionW(char* p0, char* p1, char* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void get_ent(DB_LIST_ENT** p0, DB_LIST_ENT** p1, ent* p2, short p3, int p4, bool* p5);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void set_level_visible(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    /// <summary>
    /// Win32 CopyFileW: a nonzero third argument makes the copy fail when the target file already
    /// exists. It returns nonzero on success.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CopyFileW(char* p0, char* p1, int p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int feof(_iobuf* p0);
    /// <summary>
    /// Win32 CreateProcessW. The command line in p1 must be writable, because the call may change
    /// it, and the process and thread handles returned in p9 belong to the caller to close.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CreateProcessW(char* p0, char* p1, _SECURITY_ATTRIBUTES* p2, _SECURITY_ATTRIBUTES* p3, int p4, uint p5, void* p6, char* p7, _STARTUPINFOW* p8, _PROCESS_INFORMATION* p9);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ltool_manager(Cnc.Tool.LATHETOOL* p0, short p1, DB_LIST_ENT** p2, bool* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsMetric();
    /// <summary>
    /// MFC message box taking the text, the style flags and a help context id. It returns the id of
    /// the button pressed.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AfxMessageBox(char* p0, uint p1, uint p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CStdioFile* bdp(CStdioFile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdq(CStdioFile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool pt_equal(p_3d* p0, p_3d* p1);
    /// <summary>
    /// C runtime open of a wide-character path with a wide mode string. It returns null on failure,
    /// and the stream must be closed with fclose.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _iobuf* _wfopen(char* p0, char* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void get_sim_ver_lev(short* p0);
    /// <summary>
    /// Win32 DeleteFileW returns nonzero on success and 0 on failure.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteFileW(char* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool op_is_lathe(short p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TpGrpList* bdr(TpGrpMgr* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetLicenseNumber();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void UpdateLevelsManager();
    /// <summary>
    /// Allocates a BSTR copy of a null-terminated wide string. The result goes to SysFreeString.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* SysAllocString(char* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* bds(sbyte* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CStringArray* bdt(CStringArray* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdu(CStringArray* p0, long p1, long p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdv(CStringArray* p0, long p1, ATL.ba* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdw(CStringArray* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bdx(Cnc.Tool.TlID* p0, Cnc.Tool.TlID* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bdy(ATL.ba* p0, Cnc.Tool.TpToolList* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.eg* bdz(std.eg* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Cnc.Tool.TpPartToolList* bea(Cnc.Tool.TpPartToolList* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void beb(Cnc.Tool.TpPartToolList* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bec(Cnc.Tool.TpPartToolList* p0, Cnc.Tool.TlID* p1, std.ea* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.dv* bed(Cnc.Tool.TpPartToolList* p0, std.dv* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CFileFind* bee(CFileFind* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bef(CFileFind* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void beg(CFileFind* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void parse_reals(char* p0, short p1, double* p2, short* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool beh(CCNCControl* p0, ATL.ba* p1, ATL.ba* p2, short* p3, short* p4, short* p5, CtrlDefLoadData p6);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bei(CCNCControl* p0, file_postlist_ctrl* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CCNCControl* bej(CCNCControl* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bek(CCNCControl* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fclose(_iobuf* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe op_group* bel(TpGrpList* p0, int p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void tp_get_all(int p0, ent* p1, ent_tp** p2, int* p3, bool* p4, [MarshalAs(UnmanagedType.U1)] bool p5);
    /// <summary>
    /// Returns the BSTR length in characters, taken from its prefix, so embedded nulls are counted.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SysStringLen(char* p0);
    /// <summary>
    /// C runtime mkdir for a wide path. It returns 0 on success, and -1 with errno set on failure,
    /// including when the folder already exists.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _wmkdir(char* p0);
    /// <summary>
    /// Win32 ini writer taking the section, key, value and file. A null key removes the whole
    /// section, and a null value removes just that key.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WritePrivateProfileStringW(char* p0, char* p1, char* p2, char* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int get_int(char* p0, short* p1, bool* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWnd* bem(HWND__* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ben(MCFile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int beo(ATL.ba* p0, char* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcs(ATL.ba* p0, sbyte* p1, ATL.IAtlStringMgr* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool ReplaceTpGroupMachineDef(op_group** p0, char* p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3, CWnd* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe MCFile* bep(MCFile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe op_group* list_grp_add_empty(char* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, short p3, byte p4, [MarshalAs(UnmanagedType.U1)] bool p5, bool* p6);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void save_db(MCFile* p0, [MarshalAs(UnmanagedType.U1)] bool p1, bool* p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* PostProcFileStr(op_group* p0, char* p1, char* p2, char* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void beq(CCNCControl* p0, dx* p1, int* p2, [MarshalAs(UnmanagedType.U1)] bool p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VerifyAndReplaceTpGroupMachineDef(op_group** p0, CWnd* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint ber(SysFile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IDArray* bes(IDArray* p0, [MarshalAs(UnmanagedType.U1)] bool p1, dp.SortMode p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bet(IDArray* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long beu(dp* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* bev(dp* p0, long p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe operation* bew(TpOpList* p0, int p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bex(TpOpList* p0, IDArray* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Cnc.Tool.TpPartOpList* bey(TpOpMgr* p0);
    /// <summary>
    /// p1 is the destination size in characters, including the terminating null. A source that does
    /// not fit is an error, not a truncation.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int wcscpy_s(char* p0, ulong p1, char* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short add_curve_to_chain(ent* p0, short p1, [MarshalAs(UnmanagedType.U1)] bool p2, short p3, CHAIN* p4, CHAIN_ENT** p5, int p6);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GetToolsUsed(ToolsUsed* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void repaint_graphics();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short RecordBoundaries_Add_Chain(sbyte* p0, sbyte* p1, int p2, CHAIN** p3, [MarshalAs(UnmanagedType.U1)] bool p4);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ToolsUsed* bez(ToolsUsed* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfa(ToolsUsed* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void operation_manager(operation* p0, short p1, DB_LIST_ENT** p2, bool* p3);
    /// <summary>
    /// Win32 ini reader taking the section, key, default, buffer, buffer size in characters and
    /// file. It returns the number of characters copied, not counting the terminating null.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetPrivateProfileStringW(char* p0, char* p1, char* p2, char* p3, uint p4, char* p5);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _wtoi(char* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bfb(ATL.ba* p0, ATL.ba* p1, int p2, int p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bfb(ATL.ba* p0, ATL.ba* p1, int p2);
    /// <summary>
    /// Returns the current time in seconds since the C runtime epoch, and also writes it to *p0
    /// when p0 is not null.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long _time64(long* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfc(CStdioFile* p0, char* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfd(CStdioFile* p0, ATL.ba* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfe(CStdioFile* p0, char* p1, uint p2, CFileException* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bff(CStdioFile* p0);
    /// <summary>
    /// Fills the tm at p0 from the 64-bit time at p1, in UTC. It returns 0 on success.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _gmtime64_s(tm* p0, long* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bfg(ATL.ba* p0, ATL.ba* p1, int p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bfh(ATL.ba* p0, ATL.ba* p1, int p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcq(ATL.ba* p0, char* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bcs(ATL.ba* p0, [MarshalAs(UnmanagedType.U2)] char p1, int p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfi(ATL.bb* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.bb* bfj(ATL.bb* p0, ATL.IAtlStringMgr* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void run_post_exe_dll(char* p0, char* p1, char* p2, char* p3);
    /// <summary>
    /// m_CheckLicense calls this twice with the same CLicense and product id. p2 receives a message
    /// string, and the result decides whether the licence dialog opens.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bfk(CLicense* p0, int p1, ATL.ba* p2);
    /// <summary>
    /// MFC accessor for the string manager that CString instances use for their buffers.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short get_ent_from_eptr(DB_LIST_ENT* p0, ent* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool delete_ent(DB_LIST_ENT* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, bool* p4, [MarshalAs(UnmanagedType.U1)] bool p5);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DB_LIST_ENT* sld_new_primitive(SLD_PRIMITIVE_PARAMS* p0, char* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int select_ents(char* p0, int p1, bool* p2, MC_PRESEL p3, DB_LIST_ENT*** p4, int* p5, [MarshalAs(UnmanagedType.U1)] bool p6);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe tagOFNW* bfl(CFileDialog* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CFileDialog* bfm(CFileDialog* p0, int p1, char* p2, char* p3, uint p4, char* p5, CWnd* p6, uint p7, int p8);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfn(CFileDialog* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long bfo(CFileDialog* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxResumeWindow(int p0, int p1);
    /// <summary>
    /// Win32 Sleep: p0 is in milliseconds, and 0 gives up the rest of the time slice.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cleartextall();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void set_clr_sel_bits_all(short p0, short p1, short p2, short p3, int p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void wr_stl(double p0, SysFile* p1, char* p2, int p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void get_visible_levels(int* p0, int* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SysFile* bfp(SysFile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfq(SysFile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bfr(SysFile* p0, ATL.ba* p1, ATL.ba* p2, int p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AfxSuspendWindow(CWnd* p0, int p1, int p2, CWnd* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfs(Plane* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void append_chain(CHAIN** p0, CHAIN* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool sld_extrude_from_chain(CHAIN* p0, SLD_EXTRUDE_PARAMS* p1, int p2, int* p3, char* p4);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void get_raw_ent([MarshalAs(UnmanagedType.U1)] bool p0, DB_LIST_ENT** p1, DB_LIST_ENT** p2, ent* p3, short p4, int p5, bool* p6);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bft(PlaneBase* p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool stock_ok([MarshalAs(UnmanagedType.U1)] bool p0, op_group* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void view_to_world(p_3d* p0, short p1, p_3d* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Plane* bfu(Plane* p0, P3D* p1, PlaneType p2, int* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void store_ent(ent* p0, DB_LIST_ENT** p1, short p2, byte p3, int p4, attributes p5, bool* p6);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe P3D* bfv(P3D* p0, p_3d* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfw(P3D* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe P3D* bfx(P3D* p0, P3D* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe P3D* bfy(P3D* p0, P3D* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ba* bfz(Cnc.Tool.TlObject* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* bga(Cnc.Tool.TlObject* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* bgb(Cnc.Tool.TlTool* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* bgc(Cnc.Tool.TlTool* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TlDisplayType* bgd(Cnc.Tool.TlTool* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bge(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgf(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgg(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgh(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgi(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgj(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TlShankType* bgk(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgl(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgm(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* bgn(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short* bgo(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgp(Cnc.Tool.TlToolBarrelMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgq(Cnc.Tool.TlToolBarrelMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* bgr(Cnc.Tool.TlToolDrill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* bgs(Cnc.Tool.TlToolDrill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* bgt(Cnc.Tool.TlToolBoring* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TlRadiusType* bgu(Cnc.Tool.TlToolBoring* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgv(Cnc.Tool.TlToolCenterDrill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgw(Cnc.Tool.TlToolCenterDrill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* bgx(Cnc.Tool.TlToolEndmill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bgy(Cnc.Tool.TlToolEndmill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TlCornerType* bgz(Cnc.Tool.TlToolEndmill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bha(Cnc.Tool.TlToolEndmill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bhb(Cnc.Tool.TlToolReamer* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TlCornerType* bhc(Cnc.Tool.TlToolSlotMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bhd(Cnc.Tool.TlToolSlotMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double bhe(Cnc.Tool.TlToolSlotMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* bhf(Cnc.Tool.TlToolThreading* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bhg(Cnc.Tool.TlProfile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bhh(Cnc.Tool.TlMgr* p0, int* p1, std.ea* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ds* bhi(Cnc.Tool.TlAssembly* p0, std.ds* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.dr* bhj(Cnc.Tool.TlAssembly* p0, std.dr* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TlRadiusType bhk(Cnc.Tool.TlToolEndmill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ex* bhl(Cnc.Tool.TlAssemblyItem* p0, std.ex* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Cnc.Tool.TlProfile* bhm(Cnc.Tool.TlProfile* p0, std.eu* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Cnc.Tool.TlProfile* bhm(Cnc.Tool.TlProfile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bhn(Cnc.Tool.TlProfile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.eu* bho(Cnc.Tool.TlProfile* p0, std.eu* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bhp(Cnc.Tool.TlProfile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bhq(Cnc.Tool.TlProfile* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bhr(Cnc.Tool.TlProfile* p0, double p1, std.dt* p2, std.dt* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bhs(Cnc.Tool.TlProfile* p0, double p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bht(Cnc.Tool.TlToolMill* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.du* bhu(std.du* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void tool_manager(tp_tool* p0, short p1, DB_LIST_ENT** p2, bool* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void free_tools();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double InchToMm(double p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short get_gt_endpoints(gt* p0, p_2d* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void load_lathe_tool(char* p0, int p1, tp_ent** p2, int* p3, bool* p4);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Plane* bhv(MastercamPlanes* p0, Plane* p1, PlaneType p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* PowerLibraryStr(op_group* p0, char* p1, char* p2, char* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* ToolLibraryStr(op_group* p0, char* p1, char* p2, char* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* OpLibraryStr(op_group* p0, char* p1, char* p2, char* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* MatlLibraryStr(op_group* p0, char* p1, char* p2, char* p3);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bhh(Cnc.Tool.TlMgr* p0, int* p1, std.fg* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bhw(TpGrpList* p0, fh* p1);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bhx(TpGrpList* p0, int p1, fi* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();
    /// <summary>
    /// Runs the C runtime's exit-time cleanup without ending the process. ExitNativeRuntime calls
    /// it only when this module started the native runtime.
    /// </summary>
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();
    internal static unsafe void ReleaseCObject(CObject* e) { }
    internal static unsafe void SerializeCObject(CObject* e, CArchive* ar) { }
    /// <summary>
    /// Passes the pointer to the unsized delete, so it fits only blocks whose size need not be
    /// supplied.
    /// </summary>
    internal static unsafe void FreeMemory(void* p) { delete(p); }
    internal static unsafe void DestroyCObject(CObject* e) { }
    internal static unsafe void DumpCObject(CObject* e, CDumpContext* dc) { }
    /// <summary>
    /// &amp;ata takes an unmanaged function pointer to the static extern, and _atexit_m adds it to
    /// the module-level exit list to run when that list is processed.
    /// </summary>
    internal static unsafe void RegisterAtExit() { _atexit_m(&ata); }
    /// <summary>
    /// Bounds-checked copy that returns 0 on success or an errno value. Each failure also sets
    /// errno and calls the invalid-parameter handler before it returns. The checks run in a fixed
    /// order: zero length, then null destination, then null source, then size.
    /// </summary>
    internal static unsafe int SafeMemoryCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero-length copy succeeds before any pointer is checked, so (null, 0, null, 0) returns
        // 0 and touches nothing.
        if (_SourceSize == 0UL)
        {
            return 0;
        }
        // A null destination sets errno to 22, runs the handler, and returns the same 22.
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // A null source gets the same treatment and the same value as a null destination.
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Both sizes are byte counts. Example: a 16-byte destination and a 20-byte source give 34
        // and copy nothing; 16 and 16 pass and reach memmove.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove is used so that overlapping buffers still copy correctly.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// The _bstr_t is read as a single pointer to its shared data block. atu receives that block
    /// and the pointer is then cleared, so a second call finds null and does nothing.
    /// </summary>
    internal static unsafe void ReleaseBstr(_bstr_t* e)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)e;
        if (data != null)
        {
            atu(data);
            *(_bstr_t.Data_t**)e = null;
        }
    }
    /// <summary>
    /// Builds a new shared data block for e from e and s and installs it in e, releasing e's old
    /// block. It returns e so calls can be chained.
    /// </summary>
    internal static unsafe _bstr_t* AssignBstr(_bstr_t* e, _bstr_t* s)
    {
        _bstr_t.Data_t* data;
        // 24 is both the size allocated here and the size handed to the sized delete below, so the
        // two numbers must stay equal.
        _bstr_t.Data_t* block = (_bstr_t.Data_t*)@new(24UL);
        // Tells the finally block whether att returned normally; until then the raw block still
        // belongs to this method.
        bool constructed = false;
        try
        {
            // A null allocation skips att and leaves data null, which leads to _com_issue_error
            // below.
            if (block != null)
            {
                data = att(block, e, s);
            }
            else
            {
                data = null;
            }
            constructed = true;
        }
        finally
        {
            // If att throws, constructed is still false, so the raw block is freed before the
            // exception leaves this method. On a normal return, ownership has passed to data.
            if (!constructed)
            {
                delete(block, 24UL);
            }
        }
        if (data == null)
        {
            // Reached only when the allocation gave null, because a throwing att never gets this
            // far. The fixed HRESULT is passed as it stands.
            _com_issue_error(-2147024882);
        }
        // The old block is released only after the new one is built, so att can still read e's
        // current data, even when e and s are the same object.
        _bstr_t.Data_t* previous = *(_bstr_t.Data_t**)e;
        if (previous != null)
        {
            atu(previous);
            *(_bstr_t.Data_t**)e = null;
        }
        *(_bstr_t.Data_t**)e = data;
        // Returning e lets a caller use the assignment result directly.
        return e;
    }
    internal static unsafe void ReleaseStdDq(std.dq* e) { auj(e); }
    internal static unsafe void ReleaseStdDv(std.dv* e) { auk(e); }
    /// <summary>
    /// Version handshake. Any version from 2100 to 2199 is echoed back and anything else is
    /// answered with 2100. Example: 2105/100 is 21, so 2105 comes back; 2200/100 is 22, so 2100
    /// comes back. Integer division truncates toward zero, so -2150 gives -21 and also returns
    /// 2100.
    /// </summary>
    internal static int m_version(int pVersion)
    {
        int version = 2100;
        if (pVersion / 100 == 21)
        {
            version = pVersion;
        }
        return version;
    }
    /// <summary>
    /// Returns 0 for every notify code and ignores it.
    /// </summary>
    internal static int m_notify(int notify_code) { return 0; }
    internal static int m_close(int not_used) { return 0; }
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void atu(_bstr_t.Data_t* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _bstr_t.Data_t* att(_bstr_t.Data_t* p0, _bstr_t* p1, _bstr_t* p2);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void auj(std.dq* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void auk(std.dv* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ayw(std.et* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ayy(std.eu* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ata();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _atexit_m(delegate*<void> p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _app_exit_callback();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _exit_callback();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool baq();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool bar();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void bau();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bbi(ModuleLoading.LanguageSupport* p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void bbl();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void bbx(object p0);
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern object bby();
    [DllImport("Mastercam", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void bbz();
    /// <summary>
    /// Forwards the window handle to bem and returns its CWnd pointer unchanged.
    /// </summary>
    internal static unsafe CWnd* GetWndFromHandle(HWND__* e) { return bem(e); }
    /// <summary>
    /// Used as the product name passed to the licence form and as the caption of the licence
    /// failure message.
    /// </summary>
    internal const string m_pProductName = "Dorvabex";
    /// <summary>
    /// Passed to bfk on both licence attempts and to the licence form, so all of them refer to the
    /// same product.
    /// </summary>
    internal const int m_pProductId = 1;
    /// <summary>
    /// The host's licence check. When it fails the licence dialog opens; codes entered with OK
    /// are kept in the ini, where the check reads them, and the check runs once more. A second
    /// failure shows the check's message.
    /// </summary>
    internal static unsafe bool m_CheckLicense()
    {
        // One local is passed by address to both bfk calls, so the retry reuses the same object.
        CLicense license;
        // The message comes back as a CString, whose only member is its text pointer.
        char* message = null;
        // The address of the char* local stands in for the CString, so after the call message
        // points at whatever text bfk stored there. A true result returns at once, without any
        // dialog.
        if (bfk(&license, m_pProductId, (ATL.ba*)&message)) return true;
        // GetLicenseNumber returns a uint that is cast to int, so values above 2147483647 reach
        // the form as negative numbers; for example, 4294967295 becomes -1.
        CFormLicense form = new CFormLicense(m_pProductName, m_pProductId, (int)GetLicenseNumber());
        // ShowDialog blocks until the form closes, however it was closed; the code below then
        // checks whether a code was entered.
        form.ShowDialog();
        // Only a non-null m_pCode1 leads to writing. m_pCode2 is then written alongside it without
        // a check of its own.
        if (form.m_pCode1 != null)
        {
            CIniFile.m_SetValueString("license", "code1", form.m_pCode1);
            CIniFile.m_SetValueString("license", "code2", form.m_pCode2);
        }
        // Cleared so that the text shown below comes only from the second call and not from the
        // first.
        message = null;
        // The second attempt runs after the ini write, so newly stored codes are in place before
        // it runs.
        if (bfk(&license, m_pProductId, (ATL.ba*)&message)) return true;
        // new string from a null char* gives an empty string, so a failure that sets no text shows
        // an empty message box with the product name as its caption.
        MessageBox.Show(new string(message), m_pProductName);
        return false;
    }
    /// <summary>
    /// Entry for posting: behind the licence check, the dialog when show-interface is on, else
    /// the post runs at once with the paths the dialog would show.
    /// </summary>
    internal static int m_main(int not_used)
    {
        // A failed licence check also returns 0, so the host gets the same result from every path
        // through this method.
        if (!m_CheckLicense()) return 0;
        // Any nonzero ini value opens the header form and returns without posting from here. A
        // value of 0 runs the post directly.
        if (CIniFile.m_GetValueInt("startup", "show-interface") != 0)
        {
            new CFormHeader().ShowDialog();
            return 0;
        }
        // m_Init runs before the four path fields are read and passed to m_RunPost in the order it
        // takes them.
        CDorvabex pDorvabex = new CDorvabex();
        pDorvabex.m_Init();
        if (!pDorvabex.m_RunPost(pDorvabex.m_pPathPostNci, pDorvabex.m_pPathPostNc, pDorvabex.m_pPathPost, pDorvabex.m_pPathPostPar))
        {
            // Only a false result from m_RunPost shows anything: the object's m_pLastError, with a
            // fixed caption.
            MessageBox.Show(pDorvabex.m_pLastError, "EVRAZO");
        }
        return 0;
    }
    /// <summary>
    /// Entry for picking the machine, behind the same licence check.
    /// </summary>
    internal static int m_machines(int not_used)
    {
        // On a failed check nothing opens, and the method still returns 0.
        if (m_CheckLicense()) new CFormMachines().ShowDialog();
        return 0;
    }
    internal static unsafe CSolid* AsSolid(CSolid* e) { return e; }
    internal static unsafe CStock* AsStock(CStock* e) { return e; }
    /// <summary>
    /// Returns null whatever type information is passed in.
    /// </summary>
    internal static unsafe void* RefCountTypeInfoNull(std._Ref_count_base* e, type_info* typeInfo) { return null; }
    internal static unsafe void ReleaseStdEt(std.et* e) { ayw(e); }
    internal static unsafe void ReleaseStdEu(std.eu* e) { ayy(e); }
    /// <summary>
    /// Puts both exceptions in the thrown exception, so the first load failure stays visible as the
    /// inner exception when cleanup also fails.
    /// </summary>
    internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException) { throw new ModuleLoading.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException); }
    /// <summary>
    /// Wraps the message in a ModuleLoadException with no inner exception.
    /// </summary>
    internal static void ThrowModuleLoadFailure(string errorMessage) { throw new ModuleLoading.ModuleLoadException(errorMessage); }
    /// <summary>
    /// The same, but keeps the causing exception as the inner one; LoadNativeModule passes null
    /// when it has none.
    /// </summary>
    internal static void ThrowModuleLoadFailureWithInner(string errorMessage, Exception innerException) { throw new ModuleLoading.ModuleLoadException(errorMessage, innerException); }
    /// <summary>
    /// Adds the handler to the ModuleUninitializer singleton, which RegisterUnloadEvents uses for
    /// OnDomainUnload.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler) { ModuleLoading.ModuleUninitializer._ModuleUninitializer.AddHandler(handler); }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // Example: a reason of 0 or 1 gives false, and a reason of 2 or 3 gives true.
        int val = (__scrt_native_dllmain_reason > (uint)1) ? 1 : 0;
        return val != 0;
    }
    /// <summary>
    /// Ignores the cookie and returns 0.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie) { GC.KeepAlive(int.MaxValue); return 0; }
    /// <summary>
    /// Pending when baq() is true and per-process setup has not run, or when bar() is true,
    /// NativeInitialized is false and the state is still uninitialized. The || short-circuits, so
    /// when the first half holds, bar() is never called.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupPending() { return (baq() && !PerProcessInitialized) || (bar() && !NativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized); }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsModuleLoaded() { return ModuleLoaded; }
    /// <summary>
    /// Each Reset method puts one field back to its starting value: 0, false or NotStarted.
    /// </summary>
    internal static void ResetUnloadHookCount() { UnloadHookCount = 0; }
    internal static void ResetShutdownFlag() { ShutdownFlag = 0; }
    internal static void ResetExitRequested() { ExitRequested = false; }
    internal static void ResetSavedProgress() { SavedProgress = ModuleLoading.Progress.NotStarted; }
    internal static void ResetLastProgress() { LastProgress = ModuleLoading.Progress.NotStarted; }
    internal static void ResetCurrentProgress() { CurrentProgress = ModuleLoading.Progress.NotStarted; }
    internal static void ResetPendingProgress() { PendingProgress = ModuleLoading.Progress.NotStarted; }
    /// <summary>
    /// The failure message is set before bau runs, so if bau throws, GetLoadFailureMessage on the
    /// same struct returns this stage's text.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(ModuleLoading.LanguageSupport* e) { SetLoadFailureMessage((NativeGcHandle*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n"); bau(); }
    /// <summary>
    /// Follows the same order: set the message first, then register OnDomainUnload, so a failure
    /// while registering is reported with this text.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(ModuleLoading.LanguageSupport* e) { SetLoadFailureMessage((NativeGcHandle*)e, "The C++ module failed to load during registration for the unload events.\n"); RegisterUninitializer(new EventHandler(OnDomainUnload)); }
    /// <summary>
    /// Wraps _app_exit_callback; OnDomainUnload and HandleLoadFailureCleanup both call it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static void RunAppExitCallback() { _app_exit_callback(); }
    /// <summary>
    /// Shuts native state down in order: the exit callback first, then per-process setup is marked
    /// gone, then _cexit runs only when this module started the runtime, and finally
    /// NativeInitialized is cleared. It returns 0 and ignores the cookie.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int ExitNativeRuntime(void* cookie)
    {
        _exit_callback();
        PerProcessInitialized = false;
        // Skipping _cexit when this module did not start the runtime leaves the runtime of whoever
        // did start it intact.
        if (NativeStartedByModule)
        {
            _cexit();
            // Resetting the state lets IsNativeStartupPending see a later start as pending again.
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            NativeStartedByModule = false;
        }
        NativeInitialized = false;
        return 0;
    }
    [System.Security.SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnDomainUnload(object sender, EventArgs args)
    {
        // With a hook count of 0 the handler returns at once and leaves the shutdown flag
        // untouched.
        if (UnloadHookCount != 0)
        {
            // Exchange returns the old value, so only the first caller that sees 0 continues; any
            // later or concurrent call finds 1 and skips.
            if (Interlocked.Exchange(ref ShutdownFlag, 1) == 0)
            {
                // The decrement is taken before the callback runs. Example: with one load, the
                // count goes from 1 to 0 and bbl runs after the callback; with two loads, it goes
                // from 2 to 1 and bbl is skipped.
                bool flag = Interlocked.Decrement(ref ModuleLoadCount) == 0;
                RunAppExitCallback();
                if (flag) bbl();
            }
        }
    }
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [System.Security.SecurityCritical]
    internal static unsafe void HandleLoadFailureCleanup(ModuleLoading.LanguageSupport* e, Exception innerException)
    {
        try
        {
            bool flag = Interlocked.Decrement(ref ModuleLoadCount) == 0;
            RunAppExitCallback();
            if (flag) bbl();
        }
        catch (Exception nestedException)
        {
            ThrowNestedLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedLoadException(innerException, null);
        }
    }
    /// <summary>
    /// Allocates the GCHandle whose slot carries the failure message. It must run before
    /// SetLoadFailureMessage or GetLoadFailureMessage use the same struct, and
    /// FreeLanguageSupportHandle must be paired with it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe ModuleLoading.LanguageSupport* CreateLanguageSupportHandle(ModuleLoading.LanguageSupport* e) { AllocGcHandle((NativeGcHandle*)e); return e; }
    /// <summary>
    /// Frees the handle and zeroes the slot, after which the struct cannot carry a message until a
    /// new handle is allocated.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void FreeLanguageSupportHandle(ModuleLoading.LanguageSupport* e) { FreeGcHandle((NativeGcHandle*)e); }
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void LoadNativeModule(ModuleLoading.LanguageSupport* e)
    {
        // Records whether ModuleLoadCount was raised, so the catch blocks undo only a count this
        // call actually took.
        bool flag = false;
        // Prepares the constrained regions ahead of time, so the finally blocks that follow do not
        // need compilation or allocation when they run.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetLoadFailureMessage((NativeGcHandle*)e, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try with the work in its finally makes the increment and the flag set
            // happen together, because finally code in a constrained region is not cut off by a
            // thread abort.
            try { }
            finally
            {
                Interlocked.Increment(ref ModuleLoadCount);
                flag = true;
            }
            // bbi runs after the count is raised; a throw from it reaches the catch blocks with
            // flag already true.
            bbi(e);
        }
        catch (Exception ex)
        {
            // Example: if setting the message throws, flag is still false and no decrement runs;
            // if bbi throws, flag is true and the count goes back down. Either way the count stays
            // balanced.
            if (flag) HandleLoadFailureCleanup(e, ex);
            // The message read here is the text of whichever stage last set it, or the generic
            // load text set at the top of the try.
            ThrowModuleLoadFailureWithInner(GetLoadFailureMessage((NativeGcHandle*)e), ex);
        }
        catch
        {
            if (flag) HandleLoadFailureCleanup(e, null);
            ThrowModuleLoadFailureWithInner(GetLoadFailureMessage((NativeGcHandle*)e), null);
        }
    }
    /// <summary>
    /// The first eight bytes of the struct hold the GCHandle as a 64-bit integer. The handle's
    /// target is cast to string, so a null target gives null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetLoadFailureMessage(NativeGcHandle* e) { IntPtr pointer = new IntPtr(*(long*)e); GCHandle handle = (GCHandle)pointer; return (string)handle.Target; }
    /// <summary>
    /// Replaces the handle's target in place, so the slot keeps the same handle value. It returns e
    /// so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeGcHandle* SetLoadFailureMessage(NativeGcHandle* e, string t) { IntPtr pointer = new IntPtr(*(long*)e); GCHandle handle = (GCHandle)pointer; handle.Target = t; return e; }
    /// <summary>
    /// Frees the handle and zeroes the slot. After that, any read of the slot through GCHandle
    /// throws, because converting a zero IntPtr to a GCHandle is invalid.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGcHandle(NativeGcHandle* e) { IntPtr pointer = new IntPtr(*(long*)e); GCHandle handle = (GCHandle)pointer; handle.Free(); *(long*)e = 0L; }
    /// <summary>
    /// Allocates a Normal handle with a null target and stores its value as a 64-bit integer in the
    /// first eight bytes; SetLoadFailureMessage fills in the text later.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe NativeGcHandle* AllocGcHandle(NativeGcHandle* e) { IntPtr pointer = (IntPtr)GCHandle.Alloc(null); *(long*)e = pointer.ToInt64(); return e; }
    /// <summary>
    /// Converts the stored pointer back to its GCHandle and returns it boxed as a ValueType, or
    /// null when nothing is stored.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ValueType GetAppDomainValue() { if (AppDomainHandle != null) { IntPtr pointer = new IntPtr(AppDomainHandle); return (ValueType)GCHandle.FromIntPtr(pointer); } return null; }
    /// <summary>
    /// Clears AppDomainHandle first and then passes the value to bbx.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetAppDomainValue(object value) { AppDomainHandle = null; bbx(value); }
    /// <summary>
    /// True exactly when bby() returns a non-null object.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasSyncObject() { int val; if (bby() == null) { val = 0; } else { val = 1; } return val != 0; }
    /// <summary>
    /// Creates a sync object only when none exists, and restarts the depth at that point. Example:
    /// the first call sets the object and the depth goes 0 to 1; a nested call finds the object and
    /// goes 1 to 2.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static void IncrementNativeStartup() { if (!HasSyncObject()) { SetAppDomainValue(new object()); NativeStartupDepth = 0; } NativeStartupDepth = NativeStartupDepth + 1; }
    /// <summary>
    /// Example: depth 1 goes to 0 and bbz runs; depth 2 goes to 1 and bbz is skipped. A call at
    /// depth 0 goes to -1 and also skips bbz.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void DecrementNativeStartup() { NativeStartupDepth = NativeStartupDepth - 1; if (NativeStartupDepth == 0) { bbz(); } }
    /// <summary>
    /// bby() is read again on each enter and exit, so both calls must see the same object.
    /// Monitor.Exit on a thread that does not hold the lock throws SynchronizationLockException.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterSyncLock() { Monitor.Enter(bby()); }
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitSyncLock() { Monitor.Exit(bby()); }
    /// <summary>
    /// Returns false without locking when no sync object exists. Callers should call
    /// TryExitSyncLock only after a true result, and on the same thread.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterSyncLock() { bool result = false; if (HasSyncObject()) { EnterSyncLock(); result = true; } return result; }
    /// <summary>
    /// Returns false without touching any lock when no sync object exists; otherwise it releases
    /// the lock and returns true.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitSyncLock() { bool result = false; if (HasSyncObject()) { ExitSyncLock(); result = true; } return result; }
    /// <summary>
    /// Raises the depth on every call, even when it returns false, so each call needs one matching
    /// ReleaseStartupDepth.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureSyncObject() { IncrementNativeStartup(); return HasSyncObject(); }
    /// <summary>
    /// The counterpart of EnsureSyncObject; it lowers the depth by one.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ReleaseStartupDepth() { DecrementNativeStartup(); }
    /// <summary>
    /// 256 bytes of unmanaged memory hold 32 eight-byte function pointers, which gives a capacity
    /// of 32. The begin pointer is kept encoded, and the end starts equal to it, so the list starts
    /// empty. It returns 1 only when the sync object exists. AllocHGlobal throws
    /// OutOfMemoryException rather than returning null.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m() { bool flag = true; int result = 0; if (EnsureSyncObject() == flag) { IntPtr intPtr = Marshal.AllocHGlobal(256); __onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer()); __onexitend_m = __onexitbegin_m; __exit_list_size = 32UL; result = 1; } return result; }
    /// <summary>
    /// Sets up the per-domain list with the same 256-byte and 32-entry sizing. Unlike
    /// _initatexit_m, it returns 1 even when no sync object exists and nothing was allocated.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() { bool flag = true; if (EnsureSyncObject() == flag) { IntPtr intPtr = Marshal.AllocHGlobal(256); __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer()); __onexitend_app_domain = __onexitbegin_app_domain; __exit_list_size_app_domain = 32UL; } return 1; }
    /// <summary>
    /// typeof(...).Module names the module that holds ThisModule, so tokens resolved through this
    /// handle refer to this module's metadata.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle() { return typeof(ModuleLoading.ThisModule).Module.ModuleHandle; }
    /// <summary>
    /// The pointer value is treated as a metadata token, not as an address to call. Only its low 32
    /// bits are kept when it is cut to int; the token is resolved to a method of this module, and
    /// that method's native entry address is returned as a function pointer.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken) { IntPtr functionPointer; RuntimeMethodHandle runtimeMethodHandle = GetThisModuleHandle().ResolveMethodHandle((int)(nint)((void*)methodToken)); functionPointer = runtimeMethodHandle.GetFunctionPointer(); return (delegate*<void*>)functionPointer.ToPointer(); }
}
