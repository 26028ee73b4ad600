/// <summary>
/// Holds per-app-domain static state and declares the native entry points this code calls: C
/// runtime startup and exit helpers, memory, string and number routines, Winsock sockets and
/// name-service lookups, registry access, SetupAPI device enumeration, serial port control, window
/// messaging, synchronization objects, resources and file I/O. Every static field carries
/// FixedAddressValueType, so its storage stays at one address for the app domain's lifetime and a
/// pointer taken to it stays valid. Declarations with DllImport are bound on first call and marshal
/// the listed pointer and integer types as they are. Those declared only with
/// MethodImplOptions.Unmanaged are native code inside the module itself. Many of the routines must
/// be called in pairs and in order: WSAStartup before any socket call and WSACleanup after,
/// CoInitialize before COM use and CoUninitialize after, InitializeCriticalSection before
/// EnterCriticalSection, and each open or create call before its matching close.
/// </summary>
internal class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps this value-type static at one address for the whole app domain,
    /// where the collector could otherwise relocate it. The same holds for every field below, since
    /// each carries the attribute, so native code can keep their addresses.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State CurrentProgressState;

    /// <summary>
    /// A managed bool takes one byte in memory, so native code that reads this address directly
    /// must treat it as a one-byte flag and not as a four-byte Win32 BOOL.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool IsProgressActive;

    /// <summary>
    /// Has the same CrtImplementationDetails.Progress.State type as CurrentProgressState, so a
    /// value can be copied between these fields by plain assignment, which copies the whole value.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State PreviousProgressState;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State PendingProgressState;

    /// <summary>
    /// A signed 32-bit counter. In an unchecked context, incrementing it at int.MaxValue wraps it
    /// to int.MinValue.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int ProgressStepIndex;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int ProgressStepCount;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State FinalProgressState;

    /// <summary>
    /// Unsigned 64-bit, so decrementing it below zero wraps to 18446744073709551615 instead of
    /// going negative. Code that counts down over entries must test for zero before it subtracts.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Typed as a pointer to parameterless unmanaged function pointers, so advancing it by one
    /// element moves by the pointer size, which is 8 bytes in a 64-bit process.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Paired with __onexitbegin_app_domain, this bounds a range. For two pointers into the same
    /// array, subtracting them in C# pointer arithmetic gives an element count, not bytes: a
    /// 24-byte span gives 3 in a 64-bit process.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int PendingExitCode;

    /// <summary>
    /// An untyped pointer. Like every static it starts as zero, so it reads as null until something
    /// assigns it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* StateHandle;

    /// <summary>
    /// A value-type static of type Engine.FixedBufferA that starts zero-filled. Because its address
    /// is fixed, a pointer to it or into it stays valid after the fixed block that took the pointer
    /// has ended.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.FixedBufferA PrimaryFixedBuffer;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.FixedBufferA SecondaryFixedBuffer;

    /// <summary>
    /// Each Engine.FixedBufferB static is a separate value. Assigning one to another copies the
    /// whole struct and does not make them share storage.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.FixedBufferB PrimaryBufferHolder;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.FixedBufferB SecondaryBufferHolder;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.FixedBufferC BufferCursor;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.ScratchBlock ScratchBlockRef;

    /// <summary>
    /// These TimerBlock statics, including PendingTimerBlock further down, are independent values
    /// of the same struct type. A change made through one never shows in another.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.TimerBlock PrimaryTimerBlock;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.TimerBlock SecondaryTimerBlock;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.TimerBlock TertiaryTimerBlock;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.QueueBlock QueueBlockRef;

    /// <summary>
    /// The WorkerBlock statics are value types. Copying one into a local variable and changing the
    /// copy leaves the fixed-address original unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.WorkerBlock PrimaryWorkerBlock;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.TimerBlock PendingTimerBlock;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.WorkerBlock PrimaryWorkerBlockRef;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Engine.WorkerBlock SecondaryWorkerBlockRef;

    /// <summary>
    /// There is no DllImport here. MethodImplOptions.Unmanaged marks the body as native code within
    /// the module, and PreserveSig keeps the signature exactly as declared. The result is an
    /// untyped pointer whose layout callers must know before they dereference it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// In the MSVC runtime this reports a runtime error by its numeric code and ends the process,
    /// so code after a call to it is not reached.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void _amsg_exit(int p0);

    /// <summary>
    /// Sets up the value that stack buffer checks compare against. It must run before any function
    /// that relies on that value starts, because a function that saw the old value would detect a
    /// mismatch when it returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Blocks the calling thread for at least p0 milliseconds. 0 gives up the rest of the time
    /// slice and 0xFFFFFFFF waits forever. On a thread that pumps window messages, it stops message
    /// handling for the whole interval.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// Overloaded with the next declaration. C# chooses between them by whether a System.Exception
    /// second argument is passed, and each overload is bound to native code separately.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void RaiseModuleLoadError(string p0, System.Exception p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void RaiseModuleLoadError(string p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void UninitializeModule();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void RaiseNestedLoadError(System.Exception p0, System.Exception p1);

    /// <summary>
    /// The EventHandler is marshaled to native code as a function pointer. The delegate must stay
    /// referenced from managed code for as long as native code may call it, or the collector can
    /// reclaim it and leave that pointer dangling.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void AddUninitializeHandler(System.EventHandler p0);

    /// <summary>
    /// Runs the registered exit-time handlers and flushes C runtime streams without ending the
    /// process, so execution continues after it returns.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void _cexit();

    /// <summary>
    /// In C++ semantics this calls the current terminate handler, which is abort by default, and it
    /// does not return.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void terminate();

    /// <summary>
    /// _encode_pointer and _decode_pointer are inverses: a pointer passed through encode and then
    /// decode comes back unchanged. The encoded form itself must never be called or dereferenced.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _encode_pointer(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _decode_pointer(void* p0);

    /// <summary>
    /// Returns the encoding of a null pointer, so an encoded slot is tested for empty by comparing
    /// it with this value and not with zero.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// Overloaded with a later ConstructString that takes an sbyte* source. The pointer type of the
    /// second argument picks the entry point at compile time.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.AnsiString* ConstructString(std.AnsiString* p0, std.AnsiString* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DestroyString(std.AnsiString* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte* GetStringChars(std.AnsiString* p0);

    /// <summary>
    /// The @ prefix lets the C# keyword new serve as a member name. The ulong size matches a 64-bit
    /// size_t. Memory from operator new goes back through operator delete and never through
    /// LocalFree or CoTaskMemFree, because those use other heaps.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* @new(ulong p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void delete(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DeleteArray(void* p0);

    /// <summary>
    /// Overloaded three ways, differing in the second parameter: another std.exception, none at all
    /// (a later declaration), or a pointer to an sbyte pointer (the one after that). C# overload
    /// resolution picks by the argument list.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.exception* ConstructException(std.exception* p0, std.exception* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DestroyException(std.exception* p0);

    /// <summary>
    /// Takes the _EXCEPTION_POINTERS block that a structured exception filter receives and returns
    /// a filter verdict. In SEH, 1 runs the handler, 0 continues the search and -1 resumes
    /// execution.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte* GetExceptionMessage(std.exception* p0);

    /// <summary>
    /// Reached when a pure virtual function is called through a C++ object that is only partly
    /// built or already destroyed. By default it ends the process, so the int result is not
    /// normally seen.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int _purecall();

    /// <summary>
    /// Seeds the sequence that rand returns. The same seed always replays the same sequence, so
    /// seeding with a changing value such as _time64 or GetTickCount gives each run different
    /// numbers.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void srand(uint p0);

    /// <summary>
    /// Each successful WSAStartup must be matched by one WSACleanup. Winsock is torn down only at
    /// the last matching call, and any sockets still open at that point are closed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int WSACleanup();

    /// <summary>
    /// p0 packs the requested version with the major number in the low byte and the minor in the
    /// high byte, so version 2.2 is 0x0202. The result is the error code itself, 0 on success,
    /// because WSAGetLastError cannot be used before startup succeeds.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSAStartup(ushort p0, WSAData* p1);

    /// <summary>
    /// A window procedure returns this function's result for every message it does not handle
    /// itself. The ulong and long parameters carry WPARAM and LPARAM at full 64-bit width.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe long DefWindowProcW(HWND__* p0, uint p1, ulong p2, long p3);

    /// <summary>
    /// Reads a pointer-sized value from the window's extra data at index p1, for example
    /// GWLP_USERDATA (-21). A window procedure uses this to recover a pointer stored earlier with
    /// SetWindowLongPtrW.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe long GetWindowLongPtrW(HWND__* p0, int p1);

    /// <summary>
    /// Looks up a value inside a version block filled by GetFileVersionInfoW. With the root
    /// sub-block, a single backslash, it returns a VS_FIXEDFILEINFO. The pointer written to p2
    /// points into that same block, so it is valid only while the block stays allocated.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int VerQueryValueW(void* p0, char* p1, void** p2, uint* p3);

    /// <summary>
    /// p2 must be the size that GetFileVersionInfoSizeW reported, and p3 a buffer of at least that
    /// many bytes. p1 is ignored.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetFileVersionInfoW(char* p0, uint p1, uint p2, void* p3);

    /// <summary>
    /// Returns the number of bytes the version block needs, or 0 when the file has no version
    /// resource or cannot be read. A 0 result means GetFileVersionInfoW must not be called. p1 is
    /// set to zero.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetFileVersionInfoSizeW(char* p0, uint* p1);

    /// <summary>
    /// p2 is the buffer size in characters, and the result counts the characters copied without the
    /// terminator. A result equal to p2 means the path was cut off: with p2 = 260 and a
    /// 300-character path the call returns 260 and sets ERROR_INSUFFICIENT_BUFFER. A null module
    /// gives the executable's own path.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    /// <summary>
    /// Must be called once on the same thread for each successful CoInitialize, counting S_FALSE
    /// (1) as a success, and never after a failed one.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void CoUninitialize();

    /// <summary>
    /// p0 is reserved and must be null. Returns S_OK (0) when it initializes COM on the thread for
    /// the first time and S_FALSE (1) when COM was already initialized there. A negative HRESULT
    /// means failure, for example when the thread already uses a different apartment model.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int CoInitialize(void* p0);

    /// <summary>
    /// Like _getFiberPtrId, this is native code inside the module. Its HINSTANCE result is the
    /// handle type that FindResourceW, FindResourceExW, LoadResource and SizeofResource take.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe HINSTANCE__* GetModuleResourceInstance(ATL.CAtlBaseModule* p0, int p1);

    /// <summary>
    /// Finds a resource by module, type p1 and name p2, narrowed to language p3. The type comes
    /// before the name, the reverse of FindResourceW. Returns null when nothing matches.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe HRSRC__* FindResourceExW(HINSTANCE__* p0, char* p1, char* p2, ushort p3);

    /// <summary>
    /// p1 is the name and p2 the type. An integer ID is passed as a pointer whose value is below
    /// 65536. Returns null when the resource is absent.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe HRSRC__* FindResourceW(HINSTANCE__* p0, char* p1, char* p2);

    /// <summary>
    /// Returns the resource's length in bytes, or 0 on failure. Data from LockResource has no
    /// terminator, so this length is the only bound on reads.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);

    /// <summary>
    /// Turns the handle from LoadResource into a read-only pointer to the resource bytes. No unlock
    /// or free is needed: the data lives as long as the module stays loaded.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* LockResource(void* p0);

    /// <summary>
    /// Takes the HRSRC from FindResourceW or FindResourceExW together with the same module handle.
    /// The result is what LockResource takes.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

    /// <summary>
    /// Releases a section set up by InitializeCriticalSection. No thread may own it or wait on it
    /// at that point, and it must be initialized again before any later EnterCriticalSection.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Raises a C++ exception. p0 is the exception object and p1 describes its type for catch
    /// matching. Control does not return to the caller.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Returns null on success and the original handle on failure, the reverse of most allocators.
    /// A null argument is accepted and does nothing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* LocalFree(void* p0);

    /// <summary>
    /// p0 holds flags, for example LMEM_ZEROINIT (0x40) to clear the block, and p1 the size in
    /// bytes. Returns null on failure. Release blocks with LocalFree.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* LocalAlloc(uint p0, ulong p1);

    /// <summary>
    /// p1 is the destination capacity and p3 the count, both in bytes, and overlapping ranges are
    /// copied correctly. When p3 exceeds p1 the call fails with a nonzero result: moving 20 bytes
    /// into a 16-byte buffer fails.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int memmove_s(void* p0, ulong p1, void* p2, ulong p3);

    /// <summary>
    /// Uses the same capacity-then-count order as memmove_s, but source and destination must not
    /// overlap. When the sizes don't fit, the destination is cleared and a nonzero error is
    /// returned.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int memcpy_s(void* p0, ulong p1, void* p2, ulong p3);

    /// <summary>
    /// Counts UTF-16 units before the terminating zero, not bytes. A 5-character string gives 5,
    /// and its buffer needs 6 units, which is 12 bytes.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ulong wcslen(char* p0);

    /// <summary>
    /// Only the low byte of p1 is written, so 0x1FF fills with 0xFF. p2 is a count of bytes.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* memset(void* p0, int p1, ulong p2);

    /// <summary>
    /// Blocks until the user closes the box, then returns the ID of the pressed button, such as
    /// IDOK (1) or IDCANCEL (2), or 0 on failure. It runs its own message loop meanwhile, so the
    /// thread's other windows keep receiving messages.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);

    /// <summary>
    /// Returns the seconds since the Unix epoch as a 64-bit count, and also stores that value
    /// through p0 unless p0 is null.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe long _time64(long* p0);

    /// <summary>
    /// Counts bytes before the first zero byte. For a multibyte string this is a count of bytes,
    /// not characters.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ulong strlen(sbyte* p0);

    /// <summary>
    /// Returns 0 for equal strings and otherwise a negative or positive value set by the first
    /// UTF-16 unit that differs. The comparison is ordinal and case-sensitive, so A sorts before a.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int wcscmp(char* p0, char* p1);

    /// <summary>
    /// Works in two calls: with p5 = 0 it returns the number of bytes needed, and a second call
    /// fills p4. With p3 = -1 the input runs to its terminator and the count includes it, so the
    /// two-character wide string ab needs 3 bytes in a single-byte code page. With an explicit
    /// length no terminator is written. Returns 0 on failure.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.AnsiString* ConstructString(std.AnsiString* p0, sbyte* p1);

    /// <summary>
    /// p1 nonzero makes a manual-reset event that stays signaled until it is reset. p1 zero makes
    /// an auto-reset event that releases one waiter and then clears itself. p2 sets the initial
    /// state. Returns null on failure, not INVALID_HANDLE_VALUE. Close it with CloseHandle.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

    /// <summary>
    /// Queues the message and returns at once without waiting for it to be handled. A nonzero
    /// result means the message was queued. Any memory that p2 or p3 point to must outlive the
    /// call, because the receiver reads it later.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int PostMessageW(HWND__* p0, uint p1, ulong p2, long p3);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.exception* ConstructException(std.exception* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.exception* ConstructException(std.exception* p0, sbyte** p1);

    /// <summary>
    /// Returns WAIT_OBJECT_0 (0) when the object is signaled, WAIT_TIMEOUT (258) after p1
    /// milliseconds, WAIT_ABANDONED (0x80) for a mutex whose owner thread exited, or WAIT_FAILED
    /// (0xFFFFFFFF). p1 = 0xFFFFFFFF waits without limit.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint WaitForSingleObject(void* p0, uint p1);

    /// <summary>
    /// Signals the event. An auto-reset event releases a single waiter and clears itself, while a
    /// manual-reset event stays signaled for all waiters until it is reset.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetEvent(void* p0);

    /// <summary>
    /// Closes kernel handles such as events, mutexes, threads and files. Sockets close through
    /// closesocket, registry keys through RegCloseKey and device sets through
    /// SetupDiDestroyDeviceInfoList. Pseudo handles need no closing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int CloseHandle(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int __CxxQueryExceptionSize();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Does no bounds or overlap checks: p2 bytes go from p1 to p0, and overlapping ranges give
    /// undefined results. memmove_s handles overlapping ranges.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* memcpy(void* p0, void* p1, ulong p2);

    /// <summary>
    /// Waits until the target window procedure returns and gives back its result. Sending to a
    /// window owned by another thread blocks the caller until that thread pumps messages, so a hung
    /// target hangs the caller too.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);

    /// <summary>
    /// Returns null on failure. Each successful call raises the module's reference count, and the
    /// library stays loaded until FreeLibrary has been called the same number of times.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe HINSTANCE__* LoadLibraryW(char* p0);

    /// <summary>
    /// Once the count drops to zero, any pointer obtained from the module, such as resource data
    /// from LockResource, no longer points to valid memory.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int FreeLibrary(HINSTANCE__* p0);

    /// <summary>
    /// Like SendMessageW, but gives up after p5 milliseconds, with behavior set by flags p4.
    /// Returns 0 on timeout or failure, and the target's result arrives through p6, not in the
    /// return value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe long SendMessageTimeoutW(HWND__* p0, uint p1, ulong p2, long p3, uint p4, uint p5, ulong* p6);

    /// <summary>
    /// Reports the calling thread's last Winsock error. Read it right after a socket call returns
    /// SOCKET_ERROR (-1) or INVALID_SOCKET, before another call replaces it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int WSAGetLastError();

    /// <summary>
    /// p1 is the sockaddr length in bytes. p4 is in/out in characters: the buffer size going in and
    /// the length written, terminator included, coming out. If the buffer is too small the call
    /// fails with WSAEFAULT and p4 holds the size needed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSAAddressToStringW(sockaddr* p0, uint p1, _WSAPROTOCOL_INFOW* p2, char* p3, uint* p4);

    /// <summary>
    /// Stores STILL_ACTIVE (259) while the thread runs, so a thread that itself returns 259 looks
    /// the same as a running one. Waiting on the thread handle first removes that doubt.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetExitCodeThread(void* p0, uint* p1);

    /// <summary>
    /// A nonzero p2 makes the wait alertable. The call can then return WAIT_IO_COMPLETION (0xC0)
    /// after a queued APC or completion routine ran, and the wait has to be repeated.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint WaitForSingleObjectEx(void* p0, uint p1, int p2);

    /// <summary>
    /// Returns a pseudo handle that always means whichever thread uses it, so handed to another
    /// thread it refers to that thread. DuplicateHandle turns it into a real handle, which then
    /// needs CloseHandle.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* GetCurrentThread();

    /// <summary>
    /// Also returns a pseudo handle, value -1, which needs no CloseHandle. It serves as both source
    /// and target process when DuplicateHandle is used within one process.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* GetCurrentProcess();

    /// <summary>
    /// p0 and p2 are the source and target processes, p1 the handle to copy, and p3 receives the
    /// copy. p6 = DUPLICATE_SAME_ACCESS (2) keeps the original rights and ignores p4. The new
    /// handle is independent and must be closed separately.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int DuplicateHandle(void* p0, void* p1, void* p2, void** p3, uint p4, int p5, uint p6);

    /// <summary>
    /// Only the thread that owns the mutex may release it. A thread that acquired it n times must
    /// release it n times before another waiter gets it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int ReleaseMutex(void* p0);

    /// <summary>
    /// A nonzero p1 makes the caller the initial owner. If a mutex named p2 already exists, it is
    /// opened instead, GetLastError reports ERROR_ALREADY_EXISTS (183), and initial ownership is
    /// not granted.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* CreateMutexW(_SECURITY_ATTRIBUTES* p0, int p1, char* p2);

    /// <summary>
    /// Closes a lookup handle from WSALookupServiceBeginW. Call it once for each successful begin,
    /// even when the lookup produced no results.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSALookupServiceEnd(void* p0);

    /// <summary>
    /// p2 is the result buffer length in bytes, updated to the size needed when the call fails with
    /// WSAEFAULT. A lookup loop ends when the error is WSA_E_NO_MORE or WSAENOMORE.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSALookupServiceNextW(void* p0, uint p1, uint* p2, _WSAQuerySetW* p3);

    /// <summary>
    /// p0 describes the query, p1 holds control flags, and p2 receives the handle that the next and
    /// end calls take.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSALookupServiceBeginW(_WSAQuerySetW* p0, uint p1, void** p2);

    /// <summary>
    /// p1 is in/out: going in, the buffer size in characters with room for the terminator; on
    /// success, the name's length without it. With a 16-character buffer and a 7-character name, p1
    /// comes back as 7.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetComputerNameW(char* p0, uint* p1);

    /// <summary>
    /// Opens an existing key under p0 and stores it in p2. Like the other registry calls here, it
    /// returns the error code directly, with ERROR_SUCCESS (0) meaning success. The key must later
    /// be closed with RegCloseKey.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RegOpenKeyW(HKEY__* p0, char* p1, HKEY__** p2);

    /// <summary>
    /// Frees a set from SetupDiGetClassDevsW or SetupDiCreateDeviceInfoList along with its
    /// elements. SP_DEVINFO_DATA values taken from the set are invalid afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetupDiDestroyDeviceInfoList(void* p0);

    /// <summary>
    /// p3 is the buffer size in characters, and p4 receives the length needed including the
    /// terminator. A first call with a null buffer and p3 = 0 therefore gives the size for the real
    /// buffer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetupDiGetDeviceInstanceIdW(void* p0, _SP_DEVINFO_DATA* p1, char* p2, uint p3, uint* p4);

    /// <summary>
    /// p2 selects the property and p3 receives its registry type, such as REG_SZ or REG_MULTI_SZ.
    /// p4 and p5 are the buffer and its size in bytes, and p6 receives the bytes required. A buffer
    /// that is too small fails with ERROR_INSUFFICIENT_BUFFER (122).
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetupDiGetDeviceRegistryPropertyW(void* p0, _SP_DEVINFO_DATA* p1, uint p2, uint* p3, byte* p4, uint p5, uint* p6);

    /// <summary>
    /// Enumerates devices by index p1, starting at 0. The loop ends when the call fails with
    /// ERROR_NO_MORE_ITEMS (259). p2-&gt;cbSize must be set to the struct size first, or the call
    /// fails.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetupDiEnumDeviceInfo(void* p0, uint p1, _SP_DEVINFO_DATA* p2);

    /// <summary>
    /// Returns INVALID_HANDLE_VALUE (-1) on failure, not null. Flags in p3 such as DIGCF_PRESENT
    /// (0x2) and DIGCF_DEVICEINTERFACE (0x10) choose which devices enter the set.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* SetupDiGetClassDevsW(_GUID* p0, char* p1, HWND__* p2, uint p3);

    /// <summary>
    /// p1 is the control code, p2/p3 and p4/p5 the input and output buffers with their byte sizes,
    /// and p6 receives the bytes returned. On an overlapped handle with p7 set, it can return 0
    /// with ERROR_IO_PENDING (997) and finish later, to be collected through GetOverlappedResult.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int DeviceIoControl(void* p0, uint p1, void* p2, uint p3, void* p4, uint p5, uint* p6, _OVERLAPPED* p7);

    /// <summary>
    /// p5 is a byte count, and for REG_SZ it must include the terminating zero: a 3-character
    /// string takes (3 + 1) * 2 = 8 bytes. p2 is reserved and must be 0.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RegSetValueExW(HKEY__* p0, char* p1, uint p2, uint p3, byte* p4, uint p5);

    /// <summary>
    /// Closes keys from RegOpenKeyW, RegOpenKeyExW or RegCreateKeyW. The predefined root handles
    /// need no closing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RegCloseKey(HKEY__* p0);

    /// <summary>
    /// Removes one named value. Returns ERROR_FILE_NOT_FOUND (2) when the value does not exist,
    /// which a caller removing an optional value can treat as done.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RegDeleteValueW(HKEY__* p0, char* p1);

    /// <summary>
    /// Every DllImport here has SetLastError = true, so the runtime saves the thread's error right
    /// after the native call. Marshal.GetLastWin32Error reads that saved value. Calling this extern
    /// reads whatever the thread holds at that moment, which runtime work between calls can change.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern uint GetLastError();

    /// <summary>
    /// Compares p2 bytes and returns 0 when they are equal. The sign of a nonzero result comes from
    /// the first differing byte, compared as unsigned.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int memcmp(void* p0, void* p1, ulong p2);

    /// <summary>
    /// Returns a pointer into p0 at the first occurrence of p1, or null when there is none. An
    /// empty p1 matches at p0 itself.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* wcsstr(char* p0, char* p1);

    /// <summary>
    /// Milliseconds since system start in 32 bits, wrapping to 0 after about 49.7 days. Elapsed
    /// time computed as unsigned now minus start stays correct across one wrap: start 0xFFFFFF00
    /// and now 0x100 give 0x200, which is 512 ms.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern uint GetTickCount();

    /// <summary>
    /// p1 must be the ID used when the timer was set on window p0. WM_TIMER messages already in the
    /// queue are not removed and can still arrive after it returns.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int KillTimer(HWND__* p0, ulong p1);

    /// <summary>
    /// Stops the thread at once with exit code p1, without running its cleanup. Locks the thread
    /// holds, such as a critical section, stay held.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int TerminateThread(void* p0, uint p1);

    /// <summary>
    /// Returns the number of bytes accepted, which can be fewer than p2, or SOCKET_ERROR (-1).
    /// Sending a whole buffer means looping on the remainder. p0 is the socket handle as a 64-bit
    /// value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int send(ulong p0, sbyte* p1, int p2, int p3);

    /// <summary>
    /// p3 receives the bytes written by a synchronous call. On an overlapped handle, p4 must be
    /// given, and a 0 result with ERROR_IO_PENDING (997) means the write is still running and
    /// completes through GetOverlappedResult.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

    /// <summary>
    /// Reads the port's error flags into p1 and clears them, which resumes I/O after a line error.
    /// p2 receives queue counts such as cbInQue, the number of bytes waiting to be read.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int ClearCommError(void* p0, uint* p1, _COMSTAT* p2);

    /// <summary>
    /// With p3 nonzero it blocks until the operation in p1 finishes and stores the byte count in
    /// p2. With p3 = 0 it returns at once and fails with ERROR_IO_INCOMPLETE (996) while the
    /// operation is pending. The OVERLAPPED and its buffer must stay in place until completion.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetOverlappedResult(void* p0, _OVERLAPPED* p1, uint* p2, int p3);

    /// <summary>
    /// p1 is the address family. p4 is in/out in bytes: the size of p3 going in and the size used
    /// coming out, for example 16 for an IPv4 sockaddr_in.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSAStringToAddressW(char* p0, int p1, _WSAPROTOCOL_INFOW* p2, sockaddr* p3, int* p4);

    /// <summary>
    /// Releases the socket handle. Afterwards the value must not be used again, because Winsock may
    /// give the same number to a new socket.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int closesocket(ulong p0);

    /// <summary>
    /// Frees an event created by WSACreateEvent.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSACloseEvent(void* p0);

    /// <summary>
    /// Returns the bytes received, 0 when the peer has closed gracefully, or SOCKET_ERROR (-1). On
    /// a non-blocking socket with no data, it returns -1 with WSAEWOULDBLOCK (10035), which is not
    /// a failure.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int recv(ulong p0, sbyte* p1, int p2, int p3);

    /// <summary>
    /// Reports the network events that occurred on socket p0 since the last call, and resets event
    /// p1 in the same step. p2 receives the event bits and an error code for each event.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSAEnumNetworkEvents(ulong p0, void* p1, _WSANETWORKEVENTS* p2);

    /// <summary>
    /// Waits on p0 handles, at most 64. With p2 = 0 it returns WAIT_OBJECT_0 plus the index of the
    /// lowest signaled handle, so a result of 1 means p1[1] fired. With p2 nonzero it returns only
    /// when all of them are signaled.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint WaitForMultipleObjects(uint p0, void** p1, int p2, uint p3);

    /// <summary>
    /// After WSAEventSelect the socket is non-blocking, so this returns SOCKET_ERROR with
    /// WSAEWOULDBLOCK (10035). Completion is reported later as an FD_CONNECT network event.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int connect(ulong p0, sockaddr* p1, int p2);

    /// <summary>
    /// Ties the network events in mask p2, such as FD_READ (1) and FD_CLOSE (0x20), to event p1,
    /// and switches the socket to non-blocking mode. A mask of 0 removes the association.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSAEventSelect(ulong p0, void* p1, int p2);

    /// <summary>
    /// Creates a manual-reset event that starts unsignaled. It stays signaled until reset, which
    /// WSAEnumNetworkEvents does when given the event.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* WSACreateEvent();

    /// <summary>
    /// p1 is the level, p2 the option, and p3 and p4 the value and its length in bytes. An int
    /// option such as SO_RCVBUF passes a pointer to a 4-byte value with p4 = 4.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int setsockopt(ulong p0, int p1, int p2, sbyte* p3, int p4);

    /// <summary>
    /// Returns INVALID_SOCKET, with all bits set, on failure rather than 0. The ulong width matches
    /// a 64-bit SOCKET.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern ulong socket(int p0, int p1, int p2);

    /// <summary>
    /// Performs one line action p1, for example SETRTS (3), CLRRTS (4), SETDTR (5) or CLRDTR (6).
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int EscapeCommFunction(void* p0, uint p1);

    /// <summary>
    /// Suggests input and output queue sizes p1 and p2 in bytes. The driver may use other sizes.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetupComm(void* p0, uint p1, uint p2);

    /// <summary>
    /// Flags in p1 choose what to drop: PURGE_TXCLEAR (4) and PURGE_RXCLEAR (8) empty the queues,
    /// and PURGE_TXABORT (1) and PURGE_RXABORT (2) cancel pending operations. Unsent data is lost.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int PurgeComm(void* p0, uint p1);

    /// <summary>
    /// All timeouts in the struct are in milliseconds. ReadIntervalTimeout = 0xFFFFFFFF with both
    /// read totals at 0 makes ReadFile return at once with whatever is already buffered, even
    /// nothing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetCommTimeouts(void* p0, _COMMTIMEOUTS* p1);

    /// <summary>
    /// Applies the whole DCB. The usual order is GetCommState to fill it, a change to fields such
    /// as BaudRate, then this call, so the fields left untouched keep their current values.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetCommState(void* p0, _DCB* p1);

    /// <summary>
    /// DCBlength in p1 must be set to the struct size before the call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetCommState(void* p0, _DCB* p1);

    /// <summary>
    /// p1 is the buffer size in characters including the terminator, and p3 is the va_list. Returns
    /// the characters written without the terminator, or a negative value on failure.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int vswprintf_s(char* p0, ulong p1, char* p2, sbyte* p3);

    /// <summary>
    /// Returns the number of characters the formatted string needs, without its terminator, so the
    /// buffer for vswprintf_s must hold one more. Formatting 42 with %d gives 2 and needs 3.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int _vscwprintf(char* p0, sbyte* p1);

    /// <summary>
    /// Like WaitForMultipleObjects, but also wakes for input matching mask p4. A result of
    /// WAIT_OBJECT_0 + p0 means messages are waiting (2 when waiting on two handles), and they are
    /// drained with PeekMessageW before the next wait.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint MsgWaitForMultipleObjects(uint p0, void** p1, int p2, uint p3, uint p4);

    /// <summary>
    /// p3 receives the bytes read by a synchronous call. A nonzero result with 0 bytes on a file
    /// means end of data. Overlapped reads follow the same pending pattern as WriteFile.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

    /// <summary>
    /// Returns INVALID_HANDLE_VALUE (-1) on failure, not null, so a null check does not catch
    /// errors. p4 is the creation disposition, for example OPEN_EXISTING (3). FILE_FLAG_OVERLAPPED
    /// (0x40000000) in p5 enables the pending I/O pattern of ReadFile and WriteFile. Serial ports
    /// and device interface paths also open through this call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

    /// <summary>
    /// Must run once before any EnterCriticalSection on the same structure. Initializing a section
    /// that is in use gives undefined behavior.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Must be called by the owning thread, once for each EnterCriticalSection it made.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// The owning thread can enter again: a thread that enters twice must leave twice before
    /// another thread can enter. Other threads block until then.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// The reverse of WideCharToMultiByte. p3 = -1 includes the terminator, p5 = 0 returns the
    /// count needed in wide characters, and a 0 result means failure.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    /// <summary>
    /// Posts WM_QUIT with exit code p0 to the calling thread's queue. GetMessageW returns 0 when it
    /// arrives, which ends a message loop.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void PostQuitMessage(int p0);

    /// <summary>
    /// dwOSVersionInfoSize in the struct must be set before the call. The reported version can
    /// depend on the application's manifest rather than the running system.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetVersionExW(_OSVERSIONINFOW* p0);

    /// <summary>
    /// p2 is the base, and base 0 treats a 0x prefix as hexadecimal and a leading 0 as octal. When
    /// p1 is not null it receives where parsing stopped, so an end equal to the start means no
    /// digits were read. Out-of-range input saturates to LONG_MAX or LONG_MIN.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int wcstol(char* p0, char** p1, int p2);

    /// <summary>
    /// Generates WM_CHAR messages from key messages, which is why a message loop calls it before
    /// DispatchMessageW.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int TranslateMessage(tagMSG* p0);

    /// <summary>
    /// Returns at once, nonzero when a message was retrieved. p4 = PM_REMOVE (1) takes the message
    /// off the queue, and 0 leaves it there.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int PeekMessageW(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

    /// <summary>
    /// Allocates the string itself and returns it through p1, and it must be released with
    /// CoTaskMemFree. The text is 38 characters including braces, so it occupies 39 with the
    /// terminator.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int StringFromCLSID(_GUID* p0, char** p1);

    /// <summary>
    /// Releases memory from the COM task allocator, such as the string from StringFromCLSID. Null
    /// is accepted.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void CoTaskMemFree(void* p0);

    /// <summary>
    /// Calls the window procedure of the message's window and returns what that procedure returned.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe long DispatchMessageW(tagMSG* p0);

    /// <summary>
    /// The search character is marshaled as an unsigned 16-bit value. The result points into p0 at
    /// the first match or is null. Searching for 0 returns the address of the terminator.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* wcschr(char* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char p1);

    /// <summary>
    /// Stops after p1 bytes even without a terminator, so a 16-byte buffer with no zero byte
    /// reports 16.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ulong strnlen(sbyte* p0, ulong p1);

    /// <summary>
    /// The narrow form of vswprintf_s, with p1 in bytes. Its buffer size comes from _vscprintf plus
    /// one.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int vsprintf_s(sbyte* p0, ulong p1, sbyte* p2, sbyte* p3);

    /// <summary>
    /// Returns the bytes the formatted narrow string needs, without its terminator.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int _vscprintf(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Compares multibyte strings one character at a time under the current multibyte code page, so
    /// a lead byte and its trail byte count as one character.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int _mbscmp(byte* p0, byte* p1);

    /// <summary>
    /// Tests a single multibyte character packed into an unsigned int, and returns nonzero if it is
    /// white space.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int _ismbcspace(uint p0);

    /// <summary>
    /// Steps past one multibyte character, one or two bytes depending on whether the first is a
    /// lead byte. Stepping byte by byte instead could land inside a character.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe byte* _mbsinc(byte* p0);

    /// <summary>
    /// abs(int.MinValue) cannot be represented, so it returns int.MinValue unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int abs(int p0);

    /// <summary>
    /// Returns a value from 0 to 32767 in the sequence seeded by srand. Without srand the sequence
    /// is the one for seed 1. rand() % 6 gives values from 0 to 5.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int rand();

    /// <summary>
    /// Returns 0 both for the text 0 and for text with no digits, so it cannot report a parse
    /// failure. strtol gives an end pointer for that.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int atoi(sbyte* p0);

    /// <summary>
    /// The multibyte counterpart of wcsstr. A match never starts on a trail byte.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe byte* _mbsstr(byte* p0, byte* p1);

    /// <summary>
    /// Takes the handle returned by RegisterDeviceNotificationW.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int UnregisterDeviceNotification(void* p0);

    /// <summary>
    /// p0 is the recipient, a window or service handle as flag p2 says. p1 is a filter such as a
    /// device interface class. Arrivals and removals come as WM_DEVICECHANGE. Returns null on
    /// failure.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* RegisterDeviceNotificationW(void* p0, void* p1, uint p2);

    /// <summary>
    /// p4 is in/out: the size of the p3 buffer going in and the option's actual length coming out.
    /// Reading SO_ERROR this way reports the socket's pending error and clears it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int getsockopt(ulong p0, int p1, int p2, sbyte* p3, int* p4);

    /// <summary>
    /// Opens the key if it exists and creates it otherwise, so success does not tell which of the
    /// two happened.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RegCreateKeyW(HKEY__* p0, char* p1, HKEY__** p2);

    /// <summary>
    /// p5 is in/out in bytes. With p4 null the call only reports the size, and with a buffer that
    /// is too small it returns ERROR_MORE_DATA (234). A REG_SZ value may lack its terminating zero,
    /// so 10 bytes of data are 5 characters and need 12 bytes for a terminated copy.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RegQueryValueExW(HKEY__* p0, char* p1, uint* p2, uint* p3, byte* p4, uint* p5);

    /// <summary>
    /// Returns 0 on failure, for example with ERROR_FILE_NOT_FOUND (2), or when another process has
    /// the file open without delete sharing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int DeleteFileA(sbyte* p0);

    /// <summary>
    /// Gives the same result as _wtoi, because long is 32 bits on Windows. Returns 0 for text that
    /// is not a number.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int _wtol(char* p0);

    /// <summary>
    /// p0 is the directory, p1 a prefix of which at most three characters are used, and p3 a buffer
    /// of at least MAX_PATH (260) bytes. With p2 = 0 it picks a unique name and creates an empty
    /// file there, which the caller must later delete. A nonzero p2 only forms the name.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetTempFileNameA(sbyte* p0, sbyte* p1, uint p2, sbyte* p3);

    /// <summary>
    /// Returns the length written, without the terminator. A result greater than p0 is the size
    /// needed. The path ends with a backslash.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetTempPathA(uint p0, sbyte* p1);

    /// <summary>
    /// Converts to upper case in place. p1 is the buffer size in characters including the
    /// terminator, and a string not terminated within that size is an error.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int _wcsupr_s(char* p0, ulong p1);

    /// <summary>
    /// Splits path p0 into drive, directory, file name and extension, each output buffer followed
    /// by its size in characters. A null buffer with size 0 skips that part. For C:\dir\a.txt the
    /// parts are C:, \dir\, a and .txt.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int _wsplitpath_s(char* p0, char* p1, ulong p2, char* p3, ulong p4, char* p5, ulong p6, char* p7, ulong p8);

    /// <summary>
    /// Returns 0 when there are no digits, like atoi, so a parse failure looks the same as zero.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int _wtoi(char* p0);

    /// <summary>
    /// p1 is the index, starting at 0. p3 is in/out in characters for the name and p7 in/out in
    /// bytes for the data. ERROR_NO_MORE_ITEMS (259) ends the loop. Both lengths are overwritten,
    /// so they must be reset before each call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RegEnumValueW(HKEY__* p0, uint p1, char* p2, uint* p3, uint* p4, uint* p5, byte* p6, uint* p7);

    /// <summary>
    /// p2 is reserved and must be 0, and p3 is the access mask, for example KEY_READ (0x20019).
    /// Opening with too few rights makes later queries or writes fail with ERROR_ACCESS_DENIED (5).
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RegOpenKeyExW(HKEY__* p0, char* p1, uint p2, uint p3, HKEY__** p4);

    /// <summary>
    /// p2 is in/out: the sockaddr buffer size in bytes going in, the length used coming out. Fails
    /// with WSAENOTCONN on a socket that is not connected.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int getpeername(ulong p0, sockaddr* p1, int* p2);

    /// <summary>
    /// Returns a new socket for the connection, or INVALID_SOCKET. The new socket inherits the
    /// listening socket's WSAEventSelect settings. p2 is in/out, as for getpeername.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ulong accept(ulong p0, sockaddr* p1, int* p2);

    /// <summary>
    /// p1 chooses between registering and deleting through the _WSAESETSERVICEOP enumeration, and
    /// p0 describes the service instance.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int WSASetServiceW(_WSAQuerySetW* p0, _WSAESETSERVICEOP p1, uint p2);

    /// <summary>
    /// After a bind to port 0, this reports the port that the system chose.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int getsockname(ulong p0, sockaddr* p1, int* p2);

    /// <summary>
    /// p1 is the backlog of pending connections. The call comes after bind and before accept.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int listen(ulong p0, int p1);

    /// <summary>
    /// p2 is the sockaddr length in bytes, 16 for IPv4. Binding a port that is already in use fails
    /// with WSAEADDRINUSE (10048).
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int bind(ulong p0, sockaddr* p1, int p2);

    /// <summary>
    /// One use is clearing the error to 0 before SetWindowLongPtrW, whose 0 result is ambiguous: 0
    /// with the error still at 0 means the previous value was 0.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void SetLastError(uint p0);

    /// <summary>
    /// p1 is the destination size in bytes including the terminator. A source that does not fit
    /// makes the call fail and empties the destination instead of cutting the text short.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int strcpy_s(sbyte* p0, ulong p1, sbyte* p2);

    /// <summary>
    /// Cuts or extends the file to the current file pointer, so it follows a SetFilePointer call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetEndOfFile(void* p0);

    /// <summary>
    /// p1 is the low 32 bits of the distance and p2 the optional high part. p3 is FILE_BEGIN (0),
    /// FILE_CURRENT (1) or FILE_END (2). A result of 0xFFFFFFFF means failure only when
    /// GetLastError is nonzero, because with p2 set it can also be a valid low part.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint SetFilePointer(void* p0, int p1, int* p2, uint p3);

    /// <summary>
    /// Returns null on failure, and the old block then stays valid. Keep the result in a separate
    /// variable until it is checked, or the old block is lost.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* LocalReAlloc(void* p0, ulong p1, uint p2);

    /// <summary>
    /// Must be called from the thread that created the window. It sends WM_DESTROY and WM_NCDESTROY
    /// before it returns.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int DestroyWindow(HWND__* p0);

    /// <summary>
    /// Returns the previous value. A 0 result is ambiguous; see SetLastError.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe long SetWindowLongPtrW(HWND__* p0, int p1, long p2);

    /// <summary>
    /// p11 reaches the window's creation messages, which is how a pointer can get to the window
    /// procedure before SetWindowLongPtrW stores it. Returns null on failure. The window belongs to
    /// the creating thread, which must pump its messages.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe HWND__* CreateWindowExW(uint p0, char* p1, char* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);

    /// <summary>
    /// Returns nonzero for a normal message, 0 for WM_QUIT and -1 on error, so a loop that runs
    /// while the result is nonzero would keep going after an error.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int GetMessageW(tagMSG* p0, HWND__* p1, uint p2, uint p3);

    /// <summary>
    /// Called twice: first with p2 null and p3 = 0 to learn the size in p4, which fails with
    /// ERROR_INSUFFICIENT_BUFFER, then with a buffer of that size. The buffer's cbSize must be the
    /// fixed header size, 8 in a 64-bit process, not the full allocation. The device path it
    /// returns can be opened with CreateFileW.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetupDiGetDeviceInterfaceDetailW(void* p0, _SP_DEVICE_INTERFACE_DATA* p1, _SP_DEVICE_INTERFACE_DETAIL_DATA_W* p2, uint p3, uint* p4, _SP_DEVINFO_DATA* p5);

    /// <summary>
    /// Enumerates the interfaces of class p2 by index p3, starting at 0, until ERROR_NO_MORE_ITEMS.
    /// p4-&gt;cbSize must be set first.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetupDiEnumDeviceInterfaces(void* p0, _SP_DEVINFO_DATA* p1, _GUID* p2, uint p3, _SP_DEVICE_INTERFACE_DATA* p4);

    /// <summary>
    /// Removes one interface entry from the set. The set's other elements stay valid.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetupDiDeleteDeviceInterfaceData(void* p0, _SP_DEVICE_INTERFACE_DATA* p1);

    /// <summary>
    /// Adds the interface named by path p1 to set p0 and fills p3 with its data.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SetupDiOpenDeviceInterfaceW(void* p0, char* p1, uint p2, _SP_DEVICE_INTERFACE_DATA* p3);

    /// <summary>
    /// Creates an empty set, tied to class p0 when one is given. Returns INVALID_HANDLE_VALUE on
    /// failure and is freed with SetupDiDestroyDeviceInfoList.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* SetupDiCreateDeviceInfoList(_GUID* p0, HWND__* p1);

    /// <summary>
    /// Uses the same index loop as RegEnumValueW, but for subkeys. p3 is in/out in characters and
    /// must be reset before each call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RegEnumKeyExW(HKEY__* p0, uint p1, char* p2, uint* p3, uint* p4, char* p5, uint* p6, _FILETIME* p7);

    /// <summary>
    /// Returns the position as a 32-bit value, or -1 on error, so a file larger than 2 GiB cannot
    /// be measured this way. A common way to get a file's size is fseek to the end followed by
    /// ftell.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int ftell(_iobuf* p0);

    /// <summary>
    /// p2 is SEEK_SET (0), SEEK_CUR (1) or SEEK_END (2). Returns 0 on success.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

    /// <summary>
    /// Returns the number of whole items read, not bytes. Reading 10 items of 4 bytes from a
    /// 30-byte file gives 7.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ulong fread(void* p0, ulong p1, ulong p2, _iobuf* p3);

    /// <summary>
    /// Flushes and closes the stream. The pointer must not be used afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int fclose(_iobuf* p0);

    /// <summary>
    /// Returns null on failure. The mode string chooses text or binary. In text mode a CRLF pair
    /// reads as a single newline, so the bytes read can differ from the sizes ftell reports.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    /// <summary>
    /// With base 0, 0x1A parses as 26 and 017 as 15. p1 receives where parsing stopped.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int strtol(sbyte* p0, sbyte** p1, int p2);

    /// <summary>
    /// Single-precision power. A negative base with a non-integer exponent gives NaN.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern float powf(float p0, float p1);
}
