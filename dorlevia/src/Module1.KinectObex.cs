using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// Returns a pointer to the sensor slot of the node the iterator handle currently holds; the
    /// handle's first eight bytes are that node's address.
    /// </summary>
    internal unsafe static dorlevia.Interop.CwclKinectSensor** GetSensorListHead(std.lr.ls* self)
    {
        dorlevia.Interop.CwclKinectSensor** result = jdc((std.mj._Node*)*(long*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SensorIteratorEquals(std.lr.ls* self, std.lr.ls* _Right)
    {
        // Two sensor iterators are equal only when they hold the same node address; the nodes'
        // contents are never compared.
        bool result = *(long*)self == *(long*)_Right;
        return result;
    }

    internal unsafe static std.mi._Node* AllocateTreeNodes(std.ml* self, ulong _Count)
    {
        std.mi._Node* result = jeb(_Count, null);
        return result;
    }

    internal unsafe static void ConstructTreeNodeLink(std.mo* self, std.mi._Node** _Ptr, std.mi._Node** _Val)
    {
        AllocateTreeNodeAndCopy(_Ptr, _Val);
    }

    internal unsafe static void DestroyTreeNodeLink(std.mo* self, std.mi._Node** _Ptr)
    {
        ReleaseTreeNodeLink(_Ptr);
    }

    internal unsafe static std.mj._Node* AllocateListNodes(std.mn* self, ulong _Count)
    {
        std.mj._Node* result = jef(_Count, null);
        return result;
    }

    internal unsafe static void ConstructListNodeLink(std.mp* self, std.mj._Node** _Ptr, std.mj._Node** _Val)
    {
        AllocateListNodeAndCopy(_Ptr, _Val);
    }

    internal unsafe static void DestroyListNodeLink(std.mp* self, std.mj._Node** _Ptr)
    {
        ReleaseListNodeLink(_Ptr);
    }

    /// <summary>
    /// A tree iterator handle is just the node address, kept in its first eight bytes.
    /// </summary>
    internal unsafe static std.lo.lp* SetTreeNodeHandle(std.lo.lp* self, std.mi._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Steps to the next node by reading the link stored at the start of the current node. The
    /// handle must not be null or already at the end, because the current node is dereferenced.
    /// </summary>
    internal unsafe static std.lo.lp* AdvanceTreeNodeHandle(std.lo.lp* self)
    {
        *(long*)self = *(long*)MiNodeToSlot((std.mi._Node*)*(long*)self);
        return self;
    }

    internal unsafe static std.mi._Node* GetTreeNodeHandle(std.lo.lp* self)
    {
        std.mi._Node* result = (std.mi._Node*)*(long*)self;
        return result;
    }

    internal unsafe static std.lr.ls* SetListNodeHandle(std.lr.ls* self, std.mj._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Same stepping rule as for tree handles: the next node's address is read from the current
    /// node's first slot, so the handle has to point at a live node.
    /// </summary>
    internal unsafe static std.lr.ls* AdvanceListNodeHandle(std.lr.ls* self)
    {
        *(long*)self = *(long*)MjNodeToSlot((std.mj._Node*)*(long*)self);
        return self;
    }

    internal unsafe static std.mj._Node* GetListNodeHandle(std.lr.ls* self)
    {
        std.mj._Node* result = (std.mj._Node*)*(long*)self;
        return result;
    }

    internal unsafe static void ConstructSkeletonLink(std.NativeOperandB* self, dorlevia.Interop.CwclKinectSkeleton** _Ptr, dorlevia.Interop.CwclKinectSkeleton** _Val)
    {
        AllocateSkeletonAndCopy(_Ptr, _Val);
    }

    internal unsafe static void ConstructSensorLink(std.NativeOperandC* self, dorlevia.Interop.CwclKinectSensor** _Ptr, dorlevia.Interop.CwclKinectSensor** _Val)
    {
        AllocateSensorAndCopy(_Ptr, _Val);
    }

    internal unsafe static std.mk* ForwardSkeletonAllocator(std.mk* self, std.NativeOperandB* other)
    {
        std.mk* result = self;
        return result;
    }

    /// <summary>
    /// The ceiling is 2^61 - 1, which is the largest element count whose byte size, at 8 bytes per
    /// pointer element, still fits in 64 bits. The ternary makes sure the result is never 0.
    /// </summary>
    internal unsafe static ulong MaxSkeletonAllocation(std.NativeOperandB* self)
    {
        ulong _max_size = 2305843009213693951UL;
        ulong result = (0UL < _max_size) ? _max_size : 1UL;
        return result;
    }

    internal unsafe static std.mm* ForwardSensorAllocator(std.mm* self, std.NativeOperandC* other)
    {
        std.mm* result = self;
        return result;
    }

    internal unsafe static ulong MaxSensorAllocation(std.NativeOperandC* self)
    {
        ulong _max_size = 2305843009213693951UL;
        ulong result = (0UL < _max_size) ? _max_size : 1UL;
        return result;
    }

    internal unsafe static void ReleaseTreeNode(std.mi._Node* _Ptr)
    {
    }

    internal unsafe static void ReleaseListNode2(std.mj._Node* _Ptr)
    {
    }

    internal unsafe static std.mo* ForwardTreeAllocator(std.mo* self, std.NativeOperandB* other)
    {
        std.mo* result = self;
        return result;
    }

    /// <summary>
    /// Writes the pointer held in _Val into the slot at _Ptr. PlacementNew only hands back the
    /// storage it was given, so no new memory is allocated here. The copy is skipped when the
    /// result is null.
    /// </summary>
    internal unsafe static void AllocateTreeNodeAndCopy(std.mi._Node** _Ptr, std.mi._Node** _Val)
    {
        void* _Vptr = _Ptr;
        std.mi._Node** _Newvec = (std.mi._Node**)PlacementNew(unchecked((ulong)sizeof(std.mi._Node**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static void ReleaseTreeNodeLink(std.mi._Node** _Ptr)
    {
    }

    internal unsafe static std.mp* ForwardListAllocator(std.mp* self, std.NativeOperandC* other)
    {
        std.mp* result = self;
        return result;
    }

    internal unsafe static void AllocateListNodeAndCopy(std.mj._Node** _Ptr, std.mj._Node** _Val)
    {
        void* _Vptr = _Ptr;
        std.mj._Node** _Newvec = (std.mj._Node**)PlacementNew(unchecked((ulong)sizeof(std.mj._Node**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static void ReleaseListNodeLink(std.mj._Node** _Ptr)
    {
    }

    internal unsafe static std.ml* ForwardTreeNodeAllocator(std.ml* self, std.NativeOperandB* other)
    {
        std.ml* result = self;
        return result;
    }

    internal unsafe static void AllocateSkeletonAndCopy(dorlevia.Interop.CwclKinectSkeleton** _Ptr, dorlevia.Interop.CwclKinectSkeleton** _Val)
    {
        void* _Vptr = _Ptr;
        dorlevia.Interop.CwclKinectSkeleton** _Newvec = (dorlevia.Interop.CwclKinectSkeleton**)PlacementNew(unchecked((ulong)sizeof(dorlevia.Interop.CwclKinectSkeleton**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static std.mn* ForwardListSensorAllocator(std.mn* self, std.NativeOperandC* other)
    {
        std.mn* result = self;
        return result;
    }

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
    /// Window procedure for the loader's hidden window. Index -21 is GWLP_USERDATA, where the
    /// loader pointer is stored. Messages reach the loader only after that pointer has been set,
    /// and every message is still passed to DefWindowProcW afterwards.
    /// </summary>
    internal unsafe static long HandleWindowMessage(HWND__* hWnd, uint uMsg, ulong wParam, long lParam)
    {
        dorlevia.Interop.CwclMicrosoftLoader* microsoftLoader = (dorlevia.Interop.CwclMicrosoftLoader*)GetWindowLongPtrW(hWnd, -21);
        if (microsoftLoader != null)
        {
            jfv(microsoftLoader, uMsg, wParam, lParam);
        }

        long result = DefWindowProcW(hWnd, uMsg, wParam, lParam);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsCaptureReady()
    {
        bool result;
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
    /// Translates a Win32 error into a library code. 0 is success, 5 is access denied, 258 is wait
    /// timeout, 259 is no more items and 1223 is cancelled. Every other value is reported as 31.
    /// </summary>
    internal static int MapWin32ErrorToCode(uint dwErr)
    {
        int result;
        switch (dwErr)
        {
            case 0U:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
                break;
            case 5U:
                result = 33;
                break;
            case 258U:
                result = 43;
                break;
            case 259U:
                result = 30;
                break;
            case 1223U:
                result = 32;
                break;
            default:
                result = 31;
                break;
        }

        return result;
    }

    /// <summary>
    /// Does nothing when cyn is already null, which makes a second call harmless. cym is handed to
    /// jfi before the two fields are cleared, and only after that is jga called with cyl.
    /// </summary>
    internal unsafe static void StopAndResetCym()
    {
        if (HasCynHandle())
        {
            jfi(cym);
            cyn = null;
            cym = null;
            jga(cyl);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasCynHandle()
    {
        bool result = cyn != null;
        return result;
    }

    /// <summary>
    /// Writes 0 x 0 for any resolution it does not know. Callers should treat zero as unsupported
    /// rather than using it as a buffer size.
    /// </summary>
    internal unsafe static void GetResolutionSize(dorlevia.Interop._NUI_IMAGE_RESOLUTION res, uint* refWidth, uint* refHeight)
    {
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
            default:
                *(int*)refWidth = 0;
                *(int*)refHeight = 0;
                break;
        }
    }

    /// <summary>
    /// A packed depth pixel carries the depth in its upper 13 bits and a player index in its lower
    /// 3 bits. For example, 0x1F43 gives a depth of 1000 (0x1F43 &gt;&gt; 3) and player 3 (0x1F43
    /// &amp; 7).
    /// </summary>
    internal static ushort GetDepthFromPacked(ushort packedPixel)
    {
        ushort result = (ushort)(packedPixel >> 3);
        return result;
    }

    /// <summary>
    /// The player index ranges from 0 to 7, and 0 conventionally means the pixel belongs to no
    /// player.
    /// </summary>
    internal static ushort GetPlayerFromPacked(ushort packedPixel)
    {
        ushort result = (ushort)(packedPixel & 7);
        return result;
    }

    /// <summary>
    /// These conversion overloads always assume a 320x240 depth image. Coordinates taken from any
    /// other resolution have to be scaled before they are passed in.
    /// </summary>
    internal unsafe static void MapPointToDepthPixel(dorlevia.Interop._Vector4 vPoint, int* plDepthX, int* plDepthY, ushort* pusDepthValue)
    {
        jhj(vPoint, plDepthX, plDepthY, pusDepthValue, dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_320x240);
    }

    internal unsafe static void MapPointToDepthPixel(dorlevia.Interop._Vector4 vPoint, float* pfDepthX, float* pfDepthY)
    {
        jhj(vPoint, pfDepthX, pfDepthY, dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_320x240);
    }

    internal static dorlevia.Interop._Vector4 MapDepthPixelToPoint(int lDepthX, int lDepthY, ushort usDepthValue)
    {
        dorlevia.Interop._Vector4 result = jhk(lDepthX, lDepthY, usDepthValue, dorlevia.Interop._NUI_IMAGE_RESOLUTION.NUI_IMAGE_RESOLUTION_320x240);
        return result;
    }

    /// <summary>
    /// Reports true only when dce exists and jia confirms it, so a missing object reads as not
    /// connected.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsDceConnected()
    {
        bool result;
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

    /// <summary>
    /// The parameters go from rSource into self. CopyParamsTo below runs the same operation in the
    /// other direction.
    /// </summary>
    internal unsafe static void CopyParamsFrom(dorlevia.Interop.CwclCustomOBEXParams* self, dorlevia.Interop.CwclCustomOBEXParams* rSource)
    {
        jix(self, jiy(rSource));
    }

    internal unsafe static void CopyParamsTo(dorlevia.Interop.CwclCustomOBEXParams* self, dorlevia.Interop.CwclCustomOBEXParams* rDest)
    {
        jix(rDest, jiy(self));
    }

    /// <summary>
    /// Keeps removing the element at index 0 until the count reaches zero, which leaves the
    /// collection empty. Each removal has to shrink the count, or this loop never ends.
    /// </summary>
    internal unsafe static void ClearFileSystemObjects(dorlevia.Interop.CwclFileSystemObjects* self)
    {
        while (jki(self) > 0L)
        {
            jke(self, 0L);
        }
    }

    /// <summary>
    /// Follows the scalar-deleting-destructor pattern: cleanup always runs, and the memory is freed
    /// only when bit 0 of flags is set. The returned pointer is dangling whenever that bit was set.
    /// </summary>
    internal unsafe static void* DeleteFileSystemObject(dorlevia.Interop.CwclFileSystemObject* self, uint flags)
    {
        jkg(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// The switch is keyed on the response byte minus 0x90, where 0x90 is OBEX Continue. For
    /// example, 0xA0 (OK) gives 16, which is success, and 0xC4 (Not Found) gives 52, which maps to
    /// 118. Any code not listed, including bytes below 0x90 that make the key negative, maps to
    /// 199.
    /// </summary>
    internal unsafe static int MapObexResponseCode(dorlevia.Interop.CwclCustomOBEXClient* self, byte bRes)
    {
        int result;
        switch (bRes - 144)
        {
            case 0:
            case 16:
            case 17:
            case 18:
                result = dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
                break;
            case 19:
                result = 106;
                break;
            case 20:
                result = 103;
                break;
            case 21:
                result = 105;
                break;
            case 22:
                result = 107;
                break;
            case 32:
                result = 108;
                break;
            case 33:
                result = 109;
                break;
            case 34:
                result = 110;
                break;
            case 35:
                result = 111;
                break;
            case 36:
                result = 112;
                break;
            case 37:
                result = 113;
                break;
            case 48:
                result = 114;
                break;
            case 49:
                result = 115;
                break;
            case 50:
                result = 116;
                break;
            case 51:
                result = 117;
                break;
            case 52:
                result = 118;
                break;
            case 53:
                result = 119;
                break;
            case 54:
                result = 120;
                break;
            case 55:
                result = 121;
                break;
            case 56:
                result = 122;
                break;
            case 57:
                result = 123;
                break;
            case 58:
                result = 124;
                break;
            case 59:
                result = 125;
                break;
            case 60:
                result = 126;
                break;
            case 61:
                result = 127;
                break;
            case 62:
                result = 128;
                break;
            case 63:
                result = 129;
                break;
            case 64:
                result = 130;
                break;
            case 65:
                result = 131;
                break;
            case 66:
                result = 132;
                break;
            case 67:
                result = 133;
                break;
            case 68:
                result = 134;
                break;
            case 69:
                result = 135;
                break;
            case 80:
                result = 136;
                break;
            case 81:
                result = 137;
                break;
            default:
                result = 199;
                break;
        }

        return result;
    }

    internal unsafe static void* DeleteClientObexParams(dorlevia.Interop.CwclClientOBEXParams* self, uint flags)
    {
        ResetClientObexParams(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }

        void* result = (void*)self;
        return result;
    }

    internal unsafe static void ResetClientObexParams(dorlevia.Interop.CwclClientOBEXParams* self)
    {
        jji((dorlevia.Interop.CwclCustomOBEXParams*)self);
    }

    internal unsafe static void ClearAppParameters(dorlevia.Interop.CwclCustomOBEXClient* self, dorlevia.dorleviaOBEXOperation Operation, byte** ppbAppParams, ushort* pwAppParamsSize)
    {
        *(long*)ppbAppParams = 0L;
        *(short*)pwAppParamsSize = unchecked((short)0);
    }

    /// <summary>
    /// Only the first byte of lpCmd, the response code, is looked at, so the buffer must hold at
    /// least one byte. dwCmdSize is never checked.
    /// </summary>
    internal unsafe static void HandleObexResponse(dorlevia.Interop.CwclCustomOBEXClient* self, byte* lpCmd, uint dwCmdSize)
    {
        jla(self, MapObexResponseCode(self, *lpCmd));
    }

    internal unsafe static void HandleObexReply(dorlevia.Interop.CwclCustomOBEXClient* self, byte* lpCmd, uint dwCmdSize)
    {
        jli(self, MapObexResponseCode(self, *lpCmd));
    }

    internal unsafe static void HandleObexStatus(dorlevia.Interop.CwclCustomOBEXClient* self, byte* lpCmd, uint dwCmdSize)
    {
        jln(self, MapObexResponseCode(self, *lpCmd));
    }

    internal unsafe static void ResetOppClient(dorlevia.Interop.CwclOPPClient* self)
    {
        jkt((dorlevia.Interop.CwclCustomOBEXClient*)self);
    }

    internal unsafe static void ResetFtpClient(dorlevia.Interop.CwclFTPClient* self)
    {
        ResetOppClient((dorlevia.Interop.CwclOPPClient*)self);
    }

    internal unsafe static int GetFtpStatus(dorlevia.Interop.CwclFTPClient* self)
    {
        int result = jkw((dorlevia.Interop.CwclCustomOBEXClient*)self);
        return result;
    }

    /// <summary>
    /// Calls GetBufferSetLength, runs jie over num + 1 characters so the terminator is included,
    /// and then calls SetLength with the original length.
    /// </summary>
    internal unsafe static ATL.NativeValue* CopyStringBuffer(ATL.NativeValue* self)
    {
        int num = gba((ATL.AtlStringBase*)self);
        char* ptr = GetBufferSetLength((ATL.AtlStringBase*)self, num);
        jie(ptr, unchecked((ulong)(num + 1)));
        SetLength((ATL.AtlStringBase*)self, num);
        ATL.NativeValue* result = self;
        return result;
    }

    internal unsafe static dorlevia.Interop.NativeCppValue* ClearNaBuffer(dorlevia.Interop.NativeCppValue* self)
    {
        // Zeroes just one byte. The object is an empty placeholder whose only byte is its padding.
        memset((void*)self, 0, 1UL);
        return self;
    }

    internal unsafe static dorlevia.Interop.NativeCppValue* ClearNaBufferReturn(dorlevia.Interop.NativeCppValue* self)
    {
        memset((void*)self, 0, 1UL);
        return self;
    }

    internal unsafe static std.mv.mx* ResetFileSystemList(std.mv.mx* self)
    {
        ClearFileSystemHead((std.mv.mw*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclFileSystemObject** GetFileSystemListHead(std.mv.mx* self)
    {
        dorlevia.Interop.CwclFileSystemObject** result = GetFileSystemEntries((std.mv.mw*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool FileSystemIteratorNotEqual(std.mv.mw* self, std.mv.mw* _Right)
    {
        bool result = !FileSystemIteratorEquals(self, _Right);
        return result;
    }

    internal unsafe static void ClearFileSystemTree(std.ng* self)
    {
        ClearFileSystemSubtree((std.nh*)self);
    }

    internal unsafe static void ClearFileSystemSubtree(std.nh* self)
    {
        ClearFileSystemNodes((std.ni*)self);
    }

    internal unsafe static void ClearFileSystemNodes(std.ni* self)
    {
        FinalizeFileSystemTree((std.nj*)self);
    }

    internal unsafe static std.ni._Node** GetFileSystemNodeLink(std.ni._Node* _Pnode)
    {
        std.ni._Node** result = (std.ni._Node**)_Pnode;
        return result;
    }

    internal unsafe static void FinalizeFileSystemTree(std.nj* self)
    {
    }

    internal unsafe static std.NativeCppRecord* GetFileSystemAllocatorSelf(std.NativeCppRecord* self)
    {
        return self;
    }

    [SpecialName]
    internal unsafe static std.NativeCppRecord* AssignFileSystemAllocator(std.NativeCppRecord* self, std.NativeCppRecord* other)
    {
        std.NativeCppRecord* result = self;
        return result;
    }

    internal unsafe static void FreeFileSystemNode(std.nk* self, std.ni._Node* _Ptr, ulong count)
    {
        // Frees the node block and ignores count, which means the block has to come from a
        // single-node allocation.
        delete((void*)_Ptr);
    }

    internal unsafe static void DestroyFileSystemNodeEntry(std.nk* self, std.ni._Node* _Ptr)
    {
        ReleaseFileSystemNode(_Ptr);
    }

    internal unsafe static std.mv.mx* AttachFileSystemNode(std.mv.mx* self, std.ni._Node* _Pnode)
    {
        SetFileSystemHead((std.mv.mw*)self, _Pnode);
        return self;
    }

    internal unsafe static std.mv.mx* ClearFileSystemList(std.mv.mx* self)
    {
        AdvanceFileSystemHead((std.mv.mw*)self);
        return self;
    }

    internal unsafe static std.mv.mw* ClearFileSystemHead(std.mv.mw* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclFileSystemObject** GetFileSystemEntries(std.mv.mw* self)
    {
        dorlevia.Interop.CwclFileSystemObject** result = joz((std.ni._Node*)*(long*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool FileSystemIteratorEquals(std.mv.mw* self, std.mv.mw* _Right)
    {
        bool result = *(long*)self == *(long*)_Right;
        return result;
    }

    internal unsafe static std.ni._Node* GetFileSystemNodeHandle(std.mv.mw* self)
    {
        std.ni._Node* result = (std.ni._Node*)*(long*)self;
        return result;
    }

    internal unsafe static std.ni._Node* AllocateFileSystemNodes(std.nk* self, ulong _Count)
    {
        std.ni._Node* result = jpn(_Count, null);
        return result;
    }

    internal unsafe static void ConstructFileSystemNodeLink(std.nl* self, std.ni._Node** _Ptr, std.ni._Node** _Val)
    {
        AllocateFileSystemNodeAndCopy(_Ptr, _Val);
    }

    internal unsafe static void DestroyFileSystemNodeLink(std.nl* self, std.ni._Node** _Ptr)
    {
        ReleaseFileSystemNodeLink(_Ptr);
    }

    internal unsafe static std.mv.mw* SetFileSystemHead(std.mv.mw* self, std.ni._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Same stepping rule as the other lists: the next node is read from the current node's first
    /// field, so this must not run on a null head.
    /// </summary>
    internal unsafe static std.mv.mw* AdvanceFileSystemHead(std.mv.mw* self)
    {
        *(long*)self = *(long*)GetFileSystemNodeLink((std.ni._Node*)*(long*)self);
        return self;
    }

    internal unsafe static void ConstructFileSystemObjectLink(std.NativeCppRecord* self, dorlevia.Interop.CwclFileSystemObject** _Ptr, dorlevia.Interop.CwclFileSystemObject** _Val)
    {
        AllocateFileSystemObjectAndCopy(_Ptr, _Val);
    }

    internal unsafe static std.nj* ForwardFileSystemBase(std.nj* self, std.NativeCppRecord* other)
    {
        std.nj* result = self;
        return result;
    }

    internal unsafe static ulong MaxFileSystemAllocation(std.NativeCppRecord* self)
    {
        ulong _max_size = 2305843009213693951UL;
        ulong result = (0UL < _max_size) ? _max_size : 1UL;
        return result;
    }

    internal unsafe static void ReleaseFileSystemNode(std.ni._Node* _Ptr)
    {
    }

    internal unsafe static std.nl* ForwardFileSystemListAllocator(std.nl* self, std.NativeCppRecord* other)
    {
        std.nl* result = self;
        return result;
    }

    internal unsafe static void AllocateFileSystemNodeAndCopy(std.ni._Node** _Ptr, std.ni._Node** _Val)
    {
        void* _Vptr = _Ptr;
        std.ni._Node** _Newvec = (std.ni._Node**)PlacementNew(unchecked((ulong)sizeof(std.ni._Node**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static void ReleaseFileSystemNodeLink(std.ni._Node** _Ptr)
    {
    }

    internal unsafe static std.nk* ForwardFileSystemNodeAllocator(std.nk* self, std.NativeCppRecord* other)
    {
        std.nk* result = self;
        return result;
    }

    internal unsafe static void AllocateFileSystemObjectAndCopy(dorlevia.Interop.CwclFileSystemObject** _Ptr, dorlevia.Interop.CwclFileSystemObject** _Val)
    {
        void* _Vptr = _Ptr;
        dorlevia.Interop.CwclFileSystemObject** _Newvec = (dorlevia.Interop.CwclFileSystemObject**)PlacementNew(unchecked((ulong)sizeof(dorlevia.Interop.CwclFileSystemObject**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static void CloseObexServerConnection(dorlevia.Interop.CwclCustomOBEXServer* self)
    {
        kmz((dorlevia.Interop.CwclCustomServerConnection*)self);
    }

    internal unsafe static void ResetPbapClient(dorlevia.Interop.CwclPBAPClient* self)
    {
        jkt((dorlevia.Interop.CwclCustomOBEXClient*)self);
    }

    internal unsafe static void DisposeProximityDevice(dorlevia.Interop.CwclProximityDevice* self)
    {
        jrd(self);
    }

    internal unsafe static void WriteProximityData(dorlevia.Interop.CwclProximityDevice* self, uint dwPosition, uint dwSize)
    {
        jsg(self, dwPosition, dwSize);
    }

    internal unsafe static void DisposeProximitySender(dorlevia.Interop.CwclProximitySender* self)
    {
        jvf(self);
    }

    internal unsafe static std.oh.oj* ClearProximityDeviceList(std.oh.oj* self)
    {
        ClearProximityHead((std.oh.oi*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclProximityDevice** GetProximityDeviceListHead(std.oh.oj* self)
    {
        dorlevia.Interop.CwclProximityDevice** result = GetProximityDeviceHandle((std.oh.oi*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ProximityDeviceIteratorNotEqual(std.oh.oi* self, std.oh.oi* _Right)
    {
        bool result = !ProximityHeadEquals(self, _Right);
        return result;
    }

    internal unsafe static void ReleaseProximityBuffer(std.pb* self)
    {
        ReleaseProximityBufferBase((std.pc*)self);
    }

    internal unsafe static void ReleaseProximityBufferBase(std.pc* self)
    {
        ReleaseProximityTree((std.pd*)self);
    }

    internal unsafe static void ReleaseProximityTree(std.pd* self)
    {
        FinalizeProximityTree((std.pe*)self);
    }

    internal unsafe static std.pd._Node** GetProximityNodeLink(std.pd._Node* _Pnode)
    {
        std.pd._Node** result = (std.pd._Node**)_Pnode;
        return result;
    }

    internal unsafe static void FinalizeProximityTree(std.pe* self)
    {
    }

    internal unsafe static std.NativeValueA* ForwardProximityAllocator(std.NativeValueA* self)
    {
        return self;
    }

    [SpecialName]
    internal unsafe static std.NativeValueA* AssignProximityAllocator(std.NativeValueA* self, std.NativeValueA* other)
    {
        std.NativeValueA* result = self;
        return result;
    }

    internal unsafe static void FreeProximityNode(std.pf* self, std.pd._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void DestroyProximityNode(std.pf* self, std.pd._Node* _Ptr)
    {
        ReleaseProximityNode(_Ptr);
    }

    internal unsafe static std.oh.oj* AttachProximityDeviceNode(std.oh.oj* self, std.pd._Node* _Pnode)
    {
        SetProximityHead((std.oh.oi*)self, _Pnode);
        return self;
    }

    internal unsafe static std.oh.oj* ResetProximityDeviceList(std.oh.oj* self)
    {
        AdvanceProximityHead((std.oh.oi*)self);
        return self;
    }

    internal unsafe static std.oh.oi* ClearProximityHead(std.oh.oi* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclProximityDevice** GetProximityDeviceHandle(std.oh.oi* self)
    {
        dorlevia.Interop.CwclProximityDevice** result = jwi((std.pd._Node*)*(long*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ProximityHeadEquals(std.oh.oi* self, std.oh.oi* _Right)
    {
        bool result = *(long*)self == *(long*)_Right;
        return result;
    }

    internal unsafe static std.pd._Node* AllocateProximityNodes(std.pf* self, ulong _Count)
    {
        std.pd._Node* result = jxz(_Count, null);
        return result;
    }

    internal unsafe static void ConstructProximityNodeLink(std.pg* self, std.pd._Node** _Ptr, std.pd._Node** _Val)
    {
        AllocateProximityNodeAndCopy(_Ptr, _Val);
    }

    internal unsafe static void DestroyProximityNodeLink(std.pg* self, std.pd._Node** _Ptr)
    {
        ReleaseProximityNodeLink(_Ptr);
    }

    internal unsafe static std.oh.oi* SetProximityHead(std.oh.oi* self, std.pd._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Moves to the next proximity node by reading the link at the start of the current one. The
    /// head must point at a live node.
    /// </summary>
    internal unsafe static std.oh.oi* AdvanceProximityHead(std.oh.oi* self)
    {
        *(long*)self = *(long*)GetProximityNodeLink((std.pd._Node*)*(long*)self);
        return self;
    }

    internal unsafe static std.pd._Node* GetProximityNodeHandle(std.oh.oi* self)
    {
        std.pd._Node* result = (std.pd._Node*)*(long*)self;
        return result;
    }

    internal unsafe static void ConstructProximityDeviceLink(std.NativeValueA* self, dorlevia.Interop.CwclProximityDevice** _Ptr, dorlevia.Interop.CwclProximityDevice** _Val)
    {
        AllocateProximityDeviceAndCopy(_Ptr, _Val);
    }

    internal unsafe static std.pe* ForwardProximityTreeAllocator(std.pe* self, std.NativeValueA* other)
    {
        std.pe* result = self;
        return result;
    }

    internal unsafe static ulong MaxProximityAllocation(std.NativeValueA* self)
    {
        ulong _max_size = 2305843009213693951UL;
        ulong result = (0UL < _max_size) ? _max_size : 1UL;
        return result;
    }

    internal unsafe static void ReleaseProximityNode(std.pd._Node* _Ptr)
    {
    }

    internal unsafe static std.pg* ForwardProximityListAllocator(std.pg* self, std.NativeValueA* other)
    {
        std.pg* result = self;
        return result;
    }

    internal unsafe static void AllocateProximityNodeAndCopy(std.pd._Node** _Ptr, std.pd._Node** _Val)
    {
        void* _Vptr = _Ptr;
        std.pd._Node** _Newvec = (std.pd._Node**)PlacementNew(unchecked((ulong)sizeof(std.pd._Node**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static void ReleaseProximityNodeLink(std.pd._Node** _Ptr)
    {
    }

    internal unsafe static std.pf* ForwardProximityNodeAllocator(std.pf* self, std.NativeValueA* other)
    {
        std.pf* result = self;
        return result;
    }

    internal unsafe static void AllocateProximityDeviceAndCopy(dorlevia.Interop.CwclProximityDevice** _Ptr, dorlevia.Interop.CwclProximityDevice** _Val)
    {
        void* _Vptr = _Ptr;
        dorlevia.Interop.CwclProximityDevice** _Newvec = (dorlevia.Interop.CwclProximityDevice**)PlacementNew(unchecked((ulong)sizeof(dorlevia.Interop.CwclProximityDevice**)), _Vptr);
        if (_Newvec != null)
        {
            *(long*)_Newvec = *(long*)_Val;
        }
    }

    internal unsafe static ushort ReadSdpUInt16(dorlevia.Interop.CwclSDPParser* self, byte* pbData, long nNdx)
    {
        // Reads two bytes as big-endian, the byte order SDP uses. For example, bytes 0x11 and 0x05
        // give 0x1105.
        ushort result = (ushort)(((uint)kbw(self, pbData, nNdx) << 8) + kbw(self, pbData, nNdx + 1L));
        return result;
    }

    internal unsafe static uint ReadSdpUInt32(dorlevia.Interop.CwclSDPParser* self, byte* pbData, long nNdx)
    {
        // Combines two big-endian 16-bit halves. For example, 00 00 11 05 gives 0x00001105. The
        // four bytes starting at nNdx must all lie inside pbData.
        uint result = ((uint)ReadSdpUInt16(self, pbData, nNdx) << 16) + ReadSdpUInt16(self, pbData, nNdx + 2L);
        return result;
    }

    internal unsafe static std.qg.ListIteratorHolder* ClearSdpElementList(std.qg.ListIteratorHolder* self)
    {
        ClearListIteratorNode((std.qg.ListIterator*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclSDPElement** GetSdpElementListHead(std.qg.ListIteratorHolder* self)
    {
        dorlevia.Interop.CwclSDPElement** result = ListIteratorNodePointer((std.qg.ListIterator*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SdpElementIteratorNotEqual(std.qg.ListIterator* self, std.qg.ListIterator* _Right)
    {
        bool result = !ListIteratorEquals(self, _Right);
        return result;
    }

    internal unsafe static std.qj.SetIteratorHolder* ClearSdpAttributeList(std.qj.SetIteratorHolder* self)
    {
        ClearSetIteratorNode((std.qj.SetIterator*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclSDPAttribute** GetSdpAttributeListHead(std.qj.SetIteratorHolder* self)
    {
        dorlevia.Interop.CwclSDPAttribute** result = SetIteratorNodePointer((std.qj.SetIterator*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SdpAttributeIteratorNotEqual(std.qj.SetIterator* self, std.qj.SetIterator* _Right)
    {
        bool result = !SetIteratorEquals(self, _Right);
        return result;
    }

    internal unsafe static std.qm.MapIteratorHolder* ClearSdpServiceRecordList(std.qm.MapIteratorHolder* self)
    {
        ClearMapIteratorNode((std.qm.MapIterator*)self);
        return self;
    }

    internal unsafe static dorlevia.Interop.CwclSDPServiceRecord** GetSdpServiceRecordListHead(std.qm.MapIteratorHolder* self)
    {
        dorlevia.Interop.CwclSDPServiceRecord** result = MapIteratorNodePointer((std.qm.MapIterator*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SdpServiceRecordIteratorNotEqual(std.qm.MapIterator* self, std.qm.MapIterator* _Right)
    {
        bool result = !MapIteratorEquals(self, _Right);
        return result;
    }

    internal unsafe static void ReleaseSdpStorage(std.qt* self)
    {
        ReleaseSdpNodeBase((std.re*)self);
    }

    internal unsafe static void ReleaseSdpTree(std.qy* self)
    {
        ReleaseSdpTreeBase((std.rf*)self);
    }

    internal unsafe static void ReleaseSdpList(std.rd* self)
    {
        DestroyListBase((std.ListBase*)self);
    }

    internal unsafe static void ReleaseSdpNodeBase(std.re* self)
    {
        DestroyListHead((std.ListHead*)self);
    }

    internal unsafe static void ReleaseSdpTreeBase(std.rf* self)
    {
        DestroySetBase((std.SetHead*)self);
    }
}
