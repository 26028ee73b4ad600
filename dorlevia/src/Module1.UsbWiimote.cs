/*
 * Static helpers on Module1 for a message window, USB device lists, an operation counter, device
 * objects and text-parser buffers, all working on raw pointers. LoaderWindowProc reads the loader
 * pointer from the window's user-data slot, and DestroyMessageWindow clears that slot before the
 * window is destroyed. EnterOperation, LeaveOperation and NotifyIfIdle share OperationCount, and
 * each posts to NotifyWindow only when the count is zero. Each list iterator is one node pointer
 * held in its first 8 bytes, and it advances by reading the first field of the current node. The
 * parser helpers index buffers by fixed byte strides and classify whitespace and byte order.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using dorlevia.Interop;
using dorlevia.Interop.irr.core;
using dorlevia.Interop.irr.io;

internal partial class Module1
{
/// <summary>
/// Order matters. Clearing the user-data slot (-21, GWLP_USERDATA) first makes LoaderWindowProc see
/// null and stop forwarding. The window procedure (-4, GWLP_WNDPROC) is then set back to DefaultWindowProc, so
/// the messages sent during DestroyWindow never reach the loader. *rhWnd must hold a live window
/// handle because it is not checked.
/// </summary>
internal static unsafe void DestroyMessageWindow(HWND__** rhWnd)
{
{
SetWindowLongPtrW(*rhWnd, -21, 0);
SetWindowLongPtrW(*rhWnd, -4, DefaultWindowProc);
DestroyWindow(*rhWnd);
*rhWnd = null;
}
}
/// <summary>
/// Reads the pointer stored in the user-data slot (-21). When one is set, the message goes to the
/// loader handler first. The result is always what DefWindowProcW returns, whether or not a loader
/// is attached, so the handler cannot change the reply.
/// </summary>
internal static unsafe long LoaderWindowProc(HWND__* hWnd, uint uMsg, ulong wParam, long lParam)
{
{
CwclToshibaLoader* loader = (CwclToshibaLoader*)GetWindowLongPtrW(hWnd, -21);
if (loader != null)
{
HandleToshibaLoaderMessage(loader, uMsg, wParam, lParam);
}
return DefWindowProcW(hWnd, uMsg, wParam, lParam);
}
}
/// <summary>
/// Returns the stored WindowHandle as it is. It is null until a window exists, which is the state
/// IsWindowCreated tests.
/// </summary>
internal static unsafe HWND__* GetWindowHandle()
{
{
return WindowHandle;
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsWindowCreated()
{
{
return WindowHandle != null;
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsInstanceActive()
{
{
// The && short-circuits, so lab is called only when eyy is non-null. A null eyy gives false.
return eyy != null && lab(eyy);
}
}
internal static unsafe void AssignUSBDevice(CwclUSBDevice* c, CwclUSBDevice* rDevice)
{
{
// The copy is skipped when both pointers name the same object, so assigning a device to itself
// leaves it untouched. Both devices are handed to SetString as ATL.NativeValue, so the device is
// handled with that value's layout.
if (rDevice != c)
{
SetString((ATL.NativeValue*)c, (ATL.NativeValue*)rDevice);
}
}
}
internal static unsafe void CheckUSBDeviceIndex(CwclUSBDevices* c, long nIndex)
{
{
// Valid indices run from 0 to count minus 1. With 3 devices, 0 to 2 pass, while 3 or -1 throws. On
// an empty collection every index throws.
if (nIndex<0 || nIndex>=GetUSBDeviceCount(c))
{
throw new dorlevia.dorleviaEIndexOutOfBounds();
}
}
}
internal static unsafe void ClearUSBDevices(CwclUSBDevices* c)
{
{
// This always removes the element at index 0 until the count reaches zero. It ends only if RemoveUSBDevice
// lowers the count on every call.
while (GetUSBDeviceCount(c)!=0)
{
RemoveUSBDevice(c, 0);
}
}
}
/// <summary>
/// Bit 0 of e decides whether memory is freed after the contents are released. e = 1 destroys and
/// frees, and e = 0 only destroys. The same address is returned in both cases, and after a free it
/// must not be dereferenced.
/// </summary>
internal static unsafe void* DeleteUSBDevice(CwclUSBDevice* c, uint e)
{
{
DestroyUSBDevice(c);
if ((e&1)!=0U)
{
delete(c);
}
return c;
}
}
internal static unsafe void DestroyUSBDevice(CwclUSBDevice* c)
{
{
// Releasing the string held by the device is the whole teardown. DeleteUSBDevice runs this before
// any free.
ReleaseString((ATL.NativeValue*)c);
}
}
internal static unsafe void UpdateUSBMonitor(CwclUSBMonitor* c)
{
// A refresh is skipped when IsTransportAvailable reports the USB transport. ForceUpdateUSBMonitor ignores that
// condition.
if (!IsTransportAvailable(dorlevia.dorleviaTransport.trUSB))
{
RefreshUSBMonitor(c);
}
}
internal static unsafe void ForceUpdateUSBMonitor(CwclUSBMonitor* c)
{
RefreshUSBMonitor(c);
}
internal static unsafe std.USBDeviceList.NodeList* InitNodeList(std.USBDeviceList.NodeList* c)
{
{
// Sets the iterator's node pointer to null, giving a position on no node.
InitNodeListIterator((std.USBDeviceList.NodeListIterator*)c);
return c;
}
}
internal static unsafe CwclUSBDevice** DerefNodeList(std.USBDeviceList.NodeList* c)
{
{
// The node pointer goes to GetUSBDeviceNodeValue without a null test, so the list must be
// positioned on a real node first.
return DerefNodeListIterator((std.USBDeviceList.NodeListIterator*)c);
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool NodeIteratorNotEquals(std.USBDeviceList.NodeListIterator* c, std.USBDeviceList.NodeListIterator* _Right)
{
{
// Inequality is decided only by node address, through NodeIteratorEquals.
return !NodeIteratorEquals(c, _Right);
}
}
internal static unsafe void DestroyTreeContainer(std.TreeContainer* c)
{
{
// Teardown runs from container to base to head to allocator base, reinterpreting the same pointer
// at each step. The last step has an empty body, so this chain frees nothing by itself.
DestroyTreeBase((std.TreeBase*)c);
}
}
internal static unsafe void DestroyTreeBase(std.TreeBase* c)
{
{
DestroyTreeHead((std.TreeHead*)c);
}
}
internal static unsafe void DestroyTreeHead(std.TreeHead* c)
{
{
DestroyTreeAllocatorBase((std.TreeAllocatorBase*)c);
}
}
internal static unsafe std.TreeHead._Node** NextNodePointer(std.TreeHead._Node* _Pnode)
{
{
// A node's first field is its link to the next node, so casting the node pointer gives the address
// of that link. If node A's first field holds B, one increment moves the iterator from A to B.
return (std.TreeHead._Node**)_Pnode;
}
}
internal static unsafe void DestroyTreeAllocatorBase(std.TreeAllocatorBase* c)
{
}
internal static unsafe std.NativeTransferHelper* InitTransferHelper(std.NativeTransferHelper* c)
{
// Both overloads return c unchanged, because there is no state to set up or copy.
return c;
}
internal static unsafe std.NativeTransferHelper* InitTransferHelper(std.NativeTransferHelper* c, std.NativeTransferHelper* _Right)
{
return c;
}
internal static unsafe void DeallocateNode(std.NodeAllocator* c, std.TreeHead._Node* _Ptr, ulong __unnamed001)
{
{
// Releases node storage with delete. DestroyNode runs the per-node value teardown separately, and
// that teardown has an empty body.
delete(_Ptr);
}
}
internal static unsafe void DestroyNode(std.NodeAllocator* c, std.TreeHead._Node* _Ptr)
{
{
DestroyNodeValue(_Ptr);
}
}
internal static unsafe std.USBDeviceList.NodeList* InitNodeList(std.USBDeviceList.NodeList* c, std.TreeHead._Node* _Pnode)
{
{
InitNodeListIterator((std.USBDeviceList.NodeListIterator*)c, _Pnode);
return c;
}
}
internal static unsafe std.USBDeviceList.NodeList* IncrementNodeList(std.USBDeviceList.NodeList* c)
{
{
IncrementNodeListIterator((std.USBDeviceList.NodeListIterator*)c);
return c;
}
}
internal static unsafe std.USBDeviceList.NodeListIterator* InitNodeListIterator(std.USBDeviceList.NodeListIterator* c)
{
{
*(std.TreeHead._Node**)c = null;
return c;
}
}
internal static unsafe CwclUSBDevice** DerefNodeListIterator(std.USBDeviceList.NodeListIterator* c)
{
{
return GetUSBDeviceNodeValue(*(std.TreeHead._Node**)c);
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool NodeIteratorEquals(std.USBDeviceList.NodeListIterator* c, std.USBDeviceList.NodeListIterator* _Right)
{
{
// Two positions are equal only when they hold the same node address. The node contents are not
// compared.
return *(std.TreeHead._Node**)c == *(std.TreeHead._Node**)_Right;
}
}
internal static unsafe std.TreeHead._Node* GetIteratorNode(std.USBDeviceList.NodeListIterator* c)
{
{
return *(std.TreeHead._Node**)c;
}
}
internal static unsafe std.TreeHead._Node* AllocateNodes(std.NodeAllocator* c, ulong _Count)
{
{
// Passes the count straight to AllocateTreeNodeArray, with 0 as the second argument.
return AllocateTreeNodeArray(_Count, 0);
}
}
internal static unsafe void ConstructNodePointer(std.PointerAllocator* c, std.TreeHead._Node** _Ptr, std.TreeHead._Node** _Val)
{
{
PlaceNodePointer(_Ptr, _Val);
}
}
internal static unsafe void DestroyNodePointer(std.PointerAllocator* c, std.TreeHead._Node** _Ptr)
{
{
DestroyNodePointerValue(_Ptr);
}
}
internal static unsafe std.USBDeviceList.NodeListIterator* InitNodeListIterator(std.USBDeviceList.NodeListIterator* c, std.TreeHead._Node* _Pnode)
{
{
*(std.TreeHead._Node**)c = _Pnode;
return c;
}
}
internal static unsafe std.USBDeviceList.NodeListIterator* IncrementNodeListIterator(std.USBDeviceList.NodeListIterator* c)
{
{
*(std.TreeHead._Node**)c = *NextNodePointer(*(std.TreeHead._Node**)c);
return c;
}
}
internal static unsafe void ConstructDevicePointer(std.NativeTransferHelper* c, CwclUSBDevice** _Ptr, CwclUSBDevice** _Val)
{
{
PlaceDevicePointer(_Ptr, _Val);
}
}
internal static unsafe std.TreeAllocatorBase* InitTreeAllocatorBase(std.TreeAllocatorBase* c, std.NativeTransferHelper* __unnamed001)
{
return c;
}
internal static unsafe ulong GetNodeListMaxSize(std.NativeTransferHelper* c)
{
{
// 2305843009213693951 is 2^61 - 1, which equals ulong.MaxValue divided by 8. The constant is
// positive, so the test always picks it and the fallback of 1 is never returned.
ulong maxSize = 2305843009213693951UL;
return (0UL < maxSize) ? maxSize : 1UL;
}
}
internal static unsafe void DestroyNodeValue(std.TreeHead._Node* _Ptr)
{
}
internal static unsafe std.PointerAllocator* InitPointerAllocator(std.PointerAllocator* c, std.NativeTransferHelper* __unnamed001)
{
return c;
}
internal static unsafe void PlaceNodePointer(std.TreeHead._Node** _Ptr, std.TreeHead._Node** _Val)
{
{
std.TreeHead._Node** @result;
// PlacementNew is asked for 8 bytes at _Ptr, the size of the pointer it then stores in a 64-bit
// process. When it returns non-null, the slot gets the same node address as *_Val. When it returns
// null, nothing is written.
if ((@result = (std.TreeHead._Node**)PlacementNew(8UL, (void*)_Ptr)) != null)
{
*@result = *_Val;
}
}
}
internal static unsafe void DestroyNodePointerValue(std.TreeHead._Node** _Ptr)
{
}
internal static unsafe std.NodeAllocator* InitNodeAllocator(std.NodeAllocator* c, std.NativeTransferHelper* __unnamed001)
{
return c;
}
internal static unsafe void PlaceDevicePointer(CwclUSBDevice** _Ptr, CwclUSBDevice** _Val)
{
{
CwclUSBDevice** @result;
// Same pattern as PlaceNodePointer, for a device pointer slot.
if ((@result = (CwclUSBDevice**)PlacementNew(8UL, (void*)_Ptr)) != null)
{
*@result = *_Val;
}
}
}
internal static unsafe void DestroyVirtualCOMPort(CwclVirtualCOMPort* c)
{
// Forwards to ReleaseVirtualCOMPort and does nothing else.
ReleaseVirtualCOMPort(c);
}
internal static unsafe void PostNotifyMessage()
{
if (NotifyWindow != null)
{
// PostMessageW queues the message and returns without waiting. 1054 lies in the private range that
// starts at WM_USER (1024), above the system message numbers. Nothing is posted while NotifyWindow is null.
PostMessageW(NotifyWindow, 1054U, 0UL, 0L);
}
}
internal static void NotifyIfIdle()
{
// Posts only when no operation is counted at the moment of the read. Otherwise the post is left to
// the LeaveOperation that brings the count back to zero.
if (OperationCount==0)
{
PostNotifyMessage();
}
}
internal static void EnterOperation()
{
// Interlocked keeps the count exact when several threads enter and leave at once.
Interlocked.Increment(ref OperationCount);
}
internal static void LeaveOperation()
{
// Only the decrement that reaches exactly zero posts. After two EnterOperation calls, the first
// LeaveOperation gives 1 and posts nothing, and the second gives 0 and posts.
if (Interlocked.Decrement(ref OperationCount)==0)
{
PostNotifyMessage();
}
}
internal static unsafe int AttachWindow(HWND__* hWnd)
{
// Attaching is refused with 200 while the window held in WindowHandle exists, and with 201 when IsWindow returns
// 0. AttachedWindow changes only on success.
if (IsWindowCreated())
{
return 200;
}
if (IsWindow(hWnd)==0)
{
return 201;
}
AttachedWindow = hWnd;
return dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
}
internal static unsafe void DetachWindow()
{
if (IsWindowAttached())
{
// lge runs while AttachedWindow still holds the handle. A call with nothing attached does nothing.
lge();
AttachedWindow = null;
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsWindowAttached()
{
return AttachedWindow != null;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool CheckCustomParams(CwclWiimoteCustomParams* c)
{
// Reads the CwclWiimote pointer that InitCustomParams stored in the first field and returns what
// lhv gives for it.
return lhv(*(CwclWiimote**)c);
}
internal static unsafe CwclWiimoteCustomParams* InitCustomParams(CwclWiimoteCustomParams* c, CwclWiimote* pWiimote)
{
// A null device throws dorleviaEInvalidArgument before anything is written, so this call never
// stores a null device.
if (pWiimote == null)
{
throw new dorlevia.dorleviaEInvalidArgument();
}
*(CwclWiimote**)c = pWiimote;
return c;
}
internal static unsafe uint WiimoteWorkerProc1(void* lpParam)
{
// Each of the five worker procedures takes a void* and returns a uint, the shape of a thread start
// routine. Each casts its parameter to CwclWiimote*, calls its own routine only when the parameter
// is non-null, and returns 0 either way.
if (lpParam != null)
{
liy((CwclWiimote*)lpParam);
}
return 0U;
}
internal static unsafe uint WiimoteWorkerProc2(void* lpParam)
{
if (lpParam != null)
{
ljb((CwclWiimote*)lpParam);
}
return 0U;
}
internal static unsafe uint WiimoteWorkerProc3(void* lpParam)
{
if (lpParam != null)
{
lkd((CwclWiimote*)lpParam);
}
return 0U;
}
internal static unsafe uint WiimoteWorkerProc4(void* lpParam)
{
if (lpParam != null)
{
lkh((CwclWiimote*)lpParam);
}
return 0U;
}
internal static unsafe uint WiimoteWorkerProc5(void* lpParam)
{
// Same shape as WiimoteWorkerProc1, calling lki.
if (lpParam != null)
{
lki((CwclWiimote*)lpParam);
}
return 0U;
}
internal static unsafe void WiimoteDataCallback(void* pParam, void* lpData, ushort uDataLen)
{
// Casts the opaque context pointer back to the device object and passes the data along. The length
// is a ushort, so one call carries at most 65535 bytes.
ProcessWiimoteData((CwclWiimote*)pParam, lpData, uDataLen);
}
/// <summary>
/// This follows the same flag rule as DeleteUSBDevice. DestroyWiimoteHIDParams always runs, and bit 0 of e alone
/// decides whether the memory is freed.
/// </summary>
internal static unsafe void* DeleteWiimoteHIDParams(CwclWiimoteHIDParams* c, uint e)
{
DestroyWiimoteHIDParams(c);
if ((e&1U)!=0U)
{
delete(c);
}
return c;
}
/// <summary>
/// Maps a reading piecewise so that wMin gives 0, wMid gives 68 and wMax gives 136, scaling each
/// half separately in double. If either half has zero width the result is 0, which avoids a
/// division by zero. Example with wMin 100, wMid 200, wMax 400: wSensor 150 gives 68 * 50/100 = 34,
/// and wSensor 300 gives 68 * 100/200 + 68 = 102. A reading equal to wMid takes the second branch
/// and gives 68. Readings outside wMin..wMax extend the lines past 0 or 136.
/// </summary>
internal static unsafe float CalculateSensorWeight(CwclWiimote* c, ushort wSensor, ushort wMin, ushort wMid, ushort wMax)
{
{
float @result;
if (wMax==wMid || wMid==wMin)
{
@result = 0;
}
else if (wSensor<wMid)
{
@result = (float)(68.0 * (((double)wSensor-(double)wMin)/((double)wMid-(double)wMin)));
}
else
{
@result = (float)(68.0 * (((double)wSensor-(double)wMid)/((double)wMax-(double)wMid)) + 68.0);
}
return @result;
}
}
internal static unsafe int SetReportType(CwclWiimote* c, dorlevia.dorleviaWiimoteInputReport aType, [MarshalAs(UnmanagedType.U1)] bool fContinuous)
{
{
// Always requests WiiLevelMaximum sensitivity. Any other level needs SetReportTypeWithSensitivity
// called directly.
return SetReportTypeWithSensitivity(c, aType, dorlevia.dorleviaWiimoteIRSensitivity.WiiLevelMaximum, fContinuous);
}
}
internal static unsafe void ForwardWiimoteData(CwclWiimote* c, byte* pData, uint dwSize)
{
// ForwardWiimoteData and ForwardWiimoteDataEx both pass the same arguments to HandleWiimoteData.
HandleWiimoteData(c, pData, dwSize);
}
internal static unsafe void ForwardWiimoteDataEx(CwclWiimote* c, byte* pData, uint dwSize)
{
HandleWiimoteData(c, pData, dwSize);
}
internal static unsafe void ReleaseWiimote(CwclWiimote* c)
{
DestroyWiimote(c);
}
internal static unsafe void** DerefDeviceList(std.DeviceHandleList.DeviceListContainer* c)
{
{
// The container begins with its iterator, so the same pointer serves as one. DerefReadRecordList
// relies on the same layout.
return DerefDeviceListIterator((std.DeviceHandleList.DeviceListIterator*)c);
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool DeviceIteratorNotEquals(std.DeviceHandleList.DeviceListIterator* c, std.DeviceHandleList.DeviceListIterator* _Right)
{
{
return !DeviceIteratorEquals(c, _Right);
}
}
internal static unsafe _dorleviaWiimoteReadRecord** DerefReadRecordList(std.ReadRecordList.ReadRecordListContainer* c)
{
{
return DerefReadRecordListIterator((std.ReadRecordList.ReadRecordListIterator*)c);
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool ReadRecordIteratorNotEquals(std.ReadRecordList.ReadRecordListIterator* c, std.ReadRecordList.ReadRecordListIterator* _Right)
{
{
return !ReadRecordIteratorEquals(c, _Right);
}
}
internal static unsafe void DestroyReadRecordTreeContainer(std.ReadRecordTreeContainer* c)
{
// The device and read-record teardown chains each pass through three methods and end in an
// allocator method with an empty body, so neither chain releases memory itself.
DestroyReadRecordTreeBase((std.ReadRecordTreeBase*)c);
}
internal static unsafe void DestroyDeviceTreeContainer(std.DeviceTreeContainer* c)
{
DestroyDeviceTreeBase((std.DeviceTreeBase*)c);
}
internal static unsafe void DestroyReadRecordTreeBase(std.ReadRecordTreeBase* c)
{
DestroyDeviceTreeHead((std.DeviceTreeHead*)c);
}
internal static unsafe void DestroyDeviceTreeBase(std.DeviceTreeBase* c)
{
DestroyReadRecordTreeHead((std.ReadRecordTreeHead*)c);
}
internal static unsafe void DestroyDeviceTreeHead(std.DeviceTreeHead* c)
{
DestroyDeviceTreeAllocatorBase((std.DeviceTreeAllocatorBase*)c);
}
internal static unsafe void DestroyReadRecordTreeHead(std.ReadRecordTreeHead* c)
{
DestroyReadRecordTreeAllocator((std.ReadRecordTreeAllocator*)c);
}
internal static unsafe std.DeviceTreeHead._Node** NextDeviceNodePointer(std.DeviceTreeHead._Node* _Pnode)
{
{
// As with NextNodePointer, the first field of a device node is its next link.
return (std.DeviceTreeHead._Node**)_Pnode;
}
}
internal static unsafe void DestroyDeviceTreeAllocatorBase(std.DeviceTreeAllocatorBase* c)
{
}
internal static unsafe std.PointerListAllocatorBase* InitPointerListAllocatorBase(std.PointerListAllocatorBase* c)
{
return c;
}
internal static unsafe std.PointerListAllocatorBase* InitPointerListAllocatorBase(std.PointerListAllocatorBase* c, std.PointerListAllocatorBase* _Right)
{
return c;
}
internal static unsafe void DeallocateDeviceNode(std.DeviceNodeAllocator* c, std.DeviceTreeHead._Node* _Ptr, ulong __unnamed001)
{
{
delete(_Ptr);
}
}
internal static unsafe void DestroyDeviceNode(std.DeviceNodeAllocator* c, std.DeviceTreeHead._Node* _Ptr)
{
{
DestroyDeviceNodeValue(_Ptr);
}
}
internal static unsafe std.ReadRecordTreeHead._Node** NextReadRecordNodePointer(std.ReadRecordTreeHead._Node* _Pnode)
{
{
// The first field of a read-record node is likewise its next link.
return (std.ReadRecordTreeHead._Node**)_Pnode;
}
}
internal static unsafe void DestroyReadRecordTreeAllocator(std.ReadRecordTreeAllocator* c)
{
}
internal static unsafe std.ReadRecordPointerAllocator* InitReadRecordPointerAllocator(std.ReadRecordPointerAllocator* c)
{
return c;
}
internal static unsafe std.ReadRecordPointerAllocator* InitReadRecordPointerAllocator(std.ReadRecordPointerAllocator* c, std.ReadRecordPointerAllocator* _Right)
{
return c;
}
internal static unsafe void DeallocateReadRecordNode(std.ReadRecordNodeAllocator* c, std.ReadRecordTreeHead._Node* _Ptr, ulong __unnamed001)
{
{
delete(_Ptr);
}
}
internal static unsafe void DestroyReadRecordNode(std.ReadRecordNodeAllocator* c, std.ReadRecordTreeHead._Node* _Ptr)
{
{
DestroyReadRecordNodeValue(_Ptr);
}
}
internal static unsafe std.DeviceHandleList.DeviceListContainer* InitDeviceList(std.DeviceHandleList.DeviceListContainer* c, std.DeviceTreeHead._Node* _Pnode)
{
{
// Stores _Pnode as the current position. InitReadRecordList does the same for read-record nodes.
InitDeviceListIterator((std.DeviceHandleList.DeviceListIterator*)c, _Pnode);
return c;
}
}
internal static unsafe void** DerefDeviceListIterator(std.DeviceHandleList.DeviceListIterator* c)
{
{
return GetDeviceTreeNodeValue(*(std.DeviceTreeHead._Node**)c);
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool DeviceIteratorEquals(std.DeviceHandleList.DeviceListIterator* c, std.DeviceHandleList.DeviceListIterator* _Right)
{
{
return *(std.DeviceTreeHead._Node**)c == *(std.DeviceTreeHead._Node**)_Right;
}
}
internal static unsafe std.DeviceTreeHead._Node* GetDeviceIteratorNode(std.DeviceHandleList.DeviceListIterator* c)
{
{
return *(std.DeviceTreeHead._Node**)c;
}
}
internal static unsafe std.ReadRecordList.ReadRecordListContainer* InitReadRecordList(std.ReadRecordList.ReadRecordListContainer* c, std.ReadRecordTreeHead._Node* _Pnode)
{
{
InitReadRecordListIterator((std.ReadRecordList.ReadRecordListIterator*)c, _Pnode);
return c;
}
}
internal static unsafe std.ReadRecordList.ReadRecordListContainer* IncrementReadRecordList(std.ReadRecordList.ReadRecordListContainer* c)
{
{
IncrementReadRecordListIterator((std.ReadRecordList.ReadRecordListIterator*)c);
return c;
}
}
internal static unsafe _dorleviaWiimoteReadRecord** DerefReadRecordListIterator(std.ReadRecordList.ReadRecordListIterator* c)
{
{
return GetReadRecordTreeNodeValue(*(std.ReadRecordTreeHead._Node**)c);
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool ReadRecordIteratorEquals(std.ReadRecordList.ReadRecordListIterator* c, std.ReadRecordList.ReadRecordListIterator* _Right)
{
{
return *(std.ReadRecordTreeHead._Node**)c == *(std.ReadRecordTreeHead._Node**)_Right;
}
}
internal static unsafe std.ReadRecordTreeHead._Node* GetReadRecordIteratorNode(std.ReadRecordList.ReadRecordListIterator* c)
{
{
return *(std.ReadRecordTreeHead._Node**)c;
}
}
internal static unsafe std.DeviceTreeHead._Node* AllocateDeviceNodes(std.DeviceNodeAllocator* c, ulong _Count)
{
{
return AllocateDeviceTreeNodeArray(_Count, 0);
}
}
internal static unsafe void ConstructDeviceNodePointer(std.DeviceNodePointerAllocator* c, std.DeviceTreeHead._Node** _Ptr, std.DeviceTreeHead._Node** _Val)
{
{
PlaceDeviceNodePointer(_Ptr, _Val);
}
}
internal static unsafe void DestroyDeviceNodePointer(std.DeviceNodePointerAllocator* c, std.DeviceTreeHead._Node** _Ptr)
{
{
DestroyDeviceNodePointerValue(_Ptr);
}
}
internal static unsafe std.ReadRecordTreeHead._Node* AllocateReadRecordNodes(std.ReadRecordNodeAllocator* c, ulong _Count)
{
{
return AllocateReadRecordTreeNodeArray(_Count, 0);
}
}
internal static unsafe void ConstructReadRecordNodePointer(std.ReadRecordNodePointerAllocator* c, std.ReadRecordTreeHead._Node** _Ptr, std.ReadRecordTreeHead._Node** _Val)
{
{
PlaceReadRecordNodePointer(_Ptr, _Val);
}
}
internal static unsafe void DestroyReadRecordNodePointer(std.ReadRecordNodePointerAllocator* c, std.ReadRecordTreeHead._Node** _Ptr)
{
{
DestroyReadRecordNodePointerValue(_Ptr);
}
}
internal static unsafe std.DeviceHandleList.DeviceListIterator* InitDeviceListIterator(std.DeviceHandleList.DeviceListIterator* c, std.DeviceTreeHead._Node* _Pnode)
{
{
*(std.DeviceTreeHead._Node**)c = _Pnode;
return c;
}
}
internal static unsafe std.DeviceHandleList.DeviceListIterator* IncrementDeviceListIterator(std.DeviceHandleList.DeviceListIterator* c)
{
{
*(std.DeviceTreeHead._Node**)c = *NextDeviceNodePointer(*(std.DeviceTreeHead._Node**)c);
return c;
}
}
internal static unsafe std.ReadRecordList.ReadRecordListIterator* InitReadRecordListIterator(std.ReadRecordList.ReadRecordListIterator* c, std.ReadRecordTreeHead._Node* _Pnode)
{
{
*(std.ReadRecordTreeHead._Node**)c = _Pnode;
return c;
}
}
internal static unsafe std.ReadRecordList.ReadRecordListIterator* IncrementReadRecordListIterator(std.ReadRecordList.ReadRecordListIterator* c)
{
{
*(std.ReadRecordTreeHead._Node**)c = *NextReadRecordNodePointer(*(std.ReadRecordTreeHead._Node**)c);
return c;
}
}
internal static unsafe void ConstructPointer(std.PointerListAllocatorBase* c, void** _Ptr, void** _Val)
{
{
// Copies one pointer into place through PlacePointer. ConstructReadRecordPointer does the same
// through PlaceReadRecordPointer.
PlacePointer(_Ptr, _Val);
}
}
internal static unsafe void ConstructReadRecordPointer(std.ReadRecordPointerAllocator* c, _dorleviaWiimoteReadRecord** _Ptr, _dorleviaWiimoteReadRecord** _Val)
{
{
PlaceReadRecordPointer(_Ptr, _Val);
}
}
internal static unsafe std.DeviceTreeAllocatorBase* InitDeviceTreeAllocatorBase(std.DeviceTreeAllocatorBase* c, std.PointerListAllocatorBase* __unnamed001)
{
return c;
}
internal static unsafe ulong GetPointerListMaxSize(std.PointerListAllocatorBase* c)
{
{
// Same constant and the same outcome as GetNodeListMaxSize.
ulong maxSize = 2305843009213693951UL;
return (0UL < maxSize) ? maxSize : 1UL;
}
}
internal static unsafe std.ReadRecordTreeAllocator* InitReadRecordTreeAllocator(std.ReadRecordTreeAllocator* c, std.ReadRecordPointerAllocator* __unnamed001)
{
return c;
}
internal static unsafe ulong GetReadRecordMaxSize(std.ReadRecordPointerAllocator* c)
{
{
ulong maxSize = 2305843009213693951UL;
// Same constant and the same outcome as GetNodeListMaxSize.
return (0UL < maxSize) ? maxSize : 1UL;
}
}
internal static unsafe void DestroyDeviceNodeValue(std.DeviceTreeHead._Node* _Ptr)
{
}
internal static unsafe void DestroyReadRecordNodeValue(std.ReadRecordTreeHead._Node* _Ptr)
{
}
internal static unsafe std.DeviceNodePointerAllocator* InitDeviceNodePointerAllocator(std.DeviceNodePointerAllocator* c, std.PointerListAllocatorBase* __unnamed001)
{
return c;
}
internal static unsafe void PlaceDeviceNodePointer(std.DeviceTreeHead._Node** _Ptr, std.DeviceTreeHead._Node** _Val)
{
{
std.DeviceTreeHead._Node** @result;
if ((@result = (std.DeviceTreeHead._Node**)PlacementNew(8UL, (void*)_Ptr)) != null)
{
*@result = *_Val;
}
}
}
internal static unsafe void DestroyDeviceNodePointerValue(std.DeviceTreeHead._Node** _Ptr)
{
}
internal static unsafe std.ReadRecordNodePointerAllocator* InitReadRecordNodePointerAllocator(std.ReadRecordNodePointerAllocator* c, std.ReadRecordPointerAllocator* __unnamed001)
{
return c;
}
internal static unsafe void PlaceReadRecordNodePointer(std.ReadRecordTreeHead._Node** _Ptr, std.ReadRecordTreeHead._Node** _Val)
{
{
std.ReadRecordTreeHead._Node** @result;
if ((@result = (std.ReadRecordTreeHead._Node**)PlacementNew(8UL, (void*)_Ptr)) != null)
{
*@result = *_Val;
}
}
}
internal static unsafe void DestroyReadRecordNodePointerValue(std.ReadRecordTreeHead._Node** _Ptr)
{
}
internal static unsafe std.DeviceNodeAllocator* InitDeviceNodeAllocator(std.DeviceNodeAllocator* c, std.PointerListAllocatorBase* __unnamed001)
{
return c;
}
internal static unsafe void PlacePointer(void** _Ptr, void** _Val)
{
{
void** @result;
// Copies the pointer value into the placed slot, not what it points to. If PlacementNew returns
// null, the slot stays unwritten.
if ((@result = (void**)PlacementNew(8UL, (void*)_Ptr)) != null)
{
*@result = *_Val;
}
}
}
internal static unsafe std.ReadRecordNodeAllocator* InitReadRecordNodeAllocator(std.ReadRecordNodeAllocator* c, std.ReadRecordPointerAllocator* __unnamed001)
{
return c;
}
internal static unsafe void PlaceReadRecordPointer(_dorleviaWiimoteReadRecord** _Ptr, _dorleviaWiimoteReadRecord** _Val)
{
{
_dorleviaWiimoteReadRecord** @result;
if ((@result = (_dorleviaWiimoteReadRecord**)PlacementNew(8UL, (void*)_Ptr)) != null)
{
*@result = *_Val;
}
}
}
internal static unsafe void FreeCharBuffer(CharBuffer* c)
{
{
// The buffer's first field is its data pointer, and the block it points at is what gets released.
delete(*(void**)c);
}
}
internal static unsafe sbyte* GetCharBufferData(CharBuffer* c)
{
{
return *(sbyte**)c;
}
}
internal static unsafe CharTextParser.SAttribute* GetCharAttribute(CharAttributeList* c, uint index)
{
{
// Attributes lie 32 bytes apart from the data pointer in the list's first field, so index 3 lands
// at offset 96. The index is not checked against any count.
return (CharTextParser.SAttribute*)(*(byte**)c + index * 32UL);
}
}
internal static unsafe void FreeWideCharBuffer(WideCharBuffer* c)
{
{
// Same layout as FreeCharBuffer: the first field's block is released.
delete(*(void**)c);
}
}
internal static unsafe ushort* GetWideCharBufferData(WideCharBuffer* c)
{
{
return *(ushort**)c;
}
}
internal static unsafe WideTextParser.SAttribute* GetWideAttribute(WideAttributeList* c, uint index)
{
{
// Same 32-byte stride as GetCharAttribute.
return (WideTextParser.SAttribute*)(*(byte**)c + index * 32UL);
}
}
internal static unsafe void FreeUIntBuffer(UIntBuffer* c)
{
{
// Same layout as FreeCharBuffer.
delete(*(void**)c);
}
}
internal static unsafe uint* GetUIntBufferData(UIntBuffer* c)
{
{
return *(uint**)c;
}
}
internal static unsafe UIntTextParser.SAttribute* GetUIntAttribute(UIntAttributeList* c, uint index)
{
{
return (UIntTextParser.SAttribute*)(*(byte**)c + index * 32UL);
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsWhiteSpace(CharTextParser* e, sbyte c)
{
{
// 32, 9, 10 and 13 are the ASCII codes for space, tab, line feed and carriage return. Any other
// control or Unicode space returns false.
return c == 32 || c == 9 || c == 10 || c == 13;
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsWhiteSpace(WideTextParser* e, ushort c)
{
{
// The same four codes, compared as 16-bit units.
return c == 32 || c == 9 || c == 10 || c == 13;
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsWhiteSpace(UIntTextParser* e, uint c)
{
{
// The same four codes, compared as 32-bit units.
return c == 32 || c == 9 || c == 10 || c == 13;
}
}
internal static unsafe sbyte* GetCharAt(CharBuffer* c, int index)
{
{
// Steps one byte per index from the data pointer. An int index allows negative offsets, so -1
// addresses the byte before the start.
return *(sbyte**)c + index;
}
}
internal static unsafe CharBuffer* GetCharBufferAt(CharBufferArray* c, uint index)
{
{
// Buffer records lie 16 bytes apart, so index 2 starts at offset 32.
return (CharBuffer*)(*(byte**)c + index * 16UL);
}
}
internal static unsafe ushort* GetWideCharAt(WideCharBuffer* c, int index)
{
{
// Each wide character takes 2 bytes, so index 5 lands at offset 10. The int index is widened to
// long before scaling, so negative indices give negative offsets.
return (ushort*)(*(byte**)c + index * 2L);
}
}
internal static unsafe WideCharBuffer* GetWideCharBufferAt(WideCharBufferArray* c, uint index)
{
{
// Same 16-byte record stride as GetCharBufferAt.
return (WideCharBuffer*)(*(byte**)c + index * 16UL);
}
}
internal static unsafe uint* GetUIntAt(UIntBuffer* c, int index)
{
{
// Each element takes 4 bytes, so index 5 lands at offset 20.
return (uint*)(*(byte**)c + index * 4L);
}
}
internal static unsafe UIntBuffer* GetUIntBufferAt(UIntBufferArray* c, uint index)
{
{
return (UIntBuffer*)(*(byte**)c + index * 16UL);
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsLittleEndian(CharTextParser* c, ETEXT_FORMAT f)
{
// ASCII and UTF-8 are grouped with the little-endian forms. Any format not listed here, including
// any big-endian one, gives false.
switch (f)
{
case ETEXT_FORMAT.ETF_ASCII:
case ETEXT_FORMAT.ETF_UTF8:
case ETEXT_FORMAT.ETF_UTF16_LE:
case ETEXT_FORMAT.ETF_UTF32_LE:
return true;
default:
return false;
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsLittleEndian(WideTextParser* c, ETEXT_FORMAT f)
{
// Same rule as the CharTextParser overload.
switch (f)
{
case ETEXT_FORMAT.ETF_ASCII:
case ETEXT_FORMAT.ETF_UTF8:
case ETEXT_FORMAT.ETF_UTF16_LE:
case ETEXT_FORMAT.ETF_UTF32_LE:
return true;
default:
return false;
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsLittleEndian(UIntTextParser* c, ETEXT_FORMAT f)
{
// Same rule as the CharTextParser overload.
switch (f)
{
case ETEXT_FORMAT.ETF_ASCII:
case ETEXT_FORMAT.ETF_UTF8:
case ETEXT_FORMAT.ETF_UTF16_LE:
case ETEXT_FORMAT.ETF_UTF32_LE:
return true;
default:
return false;
}
}
}
