internal partial class Module1
{
    /// <summary>
    /// Tears a list base down by reinterpreting it as a service-record map head and running that
    /// teardown, which ends in FinishMapAllocator; that method has an empty body, so no node memory
    /// is released along this chain.
    /// </summary>
    internal static unsafe void DestroyListBase(ListBase* self)
    {
        DestroyMapBase((SdpServiceRecordMapHead*)self);
    }

    /// <summary>
    /// Ends at FinishListAllocator, whose body is empty, so destroying a list head frees nothing by
    /// itself; nodes are released separately through FreeListNode or DeallocateListNode.
    /// </summary>
    internal static unsafe void DestroyListHead(ListHead* self)
    {
        FinishListAllocator((ListAllocator*)self);
    }

    /// <summary>
    /// Same pattern for the set head: the cast to SetAllocator reaches an empty finisher, so this
    /// call has no effect on memory.
    /// </summary>
    internal static unsafe void DestroySetBase(SetHead* self)
    {
        FinishSetAllocator((SetAllocator*)self);
    }

    /// <summary>
    /// Final link of the DestroyListBase chain; the map head is treated as its allocator, and
    /// FinishMapAllocator does nothing.
    /// </summary>
    internal static unsafe void DestroyMapBase(SdpServiceRecordMapHead* self)
    {
        FinishMapAllocator((MapAllocator*)self);
    }

    /// <summary>
    /// Reinterprets a node as a pointer to its first 8-byte field. AdvanceListIterator reads
    /// through this cast to move on, so the first field of each list node is the link to the
    /// following node.
    /// </summary>
    internal static unsafe ListHead._Node** ListHeadNodePointer(ListHead._Node* _Pnode)
    {
        return (ListHead._Node**)_Pnode;
    }

    /// <summary>
    /// Empty: the allocator holds nothing to release.
    /// </summary>
    internal static unsafe void FinishListAllocator(ListAllocator* self)
    {
    }

