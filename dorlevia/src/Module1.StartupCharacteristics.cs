/*
 * Bridges native C/C++ runtime startup and shutdown into the managed runtime, and supplies small
 * helpers used by the Bluetooth component code. During module load, the language-support block
 * holds a GC handle whose target is the failure message for the current phase, and domainRefCount
 * counts the domains. The exit-list setup depends on a lock object that is created on first use
 * and whose lifetime follows lockCount. Shutdown runs the exit callbacks through OnDomainUnload or
 * RunProcessExit and resets the flags that ShouldInitializeNative reads, so initialization can be
 * decided again. The rest wraps ATL-style string data, Win32 string resources and window
 * procedures, and routes characteristic queries, writes and value updates to a per-API handler
 * after a transport and API availability check.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using dorlevia;
using dorlevia.Interop;

internal partial class Module1
{
	/// <summary>
	/// Returns true when no DllMain reason is recorded (uint.MaxValue) or when a vcclrit reason is
	/// recorded. Otherwise it returns true only for reasons other than 0 and 1. For example, reason
	/// 1 with no vcclrit reason gives false, while reason 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CanRunDllMain()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Always returns 0; the cookie argument is not read.
	/// </summary>
	internal static unsafe int KeepCookieAlive(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Native startup is needed while HasNativeStartup holds and nativeInitialized is still false.
	/// It is also needed while per-process startup exists, has not run, and the native startup
	/// state is still __uninitialized. After RunProcessExit clears these flags and resets the
	/// state, the same check can return true again.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldInitializeNative()
	{
		return (HasNativeStartup() && !nativeInitialized) ||
			(HasPerProcessStartup() && !perProcessInitialized && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// Each reset helper below puts one shared flag or progress state back to its starting value;
	/// ResetExitGuard re-arms the one-shot guard in OnDomainUnload.
	/// </summary>
	internal static void ResetExitPending()
	{
		exitPending = 0;
	}

	internal static void ResetExitGuard()
	{
		exitGuard = 0;
	}

	internal static void ClearInitFlag()
	{
		initFlag = false;
	}

	internal static void ResetInitState()
	{
		initState = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetLoadState()
	{
		loadState = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetRegisterState()
	{
		registerState = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetUnloadState()
	{
		unloadState = CrtImplementationDetails.Progress.State.NotStarted;
	}

	/// <summary>
	/// The phase message is stored in the language-support GC handle before the domain is
	/// initialized, so a failure after this point can be reported with this message through
	/// GetGcHandleTarget.
	/// </summary>
	internal static unsafe void FailInitAppDomain(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		SetGcHandleTarget((GcHandleBlock*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	[DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		// Sets the phase message first, then subscribes OnDomainUnload to domain unload.
		SetGcHandleTarget((GcHandleBlock*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		RegisterDomainUnload(new EventHandler(OnDomainUnload));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback, then tears the CRT down only when it was initialized. It resets
	/// __native_startup_state so a later ShouldInitializeNative sees an uninitialized module. The
	/// cookie is not read and 0 is always returned.
	/// </summary>
	internal static unsafe int RunProcessExit(void* cookie)
	{
		_exit_callback();
		nativeInitialized = false;
		if (crtInitialized)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			crtInitialized = false;
		}
		perProcessInitialized = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		// Acts only when an exit is pending. Interlocked.Exchange lets exactly one caller win the
		// 0-to-1 swap of exitGuard, so repeated or concurrent unload events run the body once
		// until ResetExitGuard clears it.
		if (exitPending != 0 && Interlocked.Exchange(ref exitGuard, 1) == 0)
		{
			// The count is decremented before the callback runs, so the caller that takes
			// domainRefCount to 0 knows it is the last one and releases the shared resources after
			// the callback.
			bool lastDomain = Interlocked.Decrement(ref domainRefCount) == 0;
			_app_exit_callback();
			if (lastDomain)
			{
				ReleaseDomainResources();
			}
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void UnloadOnException(CrtImplementationDetails.LanguageSupport* languageSupport, Exception innerException)
	{
		// Undoes the increment made by LoadNativeModule. Any exception thrown during cleanup,
		// managed or not, goes to ReportCleanupFailure together with the original load exception
		// rather than replacing it.
		try
		{
			bool lastDomain = Interlocked.Decrement(ref domainRefCount) == 0;
			RunAppExitCallback();
			if (lastDomain)
			{
				ReleaseDomainResources();
			}
		}
		catch (Exception cleanupException)
		{
			ReportCleanupFailure(innerException, cleanupException);
		}
		catch
		{
			ReportCleanupFailure(innerException, null);
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void LoadNativeModule(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		// counted records whether domainRefCount was raised, so the catch blocks undo only an
		// increment that actually happened.
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The catch blocks read the handle's target back, so the message the handle holds at
			// the time of failure is the one reported.
			SetGcHandleTarget((GcHandleBlock*)languageSupport, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The work sits in the finally of an empty try, so the increment and the flag update
			// run together; a finally block cannot be interrupted by a thread abort.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref domainRefCount);
				counted = true;
			}
			InitializeLanguageSupport(languageSupport);
		}
		catch (Exception loadException)
		{
			if (counted)
			{
				UnloadOnException(languageSupport, loadException);
			}
			// Cleanup runs first, then the failure is rethrown as a module load exception carrying
			// the current phase message and the original exception.
			ThrowModuleLoadException(GetGcHandleTarget((GcHandleBlock*)languageSupport), loadException);
		}
		catch
		{
			if (counted)
			{
				UnloadOnException(languageSupport, null);
			}
			ThrowModuleLoadException(GetGcHandleTarget((GcHandleBlock*)languageSupport), null);
		}
	}

	/// <summary>
	/// Allocates the GC handle that carries the phase messages; DestroyLanguageSupport frees it
	/// again.
	/// </summary>
	internal static unsafe CrtImplementationDetails.LanguageSupport* CreateLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		AllocGcHandle((GcHandleBlock*)languageSupport);
		return languageSupport;
	}

	internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		FreeGcHandle((GcHandleBlock*)languageSupport);
	}

	[DebuggerStepThrough]
	internal static unsafe GcHandleBlock* AllocGcHandle(GcHandleBlock* block)
	{
		// GCHandle.Alloc(null) gives a normal handle with no target. Its IntPtr value is written
		// as a 64-bit integer into the first 8 bytes of the block, which the other handle helpers
		// read back.
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(long*)block = (long)handle;
		return block;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(GcHandleBlock* block)
	{
		// Rebuilds the handle from the block, frees it, and zeroes the slot.
		IntPtr handle = new IntPtr(*(long*)block);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Free();
		*(long*)block = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe GcHandleBlock* SetGcHandleTarget(GcHandleBlock* block, string message)
	{
		IntPtr handle = new IntPtr(*(long*)block);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Target = message;
		return block;
	}

	internal static unsafe string GetGcHandleTarget(GcHandleBlock* block)
	{
		IntPtr handle = new IntPtr(*(long*)block);
		GCHandle gcHandle = (GCHandle)handle;
		// The target is cast to string, so the handle must hold only strings or null.
		return (string)gcHandle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ValueType GetStoredHandleObject()
	{
		// lockHandle is a raw pointer. When it is set, it is turned back into a GCHandle and
		// returned boxed; otherwise null is returned.
		if (lockHandle != null)
		{
			IntPtr handle = new IntPtr(lockHandle);
			return GCHandle.FromIntPtr(handle);
		}
		return null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasStoredHandle()
	{
		return GetLockObject() != null;
	}

	[DebuggerStepThrough]
	internal static unsafe void EnsureLockObject()
	{
		// The first call creates the lock object and starts lockCount at 0, and every call then
		// adds one, so the first call leaves the count at 1. Each DecrementInitCount undoes one
		// call.
		if (!HasStoredHandle())
		{
			object lockObject = new object();
			lockHandle = null;
			StoreLockObject(lockObject);
			lockCount = 0;
		}
		lockCount++;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		// Both enter and exit do nothing and return false when no lock object exists, so callers
		// can pair them without checking first.
		if (HasStoredHandle())
		{
			Monitor.Enter(GetLockObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (HasStoredHandle())
		{
			Monitor.Exit(GetLockObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureAndCheckLock()
	{
		// Creates the lock object if needed and reports whether it now exists.
		EnsureLockObject();
		return HasStoredHandle();
	}

	[DebuggerStepThrough]
	internal static void DecrementInitCount()
	{
		lockCount--;
		// Reaching 0 means every EnsureLockObject call has been matched, so the lock object is
		// destroyed.
		if (lockCount == 0)
		{
			DestroyLockObject();
		}
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int num = 0;
		// On success, a 256-byte block is allocated; at 8 bytes per function pointer it holds 32
		// entries, matching exitListSize. The begin pointer is stored encoded through
		// _encode_pointer, and an end equal to begin marks an empty list. Returns 1 only on
		// success and 0 otherwise.
		if (EnsureAndCheckLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			onExitBegin = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			onExitEnd = onExitBegin;
			exitListSize = 32ul;
			num = 1;
		}
		return num;
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		// Same setup for the per-domain list, but 1 is returned whether or not the lock check
		// succeeded.
		if (EnsureAndCheckLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32ul;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		IntPtr functionPointer;
		RuntimeMethodHandle methodHandle;
		ModuleHandle assemblyModuleHandle = GetThisModuleHandle();
		methodHandle = assemblyModuleHandle.ResolveMethodHandle((int)(nint)(void*)methodToken);
		functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal static unsafe long GetCurrentTime64(long* _Time)
	{
		return _time64(_Time);
	}

	internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
	{
		return MessageBoxW(hWnd, lpText, lpCaption, uType);
	}

	internal static unsafe int wmemcpy_s(char* _S1, ulong _N1, char* _S2, ulong _N)
	{
		// Counts are in wide characters, so both are doubled into bytes for memcpy_s. For example,
		// a 10-char buffer and a 6-char copy become 20 and 12 bytes. The memcpy_s result code is
		// returned unchanged.
		return memcpy_s(_S1, _N1 * 2ul, _S2, _N * 2ul);
	}

	internal static unsafe ATL.CAtlException* SetAtlExceptionHResult(ATL.CAtlException* result, int hr)
	{
		*(int*)result = hr;
		return result;
	}

	internal static int ThrowForErrno(int nError)
	{
		int num = nError;
		// Errno 0 and 80 return normally; 12 throws the same HRESULT ThrowOutOfMemory uses; 22 and
		// 34 share one HRESULT; any other value throws a generic one. Only the non-throwing cases
		// reach the return, which gives back nError.
		switch (num)
		{
			case 0:
			case 80:
				break;
			case 12:
				ThrowAtlException(-2147024882);
				break;
			case 22:
			case 34:
				ThrowAtlException(-2147024809);
				break;
			default:
				ThrowAtlException(-2147467259);
				break;
		}
		int num3 = nError;
		return num3;
	}

	internal static unsafe void CopyWideStringChecked(char* _S1, ulong _N1, char* _S2, ulong _N)
	{
		// Any copy result other than 0 or 80 becomes an ATL exception through ThrowForErrno.
		ThrowForErrno(wmemcpy_s(_S1, _N1, _S2, _N));
	}

	internal static unsafe int ReleaseCriticalSection(ATL.CComCriticalSection* _Object)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)_Object);
		return 0;
	}

	internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* LoadStringResource(HINSTANCE__* hInstance, uint id)
	{
		ATL.ATLSTRINGRESOURCEIMAGE* result;
		// String resources are stored in tables of 16, so the table number is the id divided by
		// 16, plus one. For example, id 35 gives 35 >> 4 = 2, so table 3. Type 6 is the Win32
		// string-table resource type. A missing table yields null; otherwise
		// GetStringResourceImage locates the entry inside it.
		HRSRC__* pHandle = FindResourceW(hInstance, (ulong)(ushort)((id >> 4) + 1u), 6L);
		if (pHandle == null)
		{
			result = null;
		}
		else
		{
			result = GetStringResourceImage(hInstance, pHandle, id);
		}
		return result;
	}

	internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* LoadStringResource(HINSTANCE__* hInstance, uint id, ushort wLanguage)
	{
		ATL.ATLSTRINGRESOURCEIMAGE* result;
		// Same lookup restricted to one language; FindResourceExW takes the type before the name.
		HRSRC__* pHandle = FindResourceExW(hInstance, 6L, (ulong)(ushort)((id >> 4) + 1u), wLanguage);
		if (pHandle == null)
		{
			result = null;
		}
		else
		{
			result = GetStringResourceImage(hInstance, pHandle, id);
		}
		return result;
	}

	internal static unsafe ATL.CAtlReleaseManagedClassFactories* GetReleaseFactories(ATL.CAtlReleaseManagedClassFactories* result)
	{
		return result;
	}

	internal static unsafe int GetStringLength(char* pszSrc)
	{
		return (int)wcslen(pszSrc);
	}

	internal static unsafe int GetStringLength(char* pszSrc, int nLength)
	{
		// The given length is returned as is; the buffer is not scanned.
		return nLength;
	}

	internal static unsafe void CopyStringChecked(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
	{
		// A length of -1 asks for the string to be measured, with one added for the terminator;
		// for "abc", nSrcLength becomes 4.
		if (nSrcLength == -1)
		{
			nSrcLength = GetStringLength(pszSrc) + 1;
		}
		CopyWideStringChecked(pszDest, (ulong)nDestLength, pszSrc, (ulong)nSrcLength);
	}

	internal static unsafe long WindowProcDispatch(HWND__* hWnd, uint uMsg, ulong wParam, long lParam)
	{
		// The component pointer lives in the window's user-data slot (index -21). The message is
		// handed to the component if the pointer is set. The default window procedure always runs
		// afterwards, and its result is returned.
		CwclAPI* pComponent = (CwclAPI*)GetWindowLongPtrW(hWnd, -21);
		if (pComponent != null)
		{
			HandleApiMessage(pComponent, uMsg, wParam, lParam);
		}
		return DefWindowProcW(hWnd, uMsg, wParam, lParam);
	}

	internal static unsafe void RaiseNotSupported(CwclAPI* api)
	{
		// Posts message 1028 with zero arguments; the api argument is not used.
		PostComponentMessage(1028u, 0ul, 0L, false);
	}

	internal static int GetBluetoothStatusCode(dorleviaBluetoothAPI API)
	{
		int result;
		// Transport availability is checked before the API, so a missing transport is reported
		// even when the API would also be missing.
		if (!IsTransportAvailable(dorleviaTransport.trBluetooth))
		{
			result = dorleviaErrors.DORLEVIA_E_TRANSPORT_NOT_AVAILABLE;
		}
		else if (!IsApiAvailable(API))
		{
			result = dorleviaErrors.DORLEVIA_E_BLUETOOTH_API_NOT_AVAILABLE;
		}
		else
		{
			result = dorleviaErrors.DORLEVIA_E_SUCCESS;
		}
		return result;
	}

	internal static unsafe NativeValue* InitString(NativeValue* str)
	{
		// Sets up the string from the default string manager; AssignStringWithManager does the
		// same with a caller-chosen manager.
		AssignData((AtlStringBase*)str, GetStringManager());
		return str;
	}

	[SpecialName]
	internal static unsafe NativeValue* AssignString(NativeValue* str, NativeValue* strSrc)
	{
		// The source's data is cloned and attached without releasing any earlier data, so this
		// suits strings that do not yet hold data.
		AssignData((AtlStringBase*)str, (AtlStringBase*)strSrc);
		return str;
	}

	internal static unsafe void ReleaseString(NativeValue* str)
	{
		ReleaseData((AtlStringBase*)str);
	}

	internal static unsafe NativeValue* SetString(NativeValue* str, NativeValue* strSrc)
	{
		// Assignment into an existing string; AssignDataFrom decides whether the data is shared or
		// copied.
		AssignDataFrom((AtlStringBase*)str, (AtlStringBase*)strSrc);
		return str;
	}

	internal static unsafe NativeValue* SetString(NativeValue* str, char* pszSrc)
	{
		AssignDataFromPsz((AtlStringBase*)str, pszSrc);
		return str;
	}

	internal static unsafe char* GetStringBuffer(AtlStringBase* str)
	{
		// The string object's first 8 bytes hold the character buffer pointer.
		return (char*)*(long*)str;
	}

	internal static unsafe DorleviaByteValueA* InitByteValueA(DorleviaByteValueA* value)
	{
		// The value occupies a single byte, which is set to 0.
		memset(value, 0, 1ul);
		return value;
	}

	internal static unsafe DorleviaByteValueA* ClearByteValueA(DorleviaByteValueA* value)
	{
		memset(value, 0, 1ul);
		return value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ByteValueANotEquals(DorleviaByteValueA* lhs, DorleviaByteValueA* rhs)
	{
		int num;
		// Returns true when ByteValueAEquals reports no match.
		if (!ByteValueAEquals(lhs, rhs))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static unsafe DorleviaByteValueB* InitByteValueB(DorleviaByteValueB* value)
	{
		memset(value, 0, 1ul);
		return value;
	}

	internal static unsafe DorleviaByteValueB* ClearByteValueB(DorleviaByteValueB* value)
	{
		memset(value, 0, 1ul);
		return value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ByteValueBNotEquals(DorleviaByteValueB* lhs, DorleviaByteValueB* rhs)
	{
		int num;
		// Returns true when ByteValueBEquals reports no match.
		if (!ByteValueBEquals(lhs, rhs))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static unsafe NativeValue* AssignStringWithManager(NativeValue* str, ATL.IAtlStringMgr* pStringMgr)
	{
		AssignData((AtlStringBase*)str, pStringMgr);
		return str;
	}

	[SpecialName]
	internal static unsafe AtlStringBase* AssignData(AtlStringBase* str, AtlStringBase* strSrc)
	{
		ATL.CStringData* mine;
		// Clones the source header and points str at the clone's characters, without releasing
		// what str held before.
		ATL.CStringData* other = GetDataHeader(strSrc);
		mine = CloneData(other);
		AttachData(str, mine);
		return str;
	}

	internal static unsafe void ReleaseData(AtlStringBase* str)
	{
		ATL.CStringData* mine = GetDataHeader(str);
		ReleaseStringData(mine);
	}

	internal static unsafe AtlStringBase* AssignDataFrom(AtlStringBase* str, AtlStringBase* strSrc)
	{
		ATL.CStringData* mine;
		ATL.CStringData* other = GetDataHeader(strSrc);
		mine = GetDataHeader(str);
		// Assigning identical data is a no-op. If the target buffer is locked, or the first fields
		// of the two headers differ (the string manager in ATL's CStringData layout), the
		// characters are copied into str's own buffer. Otherwise the source data is cloned for
		// sharing, and str's old data is released only after the clone exists.
		if (other != mine)
		{
			if (IsLocked(mine) || *(long*)other != *(long*)mine)
			{
				SetFromPsz(str, GetBufferPtr(strSrc), GetLength(strSrc));
			}
			else
			{
				ATL.CStringData* p = CloneData(other);
				ReleaseStringData(mine);
				AttachData(str, p);
			}
		}
		return str;
	}

	internal static unsafe AtlStringBase* AssignDataFromPsz(AtlStringBase* str, char* pszSrc)
	{
		SetFromPsz(str, pszSrc);
		return str;
	}

	internal static unsafe int SafeLength(char* psz)
	{
		int result;
		// A null pointer counts as length 0 instead of being passed to wcslen.
		if (psz == null)
		{
			result = 0;
		}
		else
		{
			result = (int)wcslen(psz);
		}
		return result;
	}

	internal static unsafe ATL.CStringData* GetDataHeader(AtlStringBase* str)
	{
		// The data header is taken to start 24 bytes before the character pointer the string
		// holds, so subtracting 24 converts one into the other.
		return (ATL.CStringData*)(*(long*)str - 24L);
	}

	internal static unsafe int LoadStringFromResource(NativeValue* str, uint nID)
	{
		int result;
		HINSTANCE__* hInst = FindStringResourceModule(nID);
		// Returns 0 when no module holds the string id; otherwise the instance-based overload
		// loads it.
		if (hInst == null)
		{
			result = 0;
		}
		else
		{
			result = LoadStringFromResource(str, hInst, nID);
		}
		return result;
	}

	internal static unsafe char* GetBufferSetLength(AtlStringBase* str, int nMinBufferLength)
	{
		return PrepareWrite(str, nMinBufferLength);
	}

	internal static unsafe char* GetBufferPtr(AtlStringBase* str)
	{
		return (char*)*(long*)str;
	}

	internal static unsafe void SetLength(AtlStringBase* str, int nNewLength)
	{
		ReleaseBufferSetLength(str, nNewLength);
	}

	internal static unsafe void SetFromPsz(AtlStringBase* str, char* pszSrc)
	{
		// The length comes from SafeLength, so a null source is treated as an empty string.
		SetFromPsz(str, pszSrc, SafeLength(pszSrc));
	}

	internal static unsafe void CopyWideChars(char* pchDest, ulong nDestLen, char* pchSrc, int nChars)
	{
		// As in wmemcpy_s, character counts are doubled into byte sizes; here the memcpy_s result
		// is discarded.
		memcpy_s(pchDest, nDestLen * 2ul, pchSrc, (ulong)nChars * 2ul);
	}

	internal static unsafe void AttachData(AtlStringBase* str, ATL.CStringData* pData)
	{
		*(long*)str = (long)GetDataChars(pData);
	}

	internal static unsafe void MoveWideChars(char* pchDest, ulong nDestLen, char* pchSrc, int nChars)
	{
		// Like CopyWideChars but uses memmove_s, so source and destination may overlap; the result
		// is discarded.
		memmove_s(pchDest, nDestLen * 2ul, pchSrc, (ulong)nChars * 2ul);
	}

	internal static void ThrowOutOfMemory()
	{
		ThrowAtlException(-2147024882);
	}

	internal static unsafe HINSTANCE__* FindStringResourceModule(uint nID)
	{
		// Searches from index 0 for the module that holds the resource id.
		return FindResourceInstance(nID, 0);
	}

	internal static unsafe int IsNonNullPsz(char* psz, ulong nMaxLength)
	{
		int num;
		// Returns 1 for any non-null pointer; nMaxLength does not affect the result.
		if (psz != null)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num;
	}

	internal static unsafe int CompareWideStrings(char* pszA, char* pszB)
	{
		return wcscmp(pszA, pszB);
	}

	internal static unsafe void ShutdownAuthenticator(CwclAuthenticator* authenticator)
	{
		ShutdownComponent();
	}

	internal static unsafe void CloseAuthenticator(CwclAuthenticator* authenticator)
	{
		StopAuthenticator();
	}

	internal static unsafe void ResetAuthenticatorState(CwclAuthenticator* authenticator)
	{
		ResetComponentState();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasBaseComponent(CwclAuthenticator* authenticator)
	{
		int num;
		// True when the authenticator's base component pointer is non-null.
		if (GetBaseComponent((CwclBaseComponent*)authenticator) != null)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static unsafe int QueryAuthenticatorState(CwclAuthenticator* authenticator)
	{
		return QueryComponentState(GetBaseComponent((CwclBaseComponent*)authenticator));
	}

	internal static unsafe int QueryAuthenticatorInfo(CwclAuthenticator* authenticator)
	{
		return QueryComponentInfo(GetBaseComponent((CwclBaseComponent*)authenticator));
	}

	internal static unsafe int QueryAuthenticatorOptions(CwclAuthenticator* authenticator)
	{
		return QueryComponentOptions(GetBaseComponent((CwclBaseComponent*)authenticator));
	}

	internal static unsafe void* DestroyBluetoothDevice(CwclBluetoothDevice* device, uint flags)
	{
		DestroyDeviceMembers(device);
		// Bit 0 of flags decides whether the memory is also freed after the members are destroyed;
		// without it, only the members are torn down. The pointer is returned either way.
		if ((flags & 1u) != 0u)
		{
			@delete(device);
		}
		return device;
	}

	internal static unsafe void CleanupAuthenticator(CwclAuthenticator* authenticator)
	{
		ClearAuthenticator(authenticator);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsStringEqual(NativeValue* str1, char* psz2)
	{
		int num;
		if (CompareStringWithPsz(str1, psz2) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsStringNotEqual(NativeValue* str1, char* psz2)
	{
		int num;
		if (CompareStringWithPsz(str1, psz2) != 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static unsafe int CompareStringWithPsz(NativeValue* str, char* psz)
	{
		int num;
		// A null psz throws before wcscmp is reached, so the comparison never sees a null
		// right-hand string.
		if (IsNonNullPsz(psz, 2147483647ul) != 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		if (num == 0)
		{
			ThrowAtlException(-2147467259);
		}
		return CompareWideStrings(GetBufferPtr((AtlStringBase*)str), psz);
	}

	internal static unsafe long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam)
	{
		return SendMessageW(hWnd, Msg, wParam, lParam);
	}

	/// <summary>
	/// Returns the given address unchanged; size is not used.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Both eventing section calls are empty, so entering and leaving a section has no effect.
	/// </summary>
	internal static unsafe void BeginEventingCriticalSection(__EventingCriticalSectionStub* section)
	{
	}

	internal static unsafe void EndEventingCriticalSection(__EventingCriticalSectionStub* section)
	{
	}

	internal static unsafe void AssignHandle(CwclBLEHandleObject* handle, CwclBLEHandleObject* rObj)
	{
		// Assigning a handle to itself is skipped; otherwise the 16-bit handle value is copied
		// from rObj.
		if (rObj != handle)
		{
			*(ushort*)handle = GetHandleValue(rObj);
		}
	}

	internal static unsafe CwclBLEHandleObject* InitHandle(CwclBLEHandleObject* handle)
	{
		*(short*)handle = 0;
		return handle;
	}

	internal static unsafe ushort GetHandleValue(CwclBLEHandleObject* handle)
	{
		return *(ushort*)handle;
	}

	internal static unsafe void SetHandleValue(CwclBLEHandleObject* handle, ushort wHandle)
	{
		*(ushort*)handle = wHandle;
	}

	internal static unsafe void CheckDescriptorIndex(CwclBLEDescriptors* descriptors, long nIndex)
	{
		// Valid indexes run from 0 to count minus 1; with 3 descriptors, index 3 or -1 throws
		// dorleviaEIndexOutOfBounds.
		if (nIndex < 0L || nIndex >= GetDescriptorCount(descriptors))
		{
			throw new dorleviaEIndexOutOfBounds();
		}
	}

	internal static unsafe void ClearDescriptors(CwclBLEDescriptors* descriptors)
	{
		// Removes index 0 until the count reaches 0, so the loop ends only if each
		// RemoveDescriptor lowers the count.
		while (GetDescriptorCount(descriptors) != 0L)
		{
			RemoveDescriptor(descriptors, 0L);
		}
	}

	internal static unsafe long CharacteristicWindowProc(HWND__* hWnd, uint uMsg, ulong wParam, long lParam)
	{
		// Same dispatch as WindowProcDispatch, but here the user-data slot holds a characteristic.
		CwclBLECharacteristic* pComponent = (CwclBLECharacteristic*)GetWindowLongPtrW(hWnd, -21);
		if (pComponent != null)
		{
			HandleCharacteristicMessage(pComponent, uMsg, wParam, lParam);
		}
		return DefWindowProcW(hWnd, uMsg, wParam, lParam);
	}

	internal static unsafe void* DestroyCharacteristicValue(CwclBLECharacteristicValue* value, uint flags)
	{
		DestroyValueMembers(value);
		if ((flags & 1u) != 0u)
		{
			@delete(value);
		}
		return value;
	}

	internal static unsafe byte* GetCharacteristicValueData(CwclBLECharacteristicValue* value)
	{
		// The value object's first 8 bytes hold the pointer to its byte data.
		return (byte*)*(long*)value;
	}

	internal static unsafe int GetSizeOfHandle(CwclBLECharacteristic* characteristic)
	{
		// Each GetSizeOf helper returns 4 regardless of the characteristic.
		return 4;
	}

	internal static unsafe int GetSizeOfFlags(CwclBLECharacteristic* characteristic)
	{
		return 4;
	}

	internal static unsafe int GetSizeOfRange(CwclBLECharacteristic* characteristic)
	{
		return 4;
	}

	internal static unsafe int GetSizeOfValue(CwclBLECharacteristic* characteristic)
	{
		return 4;
	}

	internal static unsafe int GetSizeOfPermissions(CwclBLECharacteristic* characteristic)
	{
		return 4;
	}

	internal static unsafe int GetSizeOfSettings(CwclBLECharacteristic* characteristic)
	{
		return 4;
	}

	internal static unsafe int QueryCharacteristicsByApi(CwclBLECharacteristic* characteristic, CwclBluetoothRadio* rRadio, CwclBLEDescriptors* rDescriptors)
	{
		int result;
		// The availability check runs first, so an unavailable transport or API is returned before
		// any handler is chosen. The default API value goes to the default handler, and the
		// Microsoft, Toshiba and WidComm handlers each return DORLEVIA_E_FEATURE_NOT_SUPPORTED.
		// Any other API value yields DORLEVIA_E_UNKNOWN_BLUETOOTH_API.
		int status = GetBluetoothStatusCode(GetRadioApi(rRadio));
		if (status != dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			result = status;
		}
		else
		{
			dorleviaBluetoothAPI api = GetRadioApi(rRadio);
			if (api == default(dorleviaBluetoothAPI))
			{
				result = QueryCharacteristicsDefault(characteristic, rDescriptors);
			}
			else if (api == dorleviaBluetoothAPI.baMicrosoft)
			{
				result = QueryCharacteristicsMicrosoft(characteristic, rDescriptors);
			}
			else if (api == dorleviaBluetoothAPI.baToshiba)
			{
				result = QueryCharacteristicsToshiba(characteristic, rDescriptors);
			}
			else if (api == dorleviaBluetoothAPI.baWidComm)
			{
				result = QueryCharacteristicsWidComm(characteristic, rDescriptors);
			}
			else
			{
				result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
			}
		}
		return result;
	}

	internal static unsafe int QueryCharacteristicsMicrosoft(CwclBLECharacteristic* characteristic, CwclBLEDescriptors* rDescriptors)
	{
		return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int QueryCharacteristicsToshiba(CwclBLECharacteristic* characteristic, CwclBLEDescriptors* rDescriptors)
	{
		return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int QueryCharacteristicsWidComm(CwclBLECharacteristic* characteristic, CwclBLEDescriptors* rDescriptors)
	{
		return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int WriteCharacteristicValue(CwclBLECharacteristic* characteristic, CwclBluetoothRadio* rRadio, byte* pValue, uint dwSize)
	{
		int result;
		// The argument checks come before the availability check, so a null buffer or a zero size
		// returns DORLEVIA_E_INVALID_ARGUMENT even when no transport is available.
		if (pValue == null || dwSize == 0u)
		{
			result = dorleviaErrors.DORLEVIA_E_INVALID_ARGUMENT;
		}
		else
		{
			int status = GetBluetoothStatusCode(GetRadioApi(rRadio));
			if (status != dorleviaErrors.DORLEVIA_E_SUCCESS)
			{
				result = status;
			}
			else
			{
				// Dispatch follows the same order and fallbacks as QueryCharacteristicsByApi.
				dorleviaBluetoothAPI api = GetRadioApi(rRadio);
				if (api == default(dorleviaBluetoothAPI))
				{
					result = WriteValueDefault(characteristic, pValue, dwSize);
				}
				else if (api == dorleviaBluetoothAPI.baMicrosoft)
				{
					result = WriteValueMicrosoft(characteristic, pValue, dwSize);
				}
				else if (api == dorleviaBluetoothAPI.baToshiba)
				{
					result = WriteValueToshiba(characteristic, pValue, dwSize);
				}
				else if (api == dorleviaBluetoothAPI.baWidComm)
				{
					result = WriteValueWidComm(characteristic, pValue, dwSize);
				}
				else
				{
					result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				}
			}
		}
		return result;
	}

	internal static unsafe int WriteValueMicrosoft(CwclBLECharacteristic* characteristic, byte* pValue, uint dwSize)
	{
		return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int WriteValueToshiba(CwclBLECharacteristic* characteristic, byte* pValue, uint dwSize)
	{
		return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int WriteValueWidComm(CwclBLECharacteristic* characteristic, byte* pValue, uint dwSize)
	{
		return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int SetCharacteristicValueByApi(CwclBLECharacteristic* characteristic, CwclBluetoothRadio* rRadio, CwclBLECharacteristicValue* rValue)
	{
		int result;
		// Same check-then-dispatch sequence as QueryCharacteristicsByApi, routed to the SetValue
		// handlers.
		int status = GetBluetoothStatusCode(GetRadioApi(rRadio));
		if (status != dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			result = status;
		}
		else
		{
			dorleviaBluetoothAPI api = GetRadioApi(rRadio);
			if (api == default(dorleviaBluetoothAPI))
			{
				result = SetValueDefault(characteristic, rValue);
			}
			else if (api == dorleviaBluetoothAPI.baMicrosoft)
			{
				result = SetValueMicrosoft(characteristic, rValue);
			}
			else if (api == dorleviaBluetoothAPI.baToshiba)
			{
				result = SetValueToshiba(characteristic, rValue);
			}
			else if (api == dorleviaBluetoothAPI.baWidComm)
			{
				result = SetValueWidComm(characteristic, rValue);
			}
			else
			{
				result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
			}
		}
		return result;
	}

	internal static unsafe int SetValueMicrosoft(CwclBLECharacteristic* characteristic, CwclBLECharacteristicValue* rValue)
	{
		return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int SetValueToshiba(CwclBLECharacteristic* characteristic, CwclBLECharacteristicValue* rValue)
	{
		return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int SetValueWidComm(CwclBLECharacteristic* characteristic, CwclBLECharacteristicValue* rValue)
	{
		return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe void CheckCharacteristicIndex(CwclBLECharacteristics* characteristics, long nIndex)
	{
		// Same bounds rule as CheckDescriptorIndex: indexes run from 0 to count minus 1.
		if (nIndex < 0L || nIndex >= GetCharacteristicCount(characteristics))
		{
			throw new dorleviaEIndexOutOfBounds();
		}
	}

	internal static unsafe void ClearCharacteristics(CwclBLECharacteristics* characteristics)
	{
		// Removes index 0 repeatedly until GetCharacteristicCount reports 0, so each
		// RemoveCharacteristic must lower the count.
		while (GetCharacteristicCount(characteristics) != 0L)
		{
			RemoveCharacteristic(characteristics, 0L);
		}
	}
}
