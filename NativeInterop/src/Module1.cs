/*
 * Links a native host to the managed RIS2 command layer and holds the module's own start-up and
 * shutdown support. Native structures such as worker threads, linked lists, archives, strings and
 * GUIDs are read and written through fixed byte offsets from raw pointers, with addresses cast
 * through int, so 4-byte pointers are assumed throughout. Each RIS2 request method builds a
 * request, and often a result object, and runs them through CRIS2Plugin.ExecuteRIS2Command. It
 * then hands back exactly one ANSI string, allocated with Marshal.StringToHGlobalAnsi, through an
 * sbyte** out parameter, while other entry points simply forward to CRIS2Plugin.Singleton.
 * Initialize increments the shared counter py, and later Cleanup or DomainUnload decrement it,
 * call RunAppExitCallbacks and call vo only when it reaches zero. Function-pointer registrations
 * go into an encoded, growable pointer array, guarded by a reference-counted Monitor lock.
 */
using RIS2;
using RIS2.Commands;
using RIS2.Resource;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal unsafe partial class Module1
{
	/// <summary>
	/// Raised to 1 by DomainUnload through Interlocked.Exchange so that only the first caller that
	/// finds it at 0 carries on. ResetShutdownStarted sets it back to 0; FixedAddressValueType
	/// keeps this and the other statics here at one stable address that native code can point at.
	/// </summary>
	[FixedAddressValueType]
	internal static int ShutdownStarted;

	/// <summary>
	/// Cleared to its default by ResetApplicationProgress; the other Progress.State fields below
	/// are cleared the same way by their own Reset methods.
	/// </summary>
	[FixedAddressValueType]
    internal static global::b.Progress.State ApplicationProgress;

	/// <summary>
	/// Cleared to false by ResetIsInitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsInitialized;

	[FixedAddressValueType]
    internal static global::b.Progress.State ModuleProgress;

	/// <summary>
	/// DomainUnload returns at once while this is 0, so shutdown work runs only after it has been
	/// set to a nonzero value; ResetShutdownEnabled zeroes it again.
	/// </summary>
	[FixedAddressValueType]
	internal static int ShutdownEnabled;

	[FixedAddressValueType]
    internal static global::b.Progress.State DomainProgress;

	[FixedAddressValueType]
    internal static global::b.Progress.State ThreadProgress;

	/// <summary>
	/// Capacity of the per-domain registration array counted in 4-byte slots, not bytes;
	/// _initatexit_app_domain starts it at 32 to match its 128-byte allocation.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain registration array, always stored in encoded form, so every reader
	/// must pass it through DecodePointer first.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// One past the last filled slot, also stored encoded; when it equals the start pointer the
	/// array is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// When non-null it holds a raw GCHandle value that GetDomainHandleObject turns back into a
	/// boxed GCHandle; SetLockObject resets it to null.
	/// </summary>
	[FixedAddressValueType]
	internal static void* DomainHandle;

	/// <summary>
	/// Counts outstanding lock users; AddLockReference restarts it at 0 when it creates a new lock
	/// object, and RemoveLockReference calls wd once it falls back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int ReferenceCount;

	/// <summary>
	/// The begin and end pointers of the registration arrays are kept encoded, so _atexit_helper
	/// decodes both before use and re-encodes them after every change; the reliability contract
	/// lets these calls sit inside constrained regions.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	public static extern void* DecodePointer(void* Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// ThisCall passes p0 as the archive instance; the return value is the number of bytes actually
	/// read, which ArchiveEnsureRead compares against the request.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveRead(CArchive* p0, void* p1, uint p2);

	/// <summary>
	/// ArchiveEnsureRead raises this with code 3 and a null file name whenever a read comes back
	/// short.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowArchiveException(int p0, char* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWrite(CArchive* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CPlex* PlexCreate(CPlex** p0, uint p1, uint p2);

	/// <summary>
	/// Called by each list RemoveAll helper on the block chain kept at offset 20, which owns the
	/// memory of every node in that list.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void PlexFreeDataChain(CPlex* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	internal static extern uint ArchiveReadCount(CArchive* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	internal static extern void ArchiveWriteCount(CArchive* p0, uint p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void* @new(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern int DeleteTimerQueueTimer(void* p0, void* p1, void* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern int ResetEvent(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern uint WaitForMultipleObjects(uint p0, void** p1, int p2, uint p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DeleteTimerQueueEx(void* p0, void* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void AfxThrowInvalidArgException();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern NativeInterop.NativeString* StringAssign(NativeInterop.NativeString* p0, char* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern NativeInterop.NativeString* StringConstruct(NativeInterop.NativeString* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* CreateTimerQueue();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SetEvent(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int TerminateThread(void* p0, uint p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int GetExitCodeThread(void* p0, uint* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern int CloseHandle(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint WaitForSingleObject(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	internal static extern void DeleteArray(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void delete(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeInterop.StringHandle* StringHandleConstruct(NativeInterop.StringHandle* p0, NativeInterop.IAtlStringMgr* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeInterop.IAtlStringMgr* AfxGetStringManager();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeInterop.NativeString* StringConstruct(NativeInterop.NativeString* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	internal static extern void StringDestruct(NativeInterop.NativeString* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	internal static extern void StringHandleDestruct(NativeInterop.StringHandle* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	internal static extern NativeInterop.NativeString* StringConstruct(NativeInterop.NativeString* p0, NativeInterop.NativeString* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern HttpStage* httpCreateHandler(sbyte* p0, MprModule* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeInterop.NativeString* StringAssign(NativeInterop.NativeString* p0, NativeInterop.NativeString* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void httpFinalize(HttpConn* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int strncat_s(sbyte* p0, uint p1, sbyte* p2, uint p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* NewArray(uint p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* mprAllocMem(uint p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int strcmp(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	internal static extern MprContext* mprGetMpr();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int wcstombs_s(uint* p0, sbyte* p1, uint p2, char* p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern int VarUdateFromDate(double p0, uint p1, UDATE* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern char* StringGetBuffer(NativeInterop.StringHandle* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	internal static extern uint wcsftime(char* p0, uint p1, char* p2, CTime* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	internal static extern void StringReleaseBuffer(NativeInterop.StringHandle* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern int AfxMessageBox(char* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	internal static extern int StringLoad(NativeInterop.NativeString* p0, uint p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int VerQueryValueW(void* p0, char* p1, void** p2, uint* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern int GetFileVersionInfoW(char* p0, uint p1, uint p2, void* p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern uint GetFileVersionInfoSizeW(char* p0, uint* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int AfxFreeLibrary(HINSTANCE__* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern char* StringGetText(NativeInterop.StringHandle* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern HINSTANCE__* AfxLoadLibrary(char* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int StringGetLength(NativeInterop.StringHandle* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* memset(void* p0, int p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern void AfxThrowMemoryException();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowOleException(int p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int maRunWebServer(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern char* PathCombineW(char* p0, char* p1, char* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int PathRemoveFileSpecW(char* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint wcslen(char* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int httpStartEndpoints();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void httpStopEndpoints();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxDetectRethrow(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CriticalSectionInit(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern NativeInterop.CAtlComModule* ComModuleConstruct(NativeInterop.CAtlComModule* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ComModuleDestruct(NativeInterop.CAtlComModule* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void ComModuleTerm(NativeInterop.CAtlComModule* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void free(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* _getFiberPtrId();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	internal static extern void Sleep(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// Adapter with an untyped parameter that must point to a CWorkerThread; it returns whatever qy
	/// yields for that thread.
	/// </summary>
	internal static uint WorkerThreadProc(void* pParam)
	{
		uint result = qy((CWorkerThread*)pParam);
		return result;
	}

	/// <summary>
	/// Default worker hooks: messages, timer ticks and idle turns are all ignored here.
	/// </summary>
	internal static void WorkerOnMessage(CWorkerThread* p, _WtMsg* Msg)
	{
	}

	internal static void WorkerOnTimer(CWorkerThread* p, int iId)
	{
	}

	internal static void WorkerOnIdle(CWorkerThread* p)
	{
	}

	/// <summary>
	/// Always reports successful start-up, so this hook never stops a worker from running;
	/// WorkerOnExit below always returns 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WorkerOnInit(CWorkerThread* p)
	{
		bool result = true;
		return result;
	}

	internal static int WorkerOnExit(CWorkerThread* p)
	{
		int result = 0;
		return result;
	}

	/// <summary>
	/// Queues Msg for the worker and wakes it; returns false without touching the queue when the
	/// byte at offset 76 is 0, true otherwise.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WorkerPostMessage(CWorkerThread* p, _WtMsg* Msg)
	{
		bool result;
		if (*(sbyte*)((int)p + 76) == 0)
		{
			result = false;
		}
		else
		{
			// The rq call on the list at offset 4 and the SetEvent on the handle at offset 68 both
			// run inside the critical section at offset 32, so another poster cannot run between
			// them, and the event is set only after rq returns.
			EnterCriticalSection((_RTL_CRITICAL_SECTION*)((int)p + 32));
			rq((ItemList*)((int)p + 4), Msg);
			SetEvent(*(void**)((int)p + 68));
			LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((int)p + 32));
			result = true;
		}
		return result;
	}

	/// <summary>
	/// lpParameter must be a _WtTimer; its first int and the int at offset 8 are passed to re,
	/// while TimerOrWaitFired is not consulted.
	/// </summary>
	internal static void WorkerTimerCallback(void* lpParameter, byte TimerOrWaitFired)
	{
		_WtTimer* ptr = (_WtTimer*)lpParameter;
		re((int)(*(int*)ptr), *(int*)((int)ptr + 8));
	}

	/// <summary>
	/// Count lives at offset 12; returns a C-style 1 for an empty list and 0 otherwise.
	/// </summary>
	internal static int MessageListIsEmpty(ItemList* p)
	{
		int result;
		if (*(int*)((int)p + 12) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Resets a NodeList whose layout is head at offset 4, another word at 8, count at 12,
	/// free-node chain at 16 and block chain at 20; all four list words are zeroed before the
	/// blocks are released.
	/// </summary>
	internal static void NodeListRemoveAll(NodeList* p)
	{
		for (NodeList.CNode* ptr = *(NodeList.CNode**)((int)p + 4); ptr != (NodeList.CNode*)null; ptr = *(NodeList.CNode**)ptr)
		{
		}
		*(int*)((int)p + 12) = 0;
		*(int*)((int)p + 16) = 0;
		*(int*)((int)p + 8) = 0;
		*(int*)((int)p + 4) = 0;
		// Every node sits inside the block chain, so this single call frees all nodes at once; the
		// field is then nulled so the list stops pointing at freed memory.
		PlexFreeDataChain(*(CPlex**)((int)p + 20));
		*(int*)((int)p + 20) = 0;
	}

	/// <summary>
	/// The head node pointer doubles as the iteration position; null means the list is empty.
	/// </summary>
	internal static __POSITION* NodeListGetHeadPosition(NodeList* p)
	{
		__POSITION* result = *(__POSITION**)((int)p + 4);
		return result;
	}

	/// <summary>
	/// Reads the node at *rPosition, moves *rPosition to the node's first word (the next node, null
	/// at the end) and returns the payload address at node + 8; *rPosition must not be null on
	/// entry.
	/// </summary>
	internal static _WtTimer** NodeListGetNext(NodeList* p, __POSITION** rPosition)
	{
		NodeList.CNode* ptr = *(NodeList.CNode**)rPosition;
		*(int*)rPosition = *(int*)ptr;
		_WtTimer** result = (_WtTimer**)((int)ptr + 8);
		return result;
	}

	/// <summary>
	/// Same reset as NodeListRemoveAll with the same field offsets, applied to an ItemList.
	/// </summary>
	internal static void ItemListRemoveAll(ItemList* p)
	{
		for (ItemList.CNode* ptr = *(ItemList.CNode**)((int)p + 4); ptr != (ItemList.CNode*)null; ptr = *(ItemList.CNode**)ptr)
		{
		}
		*(int*)((int)p + 12) = 0;
		*(int*)((int)p + 16) = 0;
		*(int*)((int)p + 8) = 0;
		*(int*)((int)p + 4) = 0;
		PlexFreeDataChain(*(CPlex**)((int)p + 20));
		*(int*)((int)p + 20) = 0;
	}

	/// <summary>
	/// Pushes A_0 onto the free chain at offset 16 by storing the old chain head in the node's
	/// first word, then decrements the count; when the count falls from 1 to 0 the whole list is
	/// reset and its blocks are freed.
	/// </summary>
	internal static void ItemListFreeNode(ItemList* p, ItemList.CNode* A_0)
	{
		*(int*)A_0 = *(int*)((int)p + 16);
		*(int*)((int)p + 16) = (int)A_0;
		*(int*)((int)p + 12) = *(int*)((int)p + 12) - 1;
		if (*(int*)((int)p + 12) == 0)
		{
			ItemListRemoveAll(p);
		}
	}

	/// <summary>
	/// Stores or loads nCount 28-byte _WtMsg records in place; a null array is accepted only when
	/// nCount is 0, otherwise AfxThrowInvalidArgException is raised.
	/// </summary>
	internal static void SerializeMessages(CArchive* ar, _WtMsg* pElements, int nCount)
	{
		int num;
		if (nCount != 0)
		{
			num = ((pElements == (_WtMsg*)null) ? 1 : 0);
		}
		else
		{
			num = 0;
		}
		// num is 1 only for a nonzero count with a null array; zero count with any pointer passes
		// the check.
		int num2 = (byte)num;
		if (num2 != 0)
		{
			AfxThrowInvalidArgException();
		}
		// The archive's mode bit chooses the direction: storing writes bytes from pElements,
		// loading fills pElements from the archive.
		if (ArchiveIsStoring(ar) != 0)
		{
			uint num7;
			uint num9;
			// Each pass moves at most 76695844 records, so a chunk is at most 76695844 × 28 =
			// 2,147,483,632 bytes and still fits the int cast used to advance pElements; for
			// nCount = 3 a single write of 84 bytes is made.
			for (uint num3 = (uint)(nCount); num3 > 0; num3 = num3 - num7, pElements = (_WtMsg*)((int)pElements + (int)(num9 * 28)))
			{
				uint num4;
				if (num3 < 76695844)
				{
					num4 = num3;
				}
				else
				{
					num4 = 76695844;
				}
				num7 = num4;
				ArchiveWrite(ar, (void*)pElements, num7 * 28);
				num9 = num7;
			}
			return;
		}
		uint num12;
		// Loading goes through ArchiveEnsureRead, so any chunk that comes back short raises an
		// archive exception and stops the loop.
		for (uint num8 = (uint)(nCount); num8 > 0; num8 = num8 - num12, pElements = (_WtMsg*)((int)pElements + (int)(num12 * 28)))
		{
			uint num5;
			if (num8 < 76695844)
			{
				num5 = num8;
			}
			else
			{
				num5 = 76695844;
			}
			num12 = num5;
			ArchiveEnsureRead(ar, (void*)pElements, num12 * 28);
		}
	}

	/// <summary>
	/// Same free-chain push and count decrement as ItemListFreeNode, resetting the NodeList once
	/// its count reaches 0.
	/// </summary>
	internal static void NodeListFreeNode(NodeList* p, NodeList.CNode* A_0)
	{
		*(int*)A_0 = *(int*)((int)p + 16);
		*(int*)((int)p + 16) = (int)A_0;
		*(int*)((int)p + 12) = *(int*)((int)p + 12) - 1;
		if (*(int*)((int)p + 12) == 0)
		{
			NodeListRemoveAll(p);
		}
	}

	/// <summary>
	/// Stores or loads nCount timer pointers as raw 4-byte values; only the pointer values cross
	/// the archive, not the _WtTimer objects they point to.
	/// </summary>
	internal static void SerializeTimers(CArchive* ar, _WtTimer** pElements, int nCount)
	{
		int num;
		if (nCount != 0)
		{
			num = ((pElements == (_WtTimer**)null) ? 1 : 0);
		}
		else
		{
			num = 0;
		}
		int num2 = (byte)num;
		if (num2 != 0)
		{
			AfxThrowInvalidArgException();
		}
		if (ArchiveIsStoring(ar) != 0)
		{
			uint num7;
			uint num9;
			// Chunks cap at 536870911 pointers, so a chunk is at most 2,147,483,644 bytes; for
			// nCount = 5 a single 20-byte write is made.
			for (uint num3 = (uint)(nCount); num3 > 0; num3 = num3 - num7, pElements = (_WtTimer**)((int)pElements + (int)(num9 * 4)))
			{
				uint num4;
				if (num3 < 536870911)
				{
					num4 = num3;
				}
				else
				{
					num4 = 536870911;
				}
				num7 = num4;
				ArchiveWrite(ar, (void*)pElements, num7 * 4);
				num9 = num7;
			}
			return;
		}
		uint num12;
		// Loaded values are addresses from when they were stored, read back through
		// ArchiveEnsureRead with the same chunking.
		for (uint num8 = (uint)(nCount); num8 > 0; num8 = num8 - num12, pElements = (_WtTimer**)((int)pElements + (int)(num12 * 4)))
		{
			uint num5;
			if (num8 < 536870911)
			{
				num5 = num8;
			}
			else
			{
				num5 = 536870911;
			}
			num12 = num5;
			ArchiveEnsureRead(ar, (void*)pElements, num12 * 4);
		}
	}

	/// <summary>
	/// Object hooks here do nothing: dumping, validity checks, serialization and destruction are
	/// empty, and construction returns p unchanged.
	/// </summary>
	internal static void ObjectDump(CObject* p, CDumpContext* dc)
	{
	}

	internal static void ObjectAssertValid(CObject* p)
	{
	}

	/// <summary>
	/// Turns a short read into an exception, so callers may assume lpBuf was fully filled when this
	/// returns; for example, asking for 84 bytes and getting 80 throws.
	/// </summary>
	internal static void ArchiveEnsureRead(CArchive* p, void* lpBuf, uint nCount)
	{
		uint num = ArchiveRead(p, lpBuf, nCount);
		if (num != nCount)
		{
			AfxThrowArchiveException(3, (char*)null);
		}
	}

	/// <summary>
	/// Placement form: returns _Where unchanged, ignoring the size, so the caller supplies the
	/// memory and no allocation takes place.
	/// </summary>
	internal static void* @new(uint __unnamed000, void* _Where)
	{
		void* result = _Where;
		return result;
	}

	/// <summary>
	/// A block's payload begins 4 bytes past its start, leaving its first word to the block's own
	/// header.
	/// </summary>
	internal static void* PlexData(CPlex* p)
	{
		void* result = (void*)((int)p + 4);
		return result;
	}

	/// <summary>
	/// Bit 0 of the mode word at offset 24 clear means storing (returns 1); set means loading
	/// (returns 0).
	/// </summary>
	internal static int ArchiveIsStoring(CArchive* p)
	{
		int result;
		if ((*(int*)((int)p + 24) & 1) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static void ObjectSerialize(CObject* p, CArchive* ar)
	{
	}

	internal static void ObjectDestruct(CObject* p)
	{
	}

	internal static CObject* ObjectConstruct(CObject* p)
	{
		return p;
	}

	/// <summary>
	/// Releases p through the native delete.
	/// </summary>
	internal static void FreeObject(void* p)
	{
		delete(p);
	}

	internal static NativeInterop.IAtlStringMgr* GetStringManager()
	{
		NativeInterop.IAtlStringMgr* result = AfxGetStringManager();
		return result;
	}

	/// <summary>
	/// Only the native string at offset 4 is constructed here, and RisCmdDestruct destroys exactly
	/// that string, so the two must be paired.
	/// </summary>
	internal static _RisCmd* RisCmdConstruct(_RisCmd* p)
	{
		StringConstruct((NativeInterop.NativeString*)((int)p + 4));
		return p;
	}

	internal static void RisCmdDestruct(_RisCmd* p)
	{
		StringDestruct((NativeInterop.NativeString*)((int)p + 4));
	}

    /// <summary>
    /// Writes one ANSI string to *output: the formatted project list, or an error message when the
    /// command fails or times out. The memory comes from Marshal.StringToHGlobalAnsi, so the
    /// receiver owns it and must free it with the allocator that matches Marshal.AllocHGlobal.
    /// </summary>
    internal static void ListProjects(sbyte** output, ProjectStatus status, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		ListProjectsResult listProjectsResult = null;
		string text = null;
		ListProjectsRequest listProjectsRequest = null;
		string text2 = null;
		Project[] array = null;
		// ProjectStatus.All is answered from the locally held Configuration.Projects without
		// sending any command; every other status goes through a ListProjectsRequest.
		if (status == ProjectStatus.All)
		{
			array = ris2Plugin.Ris2Helper().Configuration.Projects;
			text2 = ris2Plugin.Ris2Helper().ListProjects(array);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text2);
			*output = (sbyte*)intPtr.ToPointer();
			return;
		}
		listProjectsRequest = new ListProjectsRequest(status);
		listProjectsResult = new ListProjectsResult();
		command = new RIS2Command(listProjectsRequest, listProjectsResult);
		ris2Plugin.ExecuteRIS2Command(command);
		// Checks run in fixed order: a thrown fault first, then a timeout, then success, so a
		// command that both faulted and timed out reports the fault.
		if (command.HasThrownException)
		{
			text = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			*output = (sbyte*)intPtr.ToPointer();
			return;
		}
		// The timeout text is the fixed phrase "Request timed out" passed through the helper's
		// ExceptionMessage, so it is formatted like a real fault.
		if (((RIS2Result)listProjectsResult).HasTimedOut)
		{
			string s = ris2Plugin.Ris2Helper().ExceptionMessage("Request timed out");
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
			*output = (sbyte*)intPtr.ToPointer();
			return;
		}
		string s2 = ris2Plugin.Ris2Helper().ListProjects(listProjectsResult.Projects);
		IntPtr resultPtr = Marshal.StringToHGlobalAnsi(s2);
		*output = (sbyte*)resultPtr.ToPointer();
	}

	/// <summary>
	/// robotId must be a boxed Guid; unboxing any other type throws InvalidCastException and a null
	/// throws NullReferenceException before any command is sent. Output follows the same fault,
	/// timeout, success order and ownership rule as ListProjects.
	/// </summary>
	internal static void ListServiceVariables(sbyte** output, string projPath, ValueType robotId, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		ServiceVarsListResult serviceVarsListResult = null;
		string text = null;
		ServiceVarsListRequest serviceVarsListRequest = null;
		serviceVarsListRequest = new ServiceVarsListRequest(projPath, (Guid)robotId);
		serviceVarsListResult = new ServiceVarsListResult();
		command = new RIS2Command(serviceVarsListRequest, serviceVarsListResult);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else if (((RIS2Result)serviceVarsListResult).HasTimedOut)
		{
			string s = ris2Plugin.Ris2Helper().ExceptionMessage("Request timed out");
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			string s2 = ris2Plugin.Ris2Helper().ListServiceVariables(serviceVarsListResult.VarsList);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s2);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// Same command pattern and output rules as ListServiceVariables, formatting RoutinesList on
	/// success.
	/// </summary>
	internal static void ListServiceRoutines(sbyte** output, string projPath, ValueType robotId, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		ServiceRoutinesListResult serviceRoutinesListResult = null;
		string text = null;
		ServiceRoutinesListRequest serviceRoutinesListRequest = null;
		serviceRoutinesListRequest = new ServiceRoutinesListRequest(projPath, (Guid)robotId);
		serviceRoutinesListResult = new ServiceRoutinesListResult();
		command = new RIS2Command(serviceRoutinesListRequest, serviceRoutinesListResult);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else if (((RIS2Result)serviceRoutinesListResult).HasTimedOut)
		{
			string s = ris2Plugin.Ris2Helper().ExceptionMessage("Request timed out");
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			string s2 = ris2Plugin.Ris2Helper().ListServiceRoutines(serviceRoutinesListResult.RoutinesList);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s2);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// Same pattern keyed only by the project path; on success the single root Node of the result
	/// is formatted.
	/// </summary>
	internal static void ListTuningParameters(sbyte** output, string projPath, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		ListTuningParametersResult listTuningParametersResult = null;
		string text = null;
		ListTuningParametersRequest listTuningParametersRequest = null;
		listTuningParametersRequest = new ListTuningParametersRequest(projPath);
		listTuningParametersResult = new ListTuningParametersResult();
		command = new RIS2Command(listTuningParametersRequest, listTuningParametersResult);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else if (((RIS2Result)listTuningParametersResult).HasTimedOut)
		{
			string s = ris2Plugin.Ris2Helper().ExceptionMessage("Request timed out");
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			TuningParameterNode node = listTuningParametersResult.Node;
			string s2 = ris2Plugin.Ris2Helper().ListTuningParameters(node);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s2);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// AccessRequest serves both reads and writes; this read passes null as the value, while
	/// WriteTuningParameter passes the boxed float, and both format accessResult.Data.
	/// </summary>
	internal static void ReadTuningParameter(sbyte** output, string projPath, string paramPath, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		AccessResult accessResult = null;
		string text = null;
		AccessRequest accessRequest = null;
		accessRequest = new AccessRequest(projPath, paramPath, (object)null);
		accessResult = new AccessResult();
		command = new RIS2Command(accessRequest, accessResult);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else if (((RIS2Result)accessResult).HasTimedOut)
		{
			string s = ris2Plugin.Ris2Helper().ExceptionMessage("Request timed out");
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			string s2 = ris2Plugin.Ris2Helper().TuningParameter(accessResult.Data);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s2);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// Same pattern with a boxed Guid robot id; on success the result's Statistics are formatted.
	/// </summary>
	internal static void GetWorkAreaStatistics(sbyte** output, string projPath, ValueType robotId, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		GetWorkAreaStatisticsResult getWorkAreaStatisticsResult = null;
		string text = null;
		GetWorkAreaStatisticsRequest getWorkAreaStatisticsRequest = null;
		getWorkAreaStatisticsRequest = new GetWorkAreaStatisticsRequest(projPath, (Guid)robotId);
		getWorkAreaStatisticsResult = new GetWorkAreaStatisticsResult();
		command = new RIS2Command(getWorkAreaStatisticsRequest, getWorkAreaStatisticsResult);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else if (((RIS2Result)getWorkAreaStatisticsResult).HasTimedOut)
		{
			string s = ris2Plugin.Ris2Helper().ExceptionMessage("Request timed out");
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			string s2 = ris2Plugin.Ris2Helper().GetWorkAreaStatistics(getWorkAreaStatisticsResult.Statistics);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s2);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// Same pattern keyed by project path; on success PosSourceList is formatted.
	/// </summary>
	internal static void ListPositionSources(sbyte** output, string projPath, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		PositionSourceListResult positionSourceListResult = null;
		string text = null;
		PositionSourceListRequest positionSourceListRequest = null;
		positionSourceListRequest = new PositionSourceListRequest(projPath);
		positionSourceListResult = new PositionSourceListResult();
		command = new RIS2Command(positionSourceListRequest, positionSourceListResult);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else if (((RIS2Result)positionSourceListResult).HasTimedOut)
		{
			string s = ris2Plugin.Ris2Helper().ExceptionMessage("Request timed out");
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			string s2 = ris2Plugin.Ris2Helper().ListPositionSources(positionSourceListResult.PosSourceList);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s2);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// Same pattern keyed by project path; on success the result's ItemList is formatted.
	/// </summary>
	internal static void ListItems(sbyte** output, string projPath, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		ItemListResult itemListResult = null;
		string text = null;
		ItemListRequest itemListRequest = null;
		itemListRequest = new ItemListRequest(projPath);
		itemListResult = new ItemListResult();
		command = new RIS2Command(itemListRequest, itemListResult);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else if (((RIS2Result)itemListResult).HasTimedOut)
		{
			string s = ris2Plugin.Ris2Helper().ExceptionMessage("Request timed out");
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			string s2 = ris2Plugin.Ris2Helper().ListItems(itemListResult.ItemList);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s2);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// No result object is passed, so there is no timeout check; on success the returned text comes
	/// from the helper's SaveProject(projPath), not from any command result.
	/// </summary>
	internal static void SaveProject(sbyte** output, string projPath, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		string text2 = null;
		string text3 = null;
		SaveProjectRequest saveProjectRequest = null;
		saveProjectRequest = new SaveProjectRequest(projPath);
		command = new RIS2Command(saveProjectRequest, null);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text2 = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text2);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			text3 = ris2Plugin.Ris2Helper().SaveProject(projPath);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text3);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// No result object, so only a thrown fault is checked; robotId is unboxed twice, once for the
	/// request and once for the success text.
	/// </summary>
	internal static void WriteServiceVariable(sbyte** output, string projPath, ValueType robotId, string serviceVariableName, float newValue, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		string text2 = null;
		string text3 = null;
		WriteServiceVariableRequest writeServiceVariableRequest = null;
		writeServiceVariableRequest = new WriteServiceVariableRequest(projPath, (Guid)robotId, serviceVariableName, newValue);
		command = new RIS2Command(writeServiceVariableRequest, null);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text2 = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text2);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			text3 = ris2Plugin.Ris2Helper().WriteServiceVariable(projPath, (Guid)robotId, serviceVariableName, newValue);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text3);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// Same shape as WriteServiceVariable: fault text on failure, otherwise the helper's
	/// InvokeServiceRoutine text built from the same arguments.
	/// </summary>
	internal static void InvokeServiceRoutine(sbyte** output, string projPath, ValueType robotId, string serviceRoutine, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		string text2 = null;
		string text3 = null;
		InvokeServiceRoutineRequest invokeServiceRoutineRequest = null;
		invokeServiceRoutineRequest = new InvokeServiceRoutineRequest(projPath, (Guid)robotId, serviceRoutine);
		command = new RIS2Command(invokeServiceRoutineRequest, null);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text2 = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text2);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			text3 = ris2Plugin.Ris2Helper().InvokeServiceRoutine(projPath, (Guid)robotId, serviceRoutine);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text3);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// Write through AccessRequest with newValue boxed as object; the reported text is whatever
	/// value accessResult.Data holds afterwards.
	/// </summary>
	internal static void WriteTuningParameter(sbyte** output, string projPath, string paramPath, float newValue, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		AccessResult accessResult = null;
		string text = null;
		AccessRequest accessRequest = null;
		accessRequest = new AccessRequest(projPath, paramPath, (object)newValue);
		accessResult = new AccessResult();
		command = new RIS2Command(accessRequest, accessResult);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else if (((RIS2Result)accessResult).HasTimedOut)
		{
			string s = ris2Plugin.Ris2Helper().ExceptionMessage("Request timed out");
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			string s2 = ris2Plugin.Ris2Helper().TuningParameter(accessResult.Data);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(s2);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// posSrcId must be a boxed Guid; there is no result object, so only a fault is checked before
	/// the helper's DetailedVision text is returned.
	/// </summary>
	internal static void DetailedVision(sbyte** output, string projPath, ValueType posSrcId, CRIS2Plugin ris2Plugin)
	{
		RIS2Command command = null;
		string text2 = null;
		string text3 = null;
		DetailedVisionRequest detailedVisionRequest = null;
		detailedVisionRequest = new DetailedVisionRequest(projPath, (Guid)posSrcId);
		command = new RIS2Command(detailedVisionRequest, null);
		ris2Plugin.ExecuteRIS2Command(command);
		if (command.HasThrownException)
		{
			text2 = ris2Plugin.Ris2Helper().ExceptionMessage(command.FaultReason);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text2);
			*output = (sbyte*)intPtr.ToPointer();
		}
		else
		{
			text3 = ris2Plugin.Ris2Helper().DetailedVision(projPath, (Guid)posSrcId);
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text3);
			*output = (sbyte*)intPtr.ToPointer();
		}
	}

	/// <summary>
	/// Native-facing entry points from here on pass straight through to CRIS2Plugin.Singleton,
	/// which must already exist.
	/// </summary>
	internal static void GetPluginInfo(_PluginInfo* Info)
	{
		CRIS2Plugin.Singleton.GetInfo(Info);
	}

	internal static void Release()
	{
		CRIS2Plugin.Singleton.Release();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CmdConfigure(NativeInterop.NativeString* sProjPath, TimerList* pRobots)
	{
		bool result = CRIS2Plugin.Singleton.CmdConfigure(sProjPath, pRobots);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HwConfigure()
	{
		bool result = CRIS2Plugin.Singleton.HwConfigure();
		return result;
	}

	/// <summary>
	/// Destroys only the native string at offset 4 of the status record.
	/// </summary>
	internal static void RisStatusDestruct(_RisStatus* p)
	{
		StringDestruct((NativeInterop.NativeString*)((int)p + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool RemoveProject(NativeInterop.NativeString* sProjPath, [MarshalAs(UnmanagedType.U1)] bool bRemoveAll)
	{
		bool result = CRIS2Plugin.Singleton.RemoveProject(sProjPath, bRemoveAll);
		return result;
	}

	internal static void GetConfiguredProjects(ProjectList* ProjList)
	{
		CRIS2Plugin.Singleton.GetConfProjects(ProjList);
	}

	internal static void PutRis2Message(NativeInterop.NativeString* sMsg, NativeInterop.NativeString* sProjName, NativeInterop.COleDateTime* time, uint* uiStatus, uint* uiMsgType)
	{
		CRIS2Plugin.Singleton.PutRis2Message(sMsg, sProjName, time, uiStatus, uiMsgType);
	}

	/// <summary>
	/// The byte at offset 112 of the server thread is read as a running flag; any nonzero value
	/// counts as true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ServerIsRunning(CServerThread* p)
	{
		bool result = *(sbyte*)((int)p + 112) != 0;
		return result;
	}

	/// <summary>
	/// Builds a Guid from a native _GUID laid out as a uint at 0, ushorts at 4 and 6, and eight
	/// single bytes at offsets 8 to 15; the "8 + 1 * n" offsets reduce to 8, 10, 11 and so on,
	/// matching ToGuid.
	/// </summary>
	internal static Guid FromGUID(_GUID* guid)
	{
		Guid result;
		Guid guid2 = new Guid(*(uint*)guid, *(ushort*)((int)guid + 4), *(ushort*)((int)guid + 6), *(byte*)((int)guid + 8 + 1 * 0), *(byte*)((int)guid + 9), *(byte*)((int)guid + 8 + 1 * 2), *(byte*)((int)guid + 8 + 1 * 3), *(byte*)((int)guid + 8 + 1 * 4), *(byte*)((int)guid + 8 + 1 * 5), *(byte*)((int)guid + 8 + 1 * 6), *(byte*)((int)guid + 8 + 1 * 7));
		result = guid2;
		return result;
	}

	/// <summary>
	/// Destroys the native string held at offset 16.
	/// </summary>
	internal static void RedBlackTreeDestruct(RedBlackTree* p)
	{
		StringDestruct((NativeInterop.NativeString*)((int)p + 16));
	}

	/// <summary>
	/// Count at offset 12, head at offset 4, next link in a node's first word and payload at node +
	/// 8, as in the other lists here.
	/// </summary>
	internal static int TimerListGetCount(TimerList* p)
	{
		int result = *(int*)((int)p + 12);
		return result;
	}

	internal static __POSITION* TimerListGetHeadPosition(TimerList* p)
	{
		__POSITION* result = *(__POSITION**)((int)p + 4);
		return result;
	}

	/// <summary>
	/// The payload is a RedBlackTree stored inline at node + 8; the returned pointer stays valid
	/// only while the node does.
	/// </summary>
	internal static RedBlackTree* TimerListGetNext(TimerList* p, __POSITION** rPosition)
	{
		TimerList.CNode* ptr = *(TimerList.CNode**)rPosition;
		*(int*)rPosition = *(int*)ptr;
		RedBlackTree* result = (RedBlackTree*)((int)ptr + 8);
		return result;
	}

	/// <summary>
	/// Unlike the other RemoveAll helpers, this one destroys each node's string payload at node + 8
	/// before releasing the blocks.
	/// </summary>
	internal static void ProjectListRemoveAll(ProjectList* p)
	{
		ProjectList.CNode* ptr;
		for (ptr = *(ProjectList.CNode**)((int)p + 4); ptr != (ProjectList.CNode*)null; ptr = *(ProjectList.CNode**)ptr)
		{
			// Flag 0 destroys the string without freeing its storage, because that storage belongs
			// to the block chain freed below.
			StringDelete((NativeInterop.NativeString*)((int)ptr + 8), 0);
		}
		*(int*)((int)p + 12) = 0;
		*(int*)((int)p + 16) = 0;
		*(int*)((int)p + 8) = 0;
		*(int*)((int)p + 4) = 0;
		PlexFreeDataChain(*(CPlex**)((int)p + 20));
		*(int*)((int)p + 20) = 0;
	}

	/// <summary>
	/// Always runs the string's destructor; frees p's own memory only when bit 0 of A_0 is set, so
	/// 1 deletes and 0 just destroys, and p is returned either way.
	/// </summary>
	internal static void* StringDelete(NativeInterop.NativeString* p, uint A_0)
	{
		StringDestruct(p);
		if ((A_0 & 1) != 0)
		{
			delete((void*)(IntPtr)p);
		}
		void* result = (NativeInterop.NativeString*)p;
		return result;
	}

	/// <summary>
	/// The status is the int at offset 8 of the date-time value.
	/// </summary>
	internal static NativeInterop.COleDateTime.DateTimeStatus DateTimeGetStatus(NativeInterop.COleDateTime* p)
	{
		NativeInterop.COleDateTime.DateTimeStatus result = (NativeInterop.COleDateTime.DateTimeStatus)(*(int*)((int)p + 8));
		return result;
	}

	/// <summary>
	/// Never returns normally: this one HRESULT value becomes an MFC memory exception and every
	/// other value an OLE exception carrying hr.
	/// </summary>
	internal static void ThrowHResult(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		else
		{
			AfxThrowOleException(hr);
		}
	}

	/// <summary>
	/// p is not consulted; the call starts or stops the listening endpoints as a whole.
	/// </summary>
	internal static void ServerSetListening(CServerThread* p, [MarshalAs(UnmanagedType.U1)] bool listen)
	{
		if (!listen)
		{
			httpStopEndpoints();
		}
		else
		{
			httpStartEndpoints();
		}
	}

	/// <summary>
	/// Server hooks: start-up always succeeds, the idle hook always returns 1, and errors and timer
	/// ticks are ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ServerOnInit(CServerThread* p)
	{
		bool result = true;
		return result;
	}

	internal static int ServerOnIdle(CServerThread* p)
	{
		int result = 1;
		return result;
	}

	internal static void ServerOnError(CServerThread* p, _WtError* Error)
	{
	}

	internal static void ServerOnTimer(CServerThread* p, int iId)
	{
	}

	/// <summary>
	/// Converts null-terminated wide text into lpa, whose size in bytes is nChars; returns null if
	/// either buffer is null or the conversion fails, otherwise lpa.
	/// </summary>
	internal static sbyte* AtlW2AHelper(sbyte* lpa, char* lpw, int nChars, uint acp)
	{
		sbyte* result;
		if (lpa != (sbyte*)null)
		{
			int num = ((lpw != (char*)null) ? 1 : 0);
			if ((byte)num == 0)
			{
				result = null;
			}
			else
			{
				*lpa = 0;
				// Length -1 makes the conversion include the terminator; lpa was set to an empty
				// string first, so it holds a terminated string even before the call.
				int num2 = WideCharToMultiByte(acp, 0, lpw, -1, lpa, nChars, null, (int*)null);
				lpa = ((num2 == 0) ? null : lpa);
				result = lpa;
			}
		}
		else
		{
			result = null;
		}
		return result;
	}

	/// <summary>
	/// Returns the fixed code page 3 whatever the thread or system settings are.
	/// </summary>
	internal static uint GetConversionCodePage()
	{
		uint result = 3;
		return result;
	}

	internal static NativeInterop.CAtlReleaseManagedClassFactories* ReleaseFactoriesConstruct(NativeInterop.CAtlReleaseManagedClassFactories* p)
	{
		return p;
	}

	/// <summary>
	/// Always returns 0 for any connection, route and direction.
	/// </summary>
	internal static int HandlerMatch(HttpConn* conn, HttpRoute* route, int dir)
	{
		int result;
		int num = 0;
		result = num;
		return result;
	}

	/// <summary>
	/// Registers the int at offset 20 of the queue with the plugin as a new connection.
	/// </summary>
	internal static void HandlerOpen(HttpQueue* q)
	{
		CRIS2Plugin ris2Plugin = null;
		ris2Plugin = CRIS2Plugin.Singleton;
		ris2Plugin.AddConnection(*(int*)((int)q + 20));
	}

	/// <summary>
	/// Returns true when __native_dllmain_reason is uint.MaxValue, false when it is 1 or 0, and
	/// true for any other value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainReasonSafe()
	{
		int num;
		if (__native_dllmain_reason != uint.MaxValue)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		if ((byte)num == 0)
		{
			return true;
		}
		int num2;
		if ((byte)(((int)__native_dllmain_reason == 1) ? 1 : 0) == 0 && (byte)(((int)__native_dllmain_reason == 0) ? 1 : 0) == 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		return (byte)num2 != 0;
	}

	/// <summary>
	/// Always throws: the first exception stays as the inner one and the failure that came after it
	/// is attached as the nested one.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new global::b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new global::b.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new global::b.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to the shared ModuleUninitializer list; InitializeUninitializer uses this to
	/// hook DomainUnload.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		global::b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reads the same _GUID layout as FromGUID and yields the same Guid for the same input.
	/// </summary>
	[SecuritySafeCritical]
	internal static Guid ToGuid(_GUID* guid)
	{
		Guid result = new Guid(*(uint*)guid, *(ushort*)((int)guid + 4), *(ushort*)((int)guid + 6), *(byte*)((int)guid + 8), *(byte*)((int)guid + 8 + 1), *(byte*)((int)guid + 8 + 2), *(byte*)((int)guid + 8 + 3), *(byte*)((int)guid + 8 + 4), *(byte*)((int)guid + 8 + 5), *(byte*)((int)guid + 8 + 6), *(byte*)((int)guid + 8 + 7));
		return result;
	}

	[SecuritySafeCritical]
	internal static int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(2147483647);
		return 0;
	}

	/// <summary>
	/// Needed either when ut() holds and pv is false, or when uu() holds, px is false and
	/// __native_startup_state is 0.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeInitializationNeeded()
	{
		int num;
		if (ut() && !pv || (uu() && !px && (int)__native_startup_state == 0))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetDomainFlag()
	{
		return pw;
	}

	/// <summary>
	/// These Reset methods each clear one static back to its zero or default state and touch
	/// nothing else.
	/// </summary>
	internal static void ResetShutdownEnabled()
	{
		ShutdownEnabled = 0;
	}

	internal static void ResetShutdownStarted()
	{
		ShutdownStarted = 0;
	}

	internal static void ResetIsInitialized()
	{
		IsInitialized = false;
	}

	internal static void ResetDomainProgress()
	{
		DomainProgress = default(global::b.Progress.State);
	}

	internal static void ResetModuleProgress()
	{
		ModuleProgress = default(global::b.Progress.State);
	}

	internal static void ResetThreadProgress()
	{
		ThreadProgress = default(global::b.Progress.State);
	}

	internal static void ResetApplicationProgress()
	{
		ApplicationProgress = default(global::b.Progress.State);
	}

	/// <summary>
	/// The holder text names the current stage; if a failure reaches Initialize's catch, the
	/// ModuleLoadException message is whatever text was set last, so each stage sets it before
	/// doing its work.
	/// </summary>
	[SecurityCritical]
	internal static void InitializeDefaultDomain(global::b.LanguageSupport* p)
	{
		GcHandleSetTarget((GcHandleHolder*)p, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		ux();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void InitializeUninitializer(global::b.LanguageSupport* p)
	{
		// Records the stage text, then has DomainUnload called through the uninitializer list.
		GcHandleSetTarget((GcHandleHolder*)p, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(DomainUnload);
	}

	[SecurityCritical]
	internal static void RunAppExitCallbacks()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Calls _exit_callback and clears pv; only while qb is set does it also call _cexit and reset
	/// __native_startup_state to 0, clearing qb so that branch runs once per set; px is cleared
	/// last and 0 is returned.
	/// </summary>
	[SecurityCritical]
	internal static int DomainExitCallback(void* cookie)
	{
		_exit_callback();
		pv = false;
		if (qb)
		{
			_cexit();
			__native_startup_state = 0;
			qb = false;
		}
		px = false;
		return 0;
	}

	/// <summary>
	/// Shutdown path for an unload event: it runs at most once, decrements py, always runs the app
	/// exit callbacks, and calls vo only when py has reached 0.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		// Returns when shutdown is not enabled; otherwise Exchange raises ShutdownStarted to 1 and
		// lets only the caller that found 0 continue, even if two unload events race.
		if (ShutdownEnabled == 0 || Interlocked.Exchange(ref ShutdownStarted, 1) != 0)
		{
			return;
		}
		// The zero test is taken before the callbacks run, so vo follows them; for example py
		// going from 2 to 1 runs the callbacks but skips vo.
		bool flag = Interlocked.Decrement(ref py) == 0;
		RunAppExitCallbacks();
		if (flag)
		{
			vo();
		}
	}

	/// <summary>
	/// Undoes the count taken by Initialize after a failed start; any failure while doing so is
	/// rethrown as a nested load exception that keeps innerException as the original cause.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void Cleanup(global::b.LanguageSupport* p, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref py) == 0;
			RunAppExitCallbacks();
			if (flag)
			{
				vo();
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
	/// A LanguageSupport begins with a GcHandleHolder, so construction allocates its handle and
	/// destruction frees it.
	/// </summary>
	[SecurityCritical]
	internal static global::b.LanguageSupport* LanguageSupportConstruct(global::b.LanguageSupport* p)
	{
		GcHandleConstruct((GcHandleHolder*)p);
		return p;
	}

	[SecurityCritical]
	internal static void LanguageSupportDestruct(global::b.LanguageSupport* p)
	{
		GcHandleDestruct((GcHandleHolder*)p);
	}

	/// <summary>
	/// Start-up sequence: set the default failure text, take one count on py, then call vl(p); any
	/// failure undoes the count when it was taken and is rethrown as a ModuleLoadException carrying
	/// the holder's current text.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void Initialize(global::b.LanguageSupport* p)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			GcHandleSetTarget((GcHandleHolder*)p, "The C++ module failed to load.\n");
			// The increment sits in the finally of an empty try inside a constrained region, so it
			// cannot be cut off halfway by a thread abort, and flag is true exactly when py was
			// incremented.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref py);
				flag = true;
			}
			vl(p);
		}
		catch (Exception ex)
		{
			// Cleanup runs only if the increment happened; if Cleanup itself throws, its nested
			// exception replaces the ModuleLoadException below.
			if (flag)
			{
				Cleanup(p, ex);
			}
			ThrowModuleLoadException(GcHandleGetTarget((GcHandleHolder*)p), ex);
		}
		catch
		{
			if (flag)
			{
				Cleanup(p, null);
			}
			ThrowModuleLoadException(GcHandleGetTarget((GcHandleHolder*)p), null);
		}
	}

	/// <summary>
	/// Allocates a normal GCHandle whose target starts as null and stores its raw value in the
	/// holder's first word.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static GcHandleHolder* GcHandleConstruct(GcHandleHolder* p)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)p = intPtr.ToPointer();
		return p;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void GcHandleDestruct(GcHandleHolder* p)
	{
		// The handle is read back from the first word as a 4-byte int; after it is freed the word
		// is zeroed so the holder no longer names a live handle.
		IntPtr intPtr = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)p = 0;
	}

	/// <summary>
	/// Replaces the handle's target with t and returns p so calls can be chained.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static GcHandleHolder* GcHandleSetTarget(GcHandleHolder* p, string t)
	{
		IntPtr intPtr = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return p;
	}

	/// <summary>
	/// The target must be a string or null, since it is cast straight to string.
	/// </summary>
	[SecuritySafeCritical]
	internal static string GcHandleGetTarget(GcHandleHolder* p)
	{
		IntPtr intPtr = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Returns the boxed GCHandle rebuilt from DomainHandle, or null while DomainHandle is null.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static ValueType GetDomainHandleObject()
	{
		if (DomainHandle != null)
		{
			IntPtr value = new IntPtr(DomainHandle);
			ValueType result = (ValueType)GCHandle.FromIntPtr(value);
			return result;
		}
		return null;
	}

	/// <summary>
	/// Clears DomainHandle before passing value to wb.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void SetLockObject(object value)
	{
		DomainHandle = null;
		wb(value);
	}

	/// <summary>
	/// True whenever wc() returns a non-null object.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		int num;
		if (wc() == null)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// The first reference creates a fresh lock object and restarts the count at 0, so after the
	/// first call ReferenceCount is 1 and each later call adds one.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockReference()
	{
		if (!HasLockObject())
		{
			SetLockObject(new object());
			ReferenceCount = 0;
		}
		ReferenceCount = ReferenceCount + 1;
	}

	/// <summary>
	/// Every AddLockReference needs one matching call here; the call that brings the count to 0
	/// triggers wd.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RemoveLockReference()
	{
		ReferenceCount = ReferenceCount - 1;
		if (ReferenceCount == 0)
		{
			wd();
		}
	}

	/// <summary>
	/// wc() must return a lock object: Monitor.Enter and Monitor.Exit throw on null, so callers use
	/// the Try forms when the lock may not exist.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(wc());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(wc());
	}

	/// <summary>
	/// Returns false at once only when there is no lock object; otherwise it blocks until the lock
	/// is held and returns true.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds one reference, creating the lock if needed, and reports whether a lock object now
	/// exists.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return HasLockObject();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLock()
	{
		RemoveLockReference();
	}

	/// <summary>
	/// Appends func to the encoded pointer array described by the three out parameters and returns
	/// 0; it returns -1 for a null func, when no lock exists, or when memory for growth cannot be
	/// had.
	/// </summary>
	[SecurityCritical]
	internal static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		delegate*<void> result = null;
		if (func == null)
		{
			return -1;
		}
		if (TryEnterLock())
		{
			try
			{
				try
				{
					// Both pointers are decoded under the lock so that a concurrent registration
					// cannot see one pointer updated and the other not.
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*(void**)__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*(void**)__ponexitend_e);
					int usedBytes = (int)((byte*)end - (byte*)begin);
					// Grows once every slot is in use: with 32 slots and 128 bytes used, 32 - 1 <
					// 128 >> 2 holds, so the array must grow before storing.
					if (*__pexit_list_size - 1 < (uint)usedBytes >> 2)
					{
						try
						{
							// Growth adds min(current bytes, 2048) bytes and min(slots, 512)
							// slots; 32 slots grow from 128 to 256 bytes and 64 slots, and 1024
							// slots grow from 4096 to 6144 bytes and 1536 slots.
							uint currentBytes = *__pexit_list_size * 4;
							uint growBytes = currentBytes < 2048 ? currentBytes : 2048u;
							// The block may move, so end is rebuilt from the new base plus the
							// saved byte offset rather than reused.
							global::System.IntPtr block = Marshal.ReAllocHGlobal(new global::System.IntPtr((void*)begin), new global::System.IntPtr((int)(currentBytes + growBytes)));
							end = (delegate*<void>*)((byte*)block.ToPointer() + usedBytes);
							begin = (delegate*<void>*)block.ToPointer();
							uint size = *__pexit_list_size;
							*__pexit_list_size = size + (512u < size ? 512u : size);
						}
						catch (OutOfMemoryException)
						{
							// If the doubled block cannot be had, a second try asks for only 16
							// more bytes, the four slots the slot count is then raised by.
							global::System.IntPtr block = Marshal.ReAllocHGlobal(new global::System.IntPtr((void*)begin), new global::System.IntPtr((int)(*__pexit_list_size * 4 + 16)));
							// If this smaller request also runs out of memory, the outer catch
							// leaves result null and the method returns -1 with the list
							// unchanged.
							end = (delegate*<void>*)((byte*)block.ToPointer() + usedBytes);
							begin = (delegate*<void>*)block.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4;
						}
					}
					*end = func;
					// Both pointers are re-encoded only after func is stored, so a failure earlier
					// on leaves the saved list as it was.
					end = end + 1;
					result = func;
					*(void**)__ponexitbegin_e = EncodePointer((void*)begin);
					*(void**)__ponexitend_e = EncodePointer((void*)end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				TryExitLock();
			}
			// A non-null result is the only sign that the store completed; the lock has already
			// been released by the finally.
			if (result != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Creates the lock reference, then allocates 128 bytes, stores that address encoded in both qg
	/// and qh, and sets qf to 32; returns 1 on success and 0 when no lock exists.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static int _initatexit_m()
	{
		bool flag = InitializeLock();
		int result = default(int);
		if (flag)
		{
			global::System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			qg = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			qh = qg;
			qf = 32u;
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Same set-up for the per-domain array: 128 bytes give 32 four-byte slots, and begin equals
	/// end, so the array starts empty. It returns 1 even when no lock exists, leaving the array
	/// fields untouched.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static int _initatexit_app_domain()
	{
		bool flag = InitializeLock();
		if (flag)
		{
			global::System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Resolves the module holding the ThisModule type, which is the one this code is loaded from.
	/// </summary>
	[DebuggerStepThrough]
	internal static global::System.ModuleHandle GetThisModuleHandle()
	{
		return typeof(global::b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a method metadata token of this module, resolves it to a method
	/// handle, and returns that method's native entry point; a value that is not a valid token
	/// there makes ResolveMethodHandle throw.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		global::System.IntPtr intPtr = default(global::System.IntPtr);
		global::System.RuntimeMethodHandle runtimeMethodHandle = default(global::System.RuntimeMethodHandle);
		global::System.ModuleHandle moduleHandle = GetThisModuleHandle();
		runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
		intPtr = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)intPtr.ToPointer();
	}
}
