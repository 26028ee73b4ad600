/*
 * Supplies the native glue for the IrDA discovery and Kinect components: imported Win32 and
 * runtime entry points, routing of window messages, worker-thread entry points, and pointer-level
 * helpers for the map, list and tree containers that hold connections, devices, sensors and
 * skeletons. Window messages reach a loader through a pointer stored on the window, and discovery
 * messages are acted on only while discovery runs. Stopping discovery follows a fixed order:
 * message processing ends, then the thread is signalled, then it is optionally awaited. Sensor
 * status codes are translated twice, once into library error numbers and once into sensor states,
 * and the two switch tables share their case values.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

partial class Module1
{

/// <summary>
/// Each import below sets SetLastError, so the runtime saves the thread's last Win32 error after
/// the call for Marshal.GetLastWin32Error; all use the Cdecl convention and skip the per-call
/// security stack walk.
/// </summary>
[ DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged) ]
public static extern unsafe void delete(void *arg0);

[ DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged) ]
public static extern unsafe long DefWindowProcW(HWND__ *arg0, uint arg1, ulong arg2, long arg3);

[ DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged) ]
public static extern unsafe long GetWindowLongPtrW(HWND__ *arg0, int arg1);

/// <summary>
/// The word-clearing helpers below call this with a length of 2; like the C library function, it
/// returns its first argument.
/// </summary>
[ DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged) ]
public static extern unsafe void *memset(void *arg0, int arg1, ulong arg2);

/// <summary>
/// Delegates to AllocateNodeSlot, which stores the node pointer held at _Val into the slot at _Ptr;
/// the map object itself is not consulted.
/// </summary>
internal static unsafe void CopyNodeSlots(std.MapBase *_this, std.MapHead._Node **_Ptr, std.MapHead._Node **_Val)
{
AllocateNodeSlot(_Ptr, _Val);
}

internal static unsafe void ReleaseNodeSlots(std.MapBase *_this, std.MapHead._Node **_Ptr)
{
FreeNodeSlot2(_Ptr);
}

/// <summary>
/// An iterator's first pointer-sized field holds its current node, so writing _Pnode there
/// repositions it; the same iterator is returned for chaining.
/// </summary>
internal static unsafe std.MapIterator *SetIteratorNode(std.MapIterator *_this, std.MapHead._Node *_Pnode)
{
(*((std.MapHead._Node **)_this)) = _Pnode;
return _this;
}

/// <summary>
/// Steps forward by reading the first pointer-sized field of the current node, through
/// NodeToMapHeadPointer, and storing that value back as the current node. The current node must be
/// non-null, or the read goes through address zero.
/// </summary>
internal static unsafe std.MapIterator *AdvanceIteratorNode(std.MapIterator *_this)
{
(*((std.MapHead._Node **)_this)) = (*((std.MapHead._Node **)NodeToMapHeadPointer((*((std.MapHead._Node **)_this)))));
std.MapIterator *_t0 = _this;
return _t0;
}

internal static unsafe void CopyConnectionSlots(std.MapTraits *_this, dorlevia.Interop.CwclBlueSoleilHFConnection **_Ptr, dorlevia.Interop.CwclBlueSoleilHFConnection **_Val)
{
AllocateConnectionSlot(_Ptr, _Val);
}

/// <summary>
/// Returns _this unchanged, so viewing the object as its range base keeps the same address;
/// AsMapBase and AsMapRoot below behave the same way.
/// </summary>
internal static unsafe std.MapRangeBase *AsRangeBase(std.MapRangeBase *_this, std.MapTraits *_al)
{
return _this;
}

/// <summary>
/// The constant is greater than zero, so the comparison always selects it and the fallback of 1 is
/// never reached; every call returns that constant.
/// </summary>
internal static unsafe ulong MaxMapSize(std.MapTraits *_this)
{
ulong _t0 = ((ulong)(2305843009213693951ul));
ulong _t1;
if (((bool)((0ul)<(_t0))))
{
_t1 = _t0;
}
else
{
_t1 = 1ul;
}
ulong _t2 = ((ulong)(_t1));
return _t2;
}

internal static unsafe void DestroyMapNode(std.MapHead._Node *_Ptr)
{
}

internal static unsafe std.MapBase *AsMapBase(std.MapBase *_this, std.MapTraits *_al)
{
return _this;
}

/// <summary>
/// Treats _Ptr as storage for one 8-byte pointer. PlacementNew is given that address and size, and
/// when the location it returns is non-null, the pointer held at _Val is copied into it. Only the
/// pointer is copied, not the node: if *_Val holds node N, afterwards the slot holds N too.
/// </summary>
internal static unsafe void AllocateNodeSlot(std.MapHead._Node **_Ptr, std.MapHead._Node **_Val)
{
void *_t0 = (void *)_Ptr;
std.MapHead._Node **_t1 = ((std.MapHead._Node **)PlacementNew(8ul, _t0));
if (_t1 != null)
{
(*((std.MapHead._Node **)_t1)) = (*((std.MapHead._Node **)_Val));
}
}

internal static unsafe void FreeNodeSlot2(std.MapHead._Node **_Ptr)
{
}

internal static unsafe std.MapRoot *AsMapRoot(std.MapRoot *_this, std.MapTraits *_al)
{
return _this;
}

/// <summary>
/// Same slot store as AllocateNodeSlot, applied to connection pointers.
/// </summary>
internal static unsafe void AllocateConnectionSlot(dorlevia.Interop.CwclBlueSoleilHFConnection **_Ptr, dorlevia.Interop.CwclBlueSoleilHFConnection **_Val)
{
void *_t0 = (void *)_Ptr;
dorlevia.Interop.CwclBlueSoleilHFConnection **_t1 = ((dorlevia.Interop.CwclBlueSoleilHFConnection **)PlacementNew(8ul, _t0));
if (_t1 != null)
{
(*((dorlevia.Interop.CwclBlueSoleilHFConnection **)_t1)) = (*((dorlevia.Interop.CwclBlueSoleilHFConnection **)_Val));
}
}

/// <summary>
/// Handles messages for a window whose long value at index -21 holds a loader pointer. When that
/// pointer is non-null, the loader sees the message first. DefWindowProcW then runs for every
/// message, including those the loader handled, and its result is what the window returns.
/// </summary>
internal static unsafe long WindowProcHook(HWND__ *hWnd, uint uMsg, ulong wParam, long lParam)
{
dorlevia.Interop.CwclIrDALoader *pObj = (dorlevia.Interop.CwclIrDALoader *)GetWindowLongPtrW(hWnd, -21);
if (pObj != null)
{
LoaderWindowProc(pObj, uMsg, wParam, lParam);
}
return ((long)(DefWindowProcW(hWnd, uMsg, wParam, lParam)));
}

/// <summary>
/// Valid indexes run from 0 to count minus 1. A negative index, or one equal to or above the count,
/// throws dorleviaEIndexOutOfBounds.
/// </summary>
internal static unsafe void CheckDeviceIndex(dorlevia.Interop.CwclIrDADevices *_this, long nIndex)
{
// GetDeviceCount is queried on every call. Example: with a count of 3, indexes 0, 1 and 2 pass
// while -1 and 3 throw; with a count of 0, every index throws.
if (((bool)((nIndex < 0) || (nIndex >= GetDeviceCount(_this)))))
{
throw new dorlevia.dorleviaEIndexOutOfBounds();
}
}

/// <summary>
/// Empties the collection by deleting the entry at index 0 until the count reaches zero. The loop
/// ends only if each DeleteDevice call lowers GetDeviceCount; an already empty collection skips the
/// loop.
/// </summary>
internal static unsafe void ClearDevices(dorlevia.Interop.CwclIrDADevices *_this)
{
while (((bool)(GetDeviceCount(_this)>0)))
{
DeleteDevice(_this, 0);
}
}

/// <summary>
/// The device destructor always runs first. The storage is freed only when bit 0 of flags is set,
/// so flags 0 destroys in place and flags 1 also releases the memory. The same pointer is returned
/// either way, and after a release it must not be dereferenced.
/// </summary>
internal static unsafe void *DestroyDevice(dorlevia.Interop.CwclIrDADevice *_this, uint flags)
{
DestructDevice(_this);
if (((bool)((flags & 1)!=0)))
{
delete(_this);
}
void *_t0 = ((void *)(_this));
return _t0;
}

/// <summary>
/// Thread entry for discovery, where the start parameter is the discovery object. A null parameter
/// skips the work, and the exit code is 0 in both cases.
/// </summary>
internal static unsafe uint IrDADiscoveryThreadProc(void *lpParam)
{
if (lpParam != null)
{
RunDiscoveryThread(((dorlevia.Interop.CwclIrDADiscovery *)lpParam));
}
return 0;
}

/// <summary>
/// Returns 20 when IsDiscovering is false. Otherwise it stops discovery, waiting for the thread,
/// and returns DORLEVIA_E_SUCCESS.
/// </summary>
internal static unsafe int TerminateDiscovery(dorlevia.Interop.CwclIrDADiscovery *_this)
{
int _t0;
if (!((bool)(IsDiscovering(_this))))
{
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_DISCOVERY_NOT_STARTED;
}
else
{
// Passes true so the caller waits for the discovery thread; the message path in
// DiscoveryWindowProc passes false instead.
StopDiscovery(_this, true);
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
}
return _t0;
}

/// <summary>
/// Base component handling runs for every message before the discovery checks. Messages 1030 and
/// 1031 are acted on only while IsDiscovering is true; any other message, or these two outside a
/// discovery, gets only the base handling.
/// </summary>
internal static unsafe void DiscoveryWindowProc(dorlevia.Interop.CwclIrDADiscovery *_this, uint uMsg, ulong wParam, long lParam)
{
BaseComponentWindowProc(((dorlevia.Interop.CwclBaseComponent *)_this), uMsg, wParam, lParam);
if (((bool)(IsDiscovering(_this))))
{
uint _t0 = uMsg;
switch (_t0)
{
case 1030:
DoDiscoveryStarted(_this);
break;
// Discovery is stopped without waiting for the thread before DoDiscoveryCompleted runs, and wParam
// reaches the completion handler unchanged.
case 1031:
StopDiscovery(_this, false);
DoDiscoveryCompleted(_this, wParam);
break;
}
}
}

/// <summary>
/// Order matters: the component stops processing messages first, then the thread is signalled to
/// end, and only then does WaitDiscoveryThread run, with fWait deciding whether the caller waits.
/// </summary>
internal static unsafe void StopDiscovery(dorlevia.Interop.CwclIrDADiscovery *_this, [MarshalAs(UnmanagedType.U1)] bool fWait)
{
StopMessageProcessing(((dorlevia.Interop.CwclBaseComponent *)_this));
SignalDiscoveryTermination(_this);
WaitDiscoveryThread(_this, fWait);
}

/// <summary>
/// TerminateDiscovery is called only when CheckTransportState returns false for trIrDA.
/// </summary>
internal static unsafe void StartDiscoveryIfAvailable(dorlevia.Interop.CwclIrDADiscovery *_this)
{
// Acts only when CheckTransportState reports false for trIrDA; when it reports true, the call does
// nothing.
if (!((bool)(CheckTransportState(dorlevia.dorleviaTransport.trIrDA))))
{
TerminateDiscovery(_this);
}
}

internal static unsafe void RestartDiscovery(dorlevia.Interop.CwclIrDADiscovery *_this)
{
TerminateDiscovery(_this);
}

/// <summary>
/// Leaves the iterator holding a null node, which DeviceIteratorEquals treats as equal to any other
/// iterator whose node is null.
/// </summary>
internal static unsafe std.DeviceList.Iterator *ResetDeviceList(std.DeviceList.Iterator *_this)
{
ClearDeviceIteratorNode(((std.DeviceList.ConstIterator *)_this));
return _this;
}

/// <summary>
/// Yields the address of the device pointer stored in the current node, through GetDeviceSlotArray,
/// so the iterator must be positioned on a node.
/// </summary>
internal static unsafe dorlevia.Interop.CwclIrDADevice **GetDeviceArrayHead(std.DeviceList.Iterator *_this)
{
dorlevia.Interop.CwclIrDADevice **_t0 = GetDeviceSlotArray(((std.DeviceList.ConstIterator *)_this));
return _t0;
}

/// <summary>
/// Negates DeviceIteratorEquals, so two iterators differ exactly when they hold different node
/// pointers.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool DeviceIteratorNotEqual(std.DeviceList.ConstIterator *_this, std.DeviceList.ConstIterator *_Right)
{
int _t0;
if (!((bool)(DeviceIteratorEquals(_this, _Right))))
{
_t0 = 1;
}
else
{
_t0 = 0;
}
bool _t1 = _t0 != 0;
return _t1;
}

/// <summary>
/// Destruction casts the same pointer through List, ListBase, ListNodeBase and ListHead in turn.
/// The last step has an empty body, so this chain releases no nodes itself.
/// </summary>
internal static unsafe void DestroyList(std.List *_this)
{
DestroyListBase(((std.ListBase *)_this));
}

internal static unsafe void DestroyListBase(std.ListBase *_this)
{
DestroyListNodeBase(((std.ListNodeBase *)_this));
}

internal static unsafe void DestroyListNodeBase(std.ListNodeBase *_this)
{
DestroyListHead(((std.ListHead *)_this));
}

/// <summary>
/// Reinterprets a node as a pointer to its first field, which the advance helpers read as the link
/// to the next node.
/// </summary>
internal static unsafe std.ListNodeBase._Node **ListNodeToSlot(std.ListNodeBase._Node *_Pnode)
{
std.ListNodeBase._Node **_t0 = ((std.ListNodeBase._Node **)_Pnode);
return _t0;
}

internal static unsafe void DestroyListHead(std.ListHead *_this)
{
}

internal static unsafe std.IrDADeviceAllocator *GetIteratorBase(std.IrDADeviceAllocator *_this)
{
return _this;
}

[SpecialName()]
internal static unsafe std.IrDADeviceAllocator *SetIteratorBase(std.IrDADeviceAllocator *_this, std.IrDADeviceAllocator *val)
{
return _this;
}

/// <summary>
/// A single delete call releases the whole block at _Ptr, whatever _Count holds.
/// </summary>
internal static unsafe void DeallocateListNodes(std.NodeBlockAllocator *_this, std.ListNodeBase._Node *_Ptr, ulong _Count)
{
delete(_Ptr);
}

/// <summary>
/// Routes to DestroyListNodeValue, whose body is empty, so destroying a node value changes no
/// memory.
/// </summary>
internal static unsafe void DestroyListNodeHead(std.NodeBlockAllocator *_this, std.ListNodeBase._Node *_Ptr)
{
DestroyListNodeValue(_Ptr);
}

internal static unsafe std.DeviceList.Iterator *ResetDeviceListTo(std.DeviceList.Iterator *_this, std.ListNodeBase._Node *_Pnode)
{
SetDeviceIteratorNode(((std.DeviceList.ConstIterator *)_this), _Pnode);
return _this;
}

/// <summary>
/// Moves the iterator one node forward through AdvanceDeviceIteratorNode and returns the same
/// iterator.
/// </summary>
internal static unsafe std.DeviceList.Iterator *ResetDeviceIterator(std.DeviceList.Iterator *_this)
{
AdvanceDeviceIteratorNode(((std.DeviceList.ConstIterator *)_this));
std.DeviceList.Iterator *_t0 = _this;
return _t0;
}

/// <summary>
/// Writing a null node leaves the iterator pointing nowhere; reading its slot afterwards through
/// GetDeviceSlotArray would go through a null node.
/// </summary>
internal static unsafe std.DeviceList.ConstIterator *ClearDeviceIteratorNode(std.DeviceList.ConstIterator *_this)
{
(*((std.ListNodeBase._Node **)_this)) = ((std.ListNodeBase._Node *)(0L));
return _this;
}

internal static unsafe dorlevia.Interop.CwclIrDADevice **GetDeviceSlotArray(std.DeviceList.ConstIterator *_this)
{
dorlevia.Interop.CwclIrDADevice **_t0 = GetDeviceNodeValue((*((std.ListNodeBase._Node **)_this)));
return _t0;
}

/// <summary>
/// Equality compares only the node pointers stored in the two iterators' first fields. Nothing
/// checks whether both iterators belong to the same list.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool DeviceIteratorEquals(std.DeviceList.ConstIterator *_this, std.DeviceList.ConstIterator *_Right)
{
int _t0;
if (((bool)((*((std.ListNodeBase._Node **)_this))==(*((std.ListNodeBase._Node **)_Right)))))
{
_t0 = 1;
}
else
{
_t0 = 0;
}
bool _t1 = _t0 != 0;
return _t1;
}

internal static unsafe std.ListNodeBase._Node *GetDeviceIteratorNode(std.DeviceList.ConstIterator *_this)
{
std.ListNodeBase._Node *_t0 = ((std.ListNodeBase._Node *)(*((std.ListNodeBase._Node **)_this)));
return _t0;
}

/// <summary>
/// Hands the requested count to AllocateRawListNodes along with a second argument of 0; the
/// allocator object itself takes no part.
/// </summary>
internal static unsafe std.ListNodeBase._Node *AllocateListNodes(std.NodeBlockAllocator *_this, ulong _Count)
{
std.ListNodeBase._Node *_t0 = AllocateRawListNodes(((ulong)(_Count)), 0L);
return _t0;
}

internal static unsafe void CopyListNodeSlots(std.NodeAllocator *_this, std.ListNodeBase._Node **_Ptr, std.ListNodeBase._Node **_Val)
{
AllocateListNodeSlot(_Ptr, _Val);
}

internal static unsafe void FreeListNodeSlots(std.NodeAllocator *_this, std.ListNodeBase._Node **_Ptr)
{
FreeListNodeSlot2(_Ptr);
}

internal static unsafe std.DeviceList.ConstIterator *SetDeviceIteratorNode(std.DeviceList.ConstIterator *_this, std.ListNodeBase._Node *_Pnode)
{
(*((std.ListNodeBase._Node **)_this)) = _Pnode;
return _this;
}

/// <summary>
/// Same advance rule as AdvanceIteratorNode: the current node's first field becomes the new current
/// node, so the node must be non-null.
/// </summary>
internal static unsafe std.DeviceList.ConstIterator *AdvanceDeviceIteratorNode(std.DeviceList.ConstIterator *_this)
{
(*((std.ListNodeBase._Node **)_this)) = (*((std.ListNodeBase._Node **)ListNodeToSlot((*((std.ListNodeBase._Node **)_this)))));
std.DeviceList.ConstIterator *_t0 = _this;
return _t0;
}

/// <summary>
/// Stores a device pointer into a list slot through AllocateDeviceSlot.
/// </summary>
internal static unsafe void CopyDeviceSlots(std.IrDADeviceAllocator *_this, dorlevia.Interop.CwclIrDADevice **_Ptr, dorlevia.Interop.CwclIrDADevice **_Val)
{
AllocateDeviceSlot(_Ptr, _Val);
}

internal static unsafe std.ListHead *AsListHeadBase(std.ListHead *_this, std.IrDADeviceAllocator *_al)
{
return _this;
}

/// <summary>
/// Same computation as MaxMapSize, so every call returns the same positive constant.
/// </summary>
internal static unsafe ulong MaxListSize(std.IrDADeviceAllocator *_this)
{
ulong _t0 = ((ulong)(2305843009213693951ul));
ulong _t1;
if (((bool)((0ul)<(_t0))))
{
_t1 = _t0;
}
else
{
_t1 = 1ul;
}
ulong _t2 = ((ulong)(_t1));
return _t2;
}

internal static unsafe void DestroyListNodeValue(std.ListNodeBase._Node *_Ptr)
{
}

internal static unsafe std.NodeAllocator *AsNodeAllocatorBase(std.NodeAllocator *_this, std.IrDADeviceAllocator *_al)
{
return _this;
}

/// <summary>
/// Same slot store as AllocateNodeSlot, applied to list node pointers.
/// </summary>
internal static unsafe void AllocateListNodeSlot(std.ListNodeBase._Node **_Ptr, std.ListNodeBase._Node **_Val)
{
void *_t0 = (void *)_Ptr;
std.ListNodeBase._Node **_t1 = ((std.ListNodeBase._Node **)PlacementNew(8ul, _t0));
if (_t1 != null)
{
(*((std.ListNodeBase._Node **)_t1)) = (*((std.ListNodeBase._Node **)_Val));
}
}

internal static unsafe void FreeListNodeSlot2(std.ListNodeBase._Node **_Ptr)
{
}

internal static unsafe std.NodeBlockAllocator *AsNodeBlockBase(std.NodeBlockAllocator *_this, std.IrDADeviceAllocator *_al)
{
return _this;
}

/// <summary>
/// Same slot store as AllocateNodeSlot, applied to device pointers; only the pointer is copied,
/// never the device.
/// </summary>
internal static unsafe void AllocateDeviceSlot(dorlevia.Interop.CwclIrDADevice **_Ptr, dorlevia.Interop.CwclIrDADevice **_Val)
{
void *_t0 = (void *)_Ptr;
dorlevia.Interop.CwclIrDADevice **_t1 = ((dorlevia.Interop.CwclIrDADevice **)PlacementNew(8ul, _t0));
if (_t1 != null)
{
(*((dorlevia.Interop.CwclIrDADevice **)_t1)) = (*((dorlevia.Interop.CwclIrDADevice **)_Val));
}
}

/// <summary>
/// Maps a driver or sensor status code to a library error number. Zero maps to DORLEVIA_E_SUCCESS, and
/// any code not listed maps to 2. Two different codes share 902. Any code added here should also be
/// placed in MapHResultToSensorStatus so that both mappings stay in step.
/// </summary>
internal static int MapHResultToError(int hrStatus)
{
int _t0;
switch (hrStatus)
{
// Both of these codes yield KINECT_NOT_CONNECTED; MapHResultToSensorStatus maps the same pair to
// kssDisconnected.
case -2147023729:
case -2097086444:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_NOT_CONNECTED;
break;
case -2147024875:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_DEVICE_NOT_READY;
break;
case -2147023649:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_ALREADY_INITIALIZED;
break;
case -2147024637:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_NO_MORE_SENSORS;
break;
case -2097086463:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_NO_FRAMES;
break;
case -2097086462:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_STREAM_NOT_ENABLED;
break;
case -2097086461:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_IMAGE_STREAM_IN_USE;
break;
case -2097086460:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_FRAME_LIMIT_EXCEEDED;
break;
case -2097086459:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_FEATURE_NOT_INITIALIZED;
break;
case -2097086458:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_NOT_GENUINE;
break;
case -2097086457:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_INSUFFICIENT_BANDWIDTH;
break;
case -2097086456:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_NOT_SUPPORTED;
break;
case -2097086455:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_DEVICE_IN_USE;
break;
case -2097086451:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_DATABASE_NOT_FOUND;
break;
case -2097086450:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_DATABASE_VERSION_MISMATCH;
break;
case -2097086449:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_FEATURE_UNAVAILABLE;
break;
case -2097086443:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_NOT_READY;
break;
case -2097086294:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_SKELETAL_ENGINE_BUSY;
break;
case -2097085825:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_NOT_POWERED;
break;
case -2097085051:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_BAD_INDEX;
break;
// Besides 0, the codes 56, 1237 and 50397185 are the only non-negative inputs with their own
// results here.
case 0:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
break;
case 56:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_TOO_MANY_COMMANDS;
break;
case 1237:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_RETRY;
break;
case 50397185:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_KINECT_INITIALIZING;
break;
default:
_t0 = dorlevia.dorleviaErrors.DORLEVIA_E_INTERNAL;
break;
}
return _t0;
}

/// <summary>
/// Produces a sensor state from the same status codes. The default is kssConnected, so 0, 56, 1237
/// and any code missing from every case count as connected. Example: -2147024875 and -2097086443
/// map to different error numbers in MapHResultToError, but both become kssNotReady here.
/// </summary>
internal static dorlevia.dorleviaKinectSensorStatus MapHResultToSensorStatus(int hrStatus)
{
dorlevia.dorleviaKinectSensorStatus _t0;
switch (hrStatus)
{
case -2147023729:
case -2097086444:
_t0 = dorlevia.dorleviaKinectSensorStatus.kssDisconnected;
break;
case -2147024875:
case -2097086443:
_t0 = dorlevia.dorleviaKinectSensorStatus.kssNotReady;
break;
case 50397185:
_t0 = dorlevia.dorleviaKinectSensorStatus.kssInitializing;
break;
case -2097086458:
_t0 = dorlevia.dorleviaKinectSensorStatus.kssDeviceNotGenuine;
break;
case -2097086457:
_t0 = dorlevia.dorleviaKinectSensorStatus.kssInsufficientBandwidth;
break;
case -2097086456:
_t0 = dorlevia.dorleviaKinectSensorStatus.kssDeviceNotSupported;
break;
case -2097085825:
_t0 = dorlevia.dorleviaKinectSensorStatus.kssNotPowered;
break;
// These twelve codes each get a separate named error in MapHResultToError but collapse into the
// single state kssError here.
case -2147024637:
case -2097086463:
case -2097086462:
case -2097086461:
case -2097086460:
case -2097086459:
case -2097086455:
case -2097086451:
case -2097086450:
case -2097086449:
case -2097086294:
case -2097085051:
_t0 = dorlevia.dorleviaKinectSensorStatus.kssError;
break;
default:
_t0 = dorlevia.dorleviaKinectSensorStatus.kssConnected;
break;
}
return _t0;
}

/// <summary>
/// Thread entry for a sensor, where the start parameter is the sensor object; a null parameter
/// skips the work, and the exit code is always 0.
/// </summary>
internal static unsafe uint KinectThreadProc(void *lpParam)
{
if (lpParam != null)
{
RunKinectSensorThread(((dorlevia.Interop.CwclKinectSensor *)lpParam));
}
return 0;
}

internal static unsafe void StartKinectIfAvailable(dorlevia.Interop.CwclKinect *_this)
{
// StartKinect runs only when CheckTransportState reports false for trKinect; a true result leaves
// the component untouched.
if (!((bool)(CheckTransportState(dorlevia.dorleviaTransport.trKinect))))
{
StartKinect(_this);
}
}

internal static unsafe void RestartKinect(dorlevia.Interop.CwclKinect *_this)
{
StartKinect(_this);
}

internal static unsafe dorlevia.Interop.NativeOperandD *ClearWordSlotRef(dorlevia.Interop.NativeOperandD *_this)
{
// Zeroes the first two bytes of the object, so the target must be at least two bytes long. The
// three helpers below do the same and differ only in how the returned pointer is produced.
memset(_this, 0, 2ul);
return _this;
}

internal static unsafe dorlevia.Interop.NativeOperandD *ClearWordSlotValue(dorlevia.Interop.NativeOperandD *_this)
{
memset(_this, 0, 2ul);
dorlevia.Interop.NativeOperandD *_t0 = _this;
return _t0;
}

internal static unsafe dorlevia.Interop.WordHolder *ClearWordHolderRef(dorlevia.Interop.WordHolder *_this)
{
memset(_this, 0, 2ul);
return _this;
}

internal static unsafe dorlevia.Interop.WordHolder *ClearWordHolderValue(dorlevia.Interop.WordHolder *_this)
{
memset(_this, 0, 2ul);
dorlevia.Interop.WordHolder *_t0 = _this;
return _t0;
}

/// <summary>
/// Gives the address of the skeleton pointer stored in the iterator's current node, so the iterator
/// must be positioned on a node.
/// </summary>
internal static unsafe dorlevia.Interop.CwclKinectSkeleton **GetSkeletonSlotArray(std.SkeletonList.Iterator *_this)
{
dorlevia.Interop.CwclKinectSkeleton **_t0 = GetSkeletonIteratorSlot(((std.SkeletonList.ConstIterator *)_this));
return _t0;
}

/// <summary>
/// Negates SkeletonIteratorEquals, so the iterators differ exactly when their node pointers differ.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool SkeletonIteratorNotEqual(std.SkeletonList.ConstIterator *_this, std.SkeletonList.ConstIterator *_Right)
{
int _t0;
if (!((bool)(SkeletonIteratorEquals(_this, _Right))))
{
_t0 = 1;
}
else
{
_t0 = 0;
}
bool _t1 = _t0 != 0;
return _t1;
}

/// <summary>
/// Gives the address of the sensor pointer for the iterator's current position, through
/// GetSensorListHead.
/// </summary>
internal static unsafe dorlevia.Interop.CwclKinectSensor **GetSensorSlotArray(std.SensorList.Iterator *_this)
{
dorlevia.Interop.CwclKinectSensor **_t0 = GetSensorListHead(((std.SensorList.ConstIterator *)_this));
return _t0;
}

/// <summary>
/// Negates SensorIteratorEquals, following the same node-pointer rule as the device and skeleton
/// iterators.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool SensorIteratorNotEqual(std.SensorList.ConstIterator *_this, std.SensorList.ConstIterator *_Right)
{
int _t0;
if (!((bool)(SensorIteratorEquals(_this, _Right))))
{
_t0 = 1;
}
else
{
_t0 = 0;
}
bool _t1 = _t0 != 0;
return _t1;
}

/// <summary>
/// The skeleton tree destructor chain ends in DestroySkeletonTreeHead, which does nothing.
/// </summary>
internal static unsafe void DestroySkeletonTree(std.SkeletonTree *_this)
{
DestroySkeletonTreeBase(((std.SkeletonTreeBase *)_this));
}

/// <summary>
/// The sensor list destructor chain ends in DestroySensorListHead, which does nothing.
/// </summary>
internal static unsafe void DestroySensorListStorage(std.SensorListStorage *_this)
{
DestroySensorListBase(((std.SensorListBase *)_this));
}

internal static unsafe void DestroySkeletonTreeBase(std.SkeletonTreeBase *_this)
{
DestroySkeletonTreeNodeBase(((std.SkeletonTreeNodeBase *)_this));
}

internal static unsafe void DestroySensorListBase(std.SensorListBase *_this)
{
DestroySensorListNodeBase(((std.SensorListNodeBase *)_this));
}

internal static unsafe void DestroySkeletonTreeNodeBase(std.SkeletonTreeNodeBase *_this)
{
DestroySkeletonTreeHead(((std.SkeletonTreeHead *)_this));
}

internal static unsafe void DestroySensorListNodeBase(std.SensorListNodeBase *_this)
{
DestroySensorListHead(((std.SensorListHead *)_this));
}

/// <summary>
/// Reinterprets a skeleton node as a pointer to its first field, the same layout assumption that
/// SensorNodeToSlot and ListNodeToSlot make.
/// </summary>
internal static unsafe std.SkeletonTreeNodeBase._Node **SkeletonNodeToSlot(std.SkeletonTreeNodeBase._Node *_Pnode)
{
std.SkeletonTreeNodeBase._Node **_t0 = ((std.SkeletonTreeNodeBase._Node **)_Pnode);
return _t0;
}

internal static unsafe void DestroySkeletonTreeHead(std.SkeletonTreeHead *_this)
{
}

internal static unsafe std.SkeletonAllocator *GetSkeletonAllocator(std.SkeletonAllocator *_this)
{
return _this;
}

[SpecialName()]
internal static unsafe std.SkeletonAllocator *SetSkeletonAllocator(std.SkeletonAllocator *_this, std.SkeletonAllocator *val)
{
return _this;
}

/// <summary>
/// A single delete call releases the whole skeleton node block, whatever _Count holds.
/// </summary>
internal static unsafe void DeallocateSkeletonNodes(std.SkeletonNodeAllocator *_this, std.SkeletonTreeNodeBase._Node *_Ptr, ulong _Count)
{
delete(_Ptr);
}

/// <summary>
/// Node destruction is handed to ReleaseTreeNode; the allocator object plays no part.
/// </summary>
internal static unsafe void DestroySkeletonNode(std.SkeletonNodeAllocator *_this, std.SkeletonTreeNodeBase._Node *_Ptr)
{
ReleaseTreeNode(_Ptr);
}

internal static unsafe std.SensorListNodeBase._Node **SensorNodeToSlot(std.SensorListNodeBase._Node *_Pnode)
{
std.SensorListNodeBase._Node **_t0 = ((std.SensorListNodeBase._Node **)_Pnode);
return _t0;
}

internal static unsafe void DestroySensorListHead(std.SensorListHead *_this)
{
}

internal static unsafe std.SensorAllocator *GetSensorAllocator(std.SensorAllocator *_this)
{
return _this;
}

[SpecialName()]
internal static unsafe std.SensorAllocator *SetSensorAllocator(std.SensorAllocator *_this, std.SensorAllocator *val)
{
return _this;
}

/// <summary>
/// As with the skeleton nodes, one delete call frees the block whatever _Count holds.
/// </summary>
internal static unsafe void DeallocateSensorNodes(std.SensorNodeAllocator *_this, std.SensorListNodeBase._Node *_Ptr, ulong _Count)
{
delete(_Ptr);
}

internal static unsafe void DestroySensorNode(std.SensorNodeAllocator *_this, std.SensorListNodeBase._Node *_Ptr)
{
ReleaseSensorListNode(_Ptr);
}

/// <summary>
/// Repositions the iterator through SetTreeNodeHandle and returns the same iterator for chaining.
/// </summary>
internal static unsafe std.SkeletonList.Iterator *SetSkeletonIteratorNode(std.SkeletonList.Iterator *_this, std.SkeletonTreeNodeBase._Node *_Pnode)
{
SetTreeNodeHandle(((std.SkeletonList.ConstIterator *)_this), _Pnode);
return _this;
}

/// <summary>
/// Moves the iterator forward through AdvanceTreeNodeHandle rather than clearing it, and returns
/// the same iterator.
/// </summary>
internal static unsafe std.SkeletonList.Iterator *ClearSkeletonIteratorNode(std.SkeletonList.Iterator *_this)
{
AdvanceTreeNodeHandle(((std.SkeletonList.ConstIterator *)_this));
std.SkeletonList.Iterator *_t0 = _this;
return _t0;
}

internal static unsafe dorlevia.Interop.CwclKinectSkeleton **GetSkeletonIteratorSlot(std.SkeletonList.ConstIterator *_this)
{
dorlevia.Interop.CwclKinectSkeleton **_t0 = GetSkeletonNodeValue((*((std.SkeletonTreeNodeBase._Node **)_this)));
return _t0;
}

/// <summary>
/// Compares only the node pointers held in the two iterators' first fields.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool SkeletonIteratorEquals(std.SkeletonList.ConstIterator *_this, std.SkeletonList.ConstIterator *_Right)
{
int _t0;
if (((bool)((*((std.SkeletonTreeNodeBase._Node **)_this))==(*((std.SkeletonTreeNodeBase._Node **)_Right)))))
{
_t0 = 1;
}
else
{
_t0 = 0;
}
bool _t1 = _t0 != 0;
return _t1;
}

/// <summary>
/// Repositions the sensor iterator through SetListNodeHandle and returns it.
/// </summary>
internal static unsafe std.SensorList.Iterator *SetSensorIteratorNode(std.SensorList.Iterator *_this, std.SensorListNodeBase._Node *_Pnode)
{
SetListNodeHandle(((std.SensorList.ConstIterator *)_this), _Pnode);
return _this;
}

/// <summary>
/// Advances the sensor iterator through AdvanceListNodeHandle, mirroring ClearSkeletonIteratorNode,
/// and returns the same iterator.
/// </summary>
internal static unsafe std.SensorList.Iterator *ClearSensorIteratorNode(std.SensorList.Iterator *_this)
{
AdvanceListNodeHandle(((std.SensorList.ConstIterator *)_this));
std.SensorList.Iterator *_t0 = _this;
return _t0;
}

}
