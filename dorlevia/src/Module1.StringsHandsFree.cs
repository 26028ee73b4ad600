/*
 * Gathers native-layout helpers for a Bluetooth client library: multibyte string operations
 * (construct, assign, trim, compare, format), pointer-sized iterators and node construction for a
 * string list and a hands-free connection map, and client entry points. Strings are read through
 * their first field, a character pointer. Each iterator holds one 8-byte node pointer at offset 0
 * and advances by following the node's first field. The hands-free and AVRCP query and send
 * methods first require the client state to be csConnected and then dispatch on the radio's
 * Bluetooth API; the Microsoft, Toshiba and WidComm routines shown return
 * DORLEVIA_E_FEATURE_NOT_SUPPORTED. AVRCP callbacks reach the client only by posting to the shared
 * AvrcpWindow handle, AvrcpWndProc turns message 1077 back into a DoAvrcpButton call, and
 * CloseAvrcpClient clears that handle before tearing the client down.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns a fixed positive constant. Because it is greater than zero, the conditional always
    /// picks it and the fallback of 1 is never used; self is not read.
    /// </summary>
    internal static unsafe ulong GetMaxSize(std.NativeRef* self)
    {
        ulong maxCount;
        ulong result;
        maxCount = 2305843009213693951UL;
        result = ((0UL < maxCount)) ? (maxCount) : (1UL);
        return result;
    }

    /// <summary>
    /// Reads the first pointer-sized field of the string object and treats it as the start of its
    /// character data. TrimRight, CompareStrings and AssignStringBuffer all reach the text this
    /// way.
    /// </summary>
    internal static unsafe sbyte* GetCharBuffer(ATL.ComStringRefBase* self)
    {
        sbyte* result;
        result = *(sbyte**)self;
        return result;
    }

    /// <summary>
    /// Copies nChars bytes with memmove_s, so overlapping source and destination are handled and
    /// nDestLen bounds the copy. The error code memmove_s returns is discarded here, unlike in
    /// SecureCopyMemory.
    /// </summary>
    internal static unsafe void CopyChars(sbyte* pchDest, ulong nDestLen, sbyte* pchSrc, int nChars)
    {
        memmove_s((void*)pchDest, nDestLen, (void*)pchSrc, (ulong)nChars);
    }

    /// <summary>
    /// Ignores other and returns self unchanged, so nothing is carried over from the source object.
    /// </summary>
    internal static unsafe std.jo* PassThroughIterator(std.jo* self, std.NativeRef* other)
    {
        return self;
    }

    /// <summary>
    /// Empty body: calling it has no effect on the node.
    /// </summary>
    internal static unsafe void ReleaseListNode(std.jl._Node* _Ptr)
    {
    }

    /// <summary>
    /// Places an 8-byte slot at _Ptr through PlacementNew. When a slot comes back, it copies the
    /// 8-byte node pointer held at _Val into it; a null result leaves the memory at _Ptr untouched.
    /// </summary>
    internal static unsafe void AllocateListNode(std.jl._Node** _Ptr, std.jl._Node** _Val)
    {
        std.jl._Node** node;
        void* place;
        place = ((void*)_Ptr);
        node = (std.jl._Node**)PlacementNew(8UL, place);
        if ((node != null))
        {
            *(long*)node = *(long*)_Val;
        }
    }

    /// <summary>
    /// Empty body, so nothing is released here.
    /// </summary>
    internal static unsafe void FreeListNodeHead(std.jl._Node** _Ptr)
    {
    }

    /// <summary>
    /// Ignores other and returns self unchanged.
    /// </summary>
    internal static unsafe std.jn* PassThroughAllocator(std.jn* self, std.NativeRef* other)
    {
        return self;
    }

    /// <summary>
    /// Same placement-and-copy as AllocateListNode, for a window handle: the 8 bytes at _Val are
    /// copied into the slot at _Ptr only if PlacementNew returns non-null.
    /// </summary>
    internal static unsafe void AllocateHandleNode(HWND__** _Ptr, HWND__** _Val)
    {
        HWND__** node;
        void* place;
        place = ((void*)_Ptr);
        node = (HWND__**)PlacementNew(8UL, place);
        if ((node != null))
        {
            *(long*)node = *(long*)_Val;
        }
    }

    /// <summary>
    /// Compares the two GUIDs byte for byte over all 16 bytes with memcmp. Returns 1 when they are
    /// identical and 0 otherwise; only equality is reported, never an ordering.
    /// </summary>
    internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        int equal;
        int result;
        if ((memcmp((void*)rguid1, (void*)rguid2, 16UL) == 0))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        result = equal;
        return result;
    }

    /// <summary>
    /// Forwards to IsEqualGUID and returns the same 1 or 0.
    /// </summary>
    internal static unsafe int GuidsEqual(_GUID* guidOne, _GUID* guidOther)
    {
        int result;
        result = IsEqualGUID(guidOne, guidOther);
        return result;
    }

    /// <summary>
    /// Unlike CopyChars, this hands the memmove_s result to ThrowForErrno, so a failing copy (for
    /// example _N larger than _S1max) is reported rather than ignored.
    /// </summary>
    internal static unsafe void SecureCopyMemory(void* _S1, ulong _S1max, void* _S2, ulong _N)
    {
        ThrowForErrno(memmove_s(_S1, _S1max, _S2, _N));
    }

    /// <summary>
    /// Returns 1 for any non-null psz and 0 for null. nMaxLength is not read, so the string's
    /// length is never checked.
    /// </summary>
    internal static unsafe int IsNonNullString(sbyte* psz, ulong nMaxLength)
    {
        int valid;
        int result;
        if ((psz != null))
        {
            valid = 1;
        }
        else
        {
            valid = 0;
        }
        result = valid;
        return result;
    }

    /// <summary>
    /// Empty two-argument delete; it does nothing with pointer or place.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// The base client window procedure runs first for every message. Only message 1066
    /// additionally triggers HandleGsmModemEvent, after that base handling.
    /// </summary>
    internal static unsafe void GsmModemWndProc(dorlevia.Interop.CwclGSMModemClient* self, uint uMsg, ulong wParam, long lParam)
    {
        CustomClientWndProc((dorlevia.Interop.CwclCustomClientConnection*)self, uMsg, wParam, lParam);
        if ((uMsg == 1066u))
        {
            HandleGsmModemEvent(self);
        }
    }

    /// <summary>
    /// Initialises the string as empty through InitStringBase, using the string manager from
    /// GetStringManager. Returns self so calls can be chained.
    /// </summary>
    internal static unsafe ATL.NativeHandle* InitString(ATL.NativeHandle* self)
    {
        InitStringBase((ATL.ComStringRefBase*)self, GetStringManager());
        return self;
    }

    /// <summary>
    /// Initialises the string from the first nLength characters at pch, using the default string
    /// manager from GetStringManager.
    /// </summary>
    internal static unsafe ATL.NativeHandle* InitStringFromChars(ATL.NativeHandle* self, sbyte* pch, int nLength)
    {
        InitStringBase((ATL.ComStringRefBase*)self, pch, nLength, GetStringManager());
        return self;
    }

    /// <summary>
    /// Delegates to AssignStringBuffer, which either shares strSrc's data block or copies its
    /// characters.
    /// </summary>
    internal static unsafe ATL.NativeHandle* AssignString(ATL.NativeHandle* self, ATL.NativeHandle* strSrc)
    {
        AssignStringBuffer((ATL.ComStringRefBase*)self, (ATL.ComStringRefBase*)strSrc);
        return self;
    }

    internal static unsafe ATL.NativeHandle* TrimWhitespace(ATL.NativeHandle* self)
    {
        ATL.NativeHandle* result;
        // Only trailing spaces are removed here. TrimLeft then handles the string that TrimRight has
        // shortened in place.
        result = TrimLeft(TrimRight(self));
        return result;
    }

    /// <summary>
    /// True exactly when CompareStrings returns 0, meaning _mbscmp found the texts equal. A null
    /// psz2 goes through CompareStrings' exception path first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(ATL.NativeHandle* str1, sbyte* psz2)
    {
        int equal;
        bool result;
        if ((CompareStrings(str1, psz2) == 0))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        result = (equal != 0);
        return result;
    }

    /// <summary>
    /// The negation of StringEquals: true for any nonzero CompareStrings result, whether psz2 sorts
    /// before or after the string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringNotEquals(ATL.NativeHandle* str1, sbyte* psz2)
    {
        int different;
        bool result;
        if ((CompareStrings(str1, psz2) != 0))
        {
            different = 1;
        }
        else
        {
            different = 0;
        }
        result = (different != 0);
        return result;
    }

    /// <summary>
    /// True only when str2 holds exactly one character and it equals ch1. The length test comes
    /// first and &amp;&amp; short-circuits, so index 0 is never read from an empty string. Example:
    /// "a" against 'a' gives true; "ab" against 'a' gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSingleCharString(sbyte ch1, ATL.NativeHandle* str2)
    {
        int match;
        bool result;
        if ((GetAnsiLength((ATL.ComStringRefBase*)str2) == 1 && GetAnsiCharAt((ATL.ComStringRefBase*)str2, 0) == ch1))
        {
            match = 1;
        }
        else
        {
            match = 0;
        }
        result = (match != 0);
        return result;
    }

    /// <summary>
    /// Same read as GetCharBuffer: the first pointer-sized field of the string object, returned as
    /// the character pointer.
    /// </summary>
    internal static unsafe sbyte* GetCharPointer(ATL.ComStringRefBase* self)
    {
        sbyte* result;
        result = *(sbyte**)self;
        return result;
    }

    /// <summary>
    /// Wide-character counterpart of IsSingleCharString, working on an AtlStringBase. True only for
    /// length exactly 1 with the character at index 0 equal to ch1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSingleWideCharString([MarshalAs(UnmanagedType.U2)] char ch1, ATL.NativeValue* str2)
    {
        int match;
        bool result;
        if ((GetLength((ATL.AtlStringBase*)str2) == 1 && GetStringCharAt((ATL.AtlStringBase*)str2, 0) == ch1))
        {
            match = 1;
        }
        else
        {
            match = 0;
        }
        result = (match != 0);
        return result;
    }

    /// <summary>
    /// Zeroes exactly one byte at self and returns the same pointer.
    /// </summary>
    internal static unsafe dorlevia.Interop.jy* ClearBuffer(dorlevia.Interop.jy* self)
    {
        memset((void*)self, 0, 1UL);
        return self;
    }

    /// <summary>
    /// Does the same as ClearBuffer: one byte at self is set to 0 and self is returned.
    /// </summary>
    internal static unsafe dorlevia.Interop.jy* ZeroBufferCopy(dorlevia.Interop.jy* self)
    {
        dorlevia.Interop.jy* result;
        memset((void*)self, 0, 1UL);
        result = self;
        return result;
    }

    /// <summary>
    /// Sets the iterator's node pointer to null through NullifyIterator.
    /// </summary>
    internal static unsafe std.StringList.Iterator* ResetIterator(std.StringList.Iterator* self)
    {
        NullifyIterator((std.StringList.ConstIterator*)self);
        return self;
    }

    /// <summary>
    /// Returns the string held in the node the iterator points to. The iterator must point at a
    /// node, since GetIteratorStringValue reads through the pointer without a check.
    /// </summary>
    internal static unsafe ATL.NativeHandle* GetIteratorString(std.StringList.Iterator* self)
    {
        ATL.NativeHandle* result;
        result = GetIteratorStringValue((std.StringList.ConstIterator*)self);
        return result;
    }

    /// <summary>
    /// Negation of IteratorsEqual, which compares only the stored node pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(std.StringList.ConstIterator* self, std.StringList.ConstIterator* _Right)
    {
        int different;
        bool result;
        if ((IteratorsEqual(self, _Right) == false))
        {
            different = 1;
        }
        else
        {
            different = 0;
        }
        result = (different != 0);
        return result;
    }

    /// <summary>
    /// Forwards through DestroyListBase and DestroyListNodes to FreeListHead. FreeListHead has an
    /// empty body, so no node is freed along this chain.
    /// </summary>
    internal static unsafe void DestroyList(std.StringListContainer* self)
    {
        DestroyListBase((std.StringListBase*)self);
    }

    internal static unsafe void DestroyListBase(std.StringListBase* self)
    {
        DestroyListNodes((std.StringNodeHead*)self);
    }

    internal static unsafe void DestroyListNodes(std.StringNodeHead* self)
    {
        FreeListHead((std.StringNodeBase*)self);
    }

    /// <summary>
    /// Like InitString, but uses the caller-supplied string manager instead of GetStringManager.
    /// </summary>
    internal static unsafe ATL.NativeHandle* InitStringWithManager(ATL.NativeHandle* self, ATL.IAtlStringMgr* pStringMgr)
    {
        InitStringBase((ATL.ComStringRefBase*)self, pStringMgr);
        return self;
    }

    /// <summary>
    /// Like InitStringFromChars, but uses the caller's string manager.
    /// </summary>
    internal static unsafe ATL.NativeHandle* InitStringCharsWithManager(ATL.NativeHandle* self, sbyte* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
    {
        InitStringBase((ATL.ComStringRefBase*)self, pch, nLength, pStringMgr);
        return self;
    }

    /// <summary>
    /// Returns _mbscmp's result, compared as multibyte characters: negative, zero or positive as
    /// self's text sorts before, equal to or after psz.
    /// </summary>
    internal static unsafe int CompareStrings(ATL.NativeHandle* self, sbyte* psz)
    {
        int valid;
        int result;
        // The length argument is ignored by IsNonNullString, which checks only for null. A null
        // psz is reported through ThrowAtlException before any comparison is attempted.
        if ((IsNonNullString(psz, 4294967295UL) != 0))
        {
            valid = 1;
        }
        else
        {
            valid = 0;
        }
        if ((valid == 0))
        {
            // Reached only for a null psz. _mbscmp is still called afterwards unless ThrowAtlException does not
            // return.
            ThrowAtlException(-2147467259);
        }
        // The text of self is read directly through GetCharBuffer, so no copy of the string is
        // made for the comparison.
        result = CompareMbcsStrings(GetCharBuffer((ATL.ComStringRefBase*)self), psz);
        return result;
    }

    /// <summary>
    /// Walks the text one multibyte character at a time. It remembers where the current run of
    /// space characters began and forgets it whenever a non-space appears, so only a run that
    /// reaches the terminator survives the loop.
    /// </summary>
    internal static unsafe ATL.NativeHandle* TrimRight(ATL.NativeHandle* self)
    {
        sbyte* trailStart;
        trailStart = null;
        {
            sbyte* current;
            current = GetCharBuffer((ATL.ComStringRefBase*)self);
            // NextCharPosition advances by a whole multibyte character, so the second byte of a
            // double-byte character is never tested on its own.
            for(; *current != '\0'; current = NextCharPosition(current))
            {
                if ((IsSpaceChar(*current) != 0))
                {
                    if ((trailStart == null))
                    {
                        trailStart = current;
                    }
                }
                else
                {
                    // A non-space breaks the run, so spaces in the middle of the text are kept.
                    // Example: "a b" ends the loop with trailStart null and is left unchanged.
                    trailStart = null;
                }
            }
        }
        // Example: "ab  " leaves trailStart at byte offset 2, so the length becomes 2. An
        // all-space "  " gives offset 0 and an empty string. Text with no trailing space is not
        // touched at all.
        if ((trailStart != null))
        {
            // The new length is the pointer difference in bytes from the start of the buffer to
            // the first trailing space.
            SetStringLength2((ATL.ComStringRefBase*)self, (int)((nint)trailStart - (nint)GetCharBuffer((ATL.ComStringRefBase*)self)));
        }
        return self;
    }

    /// <summary>
    /// Makes self hold strSrc's text. When both already use the same data block nothing happens,
    /// which also covers assigning a string to itself.
    /// </summary>
    internal static unsafe ATL.ComStringRefBase* AssignStringBuffer(ATL.ComStringRefBase* self, ATL.ComStringRefBase* strSrc)
    {
        ATL.CStringData* oldData;
        ATL.CStringData* srcData;
        ATL.CStringData* newData;
        srcData = GetStringData(strSrc);
        oldData = GetStringData(self);
        if (((nint)srcData != (nint)oldData))
        {
            // Characters are copied rather than shared when self's block is locked, or when the
            // first 64-bit field of the two data blocks differs.
            if ((IsLocked(oldData) || (*(long*)srcData != *(long*)oldData)))
            {
                AssignAnsiCString(self, GetCharBuffer(strSrc), GetAnsiLength(strSrc));
            }
            else
            {
                // CloneData on the source block is taken before the old block is released, and the
                // clone is then attached, so self ends up sharing srcData.
                newData = CloneData(srcData);
                ReleaseStringData(oldData);
                AttachStringData(self, newData);
            }
        }
        return self;
    }

    /// <summary>
    /// Wraps _mbsstr, comparing whole multibyte characters. Returns a pointer to the first
    /// occurrence of pszMatch inside pszBlock, or null if there is none.
    /// </summary>
    internal static unsafe sbyte* FindSubstring(sbyte* pszBlock, sbyte* pszMatch)
    {
        sbyte* result;
        result = (sbyte*)_mbsstr((byte*)pszBlock, (byte*)pszMatch);
        return result;
    }

    /// <summary>
    /// Reinterprets the node pointer as a pointer to the node's first field. AdvanceIterator and
    /// IncrementIterator read that field as the next node.
    /// </summary>
    internal static unsafe std.StringNodeHead._Node** NodeToHeadPointer(std.StringNodeHead._Node* _Pnode)
    {
        std.StringNodeHead._Node** result;
        result = (std.StringNodeHead._Node**)_Pnode;
        return result;
    }

    /// <summary>
    /// Empty body, so the DestroyList chain ends here with no effect.
    /// </summary>
    internal static unsafe void FreeListHead(std.StringNodeBase* self)
    {
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.NativeMover* GetAllocator(std.NativeMover* self)
    {
        return self;
    }

    /// <summary>
    /// Ignores other and returns self unchanged.
    /// </summary>
    internal static unsafe std.NativeMover* CopyAllocator(std.NativeMover* self, std.NativeMover* other)
    {
        return self;
    }

    /// <summary>
    /// Points the iterator at _Pnode through SetIteratorNode.
    /// </summary>
    internal static unsafe std.StringList.Iterator* ResetIteratorToNode(std.StringList.Iterator* self, std.StringNodeHead._Node* _Pnode)
    {
        SetIteratorNode((std.StringList.ConstIterator*)self, _Pnode);
        return self;
    }

    /// <summary>
    /// Advances the iterator by one node through AdvanceIterator; the pointer is not set to null.
    /// </summary>
    internal static unsafe std.StringList.Iterator* ClearIterator(std.StringList.Iterator* self)
    {
        AdvanceIterator((std.StringList.ConstIterator*)self);
        return self;
    }

    /// <summary>
    /// The iterator's whole state is the 8-byte node pointer at offset 0. Writing 0 makes it null,
    /// and IteratorsEqual then treats it as equal to any other null iterator.
    /// </summary>
    internal static unsafe std.StringList.ConstIterator* NullifyIterator(std.StringList.ConstIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Dereferences the stored node pointer without a null check and passes the node to
    /// GetStringNodeValue.
    /// </summary>
    internal static unsafe ATL.NativeHandle* GetIteratorStringValue(std.StringList.ConstIterator* self)
    {
        ATL.NativeHandle* result;
        result = GetStringNodeValue(*(std.StringNodeHead._Node**)self);
        return result;
    }

    /// <summary>
    /// Two iterators are equal exactly when their 8-byte node pointers are equal; the lists they
    /// belong to are not compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(std.StringList.ConstIterator* self, std.StringList.ConstIterator* _Right)
    {
        int equal;
        bool result;
        if ((*(long*)self == *(long*)_Right))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        result = (equal != 0);
        return result;
    }

    /// <summary>
    /// Requests a write buffer of nNewLength through GetStringWriteBuffer, then records nNewLength
    /// as the length. TrimRight uses this to shorten the string in place.
    /// </summary>
    internal static unsafe void SetStringLength2(ATL.ComStringRefBase* self, int nNewLength)
    {
        GetStringWriteBuffer(self, nNewLength);
        SetStringLength(self, nNewLength);
    }

    /// <summary>
    /// _mbsinc steps past one multibyte character, which is one or two bytes depending on whether
    /// the current byte is a lead byte.
    /// </summary>
    internal static unsafe sbyte* NextCharPosition(sbyte* p)
    {
        sbyte* result;
        result = (sbyte*)_mbsinc((byte*)p);
        return result;
    }

    /// <summary>
    /// Passes the character to _ismbcspace; a nonzero result means the character counts as a space.
    /// </summary>
    internal static int IsSpaceChar(sbyte ch)
    {
        int result;
        result = _ismbcspace((uint)ch);
        return result;
    }

    /// <summary>
    /// Thin wrapper over _mbscmp, returning its sign-carrying result unchanged.
    /// </summary>
    internal static unsafe int CompareMbcsStrings(sbyte* pszA, sbyte* pszB)
    {
        int result;
        result = _mbscmp((byte*)pszA, (byte*)pszB);
        return result;
    }

    /// <summary>
    /// The count argument is not used; the node is released through the one-argument delete.
    /// </summary>
    internal static unsafe void FreeNode(std.StringNodeAllocator* self, std.StringNodeHead._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocating _Count nodes is handed to AllocateStringNodeArray, with a null second argument.
    /// </summary>
    internal static unsafe std.StringNodeHead._Node* AllocateNodes(std.StringNodeAllocator* self, ulong _Count)
    {
        std.StringNodeHead._Node* result;
        result = AllocateStringNodeArray(_Count, null);
        return result;
    }

    /// <summary>
    /// Forwards to ConstructNodeHead, which places the 8-byte node pointer from _Val at _Ptr.
    /// </summary>
    internal static unsafe void ConstructNode(std.StringNodePointerAllocator* self, std.StringNodeHead._Node** _Ptr, std.StringNodeHead._Node** _Val)
    {
        ConstructNodeHead(_Ptr, _Val);
    }

    /// <summary>
    /// Forwards to DestroyNodeHead, whose body is empty.
    /// </summary>
    internal static unsafe void DestroyNode(std.StringNodePointerAllocator* self, std.StringNodeHead._Node** _Ptr)
    {
        DestroyNodeHead(_Ptr);
    }

    /// <summary>
    /// Stores _Pnode as the iterator's node pointer and returns the iterator.
    /// </summary>
    internal static unsafe std.StringList.ConstIterator* SetIteratorNode(std.StringList.ConstIterator* self, std.StringNodeHead._Node* _Pnode)
    {
        *(std.StringNodeHead._Node**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Replaces the node pointer with the current node's first field, so a traversal is a chain of
    /// these reads. The current node must be non-null, since it is dereferenced here.
    /// </summary>
    internal static unsafe std.StringList.ConstIterator* AdvanceIterator(std.StringList.ConstIterator* self)
    {
        *(long*)self = *(long*)NodeToHeadPointer(*(std.StringNodeHead._Node**)self);
        return self;
    }

    /// <summary>
    /// Returns the stored node pointer without dereferencing it.
    /// </summary>
    internal static unsafe std.StringNodeHead._Node* GetIteratorNode(std.StringList.ConstIterator* self)
    {
        std.StringNodeHead._Node* result;
        result = *(std.StringNodeHead._Node**)self;
        return result;
    }

    /// <summary>
    /// Forwards to ConstructStringValue; self is not used.
    /// </summary>
    internal static unsafe void ConstructStringNode(std.NativeMover* self, ATL.NativeHandle* _Ptr, ATL.NativeHandle* _Val)
    {
        ConstructStringValue(_Ptr, _Val);
    }

    /// <summary>
    /// Goes to FreeNodeChain, which calls ReleaseNodes with flags 0.
    /// </summary>
    internal static unsafe void DeallocateNode(std.StringNodeAllocator* self, std.StringNodeHead._Node* _Ptr)
    {
        FreeNodeChain(_Ptr);
    }

    /// <summary>
    /// Ignores other and returns self unchanged.
    /// </summary>
    internal static unsafe std.StringNodeBase* ReturnListHead(std.StringNodeBase* self, std.NativeMover* other)
    {
        return self;
    }

    /// <summary>
    /// Same constant and same always-true conditional as GetMaxSize.
    /// </summary>
    internal static unsafe ulong GetMaxAllocationSize(std.NativeMover* self)
    {
        ulong maxCount;
        ulong result;
        maxCount = 2305843009213693951UL;
        result = ((0UL < maxCount)) ? (maxCount) : (1UL);
        return result;
    }

    /// <summary>
    /// Ignores other and returns self unchanged.
    /// </summary>
    internal static unsafe std.StringNodePointerAllocator* ReturnNodeAllocator(std.StringNodePointerAllocator* self, std.NativeMover* other)
    {
        return self;
    }

    /// <summary>
    /// Places an 8-byte slot at _Ptr via PlacementNew and fills it with the pointer at _Val only
    /// when the slot is non-null.
    /// </summary>
    internal static unsafe void ConstructNodeHead(std.StringNodeHead._Node** _Ptr, std.StringNodeHead._Node** _Val)
    {
        std.StringNodeHead._Node** node;
        void* place;
        place = ((void*)_Ptr);
        node = (std.StringNodeHead._Node**)PlacementNew(8UL, place);
        if ((node != null))
        {
            *(long*)node = *(long*)_Val;
        }
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyNodeHead(std.StringNodeHead._Node** _Ptr)
    {
    }

    /// <summary>
    /// Ignores other and returns self unchanged.
    /// </summary>
    internal static unsafe std.StringNodeAllocator* ReturnAllocatorHandle(std.StringNodeAllocator* self, std.NativeMover* other)
    {
        return self;
    }

    /// <summary>
    /// With flags 0, ReleaseNodes destroys the node's value but skips delete, so this call does not
    /// free the node's memory.
    /// </summary>
    internal static unsafe void FreeNodeChain(std.StringNodeHead._Node* _Ptr)
    {
        ReleaseNodes(_Ptr, 0u);
    }

    /// <summary>
    /// Destroys the value in the node first, then frees the node itself only when bit 0 of flags is
    /// set. Either way the original pointer is returned; after deletion it must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe void* ReleaseNodes(std.StringNodeHead._Node* self, uint flags)
    {
        void* result;
        DestroyStringNodeValue(self);
        if (((flags & 1u) != 0u))
        {
            delete(self);
        }
        result = (void*)self;
        return result;
    }

    /// <summary>
    /// Formats into the string in two passes: it first measures the output, then writes into a
    /// buffer sized for it.
    /// </summary>
    internal static unsafe void FormatString(ATL.NativeHandle* self, sbyte* pszFormat, sbyte* args)
    {
        int length;
        sbyte* buffer;
        if ((pszFormat == null))
        {
            // A null format is rejected before _vscprintf could read it.
            ThrowAtlException(-2147024809);
        }
        // _vscprintf returns the number of characters the output needs, not counting the
        // terminating null.
        length = GetFormattedLength(pszFormat, args);
        buffer = GetStringWriteBuffer((ATL.ComStringRefBase*)self, length);
        // The size passed is length + 1 to leave room for the terminator. Example: "%d" with 42
        // gives length 2, so vsprintf_s gets a size of 3 and the string length is then set to 2.
        FormatIntoBuffer(buffer, (ulong)(length + 1), pszFormat, args);
        SetStringLength((ATL.ComStringRefBase*)self, length);
    }

    /// <summary>
    /// Wrapper over _vscprintf that returns the measured character count.
    /// </summary>
    internal static unsafe int GetFormattedLength(sbyte* pszFormat, sbyte* args)
    {
        int result;
        result = _vscprintf(pszFormat, args);
        return result;
    }

    /// <summary>
    /// Wrapper over vsprintf_s, whose nlength covers the terminator; returns the count it reports.
    /// </summary>
    internal static unsafe int FormatIntoBuffer(sbyte* pszBuffer, ulong nlength, sbyte* pszFormat, sbyte* args)
    {
        int result;
        result = vsprintf_s(pszBuffer, nlength, pszFormat, args);
        return result;
    }

    /// <summary>
    /// Ignores other and returns self unchanged.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* ToBidirectionalTag(std.bidirectional_iterator_tag* self, std.StringList.ConstIterator* other)
    {
        return self;
    }

    /// <summary>
    /// Same step as AdvanceIterator: the iterator takes the value of the current node's first
    /// field.
    /// </summary>
    internal static unsafe std.StringList.ConstIterator* IncrementIterator(std.StringList.ConstIterator* self)
    {
        *(long*)self = *(long*)NodeToHeadPointer(*(std.StringNodeHead._Node**)self);
        return self;
    }

    /// <summary>
    /// Reads the connection's first 32-bit field and reinterprets it as unsigned.
    /// </summary>
    internal static unsafe uint GetConnectionHandle(dorlevia.Interop.CwclBlueSoleilHFConnection* self)
    {
        uint result;
        result = (uint)(*(int*)self);
        return result;
    }

    /// <summary>
    /// Scans linearly from index 0 for the first connection whose window handle equals hWnd and
    /// returns its index. Returns -1 when none matches or the collection is empty;
    /// GetConnectionCount is called again on every pass.
    /// </summary>
    internal static unsafe long FindConnectionByWindow(dorlevia.Interop.CwclBlueSoleilHFConnections* self, HWND__* hWnd)
    {
        long result;
        long index;
        result = -1L;
        for(index = 0L; (index < GetConnectionCount(self)); index++)
        {
            dorlevia.Interop.CwclBlueSoleilHFConnection* connection;
            connection = GetConnection(self, index);
            if (((nint)GetWindowHandle(connection) == (nint)hWnd))
            {
                result = index;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Fixed at 4; self is not read.
    /// </summary>
    internal static unsafe int GetMaxConnections(dorlevia.Interop.CwclBluetoothSpecialServiceClient* self)
    {
        int result;
        result = 4;
        return result;
    }

    /// <summary>
    /// Also fixed at 4, independent of self.
    /// </summary>
    internal static unsafe int GetMaxChannels(dorlevia.Interop.CwclBluetoothSpecialServiceClient* self)
    {
        int result;
        result = 4;
        return result;
    }

    /// <summary>
    /// Also fixed at 4, independent of self.
    /// </summary>
    internal static unsafe int GetMaxServices(dorlevia.Interop.CwclBluetoothSpecialServiceClient* self)
    {
        int result;
        result = 4;
        return result;
    }

    /// <summary>
    /// Also fixed at 4, independent of self.
    /// </summary>
    internal static unsafe int GetMaxDevices(dorlevia.Interop.CwclBluetoothSpecialServiceClient* self)
    {
        int result;
        result = 4;
        return result;
    }

    /// <summary>
    /// Empty body; CloseAvrcpClient calls it last, to no effect.
    /// </summary>
    internal static unsafe void ResetStateA(dorlevia.Interop.CwclBluetoothSpecialServiceClient* self)
    {
    }

    /// <summary>
    /// Empty body, like ResetStateA.
    /// </summary>
    internal static unsafe void ResetStateB(dorlevia.Interop.CwclBluetoothSpecialServiceClient* self)
    {
    }

    internal static unsafe void ResetStateC(dorlevia.Interop.CwclBluetoothSpecialServiceClient* self)
    {
    }

    internal static unsafe void ResetStateD(dorlevia.Interop.CwclBluetoothSpecialServiceClient* self)
    {
    }

    /// <summary>
    /// Forwards self to ins.
    /// </summary>
    internal static unsafe void StopSpecialService(dorlevia.Interop.CwclBluetoothSpecialServiceClient* self)
    {
        ins(self);
    }

    /// <summary>
    /// Thread entry point: lpParam must be the service client. The thread always exit code 0,
    /// whatever RunSpecialServiceThread does.
    /// </summary>
    internal static unsafe uint ServiceThreadProc(void* lpParam)
    {
        uint result;
        RunSpecialServiceThread((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)lpParam);
        result = 0u;
        return result;
    }

    /// <summary>
    /// Decrements the shared ReferenceCount but never below zero, and only the call that takes it
    /// from 1 to 0 calls gxs and gwq. Example: 2 becomes 1 with no further calls; 1 becomes 0 and
    /// both run; 0 stays 0 and nothing is done.
    /// </summary>
    internal static unsafe void ReleaseReferenceCount()
    {
        if ((ReferenceCount > 0u))
        {
            ReferenceCount = (ReferenceCount - 1u);
            if ((ReferenceCount == 0u))
            {
                gxs(null);
                gwq(null);
            }
        }
    }

    /// <summary>
    /// Returns DORLEVIA_E_NOT_CONNECTED unless the client state is csConnected. Otherwise the
    /// radio's Bluetooth API picks the routine, and an API outside the four handled ones gives
    /// DORLEVIA_E_UNKNOWN_BLUETOOTH_API.
    /// </summary>
    internal static unsafe int QueryHandsFreeVersion(dorlevia.Interop.CwclBluetoothHandsFreeClient* self)
    {
        int result;
        dorlevia.dorleviaBluetoothAPI api;
        if ((GetClientState((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self) != dorlevia.dorleviaClientState.csConnected))
        {
            result = dorleviaErrors.DORLEVIA_E_NOT_CONNECTED;
        }
        else
        {
            api = GetRadioApi(GetClientRadio((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self));
            switch (api)
            {
            case dorlevia.dorleviaBluetoothAPI.baBlueSoleil:
                result = QueryBlueSoleilVersion(self);
                break;
            case dorlevia.dorleviaBluetoothAPI.baMicrosoft:
                result = QueryMicrosoftVersion(self);
                break;
            case dorlevia.dorleviaBluetoothAPI.baToshiba:
                result = QueryToshibaVersion(self);
                break;
            case dorlevia.dorleviaBluetoothAPI.baWidComm:
                result = QueryWidCommVersion(self);
                break;
            default:
                result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Forwards to inr on the special-service client base, as StopAvrcp does.
    /// </summary>
    internal static unsafe void StopHandsFree(dorlevia.Interop.CwclBluetoothHandsFreeClient* self)
    {
        inr((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self);
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED without reading self.
    /// </summary>
    internal static unsafe int QueryMicrosoftVersion(dorlevia.Interop.CwclBluetoothHandsFreeClient* self)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    internal static unsafe int QueryToshibaVersion(dorlevia.Interop.CwclBluetoothHandsFreeClient* self)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    internal static unsafe int QueryWidCommVersion(dorlevia.Interop.CwclBluetoothHandsFreeClient* self)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED without reading self.
    /// </summary>
    internal static unsafe int QueryMicrosoftFeatures(dorlevia.Interop.CwclBluetoothHandsFreeClient* self)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    internal static unsafe int QueryToshibaFeatures(dorlevia.Interop.CwclBluetoothHandsFreeClient* self)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    internal static unsafe int QueryWidCommFeatures(dorlevia.Interop.CwclBluetoothHandsFreeClient* self)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// Same connection check and API dispatch as QueryHandsFreeVersion, applied to the feature
    /// query.
    /// </summary>
    internal static unsafe int QueryHandsFreeFeatures(dorlevia.Interop.CwclBluetoothHandsFreeClient* self)
    {
        int result;
        dorlevia.dorleviaBluetoothAPI api;
        if ((GetClientState((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self) != dorlevia.dorleviaClientState.csConnected))
        {
            result = dorleviaErrors.DORLEVIA_E_NOT_CONNECTED;
        }
        else
        {
            api = GetRadioApi(GetClientRadio((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self));
            switch (api)
            {
            case dorlevia.dorleviaBluetoothAPI.baBlueSoleil:
                result = QueryBlueSoleilFeatures(self);
                break;
            case dorlevia.dorleviaBluetoothAPI.baMicrosoft:
                result = QueryMicrosoftFeatures(self);
                break;
            case dorlevia.dorleviaBluetoothAPI.baToshiba:
                result = QueryToshibaFeatures(self);
                break;
            case dorlevia.dorleviaBluetoothAPI.baWidComm:
                result = QueryWidCommFeatures(self);
                break;
            default:
                result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED whatever fTurnOn is, with no state check.
    /// </summary>
    internal static unsafe int SetEchoCancel(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, [MarshalAs(UnmanagedType.U1)] bool fTurnOn)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED for either value of fTurnOn.
    /// </summary>
    internal static unsafe int SetNoiseReduction(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, [MarshalAs(UnmanagedType.U1)] bool fTurnOn)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED for either value of fTurnOn.
    /// </summary>
    internal static unsafe int SetVoiceRecognition(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, [MarshalAs(UnmanagedType.U1)] bool fTurnOn)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// Same check and dispatch as QueryHandsFreeVersion. rsMan is handed to the per-API routine and
    /// is left untouched when the client is not connected or the API is unknown.
    /// </summary>
    internal static unsafe int QueryManufacturer(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, ATL.NativeValue* rsMan)
    {
        int result;
        dorlevia.dorleviaBluetoothAPI api;
        if ((GetClientState((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self) != dorlevia.dorleviaClientState.csConnected))
        {
            result = dorleviaErrors.DORLEVIA_E_NOT_CONNECTED;
        }
        else
        {
            api = GetRadioApi(GetClientRadio((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self));
            switch (api)
            {
            case dorlevia.dorleviaBluetoothAPI.baBlueSoleil:
                result = QueryManufacturerBlueSoleil(self, rsMan);
                break;
            case dorlevia.dorleviaBluetoothAPI.baMicrosoft:
                result = QueryManufacturerMicrosoft(self, rsMan);
                break;
            case dorlevia.dorleviaBluetoothAPI.baToshiba:
                result = QueryManufacturerToshiba(self, rsMan);
                break;
            case dorlevia.dorleviaBluetoothAPI.baWidComm:
                result = QueryManufacturerWidComm(self, rsMan);
                break;
            default:
                result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                break;
            }
        }
        return result;
    }

    internal static unsafe int QueryManufacturerMicrosoft(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, ATL.NativeValue* rsMan)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    internal static unsafe int QueryManufacturerToshiba(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, ATL.NativeValue* rsMan)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    internal static unsafe int QueryManufacturerWidComm(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, ATL.NativeValue* rsMan)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// Same check and dispatch as QueryManufacturer. rsModel is written, if at all, only by the
    /// routine chosen for the API.
    /// </summary>
    internal static unsafe int QueryModel(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, ATL.NativeValue* rsModel)
    {
        int result;
        dorlevia.dorleviaBluetoothAPI api;
        if ((GetClientState((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self) != dorlevia.dorleviaClientState.csConnected))
        {
            result = dorleviaErrors.DORLEVIA_E_NOT_CONNECTED;
        }
        else
        {
            api = GetRadioApi(GetClientRadio((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self));
            switch (api)
            {
            case dorlevia.dorleviaBluetoothAPI.baBlueSoleil:
                result = QueryModelBlueSoleil(self, rsModel);
                break;
            case dorlevia.dorleviaBluetoothAPI.baMicrosoft:
                result = QueryModelMicrosoft(self, rsModel);
                break;
            case dorlevia.dorleviaBluetoothAPI.baToshiba:
                result = QueryModelToshiba(self, rsModel);
                break;
            case dorlevia.dorleviaBluetoothAPI.baWidComm:
                result = QueryModelWidComm(self, rsModel);
                break;
            default:
                result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                break;
            }
        }
        return result;
    }

    internal static unsafe int QueryModelMicrosoft(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, ATL.NativeValue* rsModel)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    internal static unsafe int QueryModelToshiba(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, ATL.NativeValue* rsModel)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    internal static unsafe int QueryModelWidComm(dorlevia.Interop.CwclBluetoothHandsFreeClient* self, ATL.NativeValue* rsModel)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// Translates a raw AVRCP operation id and state flag into the library's button and state enums
    /// and posts them to AvrcpWindow. This method only posts; the button is acted on later, in
    /// AvrcpWndProc.
    /// </summary>
    internal static unsafe void FireAvrcpButton(byte op_id, byte state_flag)
    {
        dorlevia.dorleviaAVRCPButton button;
        dorlevia.dorleviaAVRCPButtonState state;
        // State flag 0 means pressed, 1 means released, and any other value maps to unknown.
        switch (state_flag)
        {
        case 0:
            state = dorlevia.dorleviaAVRCPButtonState.rbtsPressed;
            break;
        case 1:
            state = dorlevia.dorleviaAVRCPButtonState.rbtsReleased;
            break;
        default:
            state = dorlevia.dorleviaAVRCPButtonState.rbtsUnknown;
            break;
        }
        // op_id is offset by 64, so ids 64 to 76 map to the thirteen buttons. Example: op_id 66
        // gives case 2, rbtVolDown; an id below 64 gives a negative value and, like ids above 76,
        // rbtUnknown.
        switch ((op_id - 64))
        {
        case 0:
            button = dorlevia.dorleviaAVRCPButton.rbtPower;
            break;
        case 1:
            button = dorlevia.dorleviaAVRCPButton.rbtVolUp;
            break;
        case 2:
            button = dorlevia.dorleviaAVRCPButton.rbtVolDown;
            break;
        case 3:
            button = dorlevia.dorleviaAVRCPButton.rbtMute;
            break;
        case 4:
            button = dorlevia.dorleviaAVRCPButton.rbtPlay;
            break;
        case 5:
            button = dorlevia.dorleviaAVRCPButton.rbtStop;
            break;
        case 6:
            button = dorlevia.dorleviaAVRCPButton.rbtPause;
            break;
        case 7:
            button = dorlevia.dorleviaAVRCPButton.rbtRecord;
            break;
        case 8:
            button = dorlevia.dorleviaAVRCPButton.rbtRewind;
            break;
        case 9:
            button = dorlevia.dorleviaAVRCPButton.rbtFastForward;
            break;
        case 10:
            button = dorlevia.dorleviaAVRCPButton.rbtEject;
            break;
        case 11:
            button = dorlevia.dorleviaAVRCPButton.rbtForward;
            break;
        case 12:
            button = dorlevia.dorleviaAVRCPButton.rbtBackward;
            break;
        default:
            button = dorlevia.dorleviaAVRCPButton.rbtUnknown;
            break;
        }
        // Nothing is posted when AvrcpWindow is null, which is how CloseAvrcpClient stops
        // delivery.
        if ((AvrcpWindow != null))
        {
            // The button travels in wParam and the state in lParam, matching the casts
            // AvrcpWndProc makes for message 1077.
            PostMessageW(AvrcpWindow, 1077u, (ulong)(int)button, (long)(int)state);
        }
    }

    /// <summary>
    /// Only event 2819 is forwarded, as message 1027 with both parameters zero; the event data
    /// itself is not passed on.
    /// </summary>
    internal static unsafe void OnAvrcpEvent(ushort @event, byte* param)
    {
        if (((AvrcpWindow != null)
                    && (@event == 2819)))
        {
            PostMessageW(AvrcpWindow, 1027u, 0UL, 0L);
        }
        // param is freed in every case, even when nothing was posted, so it must not be used after
        // this call.
        if ((param != null))
        {
            FreeAvrcpParam((void*)param);
        }
    }

    /// <summary>
    /// Posts message 1082 with the response type in wParam and the param pointer itself in lParam.
    /// param is not freed here, and the method always returns 1.
    /// </summary>
    internal static unsafe sbyte OnAvrcpResponse(uint hdl, ushort rsp_type, byte* param)
    {
        sbyte result;
        if ((AvrcpWindow != null))
        {
            PostMessageW(AvrcpWindow, 1082u, (ulong)rsp_type, (long)param);
        }
        result = 1;
        return result;
    }

    /// <summary>
    /// Forwards to inr, as StopHandsFree does.
    /// </summary>
    internal static unsafe void StopAvrcp(dorlevia.Interop.CwclAVRCPClient* self)
    {
        inr((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self);
    }

    /// <summary>
    /// Clears AvrcpWindow first, so the AVRCP callbacks stop posting. Then it calls inj on the
    /// client and gvc, gva and guz with null, and ends with ResetStateA.
    /// </summary>
    internal static unsafe void CloseAvrcpClient(dorlevia.Interop.CwclAVRCPClient* self)
    {
        AvrcpWindow = null;
        inj((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self);
        gvc(null);
        gva(null);
        guz(null);
        ResetStateA((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self);
    }

    /// <summary>
    /// Same connection check and API dispatch as the hands-free queries; only a connected client on
    /// a known API reaches a send routine.
    /// </summary>
    internal static unsafe int SendAvrcpButton(dorlevia.Interop.CwclAVRCPClient* self, dorlevia.dorleviaAVRCPButton Button)
    {
        int result;
        dorlevia.dorleviaBluetoothAPI api;
        if ((GetClientState((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self) != dorlevia.dorleviaClientState.csConnected))
        {
            result = dorleviaErrors.DORLEVIA_E_NOT_CONNECTED;
        }
        else
        {
            api = GetRadioApi(GetClientRadio((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self));
            switch (api)
            {
            case dorlevia.dorleviaBluetoothAPI.baBlueSoleil:
                result = SendButtonBlueSoleil(self, Button);
                break;
            case dorlevia.dorleviaBluetoothAPI.baMicrosoft:
                result = SendButtonMicrosoft(self, Button);
                break;
            case dorlevia.dorleviaBluetoothAPI.baToshiba:
                result = SendButtonToshiba(self, Button);
                break;
            case dorlevia.dorleviaBluetoothAPI.baWidComm:
                result = SendButtonWidComm(self, Button);
                break;
            default:
                result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED for any Button.
    /// </summary>
    internal static unsafe int SendButtonMicrosoft(dorlevia.Interop.CwclAVRCPClient* self, dorlevia.dorleviaAVRCPButton Button)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED for any Button.
    /// </summary>
    internal static unsafe int SendButtonToshiba(dorlevia.Interop.CwclAVRCPClient* self, dorlevia.dorleviaAVRCPButton Button)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED for any Button.
    /// </summary>
    internal static unsafe int SendButtonWidComm(dorlevia.Interop.CwclAVRCPClient* self, dorlevia.dorleviaAVRCPButton Button)
    {
        int result;
        result = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
        return result;
    }

    /// <summary>
    /// The special-service window procedure handles every message first. Only message 1077, posted
    /// by FireAvrcpButton, is then turned back into a button and state from wParam and lParam and
    /// passed to DoAvrcpButton.
    /// </summary>
    internal static unsafe void AvrcpWndProc(dorlevia.Interop.CwclAVRCPClient* self, uint uMsg, ulong wParam, long lParam)
    {
        SpecialServiceWndProc((dorlevia.Interop.CwclBluetoothSpecialServiceClient*)self, uMsg, wParam, lParam);
        if ((uMsg != 1077u))
        {
            return;
        }
        DoAvrcpButton(self, (dorlevia.dorleviaAVRCPButton)(int)wParam, (dorlevia.dorleviaAVRCPButtonState)(int)lParam);
    }

    /// <summary>
    /// Sets the map iterator to null through ResetMapIterator.
    /// </summary>
    internal static unsafe std.HFConnectionMap.MapIteratorHolder* ResetMap(std.HFConnectionMap.MapIteratorHolder* self)
    {
        ResetMapIterator((std.HFConnectionMap.MapIterator*)self);
        return self;
    }

    /// <summary>
    /// Returns the connection-pointer slot of the node the iterator holds, via GetMapIteratorHead.
    /// </summary>
    internal static unsafe dorlevia.Interop.CwclBlueSoleilHFConnection** GetMapHead(std.HFConnectionMap.MapIteratorHolder* self)
    {
        dorlevia.Interop.CwclBlueSoleilHFConnection** result;
        result = GetMapIteratorHead((std.HFConnectionMap.MapIterator*)self);
        return result;
    }

    /// <summary>
    /// Negation of MapIteratorsEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MapIteratorNotEquals(std.HFConnectionMap.MapIterator* self, std.HFConnectionMap.MapIterator* _Right)
    {
        int different;
        bool result;
        if ((MapIteratorsEqual(self, _Right) == false))
        {
            different = 1;
        }
        else
        {
            different = 0;
        }
        result = (different != 0);
        return result;
    }

    /// <summary>
    /// Forwards through DestroyMapBase and DestroyMapNodes to FreeMapHead. FreeMapHead has an empty
    /// body, so no node is freed along this chain.
    /// </summary>
    internal static unsafe void DestroyMap(std.HFConnectionMapContainer* self)
    {
        DestroyMapBase((std.HFConnectionMapBase*)self);
    }

    internal static unsafe void DestroyMapBase(std.HFConnectionMapBase* self)
    {
        DestroyMapNodes((std.MapHead*)self);
    }

    internal static unsafe void DestroyMapNodes(std.MapHead* self)
    {
        FreeMapHead((std.MapRangeBase*)self);
    }

    /// <summary>
    /// Reinterprets a map node pointer as a pointer to its first field.
    /// </summary>
    internal static unsafe std.MapHead._Node** NodeToMapHeadPointer(std.MapHead._Node* _Pnode)
    {
        std.MapHead._Node** result;
        result = (std.MapHead._Node**)_Pnode;
        return result;
    }

    internal static unsafe void FreeMapHead(std.MapRangeBase* self)
    {
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.MapTraits* ReturnMapAllocator(std.MapTraits* self)
    {
        return self;
    }

    /// <summary>
    /// Ignores other and returns self unchanged.
    /// </summary>
    internal static unsafe std.MapTraits* AssignMapTraits(std.MapTraits* self, std.MapTraits* other)
    {
        return self;
    }

    /// <summary>
    /// The count argument is unused; the node is released with the one-argument delete.
    /// </summary>
    internal static unsafe void FreeMapNode(std.MapRoot* self, std.MapHead._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Forwards to DestroyMapNode.
    /// </summary>
    internal static unsafe void EraseMapNode(std.MapRoot* self, std.MapHead._Node* _Ptr)
    {
        DestroyMapNode(_Ptr);
    }

    /// <summary>
    /// Points the map iterator at _Pnode through SetIteratorNode.
    /// </summary>
    internal static unsafe std.HFConnectionMap.MapIteratorHolder* InitMapFromNode(std.HFConnectionMap.MapIteratorHolder* self, std.MapHead._Node* _Pnode)
    {
        SetIteratorNode((std.HFConnectionMap.MapIterator*)self, _Pnode);
        return self;
    }

    /// <summary>
    /// Advances the map iterator through AdvanceIteratorNode; it is not reset.
    /// </summary>
    internal static unsafe std.HFConnectionMap.MapIteratorHolder* ClearMap(std.HFConnectionMap.MapIteratorHolder* self)
    {
        AdvanceIteratorNode((std.HFConnectionMap.MapIterator*)self);
        return self;
    }

    /// <summary>
    /// The map iterator, like the list iterator, is one 8-byte node pointer; writing 0 makes it
    /// null.
    /// </summary>
    internal static unsafe std.HFConnectionMap.MapIterator* ResetMapIterator(std.HFConnectionMap.MapIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Reads the node pointer without a null check and returns the connection-pointer slot from
    /// GetHFConnectionNodeValue.
    /// </summary>
    internal static unsafe dorlevia.Interop.CwclBlueSoleilHFConnection** GetMapIteratorHead(std.HFConnectionMap.MapIterator* self)
    {
        dorlevia.Interop.CwclBlueSoleilHFConnection** result;
        result = GetHFConnectionNodeValue(*(std.MapHead._Node**)self);
        return result;
    }

    /// <summary>
    /// Equal exactly when the two stored node pointers are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MapIteratorsEqual(std.HFConnectionMap.MapIterator* self, std.HFConnectionMap.MapIterator* _Right)
    {
        int equal;
        bool result;
        if ((*(long*)self == *(long*)_Right))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        result = (equal != 0);
        return result;
    }

    /// <summary>
    /// Returns the stored node pointer without dereferencing it.
    /// </summary>
    internal static unsafe std.MapHead._Node* GetMapIteratorNode(std.HFConnectionMap.MapIterator* self)
    {
        std.MapHead._Node* result;
        result = *(std.MapHead._Node**)self;
        return result;
    }

    /// <summary>
    /// Allocating _Count map nodes is handed to AllocateHFConnectionNodeArray, with a null second
    /// argument.
    /// </summary>
    internal static unsafe std.MapHead._Node* AllocateMapNodes(std.MapRoot* self, ulong _Count)
    {
        std.MapHead._Node* result;
        result = AllocateHFConnectionNodeArray(_Count, null);
        return result;
    }
}
