/*
 * Low-level helpers for a set of native containers and devices, reached mostly through raw
 * pointers. The sensor, skeleton, file-system, proximity-device and SDP containers each get a
 * matching set of helpers. An iterator is handled as one 64-bit node address in its first eight
 * bytes: setting it stores an address, advancing replaces it with the link read from the current
 * node, and equality compares the two addresses. The allocator helpers hand node arrays to
 * separate allocation routines and copy pointer values into slots made by PlacementNew. Around
 * these sit Kinect image helpers, and maps from Win32 error values and OBEX response bytes to
 * dorleviaErrors codes that the OBEX clients use. A window procedure passes messages to a loader
 * found through the window's user data.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// Reads the node address held in the iterator's first eight bytes and passes it unchecked to
    /// GetSensorNodeValue, which yields the address of the sensor pointer stored in that node. The
    /// iterator must therefore hold a real node, not null or an end position whose node has no
    /// value.
    /// </summary>
    internal unsafe static dorlevia.Interop.CwclKinectSensor** GetSensorListHead(std.SensorList.ConstIterator* self)
    {
        return GetSensorNodeValue((std.SensorListNodeBase._Node*)*(long*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SensorIteratorEquals(std.SensorList.ConstIterator* self, std.SensorList.ConstIterator* _Right)
    {
        // Only the stored node addresses are compared, so two iterators are equal exactly when
        // they reference the same node. Nothing else in either iterator affects the result.
        return *(long*)self == *(long*)_Right;
    }

    internal unsafe static std.SkeletonTreeNodeBase._Node* AllocateTreeNodes(std.SkeletonNodeAllocator* self, ulong _Count)
    {
        // The allocator passed as self is never read; the node count goes to
        // AllocateSkeletonNodeArray with a null second argument, and that call's result is
        // returned as is.
        return AllocateSkeletonNodeArray(_Count, null);
    }

    internal unsafe static void ConstructTreeNodeLink(std.SkeletonNodePointerAllocator* self, std.SkeletonTreeNodeBase._Node** _Ptr, std.SkeletonTreeNodeBase._Node** _Val)
    {
        // Ignores the allocator and lets AllocateTreeNodeAndCopy build the slot at _Ptr from the
        // node pointer held in _Val.
        AllocateTreeNodeAndCopy(_Ptr, _Val);
    }

    internal unsafe static void DestroyTreeNodeLink(std.SkeletonNodePointerAllocator* self, std.SkeletonTreeNodeBase._Node** _Ptr)
    {
        // Passes the slot on to ReleaseTreeNodeLink, whose body is empty, so the slot and the node
        // it refers to are both left as they were.
        ReleaseTreeNodeLink(_Ptr);
    }

    internal unsafe static std.SensorListNodeBase._Node* AllocateListNodes(std.SensorNodeAllocator* self, ulong _Count)
    {
        // Sensor-list counterpart of AllocateTreeNodes: self is ignored and the count goes to
        // AllocateSensorNodeArray with a null second argument.
        return AllocateSensorNodeArray(_Count, null);
    }

    internal unsafe static void ConstructListNodeLink(std.SensorNodePointerAllocator* self, std.SensorListNodeBase._Node** _Ptr, std.SensorListNodeBase._Node** _Val)
    {
        AllocateListNodeAndCopy(_Ptr, _Val);
    }

    internal unsafe static void DestroyListNodeLink(std.SensorNodePointerAllocator* self, std.SensorListNodeBase._Node** _Ptr)
    {
        ReleaseListNodeLink(_Ptr);
    }

    /// <summary>
    /// Stores the node address as a 64-bit integer in the iterator's first eight bytes and returns
    /// the same iterator so calls can be chained. Null is accepted and simply stored.
    /// </summary>
    internal unsafe static std.SkeletonList.ConstIterator* SetTreeNodeHandle(std.SkeletonList.ConstIterator* self, std.SkeletonTreeNodeBase._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Takes the current node from the iterator and asks SkeletonNodeToSlot for a slot in that
    /// node. The eight bytes at that slot become the new current node. The current node must be
    /// non-null, because the slot is read without any check.
    /// </summary>
    internal unsafe static std.SkeletonList.ConstIterator* AdvanceTreeNodeHandle(std.SkeletonList.ConstIterator* self)
    {
        *(long*)self = *(long*)SkeletonNodeToSlot((std.SkeletonTreeNodeBase._Node*)*(long*)self);
        return self;
    }

    internal unsafe static std.SkeletonTreeNodeBase._Node* GetTreeNodeHandle(std.SkeletonList.ConstIterator* self)
    {
        // Returns the stored address as a node pointer without moving the iterator or
        // dereferencing the node.
        return (std.SkeletonTreeNodeBase._Node*)*(long*)self;
    }

    internal unsafe static std.SensorList.ConstIterator* SetListNodeHandle(std.SensorList.ConstIterator* self, std.SensorListNodeBase._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static std.SensorList.ConstIterator* AdvanceListNodeHandle(std.SensorList.ConstIterator* self)
    {
        *(long*)self = *(long*)SensorNodeToSlot((std.SensorListNodeBase._Node*)*(long*)self);
        return self;
    }

    internal unsafe static std.SensorListNodeBase._Node* GetListNodeHandle(std.SensorList.ConstIterator* self)
    {
        // Returns the raw node address, which may be null; GetSensorListHead is the helper that
        // dereferences it.
        return (std.SensorListNodeBase._Node*)*(long*)self;
    }

    internal unsafe static void ConstructSkeletonLink(std.SkeletonAllocator* self, dorlevia.Interop.CwclKinectSkeleton** _Ptr, dorlevia.Interop.CwclKinectSkeleton** _Val)
    {
        // Copies the skeleton pointer value from _Val into a new slot at _Ptr. Only the pointer is
        // copied; the skeleton object is neither duplicated nor reference-counted here.
        AllocateSkeletonAndCopy(_Ptr, _Val);
    }

    internal unsafe static void ConstructSensorLink(std.SensorAllocator* self, dorlevia.Interop.CwclKinectSensor** _Ptr, dorlevia.Interop.CwclKinectSensor** _Val)
    {
        // Sensor counterpart of ConstructSkeletonLink: it copies the pointer value, not the sensor
        // it points to.
        AllocateSensorAndCopy(_Ptr, _Val);
    }

    internal unsafe static std.SkeletonTreeHead* ForwardSkeletonAllocator(std.SkeletonTreeHead* self, std.SkeletonAllocator* other)
    {
        // Returns self and never reads other, so nothing carries over from the source allocator.
        return self;
    }

    internal unsafe static ulong MaxSkeletonAllocation(std.SkeletonAllocator* self)
    {
        ulong _max_size = 2305843009213693951UL;
        // The literal is greater than zero, so the conditional always returns the literal and the
        // 1UL branch is never taken. MaxSensorAllocation, MaxFileSystemAllocation and
        // MaxProximityAllocation return the same value.
        return (0UL < _max_size) ? _max_size : 1UL;
    }

    internal unsafe static std.SensorListHead* ForwardSensorAllocator(std.SensorListHead* self, std.SensorAllocator* other)
    {
        return self;
    }

    internal unsafe static ulong MaxSensorAllocation(std.SensorAllocator* self)
    {
        ulong _max_size = 2305843009213693951UL;
        return (0UL < _max_size) ? _max_size : 1UL;
    }

    /// <summary>
    /// Empty: destroying a tree node here runs no teardown and frees no memory. Freeing is left to
    /// whichever helper releases the node storage.
    /// </summary>
    internal unsafe static void ReleaseTreeNode(std.SkeletonTreeNodeBase._Node* _Ptr)
    {
    }

    internal unsafe static void ReleaseSensorListNode(std.SensorListNodeBase._Node* _Ptr)
    {
    }

    internal unsafe static std.SkeletonNodePointerAllocator* ForwardTreeAllocator(std.SkeletonNodePointerAllocator* self, std.SkeletonAllocator* other)
    {
        // Returns self; the skeleton allocator given as other is not read.
        return self;
    }

    internal unsafe static void AllocateTreeNodeAndCopy(std.SkeletonTreeNodeBase._Node** _Ptr, std.SkeletonTreeNodeBase._Node** _Val)
    {
        void* _Vptr = _Ptr;
        // Builds a slot the size of one pointer at the address _Ptr through PlacementNew, so no
        // new memory is taken from a heap here; the memory at _Ptr must already be owned by the
        // caller.
        std.SkeletonTreeNodeBase._Node** _Newvec = (std.SkeletonTreeNodeBase._Node**)PlacementNew(unchecked((ulong)sizeof(std.SkeletonTreeNodeBase._Node**)), _Vptr);
        // The copy is skipped when PlacementNew yields null, and the slot is then left untouched.
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    /// <summary>
    /// Empty, like ReleaseTreeNode: a slot that holds a raw node pointer needs no teardown, and the
    /// node it points to is not touched.
    /// </summary>
    internal unsafe static void ReleaseTreeNodeLink(std.SkeletonTreeNodeBase._Node** _Ptr)
    {
    }

    internal unsafe static std.SensorNodePointerAllocator* ForwardListAllocator(std.SensorNodePointerAllocator* self, std.SensorAllocator* other)
    {
        return self;
    }

    internal unsafe static void AllocateListNodeAndCopy(std.SensorListNodeBase._Node** _Ptr, std.SensorListNodeBase._Node** _Val)
    {
        void* _Vptr = _Ptr;
        // Same PlacementNew step as AllocateTreeNodeAndCopy, sized for one sensor-list node
        // pointer.
        std.SensorListNodeBase._Node** _Newvec = (std.SensorListNodeBase._Node**)PlacementNew(unchecked((ulong)sizeof(std.SensorListNodeBase._Node**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static void ReleaseListNodeLink(std.SensorListNodeBase._Node** _Ptr)
    {
    }

    internal unsafe static std.SkeletonNodeAllocator* ForwardTreeNodeAllocator(std.SkeletonNodeAllocator* self, std.SkeletonAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Placement-constructs a slot for one skeleton pointer at _Ptr and, if that succeeds, copies
    /// the eight-byte pointer value from _Val into it.
    /// </summary>
    internal unsafe static void AllocateSkeletonAndCopy(dorlevia.Interop.CwclKinectSkeleton** _Ptr, dorlevia.Interop.CwclKinectSkeleton** _Val)
    {
        void* _Vptr = _Ptr;
        dorlevia.Interop.CwclKinectSkeleton** _Newvec = (dorlevia.Interop.CwclKinectSkeleton**)PlacementNew(unchecked((ulong)sizeof(dorlevia.Interop.CwclKinectSkeleton**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static std.SensorNodeAllocator* ForwardListSensorAllocator(std.SensorNodeAllocator* self, std.SensorAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Placement-constructs a slot for one sensor pointer at _Ptr and copies the pointer value from
    /// _Val when the slot is non-null.
    /// </summary>
    internal unsafe static void AllocateSensorAndCopy(dorlevia.Interop.CwclKinectSensor** _Ptr, dorlevia.Interop.CwclKinectSensor** _Val)
    {
        void* _Vptr = _Ptr;
        dorlevia.Interop.CwclKinectSensor** _Newvec = (dorlevia.Interop.CwclKinectSensor**)PlacementNew(unchecked((ulong)sizeof(dorlevia.Interop.CwclKinectSensor**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    /// <summary>
    /// Window procedure that hands each message to a CwclMicrosoftLoader stored with the window, if
    /// one is present. The loader must have been stored in the window's user data before messages
    /// arrive, or they go only to default handling.
    /// </summary>
    internal unsafe static long HandleWindowMessage(HWND__* hWnd, uint uMsg, ulong wParam, long lParam)
    {
        // Index -21 is the Win32 GWLP_USERDATA slot. A window whose slot was never set returns
        // null here, so the loader step is skipped.
        dorlevia.Interop.CwclMicrosoftLoader* microsoftLoader = (dorlevia.Interop.CwclMicrosoftLoader*)GetWindowLongPtrW(hWnd, -21);
        if (microsoftLoader != null)
        {
            // The loader's handler gives no result, so it cannot stop default processing of the
            // message.
            HandleMicrosoftLoaderMessage(microsoftLoader, uMsg, wParam, lParam);
        }

        // Every message, including those the loader saw, reaches DefWindowProcW, and its result is
        // what the procedure returns.
        return DefWindowProcW(hWnd, uMsg, wParam, lParam);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsCaptureReady()
    {
        bool result;
        // When cyo is null, jfw is never called and the result is false.
        if (cyo != null)
        {
            result = jfw(cyo);
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Maps a Win32 error value onto a dorleviaErrors code. Only five values have their own case;
    /// any other value falls to the default.
    /// </summary>
    internal static int MapWin32ErrorToCode(uint dwErr)
    {
        int result;
        switch (dwErr)
        {
            // For example, dwErr 0 yields DORLEVIA_E_SUCCESS and dwErr 1223 yields
            // DORLEVIA_E_CANCELLED_BY_USER.
            case 0U:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
                break;
            case 5U:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_ACCESS_DENIED;
                break;
            case 258U:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_TIMEOUT;
                break;
            case 259U:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_ALREADY_PAIRED;
                break;
            case 1223U:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_CANCELLED_BY_USER;
                break;
            // Any value with no case above, such as 2 or 87, is reported as
            // DORLEVIA_E_AUTHENTICATION_FAILED. A caller therefore cannot tell an unlisted error
            // apart from a real authentication failure.
            default:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_AUTHENTICATION_FAILED;
                break;
        }

        return result;
    }

    /// <summary>
    /// Does nothing when AuthenticatorHandle is already null, which makes a second call harmless. AuthenticationRegistration is handed to
    /// UnregisterAuthentication before the two fields are cleared, and only after that is jga called with cyl.
    /// </summary>
    internal unsafe static void StopAuthenticator()
    {
        if (HasAuthenticatorHandle())
        {
            UnregisterAuthentication(AuthenticationRegistration);
            AuthenticatorHandle = null;
            AuthenticationRegistration = null;
            jga(cyl);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasAuthenticatorHandle()
    {
        // A non-null AuthenticatorHandle is the only sign StopAuthenticator uses to decide that
        // there is still work to do.
        return AuthenticatorHandle != null;
    }

    /// <summary>
    /// Writes the pixel width and height for one of four fixed NUI resolutions into the two out
    /// pointers. Both pointers must be valid, because every branch writes to them.
    /// </summary>
    internal unsafe static void GetResolutionSize(dorlevia.Interop._NUI_IMAGE_RESOLUTION res, uint* refWidth, uint* refHeight)
    {
        // For example, NUI_IMAGE_RESOLUTION_640x480 writes 640 and 480.
        switch (res)
        {
            case dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_80x60:
                *(int*)refWidth = 80;
                *(int*)refHeight = 60;
                break;
            case dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_320x240:
                *(int*)refWidth = 320;
                *(int*)refHeight = 240;
                break;
            case dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_640x480:
                *(int*)refWidth = 640;
                *(int*)refHeight = 480;
                break;
            case dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_1280x960:
                *(int*)refWidth = 1280;
                *(int*)refHeight = 960;
                break;
            // Any other enum value writes 0 for both sides, so a caller that computes width times
            // height gets 0 and no exception is raised.
            default:
                *(int*)refWidth = 0;
                *(int*)refHeight = 0;
                break;
        }
    }

    internal static ushort GetDepthFromPacked(ushort packedPixel)
    {
        // A packed depth pixel keeps its depth in the upper 13 bits. For example, packed 8003
        // equals 1000 × 8 + 3, so shifting right by 3 gives a depth of 1000.
        return (ushort)(packedPixel >> 3);
    }

    internal static ushort GetPlayerFromPacked(ushort packedPixel)
    {
        // The low three bits hold the player index, so values run from 0 to 7. With packed 8003
        // the result is 3.
        return (ushort)(packedPixel & 7);
    }

    internal unsafe static void MapPointToDepthPixel(dorlevia.Interop._Vector4 vPoint, int* plDepthX, int* plDepthY, ushort* pusDepthValue)
    {
        // Integer overload that always maps at the 320x240 resolution; a caller working with a
        // depth image at another resolution must call MapPointToDepthPixelAtResolution directly.
        MapPointToDepthPixelAtResolution(vPoint, plDepthX, plDepthY, pusDepthValue, dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_320x240);
    }

    internal unsafe static void MapPointToDepthPixel(dorlevia.Interop._Vector4 vPoint, float* pfDepthX, float* pfDepthY)
    {
        // Float overload, also fixed at 320x240; it writes fractional pixel coordinates and
        // returns no depth value.
        MapPointToDepthPixelAtResolution(vPoint, pfDepthX, pfDepthY, dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_320x240);
    }

    internal static dorlevia.Interop._Vector4 MapDepthPixelToPoint(int lDepthX, int lDepthY, ushort usDepthValue)
    {
        // Inverse of the integer MapPointToDepthPixel and fixed at the same 320x240 resolution, so
        // a pixel from a different resolution gives a wrong point.
        return MapDepthPixelToPointAtResolution(lDepthX, lDepthY, usDepthValue, dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_320x240);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsDceConnected()
    {
        bool result;
        // The null test comes first, so jia is called only with a non-null dce; a null dce gives
        // false.
        if (dce != null && jia(dce))
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    internal unsafe static void CopyParamsFrom(dorlevia.Interop.CwclCustomOBEXParams* self, dorlevia.Interop.CwclCustomOBEXParams* rSource)
    {
        // Reads the parameters of rSource through GetObexParams and writes them into self, so self
        // becomes the destination.
        SetObexParams(self, GetObexParams(rSource));
    }

    internal unsafe static void CopyParamsTo(dorlevia.Interop.CwclCustomOBEXParams* self, dorlevia.Interop.CwclCustomOBEXParams* rDest)
    {
        // The reverse direction: self is the source and rDest receives the parameters.
        SetObexParams(rDest, GetObexParams(self));
    }

    internal unsafe static void ClearFileSystemObjects(dorlevia.Interop.CwclFileSystemObjects* self)
    {
        // The count is read again on each pass, and index 0 is removed each time, until the
        // collection is empty. An empty collection makes no removal call.
        while (GetFileSystemObjectCount(self) > 0L)
        {
            RemoveFileSystemObject(self, 0L);
        }
    }

    /// <summary>
    /// Runs DestroyFileSystemObject on every call; bit 0 of flags decides whether the memory is
    /// also released with delete.
    /// </summary>
    internal unsafe static void* DeleteFileSystemObject(dorlevia.Interop.CwclFileSystemObject* self, uint flags)
    {
        DestroyFileSystemObject(self);
        // With flags 0 only the object's state is torn down and its storage stays allocated; with
        // flags 1 the storage is freed too.
        if ((flags & 1U) != 0U)
        {
            delete(self);
        }

        // The same address comes back whether or not it was freed, so after a call with bit 0 set
        // the caller must not dereference it.
        return self;
    }

    /// <summary>
    /// Maps an OBEX response byte, which carries the final bit 0x80, to a dorleviaErrors code by
    /// switching on the byte minus 144 (0x90).
    /// </summary>
    internal unsafe static int MapObexResponseCode(dorlevia.Interop.CwclCustomOBEXClient* self, byte bRes)
    {
        int result;
        // For example, 0xA0 (160) gives 16 and so success, while 0xC4 (196) gives 52,
        // DORLEVIA_E_OBEX_NOT_FOUND. Any byte below 144 gives a negative value and lands in the
        // default case.
        switch (bRes - 144)
        {
            // 0x90 (continue) and 0xA0 to 0xA2 all count as success, so a caller receives the same
            // code for an interim reply and a final one.
            case 0:
            case 16:
            case 17:
            case 18:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
                break;
            case 19:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_NON_AUTHORITATIVE;
                break;
            case 20:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_NO_CONTENT;
                break;
            case 21:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_RESET_CONTENT;
                break;
            case 22:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_PARTIAL_CONTENT;
                break;
            // Case 32 (byte 0xB0) starts the redirection group, which runs to case 37 (0xB5).
            case 32:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_MULTIPLE_CHOISES;
                break;
            case 33:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_MOVED_PERMANENTLY;
                break;
            case 34:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_MOVED_TEMPORARY;
                break;
            case 35:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_SEE_OTHER;
                break;
            case 36:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_NOT_MODIFIED;
                break;
            case 37:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_USE_PROXY;
                break;
            // Cases 48 to 63 cover bytes 0xC0 to 0xCF; cases 64 to 69 that follow cover bytes 0xD0
            // to 0xD5.
            case 48:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_BAD_REQUEST;
                break;
            case 49:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_UNAUTHORIZED;
                break;
            case 50:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_PAYMENT_REQUIRED;
                break;
            case 51:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_FORBIDDEN;
                break;
            case 52:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_NOT_FOUND;
                break;
            case 53:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_METHOD_NOT_ALLOWED;
                break;
            case 54:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_NOT_ACCEPTABLE;
                break;
            case 55:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_PROXY_AUTHENTICATION_REQUIRED;
                break;
            case 56:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_REQUEST_TIME_OUT;
                break;
            case 57:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_CONFLICT;
                break;
            case 58:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_GONE;
                break;
            case 59:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_LENGTH_REQUIRED;
                break;
            case 60:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_PRECONDITION_FAILED;
                break;
            case 61:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_REQUIESTED_ENTITY_TOO_LARGE;
                break;
            case 62:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_REQUEST_URL_TOO_LARGE;
                break;
            case 63:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_UNSUPPORTED_MEDIA_TYPE;
                break;
            case 64:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_INTERNAL_SERVER_ERROR;
                break;
            case 65:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_NOT_IMPLEMENTED;
                break;
            case 66:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_BAD_GATEWAY;
                break;
            case 67:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_SERVICES_UNAVAILABLE;
                break;
            case 68:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_GATEWAY_TIME_OUT;
                break;
            case 69:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_HTTP_VERSION_NOT_SUPPORTED;
                break;
            // Cases 80 and 81 are bytes 0xE0 and 0xE1, the last two codes this map recognizes.
            case 80:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_DATABASE_FULL;
                break;
            case 81:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_DATABASE_LOCKED;
                break;
            // Every byte with no case above, including gaps such as 0xA7 or 0xB6, maps to
            // DORLEVIA_E_OBEX_UNKNOWN.
            default:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_OBEX_UNKNOWN;
                break;
        }

        return result;
    }

    internal unsafe static void* DeleteClientObexParams(dorlevia.Interop.CwclClientOBEXParams* self, uint flags)
    {
        // Runs the parameter reset first; bit 0 of flags then decides whether the object's memory
        // is released, and self is returned in both cases.
        ResetClientObexParams(self);
        if ((flags & 1U) != 0U)
        {
            delete(self);
        }

        return self;
    }

    internal unsafe static void ResetClientObexParams(dorlevia.Interop.CwclClientOBEXParams* self)
    {
        // The client parameters are treated as custom OBEX parameters, so this reset relies on
        // both types sharing the same leading layout.
        ResetCustomObexParams((dorlevia.Interop.CwclCustomOBEXParams*)self);
    }

    /// <summary>
    /// Whatever Operation is, the out pointer is set to null and the size to 0, so callers see that
    /// there are no application parameters.
    /// </summary>
    internal unsafe static void ClearAppParameters(dorlevia.Interop.CwclCustomOBEXClient* self, dorlevia.dorleviaOBEXOperation Operation, byte** ppbAppParams, ushort* pwAppParamsSize)
    {
        *(long*)ppbAppParams = 0L;
        *(short*)pwAppParamsSize = unchecked((short)0);
    }

    internal unsafe static void HandleObexResponse(dorlevia.Interop.CwclCustomOBEXClient* self, byte* lpCmd, uint dwCmdSize)
    {
        // Only the first byte of lpCmd is read as the response code, and dwCmdSize is not used.
        // lpCmd must point to at least one readable byte.
        ProcessObexResponse(self, MapObexResponseCode(self, *lpCmd));
    }

    internal unsafe static void HandleObexReply(dorlevia.Interop.CwclCustomOBEXClient* self, byte* lpCmd, uint dwCmdSize)
    {
        // Same decoding as HandleObexResponse, except that the mapped code goes to
        // ProcessObexReply.
        ProcessObexReply(self, MapObexResponseCode(self, *lpCmd));
    }

    internal unsafe static void HandleObexStatus(dorlevia.Interop.CwclCustomOBEXClient* self, byte* lpCmd, uint dwCmdSize)
    {
        // Same single-byte decoding, except that the mapped code goes to ProcessObexStatus.
        ProcessObexStatus(self, MapObexResponseCode(self, *lpCmd));
    }

    internal unsafe static void ResetOppClient(dorlevia.Interop.CwclOPPClient* self)
    {
        // Treats the OPP client as its custom OBEX client base and resets that part.
        ResetObexClient((dorlevia.Interop.CwclCustomOBEXClient*)self);
    }

    internal unsafe static void ResetFtpClient(dorlevia.Interop.CwclFTPClient* self)
    {
        // An FTP reset goes through ResetOppClient and from there to ResetObexClient, so all three
        // client kinds end in the same base reset.
        ResetOppClient((dorlevia.Interop.CwclOPPClient*)self);
    }

    internal unsafe static int GetFtpStatus(dorlevia.Interop.CwclFTPClient* self)
    {
        // Reports the status kept in the custom OBEX client base, with no FTP-specific state
        // involved.
        return GetObexClientStatus((dorlevia.Interop.CwclCustomOBEXClient*)self);
    }

    /// <summary>
    /// Calls GetBufferSetLength, runs _wcsupr_s over num + 1 characters so the terminator is included,
    /// and then calls SetLength with the original length.
    /// </summary>
    internal unsafe static ATL.NativeValue* MakeUpper(ATL.NativeValue* self)
    {
        int num = GetLength((ATL.AtlStringBase*)self);
        char* ptr = GetBufferSetLength((ATL.AtlStringBase*)self, num);
        // _wcsupr_s converts in place, so the character count does not change.
        _wcsupr_s(ptr, unchecked((ulong)(num + 1)));
        SetLength((ATL.AtlStringBase*)self, num);
        return self;
    }

    internal unsafe static dorlevia.Interop.NativeCppValue* ClearNativeCppValue(dorlevia.Interop.NativeCppValue* self)
    {
        // memset is given a length of 1, so only the first byte at self is set to zero; any later
        // bytes keep their values.
        memset((void*)self, 0, 1UL);
        return self;
    }

    internal unsafe static dorlevia.Interop.NativeCppValue* ClearNativeCppValueReturn(dorlevia.Interop.NativeCppValue* self)
    {
        // Identical to ClearNativeCppValue: one byte cleared and self returned.
        memset((void*)self, 0, 1UL);
        return self;
    }

    internal unsafe static std.FileSystemList.Iterator* ResetFileSystemList(std.FileSystemList.Iterator* self)
    {
        // Sets the iterator's node address to null; it does not move to any node.
        ClearFileSystemHead((std.FileSystemList.ConstIterator*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclFileSystemObject** GetFileSystemListHead(std.FileSystemList.Iterator* self)
    {
        // Dereferences the current node through GetFileSystemEntries, so the iterator must hold a
        // real node.
        return GetFileSystemEntries((std.FileSystemList.ConstIterator*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool FileSystemIteratorNotEqual(std.FileSystemList.ConstIterator* self, std.FileSystemList.ConstIterator* _Right)
    {
        // True exactly when the two iterators hold different node addresses.
        return !FileSystemIteratorEquals(self, _Right);
    }

    internal unsafe static void ClearFileSystemTree(std.FileSystemListContainer* self)
    {
        // Teardown passes down the chain: list container, list base, node head, and finally
        // FinalizeFileSystemTree, whose body is empty, so the chain frees nothing.
        ClearFileSystemSubtree((std.FileSystemListBase*)self);
    }

    internal unsafe static void ClearFileSystemSubtree(std.FileSystemListBase* self)
    {
        ClearFileSystemNodes((std.FileSystemNodeHead*)self);
    }

    internal unsafe static void ClearFileSystemNodes(std.FileSystemNodeHead* self)
    {
        FinalizeFileSystemTree((std.FileSystemNodeBase*)self);
    }

    internal unsafe static std.FileSystemNodeHead._Node** GetFileSystemNodeLink(std.FileSystemNodeHead._Node* _Pnode)
    {
        // The node is reinterpreted as a pointer to its own first field, which means the link to
        // the next node must sit at offset 0 of every node.
        return (std.FileSystemNodeHead._Node**)_Pnode;
    }

    internal unsafe static void FinalizeFileSystemTree(std.FileSystemNodeBase* self)
    {
    }

    /// <summary>
    /// Returns self unchanged; nothing is allocated or copied.
    /// </summary>
    internal unsafe static std.NativeCppRecord* GetFileSystemAllocatorSelf(std.NativeCppRecord* self)
    {
        return self;
    }

    [SpecialName]
    internal unsafe static std.NativeCppRecord* AssignFileSystemAllocator(std.NativeCppRecord* self, std.NativeCppRecord* other)
    {
        // Copies nothing from other and returns self, so assigning one of these allocators to
        // another leaves the target as it was.
        return self;
    }

    internal unsafe static void FreeFileSystemNode(std.FileSystemNodeAllocator* self, std.FileSystemNodeHead._Node* _Ptr, ulong count)
    {
        // count is ignored; the whole node block goes to a single delete, so _Ptr must be the
        // start of a block that delete can free.
        delete(_Ptr);
    }

    internal unsafe static void DestroyFileSystemNodeEntry(std.FileSystemNodeAllocator* self, std.FileSystemNodeHead._Node* _Ptr)
    {
        // Forwards to ReleaseFileSystemNode, whose body is empty, so the node's memory stays until
        // FreeFileSystemNode is called.
        ReleaseFileSystemNode(_Ptr);
    }

    internal unsafe static std.FileSystemList.Iterator* AttachFileSystemNode(std.FileSystemList.Iterator* self, std.FileSystemNodeHead._Node* _Pnode)
    {
        // Points the iterator at _Pnode and returns self, so the same iterator can be used again
        // right away.
        SetFileSystemHead((std.FileSystemList.ConstIterator*)self, _Pnode);
        return self;
    }

    internal unsafe static std.FileSystemList.Iterator* ClearFileSystemList(std.FileSystemList.Iterator* self)
    {
        // Despite the name, this moves the iterator to the next node and does not clear it.
        // ResetFileSystemList is the helper that sets it to null.
        AdvanceFileSystemHead((std.FileSystemList.ConstIterator*)self);
        return self;
    }

    internal unsafe static std.FileSystemList.ConstIterator* ClearFileSystemHead(std.FileSystemList.ConstIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclFileSystemObject** GetFileSystemEntries(std.FileSystemList.ConstIterator* self)
    {
        // Passes the stored node to GetFileSystemNodeValue, which yields the address of the
        // file-system object pointer held in that node.
        return GetFileSystemNodeValue((std.FileSystemNodeHead._Node*)*(long*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool FileSystemIteratorEquals(std.FileSystemList.ConstIterator* self, std.FileSystemList.ConstIterator* _Right)
    {
        // Compares the stored 64-bit addresses, so two cleared iterators are equal to each other.
        return *(long*)self == *(long*)_Right;
    }

    internal unsafe static std.FileSystemNodeHead._Node* GetFileSystemNodeHandle(std.FileSystemList.ConstIterator* self)
    {
        return (std.FileSystemNodeHead._Node*)*(long*)self;
    }

    internal unsafe static std.FileSystemNodeHead._Node* AllocateFileSystemNodes(std.FileSystemNodeAllocator* self, ulong _Count)
    {
        // The allocator is ignored; the count goes to AllocateFileSystemNodeArray with a null
        // second argument.
        return AllocateFileSystemNodeArray(_Count, null);
    }

    internal unsafe static void ConstructFileSystemNodeLink(std.FileSystemNodePointerAllocator* self, std.FileSystemNodeHead._Node** _Ptr, std.FileSystemNodeHead._Node** _Val)
    {
        AllocateFileSystemNodeAndCopy(_Ptr, _Val);
    }

    internal unsafe static void DestroyFileSystemNodeLink(std.FileSystemNodePointerAllocator* self, std.FileSystemNodeHead._Node** _Ptr)
    {
        ReleaseFileSystemNodeLink(_Ptr);
    }

    internal unsafe static std.FileSystemList.ConstIterator* SetFileSystemHead(std.FileSystemList.ConstIterator* self, std.FileSystemNodeHead._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static std.FileSystemList.ConstIterator* AdvanceFileSystemHead(std.FileSystemList.ConstIterator* self)
    {
        *(long*)self = *(long*)GetFileSystemNodeLink((std.FileSystemNodeHead._Node*)*(long*)self);
        return self;
    }

    internal unsafe static void ConstructFileSystemObjectLink(std.NativeCppRecord* self, dorlevia.Interop.CwclFileSystemObject** _Ptr, dorlevia.Interop.CwclFileSystemObject** _Val)
    {
        // Copies the object pointer from _Val into a slot at _Ptr; the object itself is not
        // duplicated.
        AllocateFileSystemObjectAndCopy(_Ptr, _Val);
    }

    internal unsafe static std.FileSystemNodeBase* ForwardFileSystemBase(std.FileSystemNodeBase* self, std.NativeCppRecord* other)
    {
        return self;
    }

    internal unsafe static ulong MaxFileSystemAllocation(std.NativeCppRecord* self)
    {
        ulong _max_size = 2305843009213693951UL;
        // The literal is positive, so the same value comes back every time.
        return (0UL < _max_size) ? _max_size : 1UL;
    }

    internal unsafe static void ReleaseFileSystemNode(std.FileSystemNodeHead._Node* _Ptr)
    {
    }

    internal unsafe static std.FileSystemNodePointerAllocator* ForwardFileSystemListAllocator(std.FileSystemNodePointerAllocator* self, std.NativeCppRecord* other)
    {
        return self;
    }

    internal unsafe static void AllocateFileSystemNodeAndCopy(std.FileSystemNodeHead._Node** _Ptr, std.FileSystemNodeHead._Node** _Val)
    {
        void* _Vptr = _Ptr;
        // Placement-constructs a pointer-sized slot at _Ptr; memory is only taken from a heap if
        // PlacementNew does so.
        std.FileSystemNodeHead._Node** _Newvec = (std.FileSystemNodeHead._Node**)PlacementNew(unchecked((ulong)sizeof(std.FileSystemNodeHead._Node**)), _Vptr);
        // The value from _Val is written only when a slot was produced.
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static void ReleaseFileSystemNodeLink(std.FileSystemNodeHead._Node** _Ptr)
    {
    }

    internal unsafe static std.FileSystemNodeAllocator* ForwardFileSystemNodeAllocator(std.FileSystemNodeAllocator* self, std.NativeCppRecord* other)
    {
        return self;
    }

    internal unsafe static void AllocateFileSystemObjectAndCopy(dorlevia.Interop.CwclFileSystemObject** _Ptr, dorlevia.Interop.CwclFileSystemObject** _Val)
    {
        void* _Vptr = _Ptr;
        // Same PlacementNew step, sized for one file-system object pointer.
        dorlevia.Interop.CwclFileSystemObject** _Newvec = (dorlevia.Interop.CwclFileSystemObject**)PlacementNew(unchecked((ulong)sizeof(dorlevia.Interop.CwclFileSystemObject**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static void CloseObexServerConnection(dorlevia.Interop.CwclCustomOBEXServer* self)
    {
        // The OBEX server is treated as its server connection base, and that base connection is
        // closed.
        CloseServerConnection((dorlevia.Interop.CwclCustomServerConnection*)self);
    }

    internal unsafe static void ResetPbapClient(dorlevia.Interop.CwclPBAPClient* self)
    {
        // The PBAP client is reset through its custom OBEX client base, the same path the OPP and
        // FTP clients take.
        ResetObexClient((dorlevia.Interop.CwclCustomOBEXClient*)self);
    }

    internal unsafe static void DisposeProximityDevice(dorlevia.Interop.CwclProximityDevice* self)
    {
        // Forwards straight to ReleaseProximityDevice.
        ReleaseProximityDevice(self);
    }

    internal unsafe static void WriteProximityData(dorlevia.Interop.CwclProximityDevice* self, uint dwPosition, uint dwSize)
    {
        // Passes the position and size unchanged to WriteProximityDeviceData; no data buffer is
        // passed here.
        WriteProximityDeviceData(self, dwPosition, dwSize);
    }

    internal unsafe static void DisposeProximitySender(dorlevia.Interop.CwclProximitySender* self)
    {
        // Forwards straight to ReleaseProximitySender.
        ReleaseProximitySender(self);
    }

    internal unsafe static std.ProximityDeviceList.Iterator* ClearProximityDeviceList(std.ProximityDeviceList.Iterator* self)
    {
        // Sets the iterator to null, which is the same cleared state ClearProximityHead produces.
        ClearProximityHead((std.ProximityDeviceList.ConstIterator*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclProximityDevice** GetProximityDeviceListHead(std.ProximityDeviceList.Iterator* self)
    {
        // Dereferences the current node, so the list must not be positioned at null.
        return GetProximityDeviceHandle((std.ProximityDeviceList.ConstIterator*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ProximityDeviceIteratorNotEqual(std.ProximityDeviceList.ConstIterator* self, std.ProximityDeviceList.ConstIterator* _Right)
    {
        // True exactly when the two iterators hold different node addresses.
        return !ProximityHeadEquals(self, _Right);
    }

    internal unsafe static void ReleaseProximityBuffer(std.ProximityDeviceListContainer* self)
    {
        // The release chain goes through the list base and node head to FinalizeProximityTree,
        // which is empty, so no nodes are freed along this path.
        ReleaseProximityBufferBase((std.ProximityDeviceListBase*)self);
    }

    internal unsafe static void ReleaseProximityBufferBase(std.ProximityDeviceListBase* self)
    {
        ReleaseProximityTree((std.ProximityDeviceNodeHead*)self);
    }

    internal unsafe static void ReleaseProximityTree(std.ProximityDeviceNodeHead* self)
    {
        FinalizeProximityTree((std.ProximityDeviceNodeBase*)self);
    }

    internal unsafe static std.ProximityDeviceNodeHead._Node** GetProximityNodeLink(std.ProximityDeviceNodeHead._Node* _Pnode)
    {
        // The next-node link is read from offset 0 of the node, the layout AdvanceProximityHead
        // depends on.
        return (std.ProximityDeviceNodeHead._Node**)_Pnode;
    }

    internal unsafe static void FinalizeProximityTree(std.ProximityDeviceNodeBase* self)
    {
    }

    internal unsafe static std.ProximityDeviceAllocator* ForwardProximityAllocator(std.ProximityDeviceAllocator* self)
    {
        return self;
    }

    [SpecialName]
    internal unsafe static std.ProximityDeviceAllocator* AssignProximityAllocator(std.ProximityDeviceAllocator* self, std.ProximityDeviceAllocator* other)
    {
        // Copies nothing from other and returns self.
        return self;
    }

    internal unsafe static void FreeProximityNode(std.ProximityDeviceNodeAllocator* self, std.ProximityDeviceNodeHead._Node* _Ptr, ulong count)
    {
        // The node block goes to one delete; count is not used.
        delete(_Ptr);
    }

    internal unsafe static void DestroyProximityNode(std.ProximityDeviceNodeAllocator* self, std.ProximityDeviceNodeHead._Node* _Ptr)
    {
        // ReleaseProximityNode does nothing, so the node's storage stays until FreeProximityNode
        // runs.
        ReleaseProximityNode(_Ptr);
    }

    internal unsafe static std.ProximityDeviceList.Iterator* AttachProximityDeviceNode(std.ProximityDeviceList.Iterator* self, std.ProximityDeviceNodeHead._Node* _Pnode)
    {
        SetProximityHead((std.ProximityDeviceList.ConstIterator*)self, _Pnode);
        return self;
    }

    internal unsafe static std.ProximityDeviceList.Iterator* ResetProximityDeviceList(std.ProximityDeviceList.Iterator* self)
    {
        // Moves to the next node through AdvanceProximityHead; it does not clear the iterator.
        AdvanceProximityHead((std.ProximityDeviceList.ConstIterator*)self);
        return self;
    }

    internal unsafe static std.ProximityDeviceList.ConstIterator* ClearProximityHead(std.ProximityDeviceList.ConstIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclProximityDevice** GetProximityDeviceHandle(std.ProximityDeviceList.ConstIterator* self)
    {
        // Passes the current node to GetProximityNodeValue to get the address of the device
        // pointer that node holds.
        return GetProximityNodeValue((std.ProximityDeviceNodeHead._Node*)*(long*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ProximityHeadEquals(std.ProximityDeviceList.ConstIterator* self, std.ProximityDeviceList.ConstIterator* _Right)
    {
        // Equal exactly when both iterators hold the same node address.
        return *(long*)self == *(long*)_Right;
    }

    internal unsafe static std.ProximityDeviceNodeHead._Node* AllocateProximityNodes(std.ProximityDeviceNodeAllocator* self, ulong _Count)
    {
        // The count goes to AllocateProximityNodeArray with a null second argument; self is not
        // used.
        return AllocateProximityNodeArray(_Count, null);
    }

    internal unsafe static void ConstructProximityNodeLink(std.ProximityDeviceNodePointerAllocator* self, std.ProximityDeviceNodeHead._Node** _Ptr, std.ProximityDeviceNodeHead._Node** _Val)
    {
        AllocateProximityNodeAndCopy(_Ptr, _Val);
    }

    internal unsafe static void DestroyProximityNodeLink(std.ProximityDeviceNodePointerAllocator* self, std.ProximityDeviceNodeHead._Node** _Ptr)
    {
        ReleaseProximityNodeLink(_Ptr);
    }

    internal unsafe static std.ProximityDeviceList.ConstIterator* SetProximityHead(std.ProximityDeviceList.ConstIterator* self, std.ProximityDeviceNodeHead._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static std.ProximityDeviceList.ConstIterator* AdvanceProximityHead(std.ProximityDeviceList.ConstIterator* self)
    {
        *(long*)self = *(long*)GetProximityNodeLink((std.ProximityDeviceNodeHead._Node*)*(long*)self);
        return self;
    }

    internal unsafe static std.ProximityDeviceNodeHead._Node* GetProximityNodeHandle(std.ProximityDeviceList.ConstIterator* self)
    {
        return (std.ProximityDeviceNodeHead._Node*)*(long*)self;
    }

    internal unsafe static void ConstructProximityDeviceLink(std.ProximityDeviceAllocator* self, dorlevia.Interop.CwclProximityDevice** _Ptr, dorlevia.Interop.CwclProximityDevice** _Val)
    {
        // Copies only the device pointer value into the slot at _Ptr.
        AllocateProximityDeviceAndCopy(_Ptr, _Val);
    }

    internal unsafe static std.ProximityDeviceNodeBase* ForwardProximityTreeAllocator(std.ProximityDeviceNodeBase* self, std.ProximityDeviceAllocator* other)
    {
        return self;
    }

    internal unsafe static ulong MaxProximityAllocation(std.ProximityDeviceAllocator* self)
    {
        ulong _max_size = 2305843009213693951UL;
        // Always returns the positive literal, as the other Max allocation helpers do.
        return (0UL < _max_size) ? _max_size : 1UL;
    }

    internal unsafe static void ReleaseProximityNode(std.ProximityDeviceNodeHead._Node* _Ptr)
    {
    }

    internal unsafe static std.ProximityDeviceNodePointerAllocator* ForwardProximityListAllocator(std.ProximityDeviceNodePointerAllocator* self, std.ProximityDeviceAllocator* other)
    {
        return self;
    }

    internal unsafe static void AllocateProximityNodeAndCopy(std.ProximityDeviceNodeHead._Node** _Ptr, std.ProximityDeviceNodeHead._Node** _Val)
    {
        // Placement-constructs a node-pointer slot at _Ptr and fills it from _Val when the slot is
        // non-null.
        void* _Vptr = _Ptr;
        std.ProximityDeviceNodeHead._Node** _Newvec = (std.ProximityDeviceNodeHead._Node**)PlacementNew(unchecked((ulong)sizeof(std.ProximityDeviceNodeHead._Node**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static void ReleaseProximityNodeLink(std.ProximityDeviceNodeHead._Node** _Ptr)
    {
    }

    internal unsafe static std.ProximityDeviceNodeAllocator* ForwardProximityNodeAllocator(std.ProximityDeviceNodeAllocator* self, std.ProximityDeviceAllocator* other)
    {
        return self;
    }

    internal unsafe static void AllocateProximityDeviceAndCopy(dorlevia.Interop.CwclProximityDevice** _Ptr, dorlevia.Interop.CwclProximityDevice** _Val)
    {
        // Same pattern for a proximity device pointer: slot at _Ptr, eight-byte copy from _Val.
        void* _Vptr = _Ptr;
        dorlevia.Interop.CwclProximityDevice** _Newvec = (dorlevia.Interop.CwclProximityDevice**)PlacementNew(unchecked((ulong)sizeof(dorlevia.Interop.CwclProximityDevice**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static ushort ReadSdpUInt16(dorlevia.Interop.CwclSDPParser* self, byte* pbData, long nNdx)
    {
        // Reads two bytes big-endian, high byte first. For example, bytes 0x12 then 0x34 give
        // 0x1234, which is 4660. The bytes at nNdx and nNdx + 1 must both be in range.
        return (ushort)(((uint)ReadSdpByte(self, pbData, nNdx) << 8) + ReadSdpByte(self, pbData, nNdx + 1L));
    }

    internal unsafe static uint ReadSdpUInt32(dorlevia.Interop.CwclSDPParser* self, byte* pbData, long nNdx)
    {
        // Joins two big-endian halves, high half first. For example, 01 02 03 04 gives 0x01020304,
        // which is 16909060. Four bytes are read, starting at nNdx.
        return ((uint)ReadSdpUInt16(self, pbData, nNdx) << 16) + ReadSdpUInt16(self, pbData, nNdx + 2L);
    }

    internal unsafe static std.SdpElementList.ListIteratorHolder* ClearSdpElementList(std.SdpElementList.ListIteratorHolder* self)
    {
        // Clears the node held by the list iterator and returns the holder itself.
        ClearListIteratorNode((std.SdpElementList.ListIterator*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclSDPElement** GetSdpElementListHead(std.SdpElementList.ListIteratorHolder* self)
    {
        // Returns the address of the SDP element pointer in the iterator's current node.
        return ListIteratorNodePointer((std.SdpElementList.ListIterator*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SdpElementIteratorNotEqual(std.SdpElementList.ListIterator* self, std.SdpElementList.ListIterator* _Right)
    {
        // True exactly when ListIteratorEquals reports that the iterators differ.
        return !ListIteratorEquals(self, _Right);
    }

    internal unsafe static std.SdpAttributeSet.SetIteratorHolder* ClearSdpAttributeList(std.SdpAttributeSet.SetIteratorHolder* self)
    {
        // Set counterpart of ClearSdpElementList: the set iterator's node is cleared and the
        // holder is returned.
        ClearSetIteratorNode((std.SdpAttributeSet.SetIterator*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclSDPAttribute** GetSdpAttributeListHead(std.SdpAttributeSet.SetIteratorHolder* self)
    {
        // Returns the address of the SDP attribute pointer in the set iterator's current node.
        return SetIteratorNodePointer((std.SdpAttributeSet.SetIterator*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SdpAttributeIteratorNotEqual(std.SdpAttributeSet.SetIterator* self, std.SdpAttributeSet.SetIterator* _Right)
    {
        // True exactly when SetIteratorEquals reports that the iterators differ.
        return !SetIteratorEquals(self, _Right);
    }

    internal unsafe static std.SdpServiceRecordMap.MapIteratorHolder* ClearSdpServiceRecordList(std.SdpServiceRecordMap.MapIteratorHolder* self)
    {
        // Map counterpart: the map iterator's node is cleared and the holder is returned.
        ClearMapIteratorNode((std.SdpServiceRecordMap.MapIterator*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclSDPServiceRecord** GetSdpServiceRecordListHead(std.SdpServiceRecordMap.MapIteratorHolder* self)
    {
        // Returns the address of the service record pointer in the map iterator's current node.
        return MapIteratorNodePointer((std.SdpServiceRecordMap.MapIterator*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SdpServiceRecordIteratorNotEqual(std.SdpServiceRecordMap.MapIterator* self, std.SdpServiceRecordMap.MapIterator* _Right)
    {
        // True exactly when MapIteratorEquals reports that the iterators differ.
        return !MapIteratorEquals(self, _Right);
    }

    internal unsafe static void ReleaseSdpStorage(std.SdpStorage* self)
    {
        // SDP storage is released through its node base and then DestroyListHead, which is the
        // same list-head teardown ReleaseSdpNodeBase performs.
        ReleaseSdpNodeBase((std.SdpNodeBase*)self);
    }

    internal unsafe static void ReleaseSdpTree(std.SdpTree* self)
    {
        // SDP trees are released through their tree base, which ends in DestroySetBase.
        ReleaseSdpTreeBase((std.SdpTreeBase*)self);
    }

    internal unsafe static void ReleaseSdpList(std.SdpList* self)
    {
        // An SDP list is released by treating it as a ListBase and calling DestroyListBase.
        DestroyListBase((std.ListBase*)self);
    }

    internal unsafe static void ReleaseSdpNodeBase(std.SdpNodeBase* self)
    {
        // Treats the node base as a list head and destroys it with DestroyListHead.
        DestroyListHead((std.ListHead*)self);
    }

    internal unsafe static void ReleaseSdpTreeBase(std.SdpTreeBase* self)
    {
        // Treats the tree base as a set head and destroys it with DestroySetBase.
        DestroySetBase((std.SetHead*)self);
    }
}