    /// <summary>
    /// Returns the allocator it is given; no copy or conversion takes place.
    /// </summary>
    internal static unsafe SdpElementAllocator* ListAllocatorSelf(SdpElementAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment between element allocators ignores other and returns self unchanged, so no
    /// allocator state is carried over.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SdpElementAllocator* AssignListAllocator(SdpElementAllocator* self, SdpElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Releases the node with delete; count is not consulted, so the same single delete happens
    /// whatever count the caller passes.
    /// </summary>
    internal static unsafe void FreeListNode(ListNodeAllocator* self, ListHead._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Routes to FreeListNodeStorage, whose body is empty, so this path leaves the node's memory in
    /// place; FreeListNode is the call that deletes.
    /// </summary>
    internal static unsafe void DeallocateListNode(ListNodeAllocator* self, ListHead._Node* _Ptr)
    {
        FreeListNodeStorage(_Ptr);
    }

    /// <summary>
    /// Set-node counterpart of ListHeadNodePointer: the node's first 8 bytes hold the next-node
    /// link read by AdvanceSetIterator.
    /// </summary>
    internal static unsafe SetHead._Node** SetHeadNodePointer(SetHead._Node* _Pnode)
    {
        return (SetHead._Node**)_Pnode;
    }

    /// <summary>
    /// Empty finisher, reached from DestroySetBase.
    /// </summary>
    internal static unsafe void FinishSetAllocator(SetAllocator* self)
    {
    }

    /// <summary>
    /// Identity accessor for the attribute allocator.
    /// </summary>
    internal static unsafe SdpAttributeAllocator* SetAllocatorSelf(SdpAttributeAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Ignores other and returns self; nothing is assigned.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SdpAttributeAllocator* AssignSetAllocator(SdpAttributeAllocator* self, SdpAttributeAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Deletes one set node with delete and ignores count.
    /// </summary>
    internal static unsafe void FreeSetNode(SetNodeAllocator* self, SetHead._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Delegates to FreeSetNodeStorage, which has an empty body, so no memory is returned here.
    /// </summary>
    internal static unsafe void DeallocateSetNode(SetNodeAllocator* self, SetHead._Node* _Ptr)
    {
        FreeSetNodeStorage(_Ptr);
    }

    /// <summary>
    /// Map-node view of the first field as a link; AdvanceMapIterator follows it.
    /// </summary>
    internal static unsafe SdpServiceRecordMapHead._Node** MapHeadNodePointer(SdpServiceRecordMapHead._Node* _Pnode)
    {
        return (SdpServiceRecordMapHead._Node**)_Pnode;
    }

    /// <summary>
    /// Empty finisher, last step of both DestroyListBase and DestroyMapBase.
    /// </summary>
    internal static unsafe void FinishMapAllocator(MapAllocator* self)
    {
    }

    /// <summary>
    /// Identity accessor for the service-record allocator.
    /// </summary>
    internal static unsafe SdpServiceRecordAllocator* MapAllocatorSelf(SdpServiceRecordAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment that keeps self and discards other.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SdpServiceRecordAllocator* AssignMapAllocator(SdpServiceRecordAllocator* self, SdpServiceRecordAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Deletes a single map node; count is unused.
    /// </summary>
    internal static unsafe void FreeMapNode(MapNodeAllocator* self, SdpServiceRecordMapHead._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Goes to FreeMapNodeStorage, which does nothing.
    /// </summary>
    internal static unsafe void DeallocateMapNode(MapNodeAllocator* self, SdpServiceRecordMapHead._Node* _Ptr)
    {
        FreeMapNodeStorage(_Ptr);
    }

    /// <summary>
    /// Stores _Pnode as the holder's current node by treating the holder as a ListIterator, so the
    /// holder's leading 8 bytes are the iterator's node field.
    /// </summary>
    internal static unsafe ListIteratorHolder* AssignListIterator(ListIteratorHolder* self, ListHead._Node* _Pnode)
    {
        SetListIteratorNode((ListIterator*)self, _Pnode);

        return self;
    }

    /// <summary>
    /// Moves the held iterator one node forward through AdvanceListIterator; the current node must
    /// be non-null because its link field is read.
    /// </summary>
    internal static unsafe ListIteratorHolder* ResetListIterator(ListIteratorHolder* self)
    {
        AdvanceListIterator((ListIterator*)self);

        return self;
    }

    /// <summary>
    /// Zeroing the node field makes the iterator compare equal to any other cleared iterator in
    /// ListIteratorEquals.
    /// </summary>
    internal static unsafe ListIterator* ClearListIteratorNode(ListIterator* self)
    {
        *(long*)self = 0L;

        return self;
    }

    /// <summary>
    /// Hands the stored node address to ListNodeValue, which yields the slot holding the element
    /// pointer; for a cleared iterator the address passed is 0.
    /// </summary>
    internal static unsafe dorlevia.Interop.CwclSDPElement** ListIteratorNodePointer(ListIterator* self)
    {
        return ListNodeValue(*(long*)self);
    }

    /// <summary>
    /// Equality is identity of the stored node address only: iterators are equal exactly when they
    /// hold the same node, and two cleared iterators are equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ListIteratorEquals(ListIterator* self, ListIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Set version of AssignListIterator: writes _Pnode into the leading node field.
    /// </summary>
    internal static unsafe SetIteratorHolder* AssignSetIterator(SetIteratorHolder* self, SetHead._Node* _Pnode)
    {
        SetSetIteratorNode((SetIterator*)self, _Pnode);

        return self;
    }

    /// <summary>
    /// Advances one node through AdvanceSetIterator; requires a current node.
    /// </summary>
    internal static unsafe SetIteratorHolder* ResetSetIterator(SetIteratorHolder* self)
    {
        AdvanceSetIterator((SetIterator*)self);

        return self;
    }

    /// <summary>
    /// Writes 0 into the node field.
    /// </summary>
    internal static unsafe SetIterator* ClearSetIteratorNode(SetIterator* self)
    {
        *(long*)self = 0L;

        return self;
    }

    /// <summary>
    /// Passes the raw node address to SetNodeValue to reach the stored attribute pointer.
    /// </summary>
    internal static unsafe dorlevia.Interop.CwclSDPAttribute** SetIteratorNodePointer(SetIterator* self)
    {
        return SetNodeValue(*(long*)self);
    }

    /// <summary>
    /// Compares node addresses; 0 against 0 is true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetIteratorEquals(SetIterator* self, SetIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Map version: records _Pnode as the current node.
    /// </summary>
    internal static unsafe MapIteratorHolder* AssignMapIterator(MapIteratorHolder* self, SdpServiceRecordMapHead._Node* _Pnode)
    {
        SetMapIteratorNode((MapIterator*)self, _Pnode);

        return self;
    }

    /// <summary>
    /// Steps the map iterator forward one node; the current node must be set.
    /// </summary>
    internal static unsafe MapIteratorHolder* ResetMapIterator(MapIteratorHolder* self)
    {
        AdvanceMapIterator((MapIterator*)self);

        return self;
    }

    /// <summary>
    /// Resets the map iterator's node to 0.
    /// </summary>
    internal static unsafe MapIterator* ClearMapIteratorNode(MapIterator* self)
    {
        *(long*)self = 0L;

        return self;
    }

    /// <summary>
    /// Resolves the stored node address to the slot holding the service-record pointer via
    /// MapNodeValue.
    /// </summary>
    internal static unsafe dorlevia.Interop.CwclSDPServiceRecord** MapIteratorNodePointer(MapIterator* self)
    {
        return MapNodeValue(*(long*)self);
    }

    /// <summary>
    /// Raw address comparison of the two map iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MapIteratorEquals(MapIterator* self, MapIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Forwards the count to AllocateListNodeArray with a fixed second argument of 0; the allocator
    /// argument itself is not used.
    /// </summary>
    internal static unsafe ListHead._Node* AllocateListNodes(ListNodeAllocator* self, ulong _Count)
    {
        return AllocateListNodeArray(_Count, 0L);
    }

    /// <summary>
    /// Copies a node pointer into the slot at _Ptr through CopyConstructListNodeHead.
    /// </summary>
    internal static unsafe void CopyConstructListNode(ListNodePointers* self, ListHead._Node** _Ptr, ListHead._Node** _Val)
    {
        CopyConstructListNodeHead(_Ptr, _Val);
    }

    /// <summary>
    /// Forwards to an empty body: a node-pointer slot owns nothing, so destroying it needs no work.
    /// </summary>
    internal static unsafe void DestroyListNodeSlot(ListNodePointers* self, ListHead._Node** _Ptr)
    {
        DestroyListNodeHeadSlot(_Ptr);
    }

    /// <summary>
    /// Same as AllocateListNodes for set nodes.
    /// </summary>
    internal static unsafe SetHead._Node* AllocateSetNodes(SetNodeAllocator* self, ulong _Count)
    {
        return AllocateSetNodeArray(_Count, 0L);
    }

    /// <summary>
    /// Copies a set-node pointer into an unconstructed slot.
    /// </summary>
    internal static unsafe void CopyConstructSetNode(SetNodePointers* self, SetHead._Node** _Ptr, SetHead._Node** _Val)
    {
        CopyConstructSetNodeHead(_Ptr, _Val);
    }

    /// <summary>
    /// No-op destruction for a set-node pointer slot.
    /// </summary>
    internal static unsafe void DestroySetNodeSlot(SetNodePointers* self, SetHead._Node** _Ptr)
    {
        DestroySetNodeHeadSlot(_Ptr);
    }

    /// <summary>
    /// Allocates map nodes via AllocateMapNodeArray with 0 as the second argument.
    /// </summary>
    internal static unsafe SdpServiceRecordMapHead._Node* AllocateMapNodes(MapNodeAllocator* self, ulong _Count)
    {
        return AllocateMapNodeArray(_Count, 0L);
    }

    /// <summary>
    /// Copies a map-node pointer into the slot at _Ptr.
    /// </summary>
    internal static unsafe void CopyConstructMapNode(MapNodePointers* self, SdpServiceRecordMapHead._Node** _Ptr, SdpServiceRecordMapHead._Node** _Val)
    {
        CopyConstructMapNodeHead(_Ptr, _Val);
    }

    /// <summary>
    /// No-op destruction for a map-node pointer slot.
    /// </summary>
    internal static unsafe void DestroyMapNodeSlot(MapNodePointers* self, SdpServiceRecordMapHead._Node** _Ptr)
    {
        DestroyMapNodeHeadSlot(_Ptr);
    }

    /// <summary>
    /// The iterator is one 8-byte field holding the node address; this overwrites it, so the
    /// earlier node is no longer tracked.
    /// </summary>
    internal static unsafe ListIterator* SetListIteratorNode(ListIterator* self, ListHead._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;

        return self;
    }

    /// <summary>
    /// Loads the current node, reads that node's first field and stores it back as the new current
    /// node. Example: an iterator on node A whose first field holds B ends up holding B. A cleared
    /// iterator must not be advanced, since its node address 0 would be dereferenced.
    /// </summary>
    internal static unsafe ListIterator* AdvanceListIterator(ListIterator* self)
    {
        *(long*)self = *(long*)ListHeadNodePointer((ListHead._Node*)*(long*)self);

        return self;
    }

    /// <summary>
    /// Returns the stored node address unchanged, 0 for a cleared iterator.
    /// </summary>
    internal static unsafe ListHead._Node* ListIteratorNode(ListIterator* self)
    {
        return (ListHead._Node*)*(long*)self;
    }

    /// <summary>
    /// Overwrites the set iterator's node field with _Pnode.
    /// </summary>
    internal static unsafe SetIterator* SetSetIteratorNode(SetIterator* self, SetHead._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;

        return self;
    }

    /// <summary>
    /// Moves to the node named in the current node's first field, as AdvanceListIterator does.
    /// </summary>
    internal static unsafe SetIterator* AdvanceSetIterator(SetIterator* self)
    {
        *(long*)self = *(long*)SetHeadNodePointer((SetHead._Node*)*(long*)self);

        return self;
    }

    /// <summary>
    /// Raw node address held by the set iterator.
    /// </summary>
    internal static unsafe SetHead._Node* SetIteratorNode(SetIterator* self)
    {
        return (SetHead._Node*)*(long*)self;
    }

    /// <summary>
    /// Overwrites the map iterator's node field.
    /// </summary>
    internal static unsafe MapIterator* SetMapIteratorNode(MapIterator* self, SdpServiceRecordMapHead._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;

        return self;
    }

    /// <summary>
    /// Follows the current map node's first field to the next node; the iterator must hold a real
    /// node.
    /// </summary>
    internal static unsafe MapIterator* AdvanceMapIterator(MapIterator* self)
    {
        *(long*)self = *(long*)MapHeadNodePointer((SdpServiceRecordMapHead._Node*)*(long*)self);

        return self;
    }

    /// <summary>
    /// Raw node address held by the map iterator.
    /// </summary>
    internal static unsafe SdpServiceRecordMapHead._Node* MapIteratorNode(MapIterator* self)
    {
        return (SdpServiceRecordMapHead._Node*)*(long*)self;
    }

    /// <summary>
    /// The allocator is unused; the element pointer in _Val is copied into the slot at _Ptr by
    /// CopyConstructSdpElementSlot.
    /// </summary>
    internal static unsafe void CopyConstructSdpElementNodes(SdpElementAllocator* self, dorlevia.Interop.CwclSDPElement** _Ptr, dorlevia.Interop.CwclSDPElement** _Val)
    {
        CopyConstructSdpElementSlot(_Ptr, _Val);
    }

    /// <summary>
    /// Copies one attribute pointer into its slot; only the pointer is copied, not the attribute it
    /// refers to.
    /// </summary>
    internal static unsafe void CopyConstructSdpAttributeNodes(SdpAttributeAllocator* self, dorlevia.Interop.CwclSDPAttribute** _Ptr, dorlevia.Interop.CwclSDPAttribute** _Val)
    {
        CopyConstructSdpAttributeSlot(_Ptr, _Val);
    }

    /// <summary>
    /// Copies one service-record pointer into its slot; both slots then refer to the same record.
    /// </summary>
    internal static unsafe void CopyConstructSdpServiceRecordNodes(SdpServiceRecordAllocator* self, dorlevia.Interop.CwclSDPServiceRecord** _Ptr, dorlevia.Interop.CwclSDPServiceRecord** _Val)
    {
        CopyConstructSdpServiceRecordSlot(_Ptr, _Val);
    }

    /// <summary>
    /// Rebinding returns the same allocator; other is ignored.
    /// </summary>
    internal static unsafe ListAllocator* ListAllocatorRebind(ListAllocator* self, SdpElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// The constant is positive, so the test always picks it and the fallback of 1 is never
    /// reached; every call returns the same value whatever allocator is passed.
    /// </summary>
    internal static unsafe ulong ListMaxSize(SdpElementAllocator* self)
    {
        ulong num = 2305843009213693951uL;
        ulong num2;
        if (0uL < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1uL;
        }
        return num2;
    }

    /// <summary>
    /// Returns self; no conversion happens.
    /// </summary>
    internal static unsafe SetAllocator* SetAllocatorRebind(SetAllocator* self, SdpAttributeAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Same fixed result as ListMaxSize, with the fallback of 1 unreachable.
    /// </summary>
    internal static unsafe ulong SetMaxSize(SdpAttributeAllocator* self)
    {
        ulong num = 2305843009213693951uL;
        ulong num2;
        if (0uL < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1uL;
        }
        return num2;
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe MapAllocator* MapAllocatorRebind(MapAllocator* self, SdpServiceRecordAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Fixed maximum, identical to ListMaxSize.
    /// </summary>
    internal static unsafe ulong MapMaxSize(SdpServiceRecordAllocator* self)
    {
        ulong num = 2305843009213693951uL;
        ulong num2;
        if (0uL < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1uL;
        }
        return num2;
    }

    /// <summary>
    /// Empty, so DeallocateListNode releases nothing.
    /// </summary>
    internal static unsafe void FreeListNodeStorage(ListHead._Node* _Ptr)
    {
    }

    /// <summary>
    /// Empty, so DeallocateSetNode has no effect.
    /// </summary>
    internal static unsafe void FreeSetNodeStorage(SetHead._Node* _Ptr)
    {
    }

    /// <summary>
    /// Empty, so DeallocateMapNode has no effect.
    /// </summary>
    internal static unsafe void FreeMapNodeStorage(SdpServiceRecordMapHead._Node* _Ptr)
    {
    }

    /// <summary>
    /// Returns self; other is unused.
    /// </summary>
    internal static unsafe ListNodePointers* ListNodePointersRebind(ListNodePointers* self, SdpElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Treats the slot at _Ptr as raw 8-byte storage, obtains it through PlacementNew, and only
    /// when that result is non-null copies the 8-byte node pointer from _Val. The source slot keeps
    /// its value, so both slots then point at the same node.
    /// </summary>
    internal static unsafe void CopyConstructListNodeHead(ListHead._Node** _Ptr, ListHead._Node** _Val)
    {
        void* value = (void*)_Ptr;
        ListHead._Node** ptr = (ListHead._Node**)PlacementNew(8uL, value);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Nothing to destroy: the slot holds a plain pointer.
    /// </summary>
    internal static unsafe void DestroyListNodeHeadSlot(ListHead._Node** _Ptr)
    {
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe SetNodePointers* SetNodePointersRebind(SetNodePointers* self, SdpAttributeAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Set-node form of CopyConstructListNodeHead: places 8 bytes at _Ptr and copies _Val into them
    /// when PlacementNew returns non-null.
    /// </summary>
    internal static unsafe void CopyConstructSetNodeHead(SetHead._Node** _Ptr, SetHead._Node** _Val)
    {
        void* value = (void*)_Ptr;
        SetHead._Node** ptr = (SetHead._Node**)PlacementNew(8uL, value);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Plain pointer slot; nothing to release.
    /// </summary>
    internal static unsafe void DestroySetNodeHeadSlot(SetHead._Node** _Ptr)
    {
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe MapNodePointers* MapNodePointersRebind(MapNodePointers* self, SdpServiceRecordAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Map-node form: 8-byte copy of the node pointer into the placed slot, skipped when
    /// PlacementNew yields null.
    /// </summary>
    internal static unsafe void CopyConstructMapNodeHead(SdpServiceRecordMapHead._Node** _Ptr, SdpServiceRecordMapHead._Node** _Val)
    {
        void* value = (void*)_Ptr;
        SdpServiceRecordMapHead._Node** ptr = (SdpServiceRecordMapHead._Node**)PlacementNew(8uL, value);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Plain pointer slot; nothing to release.
    /// </summary>
    internal static unsafe void DestroyMapNodeHeadSlot(SdpServiceRecordMapHead._Node** _Ptr)
    {
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe ListNodeAllocator* ListNodeAllocatorRebind(ListNodeAllocator* self, SdpElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Places the slot and copies the element pointer into it; the element object is not cloned, so
    /// both slots then refer to the same element.
    /// </summary>
    internal static unsafe void CopyConstructSdpElementSlot(dorlevia.Interop.CwclSDPElement** _Ptr, dorlevia.Interop.CwclSDPElement** _Val)
    {
        void* value = (void*)_Ptr;
        dorlevia.Interop.CwclSDPElement** ptr = (dorlevia.Interop.CwclSDPElement**)PlacementNew(8uL, value);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe SetNodeAllocator* SetNodeAllocatorRebind(SetNodeAllocator* self, SdpAttributeAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Places the slot and copies the attribute pointer into it when placement returns non-null.
    /// </summary>
    internal static unsafe void CopyConstructSdpAttributeSlot(dorlevia.Interop.CwclSDPAttribute** _Ptr, dorlevia.Interop.CwclSDPAttribute** _Val)
    {
        void* value = (void*)_Ptr;
        dorlevia.Interop.CwclSDPAttribute** ptr = (dorlevia.Interop.CwclSDPAttribute**)PlacementNew(8uL, value);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe MapNodeAllocator* MapNodeAllocatorRebind(MapNodeAllocator* self, SdpServiceRecordAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Places the slot and copies the service-record pointer into it when placement returns
    /// non-null.
    /// </summary>
    internal static unsafe void CopyConstructSdpServiceRecordSlot(dorlevia.Interop.CwclSDPServiceRecord** _Ptr, dorlevia.Interop.CwclSDPServiceRecord** _Val)
    {
        void* value = (void*)_Ptr;
        dorlevia.Interop.CwclSDPServiceRecord** ptr = (dorlevia.Interop.CwclSDPServiceRecord**)PlacementNew(8uL, value);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Accepts indices 0 through count-1; anything else, including every index when the list is
    /// empty, throws dorleviaEIndexOutOfBounds.
    /// </summary>
    internal static unsafe void CheckSerialDeviceIndex(dorlevia.Interop.CwclSerialDevices* self, long nIndex)
    {
        if (nIndex < 0L || nIndex >= SerialDeviceCount(self))
        {
            throw new dorlevia.dorleviaEIndexOutOfBounds();
        }
    }

    /// <summary>
    /// Always deletes index 0 and re-reads the count on each pass, so it ends only once
    /// DeleteSerialDevice has shrunk the list to 0; an empty list skips the loop.
    /// </summary>
    internal static unsafe void RemoveAllSerialDevices(dorlevia.Interop.CwclSerialDevices* self)
    {
        while (SerialDeviceCount(self) > 0L)
        {
            DeleteSerialDevice(self, 0L);
        }
    }

    /// <summary>
    /// Releases the device's base state first, then deletes the object only when bit 0 of flags is
    /// set; the incoming address is returned either way, and after deletion it no longer refers to
    /// a live object.
    /// </summary>
    internal static unsafe void* DisposeSerialDevice(dorlevia.Interop.CwclSerialDevice* self, uint flags)
    {
        ReleaseSerialDeviceBase(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// The device's leading storage is released through ReleaseString by treating the device as a
    /// NativeValue.
    /// </summary>
    internal static unsafe void ReleaseSerialDeviceBase(dorlevia.Interop.CwclSerialDevice* self)
    {
        ReleaseString((NativeValue*)self);
    }

    /// <summary>
    /// Thread entry point: a null parameter skips the discovery run, and the exit code is 0 in both
    /// cases, so the code alone does not tell a caller whether discovery ran.
    /// </summary>
    internal static unsafe uint SerialDiscoveryThreadProc(void* lpParam)
    {
        if (lpParam != null)
        {
            RunSerialDiscovery((dorlevia.Interop.CwclSerialDiscovery*)lpParam);
        }
        return 0u;
    }

    /// <summary>
    /// Linear scan comparing SerialDeviceId values; self is unused and the count is re-read on
    /// every pass. Example: with devices whose ids are 5, 7 and 9 and a pDevice id of 7, it returns
    /// true at num = 1; with an empty list it returns false at once.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ContainsSerialDevice(dorlevia.Interop.CwclSerialDiscovery* self, dorlevia.Interop.CwclSerialDevice* pDevice, dorlevia.Interop.CwclSerialDevices* Devices)
    {
        long num = 0L;
        while (num < SerialDeviceCount(Devices))
        {
            if (SerialDeviceId(pDevice) == SerialDeviceId(GetSerialDevice(Devices, num)))
            {
                return true;
            }
            num += 1L;
        }
        return false;
    }

    /// <summary>
    /// Scans only when the serial transport is not already running; otherwise the call does
    /// nothing.
    /// </summary>
    internal static unsafe void ScanSerialDevicesIfNeeded(dorlevia.Interop.CwclSerialDiscovery* self)
    {
        if (!IsTransportRunning(dorlevia.dorleviaTransport.trSerial))
        {
            ScanSerialDevices(self);
        }
    }

    /// <summary>
    /// Unconditional scan, unlike ScanSerialDevicesIfNeeded, which first checks IsTransportRunning.
    /// </summary>
    internal static unsafe void RefreshSerialDiscovery(dorlevia.Interop.CwclSerialDiscovery* self)
    {
        ScanSerialDevices(self);
    }

    /// <summary>
    /// True when the base component reports a non-null handle; self is read as a CwclBaseComponent.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasComponentHandle(dorlevia.Interop.CwclSerialDiscovery* self)
    {
        return ComponentHandle((dorlevia.Interop.CwclBaseComponent*)self) != null;
    }

    /// <summary>
    /// Every message reaches HandleComponentMessage first; afterwards 1050 goes to
    /// OnSerialDeviceFound and 1051 to OnSerialDiscoveryFinished, each with lParam, while wParam is
    /// used only by the base handler. Any other message gets no further handling here.
    /// </summary>
    internal static unsafe void HandleSerialDiscoveryMessage(dorlevia.Interop.CwclSerialDiscovery* self, uint uMsg, ulong wParam, long lParam)
    {
        HandleComponentMessage((dorlevia.Interop.CwclBaseComponent*)self, uMsg, wParam, lParam);
        uint num = uMsg;
        switch (num)
        {
            case 1050u:
                OnSerialDeviceFound(self, lParam);
                break;
            case 1051u:
                OnSerialDiscoveryFinished(self, lParam);
                break;
        }
    }

    /// <summary>
    /// Clears the holder's leading iterator field to 0.
    /// </summary>
    internal static unsafe SerialDeviceList* ClearSerialDeviceList(SerialDeviceList* self)
    {
        ClearSerialDeviceIteratorNode((SerialDeviceIterator*)self);

        return self;
    }

    /// <summary>
    /// Resolves the holder's current node to the slot holding its device pointer.
    /// </summary>
    internal static unsafe dorlevia.Interop.CwclSerialDevice** SerialDeviceListHead(SerialDeviceList* self)
    {
        return SerialDeviceIteratorNodePointer((SerialDeviceIterator*)self);
    }

    /// <summary>
    /// Negation of SerialDeviceIteratorEquals, so it is true whenever the stored node addresses
    /// differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SerialDeviceIteratorNotEqual(SerialDeviceIterator* self, SerialDeviceIterator* _Right)
    {
        return !SerialDeviceIteratorEquals(self, _Right);
    }

    /// <summary>
    /// Teardown chain base, level, node list and allocator, ending in the empty
    /// FinishSerialDeviceAllocator; no device or node memory is freed along it.
    /// </summary>
    internal static unsafe void DestroySerialDeviceBase(SerialDeviceBase* self)
    {
        DestroySerialDeviceLevel((SerialDeviceLevel*)self);
    }

    /// <summary>
    /// Second link of the chain started in DestroySerialDeviceBase.
    /// </summary>
    internal static unsafe void DestroySerialDeviceLevel(SerialDeviceLevel* self)
    {
        DestroySerialDeviceNodeList((SerialDeviceNodeList*)self);
    }

    /// <summary>
    /// Ends in an empty allocator finisher.
    /// </summary>
    internal static unsafe void DestroySerialDeviceNodeList(SerialDeviceNodeList* self)
    {
        FinishSerialDeviceAllocator((SerialDeviceAllocator*)self);
    }

    /// <summary>
    /// Views a serial node's first field as its next link, the field ResetSerialDeviceIterator
    /// follows.
    /// </summary>
    internal static unsafe SerialDeviceNodeList._Node** SerialDeviceNodeListHead(SerialDeviceNodeList._Node* _Pnode)
    {
        return (SerialDeviceNodeList._Node**)_Pnode;
    }

    /// <summary>
    /// Empty.
    /// </summary>
    internal static unsafe void FinishSerialDeviceAllocator(SerialDeviceAllocator* self)
    {
    }

    /// <summary>
    /// Identity accessor.
    /// </summary>
    internal static unsafe SerialDeviceElementAllocator* SerialDeviceElementAllocatorSelf(SerialDeviceElementAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Ignores other; self is returned.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SerialDeviceElementAllocator* AssignSerialDeviceElementAllocator(SerialDeviceElementAllocator* self, SerialDeviceElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// One delete per call; count is ignored.
    /// </summary>
    internal static unsafe void FreeSerialDeviceNode(SerialDeviceNodeAllocator* self, SerialDeviceNodeList._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Forwards to the empty FreeSerialDeviceNodeStorage, so no memory is freed.
    /// </summary>
    internal static unsafe void DeallocateSerialDeviceNode(SerialDeviceNodeAllocator* self, SerialDeviceNodeList._Node* _Ptr)
    {
        FreeSerialDeviceNodeStorage(_Ptr);
    }

    /// <summary>
    /// Only stores _Pnode as the holder's current node; no link between nodes is written.
    /// </summary>
    internal static unsafe SerialDeviceList* AppendSerialDeviceNode(SerialDeviceList* self, SerialDeviceNodeList._Node* _Pnode)
    {
        SetSerialDeviceIteratorNode((SerialDeviceIterator*)self, _Pnode);

        return self;
    }

    /// <summary>
    /// Moves the holder's iterator to the next node by reading the link from the current node,
    /// which therefore must not be null.
    /// </summary>
    internal static unsafe SerialDeviceList* ResetSerialDeviceList(SerialDeviceList* self)
    {
        ResetSerialDeviceIterator((SerialDeviceIterator*)self);

        return self;
    }

    /// <summary>
    /// Writes 0 into the node field.
    /// </summary>
    internal static unsafe SerialDeviceIterator* ClearSerialDeviceIteratorNode(SerialDeviceIterator* self)
    {
        *(long*)self = 0L;

        return self;
    }

    /// <summary>
    /// Passes the node address to SerialDeviceNodeValue to reach the slot holding the device
    /// pointer.
    /// </summary>
    internal static unsafe dorlevia.Interop.CwclSerialDevice** SerialDeviceIteratorNodePointer(SerialDeviceIterator* self)
    {
        return SerialDeviceNodeValue(*(long*)self);
    }

    /// <summary>
    /// Address equality of the two iterators' nodes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SerialDeviceIteratorEquals(SerialDeviceIterator* self, SerialDeviceIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Stored node address as is.
    /// </summary>
    internal static unsafe SerialDeviceNodeList._Node* SerialDeviceIteratorNode(SerialDeviceIterator* self)
    {
        return (SerialDeviceNodeList._Node*)*(long*)self;
    }

    /// <summary>
    /// Allocates via AllocateSerialDeviceNodeArray with 0 as the second argument; the allocator is
    /// unused.
    /// </summary>
    internal static unsafe SerialDeviceNodeList._Node* AllocateSerialDeviceNodes(SerialDeviceNodeAllocator* self, ulong _Count)
    {
        return AllocateSerialDeviceNodeArray(_Count, 0L);
    }

    /// <summary>
    /// Copies a node pointer into an unconstructed slot.
    /// </summary>
    internal static unsafe void CopyConstructSerialDeviceNode(SerialDeviceNodePointers* self, SerialDeviceNodeList._Node** _Ptr, SerialDeviceNodeList._Node** _Val)
    {
        CopyConstructSerialDeviceNodeHead(_Ptr, _Val);
    }

    /// <summary>
    /// Empty destruction of a pointer slot.
    /// </summary>
    internal static unsafe void DestroySerialDeviceNodeSlot(SerialDeviceNodePointers* self, SerialDeviceNodeList._Node** _Ptr)
    {
        DestroySerialDeviceNodeHeadSlot(_Ptr);
    }

    /// <summary>
    /// Overwrites the stored node address with _Pnode.
    /// </summary>
    internal static unsafe SerialDeviceIterator* SetSerialDeviceIteratorNode(SerialDeviceIterator* self, SerialDeviceNodeList._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;

        return self;
    }

    /// <summary>
    /// Steps to the node held in the current node's first field; example: an iterator at node A
    /// linking to B ends at B.
    /// </summary>
    internal static unsafe SerialDeviceIterator* ResetSerialDeviceIterator(SerialDeviceIterator* self)
    {
        *(long*)self = *(long*)SerialDeviceNodeListHead((SerialDeviceNodeList._Node*)*(long*)self);

        return self;
    }

    /// <summary>
    /// Copies a device pointer into a placed slot; the device is shared, not cloned.
    /// </summary>
    internal static unsafe void CopyConstructSerialDeviceSlot(SerialDeviceElementAllocator* self, dorlevia.Interop.CwclSerialDevice** _Ptr, dorlevia.Interop.CwclSerialDevice** _Val)
    {
        CopyConstructSerialDeviceHead(_Ptr, _Val);
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe SerialDeviceAllocator* SerialDeviceAllocatorRebind(SerialDeviceAllocator* self, SerialDeviceElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Positive constant, so the fallback of 1 is never used; matches the other MaxSize methods.
    /// </summary>
    internal static unsafe ulong SerialDeviceMaxSize(SerialDeviceElementAllocator* self)
    {
        ulong num = 2305843009213693951uL;
        ulong num2;
        if (0uL < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1uL;
        }
        return num2;
    }

    /// <summary>
    /// Empty.
    /// </summary>
    internal static unsafe void FreeSerialDeviceNodeStorage(SerialDeviceNodeList._Node* _Ptr)
    {
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe SerialDeviceNodePointers* SerialDeviceNodePointersRebind(SerialDeviceNodePointers* self, SerialDeviceElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Places 8 bytes at _Ptr and copies the node pointer from _Val when the placement result is
    /// non-null.
    /// </summary>
    internal static unsafe void CopyConstructSerialDeviceNodeHead(SerialDeviceNodeList._Node** _Ptr, SerialDeviceNodeList._Node** _Val)
    {
        void* value = (void*)_Ptr;
        SerialDeviceNodeList._Node** ptr = (SerialDeviceNodeList._Node**)PlacementNew(8uL, value);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Plain pointer; nothing to destroy.
    /// </summary>
    internal static unsafe void DestroySerialDeviceNodeHeadSlot(SerialDeviceNodeList._Node** _Ptr)
    {
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe SerialDeviceNodeAllocator* SerialDeviceNodeAllocatorRebind(SerialDeviceNodeAllocator* self, SerialDeviceElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Same 8-byte placed copy, for a device pointer.
    /// </summary>
    internal static unsafe void CopyConstructSerialDeviceHead(dorlevia.Interop.CwclSerialDevice** _Ptr, dorlevia.Interop.CwclSerialDevice** _Val)
    {
        void* value = (void*)_Ptr;
        dorlevia.Interop.CwclSerialDevice** ptr = (dorlevia.Interop.CwclSerialDevice**)PlacementNew(8uL, value);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Runs the custom IrDA parameter constructor on self with pConnection, then returns self so
    /// the call can be used like a constructor.
    /// </summary>
    internal static unsafe dorlevia.Interop.CwclServerIrDAParams* SetServerIrDAParamsConnection(dorlevia.Interop.CwclServerIrDAParams* self, dorlevia.Interop.CwclCustomConnection* pConnection)
    {
        ConstructCustomIrDAParams((dorlevia.Interop.CwclCustomIrDAParams*)self, pConnection);

        return self;
    }

    /// <summary>
    /// The server connection is read as its base CwclCustomConnection to fetch the buffers.
    /// </summary>
    internal static unsafe dorlevia.Interop.CwclBuffers* ServerConnectionBuffers(dorlevia.Interop.CwclCustomServerConnection* self)
    {
        return ConnectionBuffers((dorlevia.Interop.CwclCustomConnection*)self);
    }

    /// <summary>
    /// Sets the buffers through the base connection view.
    /// </summary>
    internal static unsafe void SetServerConnectionBuffers(dorlevia.Interop.CwclCustomServerConnection* self, dorlevia.Interop.CwclBuffers* rBuffers)
    {
        SetConnectionBuffers((dorlevia.Interop.CwclCustomConnection*)self, rBuffers);
    }

    /// <summary>
    /// Closes without resetting connection state.
    /// </summary>
    internal static unsafe void CloseServerConnection(dorlevia.Interop.CwclCustomServerConnection* self)
    {
        CloseConnection(self);
    }

    /// <summary>
    /// Unlike CloseServerConnection, it calls ResetConnectionState first and closes afterwards.
    /// </summary>
    internal static unsafe void ResetServerConnection(dorlevia.Interop.CwclCustomServerConnection* self)
    {
        ResetConnectionState(self);
        CloseConnection(self);
    }

    /// <summary>
    /// Empty.
    /// </summary>
    internal static unsafe void NoOpServerConnection(dorlevia.Interop.CwclCustomServerConnection* self)
    {
    }

    /// <summary>
    /// Opens the connection.
    /// </summary>
    internal static unsafe void StartServerConnection(dorlevia.Interop.CwclCustomServerConnection* self)
    {
        OpenConnection(self);
    }

    /// <summary>
    /// Same single OpenConnection call as StartServerConnection; nothing is closed first.
    /// </summary>
    internal static unsafe void RestartServerConnection(dorlevia.Interop.CwclCustomServerConnection* self)
    {
        OpenConnection(self);
    }

    /// <summary>
    /// Empty.
    /// </summary>
    internal static unsafe void ReleaseServerConnectionSlot(dorlevia.Interop.CwclCustomServerConnection* self)
    {
    }

    /// <summary>
    /// Calls TerminateConnection, a separate path from the CloseConnection used by
    /// CloseServerConnection.
    /// </summary>
    internal static unsafe void StopServerConnection(dorlevia.Interop.CwclCustomServerConnection* self)
    {
        TerminateConnection(self);
    }

    /// <summary>
    /// Only IrDA and Bluetooth are accepted. Any other transport throws dorleviaEInvalidTransport, and
    /// nothing is stored in either case.
    /// </summary>
    internal static unsafe void SetServerTransport(dorlevia.Interop.CwclCustomServerConnection* self, dorlevia.dorleviaTransport Value)
    {
        switch (Value)
        {
            case dorlevia.dorleviaTransport.trIrDA:
            case dorlevia.dorleviaTransport.trBluetooth:
                break;
            default:
                throw new dorlevia.dorleviaEInvalidTransport();
        }
    }

    /// <summary>
    /// Releases IrDA parameter state via DestroyCustomIrDAParams, then deletes the object only if
    /// bit 0 of flags is set; the original address is returned in both cases.
    /// </summary>
    internal static unsafe void* DisposeServerIrDAParams(dorlevia.Interop.CwclServerIrDAParams* self, uint flags)
    {
        ReleaseServerIrDAParamsBase(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Treats the server params as custom IrDA params for destruction.
    /// </summary>
    internal static unsafe void ReleaseServerIrDAParamsBase(dorlevia.Interop.CwclServerIrDAParams* self)
    {
        DestroyCustomIrDAParams((dorlevia.Interop.CwclCustomIrDAParams*)self);
    }

    /// <summary>
    /// Returns whatever ReadConnectionData returns for the buffer and size.
    /// </summary>
    internal static unsafe int ReceiveServerData(dorlevia.Interop.CwclCustomServerConnection* self, void* lpBuffer, uint dwSize)
    {
        return ReadConnectionData(self, lpBuffer, dwSize);
    }

    /// <summary>
    /// Makes the same ReadConnectionData call as ReceiveServerData, so both give the same result
    /// for the same arguments.
    /// </summary>
    internal static unsafe int ReceiveServerDataAsync(dorlevia.Interop.CwclCustomServerConnection* self, void* lpBuffer, uint dwSize)
    {
        return ReadConnectionData(self, lpBuffer, dwSize);
    }

    /// <summary>
    /// Thread entry for a server connection; a null parameter skips RunServerConnection, and the
    /// exit code is 0 in both cases.
    /// </summary>
    internal static unsafe uint ServerConnectionThreadProc(void* lpParam)
    {
        if (lpParam != null)
        {
            RunServerConnection((dorlevia.Interop.CwclCustomServerConnection*)lpParam);
        }
        return 0u;
    }

    /// <summary>
    /// Processes the server through its own connection view, cast from CwclServer.
    /// </summary>
    internal static unsafe void ProcessServerConnections(dorlevia.Interop.CwclServer* self)
    {
        ProcessServerConnection((dorlevia.Interop.CwclCustomServerConnection*)self);
    }

    /// <summary>
    /// Reads through ReadServerConnection using the server's connection view and passes the int
    /// result back unchanged.
    /// </summary>
    internal static unsafe int ReceiveServerConnectionData(dorlevia.Interop.CwclServer* self, void* lpBuffer, uint dwSize)
    {
        return ReadServerConnection((dorlevia.Interop.CwclCustomServerConnection*)self, lpBuffer, dwSize);
    }

    /// <summary>
    /// A null handle makes the call a no-op. The three cached procedure entries are cleared before
    /// FreeLibrary and the handle is zeroed afterwards, so a repeated call does nothing.
    /// </summary>
    internal static unsafe void UnloadBluetoothLibrary()
    {
        if (bluetoothLibrary != null)
        {
            bluetoothProcC = 0L;
            bluetoothProcB = 0L;
            bluetoothProcA = 0L;
            FreeLibrary(bluetoothLibrary);
            bluetoothLibrary = 0L;
        }
    }

    /// <summary>
    /// Deletes index 0 until StringListCount reaches 0; an empty list is left as is.
    /// </summary>
    internal static unsafe void ClearStringList(dorlevia.Interop.CwclStringList* self)
    {
        while (StringListCount(self) > 0L)
        {
            DeleteString(self, 0L);
        }
    }

    /// <summary>
    /// Copies dwCount bytes from rSource into this stream through a buffer of at most 61440 bytes
    /// and returns the requested count. A count of 0 means copy the whole source: it seeks to 0 and
    /// takes StreamSize. Example: dwCount 100000 gives a 61440-byte buffer, passes of 61440 then
    /// 38560, and a result of 100000.
    /// </summary>
    internal static unsafe uint WriteStreamInChunks(dorlevia.Interop.CwclStream* self, dorlevia.Interop.CwclStream* rSource, uint dwCount)
    {
        if (dwCount == 0u)
        {
            SeekStream(rSource, 0u);
            dwCount = StreamSize(rSource);
        }
        // num keeps the total to return, because the loop counts dwCount down to 0.
        uint num = dwCount;
        // Buffer size: the full count when it is small, otherwise capped at 61440.
        uint num2 = dwCount;
        if (dwCount > 61440u)
        {
            num2 = 61440u;
        }
        // Flag 64 asks LocalAlloc for zero-initialised fixed memory. A null result is reported as
        // dorleviaEOutOfSystemResources before any byte is read, so neither stream has moved yet.
        void* ptr = (void*)LocalAlloc(64u, num2);
        if (ptr == null)
        {
            throw new dorlevia.dorleviaEOutOfSystemResources();
        }
        try
        {
            while (dwCount != 0u)
            {
                // Each pass moves at most one buffer's worth; the last pass moves the remainder.
                uint num3 = dwCount;
                if (dwCount > num2)
                {
                    num3 = num2;
                }
                // Read comes before write so the buffer holds this chunk's bytes; the returned
                // total is the requested count, not a count taken from ReadStream or WriteStream.
                ReadStream(rSource, ptr, num3);
                WriteStream(self, ptr, num3);
                dwCount -= num3;
            }
        }
        finally
        {
            // The finally frees the buffer even when a read or write throws.
            LocalFree((void*)ptr);
        }
        return num;
    }

    /// <summary>
    /// Clears the holder's node field to 0 and returns the holder.
    /// </summary>
    internal static unsafe ServerConnectionHolder* ReleaseServerConnectionHolder(ServerConnectionHolder* self)
    {
        ClearServerConnectionIteratorNode((ServerConnectionIterator*)self);

        return self;
    }

    /// <summary>
    /// Resolves the current node to its NativeValue payload.
    /// </summary>
    internal static unsafe NativeValue* ServerConnectionHolderBuffer(ServerConnectionHolder* self)
    {
        return ServerConnectionIteratorBuffer((ServerConnectionIterator*)self);
    }

    /// <summary>
    /// True when the two iterators hold different node addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ServerConnectionIteratorNotEqual(ServerConnectionIterator* self, ServerConnectionIterator* _Right)
    {
        return !ServerConnectionIteratorEquals(self, _Right);
    }

    /// <summary>
    /// Chain list, base, node head and allocator ends in an empty finisher; no node memory is freed
    /// here.
    /// </summary>
    internal static unsafe void DestroyBluetoothList(BluetoothList* self)
    {
        DestroyBluetoothListBase((BluetoothListBase*)self);
    }

    /// <summary>
    /// Middle link of the chain.
    /// </summary>
    internal static unsafe void DestroyBluetoothListBase(BluetoothListBase* self)
    {
        DestroyBluetoothNodeHead((BluetoothNodeHead*)self);
    }

    /// <summary>
    /// Ends in FinishBluetoothNodeAllocator, which is empty.
    /// </summary>
    internal static unsafe void DestroyBluetoothNodeHead(BluetoothNodeHead* self)
    {
        FinishBluetoothNodeAllocator((BluetoothNodeAllocator*)self);
    }

    /// <summary>
    /// First field of a Bluetooth node read as its next link.
    /// </summary>
    internal static unsafe BluetoothNodeHead._Node** BluetoothNodeHeadNodePointer(BluetoothNodeHead._Node* _Pnode)
    {
        return (BluetoothNodeHead._Node**)_Pnode;
    }

    /// <summary>
    /// Empty.
    /// </summary>
    internal static unsafe void FinishBluetoothNodeAllocator(BluetoothNodeAllocator* self)
    {
    }

    /// <summary>
    /// Identity accessor.
    /// </summary>
    internal static unsafe BluetoothElementAllocator* BluetoothElementAllocatorSelf(BluetoothElementAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Ignores other and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe BluetoothElementAllocator* AssignBluetoothElementAllocator(BluetoothElementAllocator* self, BluetoothElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Deletes one node; count is unused.
    /// </summary>
    internal static unsafe void FreeBluetoothNode(BluetoothNodeStorage* self, BluetoothNodeHead._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Unlike the other Deallocate methods here, this one does work: ReleaseBluetoothNodeStorage
    /// destroys the node's value while leaving the node's memory allocated.
    /// </summary>
    internal static unsafe void DeallocateBluetoothNode(BluetoothNodeStorage* self, BluetoothNodeHead._Node* _Ptr)
    {
        ReleaseBluetoothNodeStorage(_Ptr);
    }

    /// <summary>
    /// Stores _Pnode as the holder's current node.
    /// </summary>
    internal static unsafe ServerConnectionHolder* AssignServerConnectionNode(ServerConnectionHolder* self, BluetoothNodeHead._Node* _Pnode)
    {
        SetServerConnectionIteratorNode((ServerConnectionIterator*)self, _Pnode);

        return self;
    }

    /// <summary>
    /// Advances the held iterator to the next node; the current node must be set.
    /// </summary>
    internal static unsafe ServerConnectionHolder* ResetServerConnectionHolder(ServerConnectionHolder* self)
    {
        ResetServerConnectionIterator((ServerConnectionIterator*)self);

        return self;
    }

    /// <summary>
    /// Clears the node field to 0.
    /// </summary>
    internal static unsafe ServerConnectionIterator* ClearServerConnectionIteratorNode(ServerConnectionIterator* self)
    {
        *(long*)self = 0L;

        return self;
    }

    /// <summary>
    /// Gets the node's NativeValue via BluetoothNodeValue.
    /// </summary>
    internal static unsafe NativeValue* ServerConnectionIteratorBuffer(ServerConnectionIterator* self)
    {
        return BluetoothNodeValue(*(long*)self);
    }

    /// <summary>
    /// Address equality of the two nodes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ServerConnectionIteratorEquals(ServerConnectionIterator* self, ServerConnectionIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Raw node address.
    /// </summary>
    internal static unsafe BluetoothNodeHead._Node* ServerConnectionIteratorNode(ServerConnectionIterator* self)
    {
        return (BluetoothNodeHead._Node*)*(long*)self;
    }

    /// <summary>
    /// Allocates via AllocateBluetoothNodeArray with 0 as the second argument.
    /// </summary>
    internal static unsafe BluetoothNodeHead._Node* AllocateBluetoothNodes(BluetoothNodeStorage* self, ulong _Count)
    {
        return AllocateBluetoothNodeArray(_Count, 0L);
    }

    /// <summary>
    /// Copies a node pointer into an unconstructed slot.
    /// </summary>
    internal static unsafe void CopyConstructBluetoothNode(BluetoothNodePointers* self, BluetoothNodeHead._Node** _Ptr, BluetoothNodeHead._Node** _Val)
    {
        CopyConstructBluetoothNodeHead(_Ptr, _Val);
    }

    /// <summary>
    /// Empty destruction of a pointer slot.
    /// </summary>
    internal static unsafe void DestroyBluetoothNodeSlot(BluetoothNodePointers* self, BluetoothNodeHead._Node** _Ptr)
    {
        DestroyBluetoothNodeHeadSlot(_Ptr);
    }

    /// <summary>
    /// Overwrites the node field with _Pnode.
    /// </summary>
    internal static unsafe ServerConnectionIterator* SetServerConnectionIteratorNode(ServerConnectionIterator* self, BluetoothNodeHead._Node* _Pnode)
    {
        *(long*)self = (long)_Pnode;

        return self;
    }

    /// <summary>
    /// Follows the first field to the next node; a cleared iterator must not be advanced.
    /// </summary>
    internal static unsafe ServerConnectionIterator* ResetServerConnectionIterator(ServerConnectionIterator* self)
    {
        *(long*)self = *(long*)BluetoothNodeHeadNodePointer((BluetoothNodeHead._Node*)*(long*)self);

        return self;
    }

    /// <summary>
    /// Element copy goes through CopyConstructNativeValue rather than an 8-byte pointer copy, since
    /// these elements are NativeValue objects, not pointers.
    /// </summary>
    internal static unsafe void CopyConstructBluetoothElement(BluetoothElementAllocator* self, NativeValue* _Ptr, NativeValue* _Val)
    {
        CopyConstructNativeValue(_Ptr, _Val);
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe BluetoothNodeAllocator* BluetoothNodeAllocatorRebind(BluetoothNodeAllocator* self, BluetoothElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Fixed maximum; the fallback of 1 is unreachable.
    /// </summary>
    internal static unsafe ulong BluetoothElementMaxSize(BluetoothElementAllocator* self)
    {
        ulong num = 2305843009213693951uL;
        ulong num2;
        if (0uL < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1uL;
        }
        return num2;
    }

    /// <summary>
    /// Flags 0 means ReleaseBluetoothNodeAt destroys the value but does not delete the node.
    /// </summary>
    internal static unsafe void ReleaseBluetoothNodeStorage(BluetoothNodeHead._Node* _Ptr)
    {
        ReleaseBluetoothNodeAt(_Ptr, 0u);
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe BluetoothNodePointers* BluetoothNodePointersRebind(BluetoothNodePointers* self, BluetoothElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// 8-byte placed copy of a node pointer, skipped when PlacementNew returns null.
    /// </summary>
    internal static unsafe void CopyConstructBluetoothNodeHead(BluetoothNodeHead._Node** _Ptr, BluetoothNodeHead._Node** _Val)
    {
        void* value = (void*)_Ptr;
        BluetoothNodeHead._Node** ptr = (BluetoothNodeHead._Node**)PlacementNew(8uL, value);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Nothing to destroy.
    /// </summary>
    internal static unsafe void DestroyBluetoothNodeHeadSlot(BluetoothNodeHead._Node** _Ptr)
    {
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe BluetoothNodeStorage* BluetoothNodeStorageRebind(BluetoothNodeStorage* self, BluetoothElementAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Destroys the node's stored value, then deletes the node only if bit 0 of flags is set; the
    /// original address is returned either way.
    /// </summary>
    internal static unsafe void* ReleaseBluetoothNodeAt(BluetoothNodeHead._Node* self, uint flags)
    {
        DestroyBluetoothNodeValue(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Thin forwarder to the wide-character GetMessageW with the same window and filter arguments;
    /// per Win32 the result is nonzero for a normal message, 0 on the quit message and -1 on error.
    /// </summary>
    internal static unsafe int GetMessage(tagMSG* lpMsg, HWND__* hWnd, uint wMsgFilterMin, uint wMsgFilterMax)
    {
        return GetMessageW(lpMsg, hWnd, wMsgFilterMin, wMsgFilterMax);
    }
}
