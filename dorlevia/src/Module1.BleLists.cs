/*
 * Provides the helpers behind the BLE service, characteristic and descriptor lists, plus several
 * BlueSoleil connection helpers. Each operation that depends on a Bluetooth stack first checks the
 * radio's status code, then dispatches on the radio's API. The three list families share one
 * pattern. An iterator's first eight bytes hold a node pointer, and a node's first pointer-sized
 * field links to the next node. Release goes from container to list base to node head to node
 * base, so a change to how one family is freed should be made at each level. Shared module state
 * (event handle, connection monitor, several optional handles) is only read through null checks.
 */
using std;
using dorlevia;
using dorlevia.Interop;

internal static unsafe partial class Module1
{
    /// <summary>
    /// Returns the status code as soon as it is not success, so no stack-specific reader runs on a
    /// failing radio. Otherwise it dispatches on the radio's API, and an API value outside the four
    /// cases gives DORLEVIA_E_UNKNOWN_BLUETOOTH_API.
    /// </summary>
    internal static int ReadCharacteristicsByRadio(CwclBLEService* self, CwclBluetoothRadio* rRadio, CwclBLECharacteristics* rCharacteristics)
    {
        int result;
        int result2 = Module1.GetBluetoothStatusCode(Module1.GetRadioApi(rRadio));
        if (result2 != dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            result = result2;
        }
        else
        {
            // GetRadioApi is read a second time here rather than cached. A radio whose API changed
            // between the two reads would be dispatched on the newer value.
            switch (Module1.GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baNone:
                    result = Module1.ReadCharacteristicsNone(self, rCharacteristics);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    result = Module1.ReadCharacteristicsMicrosoft(self, rCharacteristics);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    result = Module1.ReadCharacteristicsToshiba(self, rCharacteristics);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    result = Module1.ReadCharacteristicsWidComm(self, rCharacteristics);
                    break;
                default:
                    result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }
        return result;
    }
    
    /// <summary>
    /// Reports the feature as unsupported, so ReadCharacteristicsByRadio yields
    /// DORLEVIA_E_FEATURE_NOT_SUPPORTED for this API and leaves rCharacteristics untouched.
    /// </summary>
    internal static int ReadCharacteristicsMicrosoft(CwclBLEService* self, CwclBLECharacteristics* rCharacteristics)
    {
        return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
    }

    /// <summary>
    /// Same unsupported result as the Microsoft variant, and rCharacteristics is not written.
    /// </summary>
    internal static int ReadCharacteristicsToshiba(CwclBLEService* self, CwclBLECharacteristics* rCharacteristics)
    {
        return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
    }

    /// <summary>
    /// Same unsupported result as the Microsoft variant, and rCharacteristics is not written.
    /// </summary>
    internal static int ReadCharacteristicsWidComm(CwclBLEService* self, CwclBLECharacteristics* rCharacteristics)
    {
        return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
    }

    /// <summary>
    /// Bit 0 of flags chooses whether the memory is also freed. For example, flags 1 or 3 release
    /// and delete the device, while 0 or 2 only release it. The same address is returned either
    /// way, so a caller that passed bit 0 must not dereference the result.
    /// </summary>
    internal static void* DestroyBleDevice(CwclBLEDevice* self, uint flags)
    {
        // Release runs before delete so the device's Bluetooth resources are torn down while the
        // object is still valid.
        Module1.ReleaseBluetoothDevice(self);
        bool flag = (flags & 1u) > 0u;
        if (flag)
        {
            Module1.delete(self);
        }
        return self;
    }

    /// <summary>
    /// Relies on a CwclBLEDevice starting with a CwclBluetoothDevice, so the pointer can be cast
    /// and passed on unchanged.
    /// </summary>
    internal static void ReleaseBluetoothDevice(CwclBLEDevice* self)
    {
        Module1.DestroyBluetoothDevice((CwclBluetoothDevice*)(self));
    }
    
    /// <summary>
    /// Valid indexes are 0 through count-1. With an empty list every index throws, and negative
    /// indexes are rejected before the count is consulted.
    /// </summary>
    internal static void CheckServiceIndex(CwclBLEServices* self, long nIndex)
    {
        bool flag = nIndex < 0L || nIndex >= Module1.GetServiceCount(self);
        if (flag)
        {
            throw new dorleviaEIndexOutOfBounds();
        }
    }
    
    /// <summary>
    /// Keeps deleting the item at index 0 until the count reaches zero. It ends only if each
    /// DeleteService call lowers the count, and an already empty list does nothing.
    /// </summary>
    internal static void ClearServices(CwclBLEServices* self)
    {
        while (Module1.GetServiceCount(self) != 0L)
        {
            Module1.DeleteService(self, 0L);
        }
    }
    
    /// <summary>
    /// Follows the same status-check-then-dispatch order as ReadCharacteristicsByRadio. A
    /// non-success status is passed back unchanged.
    /// </summary>
    internal static int ResetBleDeviceByRadio(CwclBLEDevice* self, CwclBluetoothRadio* rRadio)
    {
        int result;
        int result2 = Module1.GetBluetoothStatusCode(Module1.GetRadioApi(rRadio));
        if (result2 != dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            result = result2;
        }
        else
        {
            switch (Module1.GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baNone:
                    result = Module1.ResetBleDeviceNone(self);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    result = Module1.ResetBleDeviceMicrosoft(self);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    result = Module1.ResetBleDeviceToshiba(self);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    result = Module1.ResetBleDeviceWidComm(self);
                    break;
                default:
                    result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }
        return result;
    }

    /// <summary>
    /// Reports reset as unsupported for this API, and the device is left as it was.
    /// </summary>
    internal static int ResetBleDeviceMicrosoft(CwclBLEDevice* self)
    {
        return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
    }

    /// <summary>
    /// Reports reset as unsupported for this API, and the device is left as it was.
    /// </summary>
    internal static int ResetBleDeviceToshiba(CwclBLEDevice* self)
    {
        return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
    }

    /// <summary>
    /// Reports reset as unsupported for this API, and the device is left as it was.
    /// </summary>
    internal static int ResetBleDeviceWidComm(CwclBLEDevice* self)
    {
        return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
    }

    /// <summary>
    /// Follows the same status-check-then-dispatch order as ReadCharacteristicsByRadio. Only the
    /// baNone branch can get past DORLEVIA_E_FEATURE_NOT_SUPPORTED among the three stack-specific
    /// ones shown here.
    /// </summary>
    internal static int DiscoverServicesByRadio(CwclBLEDevice* self, CwclBluetoothRadio* rRadio, CwclBLEServices* rServices)
    {
        int result;
        int result2 = Module1.GetBluetoothStatusCode(Module1.GetRadioApi(rRadio));
        if (result2 != dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            result = result2;
        }
        else
        {
            switch (Module1.GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baNone:
                    result = Module1.DiscoverServicesNone(self, rServices);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    result = Module1.DiscoverServicesMicrosoft(self, rServices);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    result = Module1.DiscoverServicesToshiba(self, rServices);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    result = Module1.DiscoverServicesWidComm(self, rServices);
                    break;
                default:
                    result = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }
        return result;
    }

    /// <summary>
    /// Reports discovery as unsupported, so rServices is not filled.
    /// </summary>
    internal static int DiscoverServicesMicrosoft(CwclBLEDevice* self, CwclBLEServices* rServices)
    {
        return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
    }

    /// <summary>
    /// Reports discovery as unsupported, so rServices is not filled.
    /// </summary>
    internal static int DiscoverServicesToshiba(CwclBLEDevice* self, CwclBLEServices* rServices)
    {
        return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
    }

    /// <summary>
    /// Reports discovery as unsupported, so rServices is not filled.
    /// </summary>
    internal static int DiscoverServicesWidComm(CwclBLEDevice* self, CwclBLEServices* rServices)
    {
        return dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
    }
    
    /// <summary>
    /// Reads the shared EventHandle once into a local, so the null check and the SetEvent call see
    /// the same value. With no handle the call does nothing.
    /// </summary>
    internal static void SignalEvent()
    {
        void* handle = Module1.EventHandle;
        if (handle != null)
        {
            Module1.SetEvent(handle);
        }
    }
    
    internal static void ReleaseDiscovery(CwclBLEDiscovery* self)
    {
        Module1.DestroyDiscovery(self);
    }
    
    /// <summary>
    /// Casts the discovery object to its base component, so it relies on CwclBLEDiscovery starting
    /// with CwclBaseComponent. The result is true when GetBaseComponent returns non-null.
    /// </summary>
    internal static bool HasBaseComponent(CwclBLEDiscovery* self)
    {
        return Module1.GetBaseComponent((CwclBaseComponent*)(self)) != null;
    }
    
    /// <summary>
    /// Resets the iterator to a null node through the const-iterator view. Iterator and
    /// ConstIterator share their leading node-pointer field.
    /// </summary>
    internal static BLEDescriptorList.Iterator* ClearDescriptorList(BLEDescriptorList.Iterator* self)
    {
        Module1.ClearDescriptorLink((BLEDescriptorList.ConstIterator*)(self));
        return self;
    }
    
    /// <summary>
    /// Returns the address of the stored value of the node the iterator holds, with no check that
    /// the node is non-null.
    /// </summary>
    internal static CwclBLEDescriptor** GetDescriptorListHead(BLEDescriptorList.Iterator* self)
    {
        return Module1.GetDescriptorLinkHead((BLEDescriptorList.ConstIterator*)(self));
    }
    
    /// <summary>
    /// Two iterators differ exactly when their stored node pointers differ, so two cleared
    /// iterators compare equal.
    /// </summary>
    internal static bool DescriptorListNotEqual(BLEDescriptorList.ConstIterator* self, BLEDescriptorList.ConstIterator* _Right)
    {
        return !(Module1.DescriptorLinkEquals(self, _Right));
    }
    
    /// <summary>
    /// Same null reset as the descriptor version, for characteristic iterators.
    /// </summary>
    internal static BLECharacteristicList.Iterator* ClearCharacteristicList(BLECharacteristicList.Iterator* self)
    {
        Module1.ClearCharacteristicLink((BLECharacteristicList.ConstIterator*)(self));
        return self;
    }
    
    /// <summary>
    /// Returns the address of the stored characteristic pointer of the current node, with no null
    /// check.
    /// </summary>
    internal static CwclBLECharacteristic** GetCharacteristicListHead(BLECharacteristicList.Iterator* self)
    {
        return Module1.GetCharacteristicLinkHead((BLECharacteristicList.ConstIterator*)(self));
    }
    
    /// <summary>
    /// Iterators compare by node pointer only.
    /// </summary>
    internal static bool CharacteristicListNotEqual(BLECharacteristicList.ConstIterator* self, BLECharacteristicList.ConstIterator* _Right)
    {
        return !(Module1.CharacteristicLinkEquals(self, _Right));
    }
    
    /// <summary>
    /// Same null reset as the descriptor version, for service iterators.
    /// </summary>
    internal static BLEServiceList.Iterator* ClearServiceList(BLEServiceList.Iterator* self)
    {
        Module1.ClearServiceLink((BLEServiceList.ConstIterator*)(self));
        return self;
    }
    
    /// <summary>
    /// Returns the address of the stored service pointer of the current node, with no null check.
    /// </summary>
    internal static CwclBLEService** GetServiceListHead(BLEServiceList.Iterator* self)
    {
        return Module1.GetServiceLinkHead((BLEServiceList.ConstIterator*)(self));
    }
    
    /// <summary>
    /// Iterators compare by node pointer only.
    /// </summary>
    internal static bool ServiceListNotEqual(BLEServiceList.ConstIterator* self, BLEServiceList.ConstIterator* _Right)
    {
        return !(Module1.ServiceLinkEquals(self, _Right));
    }
    
    /// <summary>
    /// First step of the release chain container to list base to node head to node base. The last
    /// step is empty, so the whole chain currently frees nothing itself.
    /// </summary>
    internal static void FreeDescriptorListContainer(BLEDescriptorListContainer* self)
    {
        Module1.FreeDescriptorListBase((BLEDescriptorListBase*)(self));
    }
    
    internal static void FreeCharacteristicListContainer(BLECharacteristicListContainer* self)
    {
        Module1.FreeCharacteristicListBase((BLECharacteristicListBase*)(self));
    }
    
    internal static void FreeServiceListContainer(BLEServiceListContainer* self)
    {
        Module1.FreeServiceListBase((BLEServiceListBase*)(self));
    }
    
    /// <summary>
    /// Forwards to the node head by reinterpreting the same address, so each level must begin with
    /// the next one.
    /// </summary>
    internal static void FreeDescriptorListBase(BLEDescriptorListBase* self)
    {
        Module1.FreeDescriptorNodeHead((BLEDescriptorNodeHead*)(self));
    }
    
    internal static void FreeCharacteristicListBase(BLECharacteristicListBase* self)
    {
        Module1.FreeCharacteristicNodeHead((BLECharacteristicNodeHead*)(self));
    }
    
    internal static void FreeServiceListBase(BLEServiceListBase* self)
    {
        Module1.FreeServiceNodeHead((BLEServiceNodeHead*)(self));
    }
    
    internal static void FreeDescriptorNodeHead(BLEDescriptorNodeHead* self)
    {
        Module1.FreeDescriptorNodeBase((BLEDescriptorNodeBase*)(self));
    }
    
    internal static void FreeCharacteristicNodeHead(BLECharacteristicNodeHead* self)
    {
        Module1.FreeCharacteristicNodeBase((BLECharacteristicNodeBase*)(self));
    }
    
    internal static void FreeServiceNodeHead(BLEServiceNodeHead* self)
    {
        Module1.FreeServiceNodeBase((BLEServiceNodeBase*)(self));
    }
    
    /// <summary>
    /// Treats the node's own address as the address of its first field. That field is the link
    /// followed by AdvanceDescriptorLink.
    /// </summary>
    internal static BLEDescriptorNodeHead._Node** GetDescriptorNodeLink(BLEDescriptorNodeHead._Node* _Pnode)
    {
        return (BLEDescriptorNodeHead._Node**)(_Pnode);
    }
    
    /// <summary>
    /// Empty, so nothing is released at this level of the descriptor chain.
    /// </summary>
    internal static void FreeDescriptorNodeBase(BLEDescriptorNodeBase* self)
    {
    }

    internal static BLEDescriptorAllocator* GetDescriptorAllocator(BLEDescriptorAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Ignores other and returns self unchanged, so assigning one allocator to another has no
    /// effect.
    /// </summary>
    internal static BLEDescriptorAllocator* SetDescriptorAllocator(BLEDescriptorAllocator* self, BLEDescriptorAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Frees the node block with delete. The count argument is not used, so the block is freed the
    /// same way whatever count it was allocated with.
    /// </summary>
    internal static void DeallocateDescriptorNode(BLEDescriptorNodeAllocator* self, BLEDescriptorNodeHead._Node* _Ptr, ulong count)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Forwards to FreeDescriptorNode, which is empty, so destroying a node leaves its memory to
    /// DeallocateDescriptorNode.
    /// </summary>
    internal static void DestroyDescriptorNode(BLEDescriptorNodeAllocator* self, BLEDescriptorNodeHead._Node* _Ptr)
    {
        Module1.FreeDescriptorNode((BLEDescriptorNodeHead._Node*)(_Ptr));
    }

    /// <summary>
    /// Same first-field-as-link reinterpretation as GetDescriptorNodeLink.
    /// </summary>
    internal static BLECharacteristicNodeHead._Node** GetCharacteristicNodeLink(BLECharacteristicNodeHead._Node* _Pnode)
    {
        return (BLECharacteristicNodeHead._Node**)(_Pnode);
    }
    
    /// <summary>
    /// Empty, so nothing is released at this level of the characteristic chain.
    /// </summary>
    internal static void FreeCharacteristicNodeBase(BLECharacteristicNodeBase* self)
    {
    }

    internal static BLECharacteristicAllocator* GetCharacteristicAllocator(BLECharacteristicAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Ignores other and returns self.
    /// </summary>
    internal static BLECharacteristicAllocator* SetCharacteristicAllocator(BLECharacteristicAllocator* self, BLECharacteristicAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Frees with delete, and count is not used.
    /// </summary>
    internal static void DeallocateCharacteristicNode(BLECharacteristicNodeAllocator* self, BLECharacteristicNodeHead._Node* _Ptr, ulong count)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Forwards to the empty FreeCharacteristicNode, so the memory is freed only by
    /// DeallocateCharacteristicNode.
    /// </summary>
    internal static void DestroyCharacteristicNode(BLECharacteristicNodeAllocator* self, BLECharacteristicNodeHead._Node* _Ptr)
    {
        Module1.FreeCharacteristicNode((BLECharacteristicNodeHead._Node*)(_Ptr));
    }

    /// <summary>
    /// Same first-field-as-link reinterpretation as GetDescriptorNodeLink.
    /// </summary>
    internal static BLEServiceNodeHead._Node** GetServiceNodeLink(BLEServiceNodeHead._Node* _Pnode)
    {
        return (BLEServiceNodeHead._Node**)(_Pnode);
    }
    
    /// <summary>
    /// Empty, so nothing is released at this level of the service chain.
    /// </summary>
    internal static void FreeServiceNodeBase(BLEServiceNodeBase* self)
    {
    }

    internal static BLEServiceAllocator* GetServiceAllocator(BLEServiceAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Ignores other and returns self.
    /// </summary>
    internal static BLEServiceAllocator* SetServiceAllocator(BLEServiceAllocator* self, BLEServiceAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Frees with delete, and count is not used.
    /// </summary>
    internal static void DeallocateServiceNode(BLEServiceNodeAllocator* self, BLEServiceNodeHead._Node* _Ptr, ulong count)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Forwards to the empty FreeServiceNode, so the memory is freed only by DeallocateServiceNode.
    /// </summary>
    internal static void DestroyServiceNode(BLEServiceNodeAllocator* self, BLEServiceNodeHead._Node* _Ptr)
    {
        Module1.FreeServiceNode((BLEServiceNodeHead._Node*)(_Ptr));
    }
    
    /// <summary>
    /// Points the iterator at _Pnode through its const view and returns the same iterator, so calls
    /// can be chained.
    /// </summary>
    internal static BLEDescriptorList.Iterator* SetDescriptorListNode(BLEDescriptorList.Iterator* self, BLEDescriptorNodeHead._Node* _Pnode)
    {
        Module1.SetDescriptorLink((BLEDescriptorList.ConstIterator*)(self), _Pnode);
        return self;
    }
    
    /// <summary>
    /// Moves to the next node in place and returns self. The current node must be non-null, because
    /// its link field is read.
    /// </summary>
    internal static BLEDescriptorList.Iterator* AdvanceDescriptorList(BLEDescriptorList.Iterator* self)
    {
        Module1.AdvanceDescriptorLink((BLEDescriptorList.ConstIterator*)(self));
        return self;
    }
    
    /// <summary>
    /// The first eight bytes of the iterator are the node pointer. Writing 0 leaves it pointing at
    /// no node.
    /// </summary>
    internal static BLEDescriptorList.ConstIterator* ClearDescriptorLink(BLEDescriptorList.ConstIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }
    
    /// <summary>
    /// Passes the raw node address as a long to GetDescriptorNodeValue, which turns it into the
    /// value slot.
    /// </summary>
    internal static CwclBLEDescriptor** GetDescriptorLinkHead(BLEDescriptorList.ConstIterator* self)
    {
        return Module1.GetDescriptorNodeValue(*(long*)self);
    }
    
    /// <summary>
    /// Compares the eight-byte node pointers bit for bit. Equality means the same node, not equal
    /// contents.
    /// </summary>
    internal static bool DescriptorLinkEquals(BLEDescriptorList.ConstIterator* self, BLEDescriptorList.ConstIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    
    /// <summary>
    /// Reads back the node pointer stored at the start of the iterator.
    /// </summary>
    internal static BLEDescriptorNodeHead._Node* GetDescriptorLinkNode(BLEDescriptorList.ConstIterator* self)
    {
        return *(BLEDescriptorNodeHead._Node**)self;
    }
    
    /// <summary>
    /// Stores _Pnode as the current node and returns self.
    /// </summary>
    internal static BLECharacteristicList.Iterator* SetCharacteristicListNode(BLECharacteristicList.Iterator* self, BLECharacteristicNodeHead._Node* _Pnode)
    {
        Module1.SetCharacteristicLink((BLECharacteristicList.ConstIterator*)(self), _Pnode);
        return self;
    }
    
    /// <summary>
    /// Advances in place. The current node must be non-null.
    /// </summary>
    internal static BLECharacteristicList.Iterator* AdvanceCharacteristicList(BLECharacteristicList.Iterator* self)
    {
        Module1.AdvanceCharacteristicLink((BLECharacteristicList.ConstIterator*)(self));
        return self;
    }
    
    /// <summary>
    /// Sets the eight-byte node pointer to 0.
    /// </summary>
    internal static BLECharacteristicList.ConstIterator* ClearCharacteristicLink(BLECharacteristicList.ConstIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }
    
    /// <summary>
    /// Hands the raw node address to GetCharacteristicNodeValue.
    /// </summary>
    internal static CwclBLECharacteristic** GetCharacteristicLinkHead(BLECharacteristicList.ConstIterator* self)
    {
        return Module1.GetCharacteristicNodeValue(*(long*)self);
    }
    
    /// <summary>
    /// Node-identity comparison on the eight-byte pointer.
    /// </summary>
    internal static bool CharacteristicLinkEquals(BLECharacteristicList.ConstIterator* self, BLECharacteristicList.ConstIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    
    /// <summary>
    /// Reads back the stored node pointer.
    /// </summary>
    internal static BLECharacteristicNodeHead._Node* GetCharacteristicLinkNode(BLECharacteristicList.ConstIterator* self)
    {
        return *(BLECharacteristicNodeHead._Node**)self;
    }
    
    /// <summary>
    /// Stores _Pnode as the current node and returns self.
    /// </summary>
    internal static BLEServiceList.Iterator* SetServiceListNode(BLEServiceList.Iterator* self, BLEServiceNodeHead._Node* _Pnode)
    {
        Module1.SetServiceLink((BLEServiceList.ConstIterator*)(self), _Pnode);
        return self;
    }
    
    /// <summary>
    /// Advances in place. The current node must be non-null.
    /// </summary>
    internal static BLEServiceList.Iterator* AdvanceServiceList(BLEServiceList.Iterator* self)
    {
        Module1.AdvanceServiceLink((BLEServiceList.ConstIterator*)(self));
        return self;
    }
    
    /// <summary>
    /// Sets the eight-byte node pointer to 0.
    /// </summary>
    internal static BLEServiceList.ConstIterator* ClearServiceLink(BLEServiceList.ConstIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }
    
    /// <summary>
    /// Hands the raw node address to GetServiceNodeValue.
    /// </summary>
    internal static CwclBLEService** GetServiceLinkHead(BLEServiceList.ConstIterator* self)
    {
        return Module1.GetServiceNodeValue(*(long*)self);
    }
    
    /// <summary>
    /// Node-identity comparison on the eight-byte pointer.
    /// </summary>
    internal static bool ServiceLinkEquals(BLEServiceList.ConstIterator* self, BLEServiceList.ConstIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    
    /// <summary>
    /// Reads back the stored node pointer.
    /// </summary>
    internal static BLEServiceNodeHead._Node* GetServiceLinkNode(BLEServiceList.ConstIterator* self)
    {
        return *(BLEServiceNodeHead._Node**)self;
    }

    /// <summary>
    /// Asks for _Count nodes with a second argument of 0. The allocator instance itself is not
    /// consulted.
    /// </summary>
    internal static BLEDescriptorNodeHead._Node* AllocateDescriptorNodes(BLEDescriptorNodeAllocator* self, ulong _Count)
    {
        return Module1.AllocateDescriptorNodeArray(_Count, 0L);
    }

    /// <summary>
    /// Constructs one node-pointer slot at _Ptr holding a copy of *_Val.
    /// </summary>
    internal static void ConstructDescriptorNodes(BLEDescriptorNodePointerAllocator* self, BLEDescriptorNodeHead._Node** _Ptr, BLEDescriptorNodeHead._Node** _Val)
    {
        Module1.CopyDescriptorNodePointer((BLEDescriptorNodeHead._Node**)(_Ptr), (BLEDescriptorNodeHead._Node**)(_Val));
    }

    /// <summary>
    /// Delegates to an empty method, so destroying a node-pointer slot does nothing.
    /// </summary>
    internal static void DestroyDescriptorNodes(BLEDescriptorNodePointerAllocator* self, BLEDescriptorNodeHead._Node** _Ptr)
    {
        Module1.DestroyDescriptorNodePointer((BLEDescriptorNodeHead._Node**)(_Ptr));
    }

    /// <summary>
    /// Asks for _Count nodes with a second argument of 0, without using the allocator instance.
    /// </summary>
    internal static BLECharacteristicNodeHead._Node* AllocateCharacteristicNodes(BLECharacteristicNodeAllocator* self, ulong _Count)
    {
        return Module1.AllocateCharacteristicNodeArray(_Count, 0L);
    }

    /// <summary>
    /// Constructs one node-pointer slot at _Ptr holding a copy of *_Val.
    /// </summary>
    internal static void ConstructCharacteristicNodes(BLECharacteristicNodePointerAllocator* self, BLECharacteristicNodeHead._Node** _Ptr, BLECharacteristicNodeHead._Node** _Val)
    {
        Module1.CopyCharacteristicNodePointer((BLECharacteristicNodeHead._Node**)(_Ptr), (BLECharacteristicNodeHead._Node**)(_Val));
    }

    /// <summary>
    /// Delegates to an empty method, so nothing is released.
    /// </summary>
    internal static void DestroyCharacteristicNodes(BLECharacteristicNodePointerAllocator* self, BLECharacteristicNodeHead._Node** _Ptr)
    {
        Module1.DestroyCharacteristicNodePointer((BLECharacteristicNodeHead._Node**)(_Ptr));
    }

    /// <summary>
    /// Asks for _Count nodes with a second argument of 0, without using the allocator instance.
    /// </summary>
    internal static BLEServiceNodeHead._Node* AllocateServiceNodes(BLEServiceNodeAllocator* self, ulong _Count)
    {
        return Module1.AllocateServiceNodeArray(_Count, 0L);
    }

    /// <summary>
    /// Constructs one node-pointer slot at _Ptr holding a copy of *_Val.
    /// </summary>
    internal static void ConstructServiceNodes(BLEServiceNodePointerAllocator* self, BLEServiceNodeHead._Node** _Ptr, BLEServiceNodeHead._Node** _Val)
    {
        Module1.CopyServiceNodePointer((BLEServiceNodeHead._Node**)(_Ptr), (BLEServiceNodeHead._Node**)(_Val));
    }

    /// <summary>
    /// Delegates to an empty method, so nothing is released.
    /// </summary>
    internal static void DestroyServiceNodes(BLEServiceNodePointerAllocator* self, BLEServiceNodeHead._Node** _Ptr)
    {
        Module1.DestroyServiceNodePointer((BLEServiceNodeHead._Node**)(_Ptr));
    }
    
    /// <summary>
    /// Overwrites the iterator's leading node pointer with _Pnode, which may be null.
    /// </summary>
    internal static BLEDescriptorList.ConstIterator* SetDescriptorLink(BLEDescriptorList.ConstIterator* self, BLEDescriptorNodeHead._Node* _Pnode)
    {
        *(BLEDescriptorNodeHead._Node**)self = _Pnode;
        return self;
    }
    
    /// <summary>
    /// Follows the current node's first field to the next node. For example, an iterator on node A
    /// whose link field holds B ends up holding B, and a null link leaves the iterator null.
    /// </summary>
    internal static BLEDescriptorList.ConstIterator* AdvanceDescriptorLink(BLEDescriptorList.ConstIterator* self)
    {
        *(BLEDescriptorNodeHead._Node**)self = Module1.GetDescriptorNodeLink(*(BLEDescriptorNodeHead._Node**)self)[0];
        return self;
    }
    
    /// <summary>
    /// Overwrites the iterator's leading node pointer with _Pnode.
    /// </summary>
    internal static BLECharacteristicList.ConstIterator* SetCharacteristicLink(BLECharacteristicList.ConstIterator* self, BLECharacteristicNodeHead._Node* _Pnode)
    {
        *(BLECharacteristicNodeHead._Node**)self = _Pnode;
        return self;
    }
    
    /// <summary>
    /// Replaces the current node with the node its first field links to.
    /// </summary>
    internal static BLECharacteristicList.ConstIterator* AdvanceCharacteristicLink(BLECharacteristicList.ConstIterator* self)
    {
        *(BLECharacteristicNodeHead._Node**)self = Module1.GetCharacteristicNodeLink(*(BLECharacteristicNodeHead._Node**)self)[0];
        return self;
    }
    
    /// <summary>
    /// Overwrites the iterator's leading node pointer with _Pnode.
    /// </summary>
    internal static BLEServiceList.ConstIterator* SetServiceLink(BLEServiceList.ConstIterator* self, BLEServiceNodeHead._Node* _Pnode)
    {
        *(BLEServiceNodeHead._Node**)self = _Pnode;
        return self;
    }
    
    /// <summary>
    /// Replaces the current node with the node its first field links to.
    /// </summary>
    internal static BLEServiceList.ConstIterator* AdvanceServiceLink(BLEServiceList.ConstIterator* self)
    {
        *(BLEServiceNodeHead._Node**)self = Module1.GetServiceNodeLink(*(BLEServiceNodeHead._Node**)self)[0];
        return self;
    }

    /// <summary>
    /// Copies one descriptor pointer into the slot at _Ptr. The allocator instance is not used.
    /// </summary>
    internal static void ConstructDescriptorPointers(BLEDescriptorAllocator* self, CwclBLEDescriptor** _Ptr, CwclBLEDescriptor** _Val)
    {
        Module1.CopyDescriptorPointer((CwclBLEDescriptor**)(_Ptr), (CwclBLEDescriptor**)(_Val));
    }

    /// <summary>
    /// Copies one characteristic pointer into the slot at _Ptr.
    /// </summary>
    internal static void ConstructCharacteristicPointers(BLECharacteristicAllocator* self, CwclBLECharacteristic** _Ptr, CwclBLECharacteristic** _Val)
    {
        Module1.CopyCharacteristicPointer((CwclBLECharacteristic**)(_Ptr), (CwclBLECharacteristic**)(_Val));
    }

    /// <summary>
    /// Copies one service pointer into the slot at _Ptr.
    /// </summary>
    internal static void ConstructServicePointers(BLEServiceAllocator* self, CwclBLEService** _Ptr, CwclBLEService** _Val)
    {
        Module1.CopyServicePointer((CwclBLEService**)(_Ptr), (CwclBLEService**)(_Val));
    }

    /// <summary>
    /// Returns self unchanged, and the allocator argument is not stored.
    /// </summary>
    internal static BLEDescriptorNodeBase* InitDescriptorNodeBase(BLEDescriptorNodeBase* self, BLEDescriptorAllocator* allocator)
    {
        return self;
    }

    /// <summary>
    /// The comparison with zero always holds, so this returns the large constant and never 1.
    /// </summary>
    internal static ulong GetDescriptorMaxSize(BLEDescriptorAllocator* self)
    {
        return 2305843009213693951uL > 0uL ? 2305843009213693951uL : 1uL;
    }

    internal static BLECharacteristicNodeBase* InitCharacteristicNodeBase(BLECharacteristicNodeBase* self, BLECharacteristicAllocator* allocator)
    {
        return self;
    }

    /// <summary>
    /// Same constant result as GetDescriptorMaxSize.
    /// </summary>
    internal static ulong GetCharacteristicMaxSize(BLECharacteristicAllocator* self)
    {
        return 2305843009213693951uL > 0uL ? 2305843009213693951uL : 1uL;
    }

    internal static BLEServiceNodeBase* InitServiceNodeBase(BLEServiceNodeBase* self, BLEServiceAllocator* allocator)
    {
        return self;
    }

    /// <summary>
    /// Same constant result as GetDescriptorMaxSize.
    /// </summary>
    internal static ulong GetServiceMaxSize(BLEServiceAllocator* self)
    {
        return 2305843009213693951uL > 0uL ? 2305843009213693951uL : 1uL;
    }

    /// <summary>
    /// Empty, so per-node destruction leaves the node's contents as they were.
    /// </summary>
    internal static void FreeDescriptorNode(BLEDescriptorNodeHead._Node* _Ptr)
    {
    }

    internal static void FreeCharacteristicNode(BLECharacteristicNodeHead._Node* _Ptr)
    {
    }

    internal static void FreeServiceNode(BLEServiceNodeHead._Node* _Ptr)
    {
    }

    /// <summary>
    /// Returns self unchanged, and the allocator argument is not kept.
    /// </summary>
    internal static BLEDescriptorNodePointerAllocator* InitDescriptorNodePointerAllocator(BLEDescriptorNodePointerAllocator* self, BLEDescriptorAllocator* allocator)
    {
        return self;
    }
    
    /// <summary>
    /// Builds an eight-byte pointer slot in the memory at _Ptr and copies *_Val into it. If
    /// PlacementNew gives null, nothing is written. The method returns nothing, so its only effect
    /// is on the slot at _Ptr.
    /// </summary>
    internal static void CopyDescriptorNodePointer(BLEDescriptorNodeHead._Node** _Ptr, BLEDescriptorNodeHead._Node** _Val)
    {
        void* pIntVar = (void*)( _Ptr );
        BLEDescriptorNodeHead._Node** _Newptr = (BLEDescriptorNodeHead._Node**)(Module1.PlacementNew(8uL, pIntVar));
        BLEDescriptorNodeHead._Node** constructed;
        if (_Newptr != null)
        {
            _Newptr[0] = _Val[0];
            constructed = _Newptr;
        }
        else
        {
            constructed = null;
        }
    }
    
    internal static void DestroyDescriptorNodePointer(BLEDescriptorNodeHead._Node** _Ptr)
    {
    }

    internal static BLECharacteristicNodePointerAllocator* InitCharacteristicNodePointerAllocator(BLECharacteristicNodePointerAllocator* self, BLECharacteristicAllocator* allocator)
    {
        return self;
    }
    
    /// <summary>
    /// Same placement copy as CopyDescriptorNodePointer, for characteristic node pointers.
    /// </summary>
    internal static void CopyCharacteristicNodePointer(BLECharacteristicNodeHead._Node** _Ptr, BLECharacteristicNodeHead._Node** _Val)
    {
        void* pIntVar = (void*)( _Ptr );
        BLECharacteristicNodeHead._Node** _Newptr = (BLECharacteristicNodeHead._Node**)(Module1.PlacementNew(8uL, pIntVar));
        BLECharacteristicNodeHead._Node** constructed;
        if (_Newptr != null)
        {
            _Newptr[0] = _Val[0];
            constructed = _Newptr;
        }
        else
        {
            constructed = null;
        }
    }
    
    internal static void DestroyCharacteristicNodePointer(BLECharacteristicNodeHead._Node** _Ptr)
    {
    }

    internal static BLEServiceNodePointerAllocator* InitServiceNodePointerAllocator(BLEServiceNodePointerAllocator* self, BLEServiceAllocator* allocator)
    {
        return self;
    }
    
    /// <summary>
    /// Same placement copy as CopyDescriptorNodePointer, for service node pointers.
    /// </summary>
    internal static void CopyServiceNodePointer(BLEServiceNodeHead._Node** _Ptr, BLEServiceNodeHead._Node** _Val)
    {
        void* pIntVar = (void*)( _Ptr );
        BLEServiceNodeHead._Node** _Newptr = (BLEServiceNodeHead._Node**)(Module1.PlacementNew(8uL, pIntVar));
        BLEServiceNodeHead._Node** constructed;
        if (_Newptr != null)
        {
            _Newptr[0] = _Val[0];
            constructed = _Newptr;
        }
        else
        {
            constructed = null;
        }

    }
    
    internal static void DestroyServiceNodePointer(BLEServiceNodeHead._Node** _Ptr)
    {
    }
    
    internal static BLEDescriptorNodeAllocator* InitDescriptorAllocator(BLEDescriptorNodeAllocator* self, BLEDescriptorAllocator* allocator)
    {
        return self;
    }
    
    /// <summary>
    /// Places an eight-byte slot at _Ptr and stores the descriptor address read from _Val. It does
    /// not copy the descriptor object, and nothing is written when PlacementNew gives null.
    /// </summary>
    internal static void CopyDescriptorPointer(CwclBLEDescriptor** _Ptr, CwclBLEDescriptor** _Val)
    {
        void* pIntVar = (void*)( _Ptr );
        CwclBLEDescriptor** _Newptr = (CwclBLEDescriptor**)(Module1.PlacementNew(8uL, pIntVar));
        CwclBLEDescriptor** constructed;
        if (_Newptr != null)
        {
            _Newptr[0] = _Val[0];
            constructed = _Newptr;
        }
        else
        {
            constructed = null;
        }
    }
    
    internal static BLECharacteristicNodeAllocator* InitCharacteristicAllocator(BLECharacteristicNodeAllocator* self, BLECharacteristicAllocator* allocator)
    {
        return self;
    }
    
    /// <summary>
    /// Same placement copy, storing the characteristic address from _Val.
    /// </summary>
    internal static void CopyCharacteristicPointer(CwclBLECharacteristic** _Ptr, CwclBLECharacteristic** _Val)
    {
        void* pIntVar = (void*)( _Ptr );
        CwclBLECharacteristic** _Newptr = (CwclBLECharacteristic**)(Module1.PlacementNew(8uL, pIntVar));
        CwclBLECharacteristic** constructed;
        if (_Newptr != null)
        {
            _Newptr[0] = _Val[0];
            constructed = _Newptr;
        }
        else
        {
            constructed = null;
        }
    }
    
    internal static BLEServiceNodeAllocator* InitServiceAllocator(BLEServiceNodeAllocator* self, BLEServiceAllocator* allocator)
    {
        return self;
    }
    
    /// <summary>
    /// Same placement copy, storing the service address from _Val.
    /// </summary>
    internal static void CopyServicePointer(CwclBLEService** _Ptr, CwclBLEService** _Val)
    {
        void* pIntVar = (void*)( _Ptr );
        CwclBLEService** _Newptr = (CwclBLEService**)(Module1.PlacementNew(8uL, pIntVar));
        CwclBLEService** constructed;
        if (_Newptr != null)
        {
            _Newptr[0] = _Val[0];
            constructed = _Newptr;
        }
        else
        {
            constructed = null;
        }
    }

    /// <summary>
    /// Reads the first four bytes of the connection as a signed int and reinterprets them as
    /// unsigned. For example, a stored -1 comes back as 4294967295.
    /// </summary>
    internal static uint GetConnectionHandle(CwclBlueSoleilConnection* self)
    {
        return (uint)(*(int*)self);
    }
    
    /// <summary>
    /// Searches from index 0 and returns the first connection whose direction equals fIncoming and
    /// whose window equals hWnd. It returns -1 when none matches or the list is empty. The count is
    /// re-read on each pass.
    /// </summary>
    internal static long FindConnectionByWindow(CwclBlueSoleilConnections* self, bool fIncoming, HWND__* hWnd)
    {
        long i = 0L;
        while (i < Module1.GetConnectionCount(self))
        {
            CwclBlueSoleilConnection* pConn = Module1.GetConnection(self, i);
            bool flag = Module1.IsIncoming(pConn) == fIncoming && Module1.GetWindowHandle(pConn) == hWnd;
            if (flag)
            {
                return i;
            }
            i++;
        }
        return -1L;
    }
    
    /// <summary>
    /// Status 1 marks the shared monitor active and 2 marks it inactive. Every other value is
    /// ignored, and nothing happens when no monitor exists.
    /// </summary>
    internal static void HandleConnectionStatus(byte ucStatus)
    {
        switch (ucStatus)
        {
            case 1:
                if (Module1.ConnectionMonitor != null)
                {
                    Module1.SetMonitorActive(Module1.ConnectionMonitor, true);
                }
                break;
            case 2:
                if (Module1.ConnectionMonitor != null)
                {
                    Module1.SetMonitorActive(Module1.ConnectionMonitor, false);
                }
                break;
        }
    }
    
    /// <summary>
    /// Ignores self. The result is true when QueryBlueSoleil(0) returns anything other than 0.
    /// </summary>
    internal static bool IsBlueSoleilLoaded(CwclBlueSoleilLoader* self)
    {
        return Module1.QueryBlueSoleil((uint)(0)) != 0;
    }
    
    /// <summary>
    /// False when no monitor exists, otherwise whatever the monitor reports as active.
    /// </summary>
    internal static bool HasActiveConnection()
    {
        return (Module1.ConnectionMonitor == null) ? false : Module1.IsMonitorActive(Module1.ConnectionMonitor);
    }

    internal static bool HasAwvHandle()
    {
        return Module1.AwvHandle != null;
    }

    internal static bool HasAwsHandle()
    {
        return Module1.AwsHandle != null;
    }
    
    /// <summary>
    /// True only when both the Aws handle and the Avz handle are set.
    /// </summary>
    internal static bool HasAvzHandle()
    {
        return Module1.HasAwsHandle() && Module1.AvzHandle != null;
    }
    
    /// <summary>
    /// True only when both the Aws handle and the Avo handle are set.
    /// </summary>
    internal static bool HasAvoHandle()
    {
        return Module1.HasAwsHandle() && Module1.AvoHandle != null;
    }
    
    internal static bool HasAuwHandle()
    {
        return Module1.AuwHandle != null;
    }

    /// <summary>
    /// Maps BlueSoleil result codes onto module error codes, with 1 as success. Both 8 and 11
    /// become DORLEVIA_E_NOT_CONNECTED. Any unlisted code, such as 0, 2 or 6, becomes
    /// DORLEVIA_E_INTERNAL.
    /// </summary>
    internal static int ConvertBlueSoleilError(uint dwErr)
    {
        int result;
        switch (dwErr)
        {
            case 1u:
                result = dorleviaErrors.DORLEVIA_E_SUCCESS;
                break;
            case 3u:
                result = dorleviaErrors.DORLEVIA_E_BLUETOOTH_API_NOT_AVAILABLE;
                break;
            case 4u:
                result = dorleviaErrors.DORLEVIA_E_ALREADY_PAIRED;
                break;
            case 5u:
                result = dorleviaErrors.DORLEVIA_E_AUTHENTICATION_FAILED;
                break;
            case 7u:
                result = dorleviaErrors.DORLEVIA_E_CONNECTION_EXISTS;
                break;
            case 8u:
                result = dorleviaErrors.DORLEVIA_E_NOT_CONNECTED;
                break;
            case 9u:
                result = dorleviaErrors.DORLEVIA_E_INVALID_ARGUMENT;
                break;
            case 10u:
                result = dorleviaErrors.DORLEVIA_E_SERVICE_NOT_FOUND;
                break;
            case 11u:
                result = dorleviaErrors.DORLEVIA_E_NOT_CONNECTED;
                break;
            default:
                result = dorleviaErrors.DORLEVIA_E_INTERNAL;
                break;
        }
        return result;
    }
}
