/*
 * Provides the low-level helpers behind three node-based lists (of radio, service and device
 * pointers) and a set of window handles. It also covers native string conversion and formatting,
 * and the thread entry points, close paths and accessors of the client connection classes. Each
 * iterator is one node pointer kept in its first eight bytes: the Set…Node methods store it, the
 * Advance methods replace it with the node's first field, and equality compares the two raw
 * pointers. String helpers first ask a Windows conversion or formatting call for the needed
 * length, then get a buffer of that length, fill it and set the final length, in that order.
 * Client wrappers cast the derived connection pointer to its base type and forward to shared
 * Module1 routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal partial class Module1
{
	/// <summary>
	/// Reinterprets the service buffer core as its list header and hands it to the header release,
	/// so each layer of the service list is released through its own method.
	/// </summary>
	internal static unsafe void ReleaseListHeader(std.ServiceBufferCore* c)
	{
		Module1.ReleaseListNodeHeader((std.ServiceListHeader*)c);
	}

	/// <summary>
	/// Same layering for the device container: the buffer core is reinterpreted as the device list
	/// header before release.
	/// </summary>
	internal static unsafe void ReleaseMapHeader(std.DeviceBufferCore* c)
	{
		Module1.ReleaseSetHeader((std.DeviceListHeader*)c);
	}

	/// <summary>
	/// Converts a null-terminated UTF-16 string to the narrow string held at c, using the code page
	/// returned by GetDefaultAccessMask. It returns c so calls can be chained like an assignment
	/// operator.
	/// </summary>
	internal static unsafe ATL.NativeHandle* AssignWideString(ATL.NativeHandle* c, char* pszSrc)
	{
		// A null source counts as length 0. GetUtf8Length already drops the terminator: for "abc"
		// it asks for 4 bytes and returns 3.
		int sourceLength = (pszSrc != null) ? Module1.GetUtf8Length(pszSrc) : 0;
		int length = sourceLength;
		ATL.NativeHandle* result;
		// A zero length covers a null source and an empty source. It also covers a failed length
		// query, which yields -1; in all three cases the target is emptied instead of resized.
		if (length > 0)
		{
			sbyte* destBuff = Module1.GetStringWriteBuffer((ATL.ComStringRefBase*)c, length);
			// A source length of -1 tells the conversion to read up to the terminator; the
			// destination limit is the length measured above.
			Module1.ConvertWideToUtf8(destBuff, length, pszSrc, -1);
			Module1.SetStringLength((ATL.ComStringRefBase*)c, length);
		}
		else
		{
			Module1.EmptyStringBuffer((ATL.ComStringRefBase*)c);
		}
		result = c;
		return result;
	}

	/// <summary>
	/// Finds the shared header behind the string's character pointer and releases that header, not
	/// the character pointer itself.
	/// </summary>
	internal static unsafe void ReleaseStringBuffer(ATL.ComStringRefBase* c)
	{
		ATL.CStringData* data = Module1.GetStringData(c);
		Module1.ReleaseStringData(data);
	}

	internal static unsafe ATL.CStringData* GetStringData(ATL.ComStringRefBase* c)
	{
		// The string object stores only a pointer to its characters; the header sits 24 bytes
		// before that pointer, so this subtraction must match the layout that AttachStringData
		// stores.
		return (ATL.CStringData*)(((byte*)(*(long*)c)) - 24);
	}

	/// <summary>
	/// Forwards character pointer, count and string manager to the base initializer and returns c
	/// for chaining.
	/// </summary>
	internal static unsafe ATL.NativeValue* InitStringFromChars(ATL.NativeValue* c, char* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
	{
		Module1.InitStringBase((ATL.AtlStringBase*)c, pch, nLength, pStringMgr);
		return c;
	}

	/// <summary>
	/// A node's first field is treated as its next-node link, so viewing the node as a
	/// pointer-to-pointer lets the Advance methods read that link directly.
	/// </summary>
	internal static unsafe std.RadioBufferCore._Node** AsNodePointer(std.RadioBufferCore._Node* _Pnode)
	{
		return (std.RadioBufferCore._Node**)_Pnode;
	}

	internal static unsafe void ResetEmptyHeader(std.RadioBufferLeaf* c)
	{
	}

	internal static unsafe std.NativeBuffer* GetRadioListSelf(std.NativeBuffer* c)
	{
		return c;
	}

	[SpecialName]
	internal static unsafe std.NativeBuffer* AssignRadioList(std.NativeBuffer* c, std.NativeBuffer* other)
	{
		return c;
	}

	/// <summary>
	/// The count argument is not used; the node block is freed with one delete whatever count the
	/// caller passes.
	/// </summary>
	internal static unsafe void DeallocateNode(std.RadioNodeAllocator* c, std.RadioBufferCore._Node* _Ptr, ulong count)
	{
		Module1.delete(_Ptr);
	}

	internal static unsafe void FreeNodeChain(std.RadioNodeAllocator* c, std.RadioBufferCore._Node* _Ptr)
	{
		Module1.ReleaseNodeChainStub(_Ptr);
	}

	internal static unsafe std.ServiceBufferCore._Node** AsListNodePointer(std.ServiceBufferCore._Node* _Pnode)
	{
		return (std.ServiceBufferCore._Node**)_Pnode;
	}

	internal static unsafe void ReleaseListNodeHeader(std.ServiceListHeader* c)
	{
	}

	internal static unsafe std.NativeSlot* GetServiceListSelf(std.NativeSlot* c)
	{
		return c;
	}

	[SpecialName]
	internal static unsafe std.NativeSlot* AssignServiceList(std.NativeSlot* c, std.NativeSlot* other)
	{
		return c;
	}

	internal static unsafe void DeallocateListNode(std.ServiceNodeAllocator* c, std.ServiceBufferCore._Node* _Ptr, ulong count)
	{
		Module1.delete(_Ptr);
	}

	internal static unsafe void FreeListNodeChain(std.ServiceNodeAllocator* c, std.ServiceBufferCore._Node* _Ptr)
	{
		Module1.ReleaseListNodeStub(_Ptr);
	}

	internal static unsafe std.DeviceBufferCore._Node** AsMapNodePointer(std.DeviceBufferCore._Node* _Pnode)
	{
		return (std.DeviceBufferCore._Node**)_Pnode;
	}

	internal static unsafe void ReleaseSetHeader(std.DeviceListHeader* c)
	{
	}

	internal static unsafe std.NativeCell* GetDeviceListSelf(std.NativeCell* c)
	{
		return c;
	}

	[SpecialName]
	internal static unsafe std.NativeCell* AssignDeviceList(std.NativeCell* c, std.NativeCell* other)
	{
		return c;
	}

	internal static unsafe void DeallocateMapNode(std.DeviceNodeAllocator* c, std.DeviceBufferCore._Node* _Ptr, ulong count)
	{
		Module1.delete(_Ptr);
	}

	internal static unsafe void FreeMapNodeChain(std.DeviceNodeAllocator* c, std.DeviceBufferCore._Node* _Ptr)
	{
		Module1.ReleaseMapNodeStub(_Ptr);
	}

	/// <summary>
	/// Stores _Pnode as the iterator's current node through the base iterator helper and returns
	/// the same iterator.
	/// </summary>
	internal static unsafe std.RadioVector.RadioList* SetIteratorNode(std.RadioVector.RadioList* c, std.RadioBufferCore._Node* _Pnode)
	{
		Module1.SetIteratorNodeValue((std.RadioVector.RadioListBase*)c, _Pnode);
		return c;
	}

	/// <summary>
	/// Despite the name, this moves the iterator one node forward by following the current node's
	/// first field; it does not seek the list head.
	/// </summary>
	internal static unsafe std.RadioVector.RadioList* ResetIteratorToHead(std.RadioVector.RadioList* c)
	{
		Module1.AdvanceRadioIterator((std.RadioVector.RadioListBase*)c);
		return c;
	}

	/// <summary>
	/// Sets the stored node pointer to zero, which is the state the equality helpers see for a
	/// cleared iterator.
	/// </summary>
	internal static unsafe std.RadioVector.RadioListBase* ClearIterator(std.RadioVector.RadioListBase* c)
	{
		*(long*)c = 0L;
		return c;
	}

	/// <summary>
	/// Returns the address of the radio pointer held in the current node; the iterator must point
	/// at a real node, since its stored pointer is dereferenced without a check.
	/// </summary>
	internal static unsafe dorlevia.Interop.CwclBluetoothRadio** GetRadioIteratorSlot(std.RadioVector.RadioListBase* c)
	{
		return Module1.GetRadioNodeValue(*(std.RadioBufferCore._Node**)c);
	}

	/// <summary>
	/// Two radio iterators are equal only when they hold the same node address; the list they
	/// belong to is not compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RadioIteratorEquals(std.RadioVector.RadioListBase* c, std.RadioVector.RadioListBase* _Right)
	{
		return *(long*)c == *(long*)_Right;
	}

	internal static unsafe std.RadioBufferCore._Node* GetRadioIteratorNode(std.RadioVector.RadioListBase* c)
	{
		return *(std.RadioBufferCore._Node**)c;
	}

	/// <summary>
	/// Service-list counterpart of SetIteratorNode: stores the node in the first eight bytes of the
	/// iterator.
	/// </summary>
	internal static unsafe std.ServiceVector.ServiceList* SetServiceIteratorNode(std.ServiceVector.ServiceList* c, std.ServiceBufferCore._Node* _Pnode)
	{
		Module1.SetServiceIteratorValue((std.ServiceVector.ServiceListBase*)c, _Pnode);
		return c;
	}

	/// <summary>
	/// Moves one node forward, like the radio version, through AdvanceServiceIterator.
	/// </summary>
	internal static unsafe std.ServiceVector.ServiceList* ResetServiceIteratorToHead(std.ServiceVector.ServiceList* c)
	{
		Module1.AdvanceServiceIterator((std.ServiceVector.ServiceListBase*)c);
		return c;
	}

	internal static unsafe std.ServiceVector.ServiceListBase* ClearServiceIterator(std.ServiceVector.ServiceListBase* c)
	{
		*(long*)c = 0L;
		return c;
	}

	internal static unsafe dorlevia.Interop.CwclBluetoothService** GetServiceIteratorSlot(std.ServiceVector.ServiceListBase* c)
	{
		return Module1.GetServiceNodeValue(*(std.ServiceBufferCore._Node**)c);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ServiceIteratorEquals(std.ServiceVector.ServiceListBase* c, std.ServiceVector.ServiceListBase* _Right)
	{
		return *(long*)c == *(long*)_Right;
	}

	internal static unsafe std.ServiceBufferCore._Node* GetServiceIteratorNode(std.ServiceVector.ServiceListBase* c)
	{
		return *(std.ServiceBufferCore._Node**)c;
	}

	/// <summary>
	/// Device-list counterpart of the iterator helpers above, with the same eight-byte node pointer
	/// layout.
	/// </summary>
	internal static unsafe std.DeviceVector.DeviceList* SetDeviceIteratorNode(std.DeviceVector.DeviceList* c, std.DeviceBufferCore._Node* _Pnode)
	{
		Module1.SetDeviceIteratorValue((std.DeviceVector.DeviceListBase*)c, _Pnode);
		return c;
	}

	internal static unsafe std.DeviceVector.DeviceList* ResetDeviceIteratorToHead(std.DeviceVector.DeviceList* c)
	{
		Module1.AdvanceDeviceIterator((std.DeviceVector.DeviceListBase*)c);
		return c;
	}

	internal static unsafe std.DeviceVector.DeviceListBase* ClearDeviceIterator(std.DeviceVector.DeviceListBase* c)
	{
		*(long*)c = 0L;
		return c;
	}

	internal static unsafe dorlevia.Interop.CwclBluetoothDevice** GetDeviceIteratorSlot(std.DeviceVector.DeviceListBase* c)
	{
		return Module1.GetDeviceNodeValue(*(std.DeviceBufferCore._Node**)c);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DeviceIteratorEquals(std.DeviceVector.DeviceListBase* c, std.DeviceVector.DeviceListBase* _Right)
	{
		return *(long*)c == *(long*)_Right;
	}

	internal static unsafe std.DeviceBufferCore._Node* GetDeviceIteratorNode(std.DeviceVector.DeviceListBase* c)
	{
		return *(std.DeviceBufferCore._Node**)c;
	}

	/// <summary>
	/// Looks up which module holds string nID. If none is found it returns 0 and leaves the string
	/// unchanged; otherwise it loads from that module through the three-argument overload.
	/// </summary>
	internal static unsafe int LoadStringFromResource(ATL.NativeHandle* c, uint nID)
	{
		HINSTANCE__* module = Module1.FindResourceModule(nID);
		int result;
		if (module == null)
		{
			result = 0;
		}
		else
		{
			result = Module1.LoadStringFromResource(c, module, nID);
		}
		return result;
	}

	/// <summary>
	/// Forwards to PrepareWriteBuffer, which must give at least nMinBufferLength writable bytes
	/// before the conversion writes into it.
	/// </summary>
	internal static unsafe sbyte* GetStringWriteBuffer(ATL.ComStringRefBase* c, int nMinBufferLength)
	{
		return Module1.PrepareWriteBuffer((ATL.ComStringRefBase*)c, nMinBufferLength);
	}

	/// <summary>
	/// Sets the final logical length after the buffer has been filled; call it only after the
	/// write.
	/// </summary>
	internal static unsafe void SetStringLength(ATL.ComStringRefBase* c, int nNewLength)
	{
		Module1.ApplyStringLength((ATL.ComStringRefBase*)c, nNewLength);
	}

	/// <summary>
	/// Copies nChars bytes with memcpy_s, which takes nDestLen as the destination capacity. nChars
	/// is widened to ulong through long.
	/// </summary>
	internal static unsafe void CopyAnsiChars(sbyte* pchDest, ulong nDestLen, sbyte* pchSrc, int nChars)
	{
		Module1.memcpy_s((void*)pchDest, nDestLen, (void*)pchSrc, (ulong)((long)nChars));
	}

	/// <summary>
	/// Takes no input and hands a fixed HRESULT to ThrowHResult, so every call reports the same
	/// code.
	/// </summary>
	internal static void ThrowOutOfMemory2()
	{
		Module1.ThrowHResult(-2147024882);
	}

	/// <summary>
	/// Stores the character pointer of pData in the string object; GetStringData relies on this
	/// stored value to find the header again.
	/// </summary>
	internal static unsafe void AttachStringData(ATL.ComStringRefBase* c, ATL.CStringData* pData)
	{
		*(long*)c = (long)Module1.GetStringChars((ATL.CStringData*)pData);
	}

	/// <summary>
	/// Requests _Count radio nodes from the node array allocator; the extra 0 argument is passed
	/// unchanged.
	/// </summary>
	internal static unsafe std.RadioBufferCore._Node* AllocateNodes(std.RadioNodeAllocator* c, ulong _Count)
	{
		checked
		{
			return Module1.AllocateRadioNodeArray(_Count, 0L);
		}
	}

	/// <summary>
	/// Copy-constructs the node pointer at _Val into the slot at _Ptr through CreateNodeCopy; the
	/// allocator argument c is not used.
	/// </summary>
	internal static unsafe void ConstructNodeValue(std.RadioValueAllocator* c, std.RadioBufferCore._Node** _Ptr, std.RadioBufferCore._Node** _Val)
	{
		Module1.CreateNodeCopy(_Ptr, _Val);
	}

	internal static unsafe void DestroyNodeValue(std.RadioValueAllocator* c, std.RadioBufferCore._Node** _Ptr)
	{
		Module1.FreeNodeSlot(_Ptr);
	}

	internal static unsafe std.ServiceBufferCore._Node* AllocateListNodes(std.ServiceNodeAllocator* c, ulong _Count)
	{
		checked
		{
			return Module1.AllocateServiceNodeArray(_Count, 0L);
		}
	}

	internal static unsafe void ConstructListNodeValue(std.ServiceValueAllocator* c, std.ServiceBufferCore._Node** _Ptr, std.ServiceBufferCore._Node** _Val)
	{
		Module1.CreateListNodeCopy(_Ptr, _Val);
	}

	internal static unsafe void DestroyListNodeValue(std.ServiceValueAllocator* c, std.ServiceBufferCore._Node** _Ptr)
	{
		Module1.FreeListNodeSlot(_Ptr);
	}

	internal static unsafe std.DeviceBufferCore._Node* AllocateMapNodes(std.DeviceNodeAllocator* c, ulong _Count)
	{
		checked
		{
			return Module1.AllocateDeviceNodeArray(_Count, 0L);
		}
	}

	internal static unsafe void ConstructMapNodeValue(std.DeviceValueAllocator* c, std.DeviceBufferCore._Node** _Ptr, std.DeviceBufferCore._Node** _Val)
	{
		Module1.CreateMapNodeCopy(_Ptr, _Val);
	}

	internal static unsafe void DestroyMapNodeValue(std.DeviceValueAllocator* c, std.DeviceBufferCore._Node** _Ptr)
	{
		Module1.FreeMapNodeSlot(_Ptr);
	}

	/// <summary>
	/// Overwrites the iterator's node pointer; nothing is checked or released.
	/// </summary>
	internal static unsafe std.RadioVector.RadioListBase* SetIteratorNodeValue(std.RadioVector.RadioListBase* c, std.RadioBufferCore._Node* _Pnode)
	{
		*(std.RadioBufferCore._Node**)c = _Pnode;
		return c;
	}

	/// <summary>
	/// Reads the current node's first field (its next link) and makes it the new current node. For
	/// example, an iterator at node A whose first field holds B ends at B.
	/// </summary>
	internal static unsafe std.RadioVector.RadioListBase* AdvanceRadioIterator(std.RadioVector.RadioListBase* c)
	{
		*(std.RadioBufferCore._Node**)c = *Module1.AsNodePointer(*(std.RadioBufferCore._Node**)c);
		return c;
	}

	/// <summary>
	/// Service form of the node store: the node pointer goes into the iterator's first eight bytes.
	/// </summary>
	internal static unsafe std.ServiceVector.ServiceListBase* SetServiceIteratorValue(std.ServiceVector.ServiceListBase* c, std.ServiceBufferCore._Node* _Pnode)
	{
		*(std.ServiceBufferCore._Node**)c = _Pnode;
		return c;
	}

	internal static unsafe std.ServiceVector.ServiceListBase* AdvanceServiceIterator(std.ServiceVector.ServiceListBase* c)
	{
		*(std.ServiceBufferCore._Node**)c = *Module1.AsListNodePointer(*(std.ServiceBufferCore._Node**)c);
		return c;
	}

	internal static unsafe std.DeviceVector.DeviceListBase* SetDeviceIteratorValue(std.DeviceVector.DeviceListBase* c, std.DeviceBufferCore._Node* _Pnode)
	{
		*(std.DeviceBufferCore._Node**)c = _Pnode;
		return c;
	}

	internal static unsafe std.DeviceVector.DeviceListBase* AdvanceDeviceIterator(std.DeviceVector.DeviceListBase* c)
	{
		*(std.DeviceBufferCore._Node**)c = *Module1.AsMapNodePointer(*(std.DeviceBufferCore._Node**)c);
		return c;
	}

	/// <summary>
	/// With a source length of -1 the conversion counts the terminating zero, so 1 is subtracted. A
	/// failed call returns 0, which gives -1, and callers treat that as empty.
	/// </summary>
	internal static unsafe int GetUtf8Length(char* pszSource)
	{
		return Module1.WideCharToMultiByte(Module1.GetDefaultAccessMask(), 0u, pszSource, -1, null, 0, null, null) - 1;
	}

	/// <summary>
	/// Writes the converted bytes into pszDest, limited to nDestLength bytes; the return value of
	/// the conversion is dropped.
	/// </summary>
	internal static unsafe void ConvertWideToUtf8(sbyte* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
	{
		Module1.WideCharToMultiByte(Module1.GetDefaultAccessMask(), 0u, pszSrc, nSrcLength, pszDest, nDestLength, null, null);
	}

	/// <summary>
	/// Placement-copies one radio pointer into the slot at _Ptr; the list argument c is not used.
	/// </summary>
	internal static unsafe void AssignRadioSlot(std.NativeBuffer* c, dorlevia.Interop.CwclBluetoothRadio** _Ptr, dorlevia.Interop.CwclBluetoothRadio** _Val)
	{
		Module1.CopyRadioSlot(_Ptr, _Val);
	}

	internal static unsafe void AssignServiceSlot(std.NativeSlot* c, dorlevia.Interop.CwclBluetoothService** _Ptr, dorlevia.Interop.CwclBluetoothService** _Val)
	{
		Module1.CopyServiceSlot(_Ptr, _Val);
	}

	internal static unsafe void AssignDeviceSlot(std.NativeCell* c, dorlevia.Interop.CwclBluetoothDevice** _Ptr, dorlevia.Interop.CwclBluetoothDevice** _Val)
	{
		Module1.CopyDeviceSlot(_Ptr, _Val);
	}

	/// <summary>
	/// Searches for the module holding string nID, passing 0 as the second argument of
	/// FindStringResourceModule.
	/// </summary>
	internal static unsafe HINSTANCE__* FindResourceModule(uint nID)
	{
		return Module1.FindStringResourceModule(nID, 0);
	}

	internal static unsafe std.RadioBufferLeaf* GetEmptyHeaderSelf(std.RadioBufferLeaf* c, std.NativeBuffer* other)
	{
		return c;
	}

	/// <summary>
	/// Returns 2,305,843,009,213,693,951, which is 2^61 − 1, or ulong.MaxValue divided by 8. The
	/// comparison always takes the first branch, so the fallback of 1 is never returned.
	/// </summary>
	internal static unsafe ulong GetRadioListMaxSize(std.NativeBuffer* c)
	{
		ulong maxCount = 2305843009213693951uL;
		ulong result;
		if (0uL < maxCount)
		{
			result = maxCount;
		}
		else
		{
			result = 1uL;
		}
		return checked(unchecked(result));
	}

	internal static unsafe std.ServiceListHeader* GetListNodeHeaderSelf(std.ServiceListHeader* c, std.NativeSlot* other)
	{
		return c;
	}

	internal static unsafe ulong GetServiceListMaxSize(std.NativeSlot* c)
	{
		ulong maxCount = 2305843009213693951uL;
		ulong result;
		if (0uL < maxCount)
		{
			result = maxCount;
		}
		else
		{
			result = 1uL;
		}
		return checked(unchecked(result));
	}

	internal static unsafe std.DeviceListHeader* GetSetHeaderSelf(std.DeviceListHeader* c, std.NativeCell* other)
	{
		return c;
	}

	internal static unsafe ulong GetDeviceListMaxSize(std.NativeCell* c)
	{
		ulong maxCount = 2305843009213693951uL;
		ulong result;
		if (0uL < maxCount)
		{
			result = maxCount;
		}
		else
		{
			result = 1uL;
		}
		return checked(unchecked(result));
	}

	/// <summary>
	/// With an explicit nLength the conversion counts exactly that many UTF-16 units, and no
	/// terminator is added unless it falls within them, so nothing is subtracted.
	/// </summary>
	internal static unsafe int GetUtf8LengthOfChars(char* pszSource, int nLength)
	{
		return Module1.WideCharToMultiByte(Module1.GetDefaultAccessMask(), 0u, pszSource, nLength, null, 0, null, null);
	}

	internal static unsafe void ReleaseNodeChainStub(std.RadioBufferCore._Node* _Ptr)
	{
	}

	internal static unsafe void ReleaseListNodeStub(std.ServiceBufferCore._Node* _Ptr)
	{
	}

	internal static unsafe void ReleaseMapNodeStub(std.DeviceBufferCore._Node* _Ptr)
	{
	}

	internal static unsafe std.RadioValueAllocator* GetValueHolderSelf(std.RadioValueAllocator* c, std.NativeBuffer* other)
	{
		return c;
	}

	/// <summary>
	/// PlacementNew asks for 8 bytes at _Ptr and returns where the pointer goes. The copy happens
	/// only if that address is not null, and it copies the node address, not the node.
	/// </summary>
	internal static unsafe void CreateNodeCopy(std.RadioBufferCore._Node** _Ptr, std.RadioBufferCore._Node** _Val)
	{
		std.RadioBufferCore._Node** slot = (std.RadioBufferCore._Node**)Module1.PlacementNew(8UL, (void*)_Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	internal static unsafe void FreeNodeSlot(std.RadioBufferCore._Node** _Ptr)
	{
	}

	internal static unsafe std.ServiceValueAllocator* GetListValueHolderSelf(std.ServiceValueAllocator* c, std.NativeSlot* other)
	{
		return c;
	}

	/// <summary>
	/// Service form of the placement copy: a null slot skips the write.
	/// </summary>
	internal static unsafe void CreateListNodeCopy(std.ServiceBufferCore._Node** _Ptr, std.ServiceBufferCore._Node** _Val)
	{
		std.ServiceBufferCore._Node** slot = (std.ServiceBufferCore._Node**)Module1.PlacementNew(8UL, (void*)_Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	internal static unsafe void FreeListNodeSlot(std.ServiceBufferCore._Node** _Ptr)
	{
	}

	internal static unsafe std.DeviceValueAllocator* GetMapValueHolderSelf(std.DeviceValueAllocator* c, std.NativeCell* other)
	{
		return c;
	}

	/// <summary>
	/// Device form of the placement copy, with the same null check.
	/// </summary>
	internal static unsafe void CreateMapNodeCopy(std.DeviceBufferCore._Node** _Ptr, std.DeviceBufferCore._Node** _Val)
	{
		std.DeviceBufferCore._Node** slot = (std.DeviceBufferCore._Node**)Module1.PlacementNew(8UL, (void*)_Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	internal static unsafe void FreeMapNodeSlot(std.DeviceBufferCore._Node** _Ptr)
	{
	}

	internal static unsafe std.RadioNodeAllocator* GetNodeAllocatorSelf(std.RadioNodeAllocator* c, std.NativeBuffer* other)
	{
		return c;
	}

	/// <summary>
	/// Builds a radio pointer in place at _Ptr by copying *_Val; the pointed-to radio object is
	/// shared, not duplicated.
	/// </summary>
	internal static unsafe void CopyRadioSlot(dorlevia.Interop.CwclBluetoothRadio** _Ptr, dorlevia.Interop.CwclBluetoothRadio** _Val)
	{
		dorlevia.Interop.CwclBluetoothRadio** slot = (dorlevia.Interop.CwclBluetoothRadio**)Module1.PlacementNew(8UL, (void*)_Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	internal static unsafe std.ServiceNodeAllocator* GetListAllocatorSelf(std.ServiceNodeAllocator* c, std.NativeSlot* other)
	{
		return c;
	}

	/// <summary>
	/// Same placement copy for service pointers.
	/// </summary>
	internal static unsafe void CopyServiceSlot(dorlevia.Interop.CwclBluetoothService** _Ptr, dorlevia.Interop.CwclBluetoothService** _Val)
	{
		dorlevia.Interop.CwclBluetoothService** slot = (dorlevia.Interop.CwclBluetoothService**)Module1.PlacementNew(8UL, (void*)_Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	internal static unsafe std.DeviceNodeAllocator* GetMapAllocatorSelf(std.DeviceNodeAllocator* c, std.NativeCell* other)
	{
		return c;
	}

	/// <summary>
	/// Same placement copy for device pointers.
	/// </summary>
	internal static unsafe void CopyDeviceSlot(dorlevia.Interop.CwclBluetoothDevice** _Ptr, dorlevia.Interop.CwclBluetoothDevice** _Val)
	{
		dorlevia.Interop.CwclBluetoothDevice** slot = (dorlevia.Interop.CwclBluetoothDevice**)Module1.PlacementNew(8UL, (void*)_Ptr);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	/// <summary>
	/// Adds the two values only when the sum fits in an int. For non-negative tLeft: with tLeft =
	/// 2,147,483,600 and tRight = 100, the headroom int.MaxValue − tLeft is 47, which is less than
	/// 100. So the method returns the negative error code and leaves *ptResult unwritten; otherwise
	/// it stores the sum and returns 0.
	/// </summary>
	internal static unsafe int AddIntChecked(int* ptResult, int tLeft, int tRight)
	{
		int result;
		if (int.MaxValue - tLeft < tRight)
		{
			result = -2147024809;
		}
		else
		{
			*ptResult = tLeft + tRight;
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// _vscwprintf returns the number of wide characters the format would produce, not counting the
	/// terminator.
	/// </summary>
	internal static unsafe int GetFormattedLength(char* pszFormat, sbyte* args)
	{
		return Module1._vscwprintf(pszFormat, args);
	}

	/// <summary>
	/// nLength is the buffer size in wide characters including room for the terminator; vswprintf_s
	/// writes the terminating zero.
	/// </summary>
	internal static unsafe int FormatWideString(char* pszBuffer, ulong nLength, char* pszFormat, sbyte* args)
	{
		return Module1.vswprintf_s(pszBuffer, nLength, pszFormat, args);
	}

	/// <summary>
	/// Same -1 terminator rule as GetUtf8Length, in the other direction: the terminator counted by
	/// MultiByteToWideChar is subtracted.
	/// </summary>
	internal static unsafe int GetAnsiToWideLength(sbyte* pszSrc)
	{
		return Module1.MultiByteToWideChar(Module1.GetDefaultAccessMask(), 0u, pszSrc, -1, null, 0) - 1;
	}

	/// <summary>
	/// Converts narrow text into pszDest, limited to nDestLength wide characters, using the code
	/// page from GetDefaultAccessMask.
	/// </summary>
	internal static unsafe void ConvertAnsiToWide(char* pszDest, int nDestLength, sbyte* pszSrc, int nSrcLength)
	{
		Module1.MultiByteToWideChar(Module1.GetDefaultAccessMask(), 0u, pszSrc, nSrcLength, pszDest, nDestLength);
	}

	/// <summary>
	/// Rejects a null connection with dorleviaEInvalidArgument before anything is written. It then
	/// stores the connection pointer in the first field of the params object.
	/// </summary>
	internal static unsafe dorlevia.Interop.CwclCustomConnectionParams* BindCustomConnectionParams(dorlevia.Interop.CwclCustomConnectionParams* c, dorlevia.Interop.CwclCustomConnection* pConnection)
	{
		if (pConnection == null)
		{
			throw new dorlevia.dorleviaEInvalidArgument();
		}
		*(dorlevia.Interop.CwclCustomConnection**)c = pConnection;
		return c;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryReceiveBuffer(dorlevia.Interop.CwclCustomConnection* c, void* lpBuffer, uint dwSize)
	{
		return false;
	}

	/// <summary>
	/// The base component always handles the message first; only message 1037 then goes on to
	/// ProcessConnectionData, so that step sees state the base has already updated.
	/// </summary>
	internal static unsafe void HandleConnectionMessage(dorlevia.Interop.CwclCustomConnection* c, uint uMsg, ulong wParam, long lParam)
	{
		Module1.DispatchComponentMessage((dorlevia.Interop.CwclBaseComponent*)c, uMsg, wParam, lParam);
		if (uMsg == 1037u)
		{
			Module1.ProcessConnectionData((dorlevia.Interop.CwclCustomConnection*)c);
		}
	}

	/// <summary>
	/// Copies the six serial settings from rSource into c, one getter/setter pair each, in order 1
	/// to 6.
	/// </summary>
	internal static unsafe void CopySerialParamsFrom(dorlevia.Interop.CwclClientSerialParams* c, dorlevia.Interop.CwclClientSerialParams* rSource)
	{
		Module1.SetSerialSetting1(c, Module1.GetSerialSetting1(rSource));
		Module1.SetSerialSetting2(c, Module1.GetSerialSetting2(rSource));
		Module1.SetSerialSetting3(c, Module1.GetSerialSetting3(rSource));
		Module1.SetSerialSetting4(c, Module1.GetSerialSetting4(rSource));
		Module1.SetSerialSetting5(c, Module1.GetSerialSetting5(rSource));
		Module1.SetSerialSetting6(c, Module1.GetSerialSetting6(rSource));
	}

	/// <summary>
	/// Same six settings in the opposite direction, from c into rDest.
	/// </summary>
	internal static unsafe void CopySerialParamsTo(dorlevia.Interop.CwclClientSerialParams* c, dorlevia.Interop.CwclClientSerialParams* rDest)
	{
		Module1.SetSerialSetting1(rDest, Module1.GetSerialSetting1(c));
		Module1.SetSerialSetting2(rDest, Module1.GetSerialSetting2(c));
		Module1.SetSerialSetting3(rDest, Module1.GetSerialSetting3(c));
		Module1.SetSerialSetting4(rDest, Module1.GetSerialSetting4(c));
		Module1.SetSerialSetting5(rDest, Module1.GetSerialSetting5(c));
		Module1.SetSerialSetting6(rDest, Module1.GetSerialSetting6(c));
	}

	/// <summary>
	/// Thread procedure: a null parameter skips the work. In every case the thread exits with code
	/// 0, so the exit code does not show whether the client ran.
	/// </summary>
	internal static unsafe uint RunBluetoothClientThread(void* lpParam)
	{
		if (lpParam != null)
		{
			Module1.ExecuteBluetoothClient((dorlevia.Interop.CwclCustomClientConnection*)lpParam);
		}
		return 0u;
	}

	/// <summary>
	/// Same thread procedure shape for the IrDA client.
	/// </summary>
	internal static unsafe uint RunIrdaClientThread(void* lpParam)
	{
		if (lpParam != null)
		{
			Module1.ExecuteIrdaClient((dorlevia.Interop.CwclCustomClientConnection*)lpParam);
		}
		return 0u;
	}

	/// <summary>
	/// Same thread procedure shape for the serial client.
	/// </summary>
	internal static unsafe uint RunSerialClientThread(void* lpParam)
	{
		if (lpParam != null)
		{
			Module1.ExecuteSerialClient((dorlevia.Interop.CwclCustomClientConnection*)lpParam);
		}
		return 0u;
	}

	/// <summary>
	/// Same thread procedure shape for the custom client.
	/// </summary>
	internal static unsafe uint RunCustomClientThread(void* lpParam)
	{
		if (lpParam != null)
		{
			Module1.ExecuteCustomClient((dorlevia.Interop.CwclCustomClientConnection*)lpParam);
		}
		return 0u;
	}

	/// <summary>
	/// Same thread procedure shape for the TCP client.
	/// </summary>
	internal static unsafe uint RunTcpClientThread(void* lpParam)
	{
		if (lpParam != null)
		{
			Module1.ExecuteTcpClient((dorlevia.Interop.CwclCustomClientConnection*)lpParam);
		}
		return 0u;
	}

	/// <summary>
	/// Same thread procedure shape for the Bluetooth LE client.
	/// </summary>
	internal static unsafe uint RunBluetoothLeClientThread(void* lpParam)
	{
		if (lpParam != null)
		{
			Module1.ExecuteBluetoothLeClient((dorlevia.Interop.CwclCustomClientConnection*)lpParam);
		}
		return 0u;
	}

	/// <summary>
	/// Always destroys the params first. Bit 1 of flags then decides whether the memory is freed as
	/// well, and the same address is returned either way.
	/// </summary>
	internal static unsafe void* DisposeIrDAClientParams(dorlevia.Interop.CwclClientIrDAParams* c, uint flags)
	{
		Module1.DestroyIrDAClientParams((dorlevia.Interop.CwclClientIrDAParams*)c);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(c);
		}
		return c;
	}

	internal static unsafe void CloseCustomClientConnection(dorlevia.Interop.CwclCustomClientConnection* c)
	{
		Module1.CloseCustomConnection((dorlevia.Interop.CwclCustomConnection*)c);
	}

	internal static unsafe void DisposeCustomClientConnection(dorlevia.Interop.CwclCustomClientConnection* c)
	{
		Module1.CloseCustomConnection((dorlevia.Interop.CwclCustomConnection*)c);
	}

	/// <summary>
	/// Closes the base connection first and then stops the client thread.
	/// </summary>
	internal static unsafe void ShutdownCustomClientConnection(dorlevia.Interop.CwclCustomClientConnection* c)
	{
		Module1.CloseCustomConnection((dorlevia.Interop.CwclCustomConnection*)c);
		Module1.StopClientThread((dorlevia.Interop.CwclCustomClientConnection*)c);
	}

	/// <summary>
	/// Reverse order: terminates the client connection first, then closes the base connection.
	/// </summary>
	internal static unsafe void ReleaseCustomClientConnection(dorlevia.Interop.CwclCustomClientConnection* c)
	{
		Module1.TerminateClientConnection((dorlevia.Interop.CwclCustomClientConnection*)c);
		Module1.CloseCustomConnection((dorlevia.Interop.CwclCustomConnection*)c);
	}

	/// <summary>
	/// Accepts only the three listed transports and returns without changing c; any other value
	/// raises dorleviaEInvalidTransport.
	/// </summary>
	internal static unsafe void SetTransport(dorlevia.Interop.CwclCustomClientConnection* c, dorlevia.dorleviaTransport Value)
	{
		switch (Value)
		{
		case dorlevia.dorleviaTransport.trBluetooth:
		case dorlevia.dorleviaTransport.trIrDA:
		case dorlevia.dorleviaTransport.trSerial:
			return;
		}
		throw new dorlevia.dorleviaEInvalidTransport();
	}

	internal static unsafe int ReadClientBuffer(dorlevia.Interop.CwclCustomClientConnection* c, void* lpBuffer, uint dwSize)
	{
		return Module1.ReadClientData((dorlevia.Interop.CwclCustomClientConnection*)c, (void*)lpBuffer, dwSize);
	}

	internal static unsafe int ReadClientBufferAsync(dorlevia.Interop.CwclCustomClientConnection* c, void* lpBuffer, uint dwSize)
	{
		return Module1.ReadClientData((dorlevia.Interop.CwclCustomClientConnection*)c, (void*)lpBuffer, dwSize);
	}

	internal static unsafe void PostClientErrorMessage(dorlevia.Interop.CwclCustomClientConnection* c, int iError)
	{
		// PostMessageW queues message 1036 to the component's window and returns without waiting.
		// The error is sign-extended into wParam, so a negative code arrives as a large unsigned
		// value that the receiver must cast back.
		Module1.PostMessageW(Module1.GetComponentWindow((dorlevia.Interop.CwclBaseComponent*)c), 1036u, (ulong)iError, 0L);
	}

	/// <summary>
	/// Returns the buffer settings of the base connection that the client derives from.
	/// </summary>
	internal static unsafe dorlevia.Interop.CwclBuffers* GetClientBuffers(dorlevia.Interop.CwclCustomClientConnection* c)
	{
		return Module1.GetConnectionBuffers((dorlevia.Interop.CwclCustomConnection*)c);
	}

	/// <summary>
	/// Replaces the base connection's buffer settings with rBuffers.
	/// </summary>
	internal static unsafe void SetClientBuffers(dorlevia.Interop.CwclCustomClientConnection* c, dorlevia.Interop.CwclBuffers* rBuffers)
	{
		Module1.SetConnectionBuffers((dorlevia.Interop.CwclCustomConnection*)c, (dorlevia.Interop.CwclBuffers*)rBuffers);
	}

	/// <summary>
	/// A plain client closes through the shared client-connection close routine.
	/// </summary>
	internal static unsafe void CloseClient(dorlevia.Interop.CwclClient* c)
	{
		Module1.CloseClientConnection((dorlevia.Interop.CwclCustomClientConnection*)c);
	}

	/// <summary>
	/// Reads into lpBuffer through the shared client-connection receive routine, up to dwSize
	/// bytes.
	/// </summary>
	internal static unsafe int ReceiveClientData(dorlevia.Interop.CwclClient* c, void* lpBuffer, uint dwSize)
	{
		return Module1.ReceiveClientConnectionData((dorlevia.Interop.CwclCustomClientConnection*)c, (void*)lpBuffer, dwSize);
	}

	internal static unsafe int GetClientSerialPortBit(dorlevia.Interop.CwclClient* c, dorlevia.dorleviaSerialPortBit Bit)
	{
		return Module1.GetConnectionSerialPortBit((dorlevia.Interop.CwclCustomClientConnection*)c, Bit);
	}

	/// <summary>
	/// The synchronous client uses the same close routine as the plain client.
	/// </summary>
	internal static unsafe void CloseCustomSyncClient(dorlevia.Interop.CwclCustomSyncClient* c)
	{
		Module1.CloseClientConnection((dorlevia.Interop.CwclCustomClientConnection*)c);
	}

	/// <summary>
	/// Disposes the client connection first, then the sync client's own events.
	/// </summary>
	internal static unsafe void DisposeCustomSyncClient(dorlevia.Interop.CwclCustomSyncClient* c)
	{
		Module1.DisposeClientConnection((dorlevia.Interop.CwclCustomClientConnection*)c);
		Module1.DisposeSyncClientEvents((dorlevia.Interop.CwclCustomSyncClient*)c);
	}

	internal static unsafe int GetSyncSerialPortBit(dorlevia.Interop.CwclCustomSyncClient* c, dorlevia.dorleviaSerialPortBit Bit)
	{
		return Module1.GetConnectionSerialPortBit((dorlevia.Interop.CwclCustomClientConnection*)c, Bit);
	}

	/// <summary>
	/// Closes a sync client by going through the custom sync client close.
	/// </summary>
	internal static unsafe void CloseSyncClient(dorlevia.Interop.CwclSyncClient* c)
	{
		Module1.CloseCustomSyncClient((dorlevia.Interop.CwclCustomSyncClient*)c);
	}

	internal static unsafe int ReceiveSyncClientData(dorlevia.Interop.CwclSyncClient* c, void* lpBuffer, uint dwSize)
	{
		return Module1.ReceiveClientConnectionData((dorlevia.Interop.CwclCustomClientConnection*)c, (void*)lpBuffer, dwSize);
	}

	/// <summary>
	/// Waits up to dwTimeout for data. rdwSize is passed by pointer, so the callee can report the
	/// size actually received.
	/// </summary>
	internal static unsafe int ReceiveSyncClientWithTimeout(dorlevia.Interop.CwclSyncClient* c, void* lpBuffer, uint* rdwSize, uint dwTimeout)
	{
		return Module1.WaitSyncClientData((dorlevia.Interop.CwclCustomSyncClient*)c, (void*)lpBuffer, (uint*)rdwSize, dwTimeout);
	}

	/// <summary>
	/// Reports whether the sync client is active, as decided by IsSyncClientActive.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSyncClientConnected(dorlevia.Interop.CwclSyncClient* c)
	{
		return Module1.IsSyncClientActive((dorlevia.Interop.CwclCustomSyncClient*)c);
	}

	internal static unsafe uint GetSyncClientError(dorlevia.Interop.CwclSyncClient* c)
	{
		// Returns the last error recorded for the sync client.
		return Module1.GetSyncClientLastError((dorlevia.Interop.CwclCustomSyncClient*)c);
	}

	/// <summary>
	/// Converts narrow text into the wide string at c. A null source, an empty source or a failed
	/// length query (-1) all empty the string; otherwise the buffer is sized, filled and then its
	/// length is set.
	/// </summary>
	internal static unsafe ATL.NativeValue* AssignAnsiText(ATL.NativeValue* c, sbyte* pszSrc)
	{
		int sourceLength = (pszSrc != null) ? Module1.GetAnsiToWideLength(pszSrc) : 0;
		int length = sourceLength;
		ATL.NativeValue* result;
		if (length > 0)
		{
			char* destBuff = Module1.GetBufferSetLength((ATL.AtlStringBase*)c, length);
			Module1.ConvertAnsiToWide(destBuff, length, pszSrc, -1);
			Module1.SetLength((ATL.AtlStringBase*)c, length);
		}
		else
		{
			Module1.EmptyString((ATL.AtlStringBase*)c);
		}
		result = c;
		return result;
	}

	/// <summary>
	/// Formats into the wide string at c in three steps: measure, size the buffer, write, then fix
	/// the length.
	/// </summary>
	internal static unsafe void FormatStringText(ATL.NativeValue* c, char* pszFormat, sbyte* args)
	{
		// A null format raises an HRESULT error before any length query runs.
		if (pszFormat == null)
		{
			Module1.ThrowHResult(-2147024809);
		}
		int length = Module1.GetFormattedLength(pszFormat, args);
		char* destBuff = Module1.GetBufferSetLength((ATL.AtlStringBase*)c, length);
		// The buffer size passed is length + 1 so the terminator fits. For example, "%d" with 42
		// measures 2, so 3 wide characters are offered.
		Module1.FormatWideString(destBuff, (ulong)checked((long)unchecked(length + 1)), pszFormat, args);
		Module1.SetLength((ATL.AtlStringBase*)c, length);
	}

	/// <summary>
	/// Forwards the message to DispatchMessageW and returns its result.
	/// </summary>
	internal static unsafe long DispatchMessage(tagMSG* lpMsg)
	{
		return Module1.DispatchMessageW(lpMsg);
	}

	/// <summary>
	/// Returns the first occurrence of chMatch in pszBlock, as wcschr does.
	/// </summary>
	internal static unsafe char* FindWideChar(char* pszBlock, [MarshalAs(UnmanagedType.U2)] char chMatch)
	{
		return Module1.wcschr(pszBlock, chMatch);
	}

	/// <summary>
	/// Releases every registered component through ReleaseAllComponents.
	/// </summary>
	internal static void ShutdownComponents()
	{
		Module1.ReleaseAllComponents();
	}

	/// <summary>
	/// Copy assignment: c ends up sharing strSrc's string data instead of copying characters.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.NativeHandle* AssignStringValue(ATL.NativeHandle* c, ATL.NativeHandle* strSrc)
	{
		Module1.ShareStringData((ATL.ComStringRefBase*)c, (ATL.ComStringRefBase*)strSrc);
		return c;
	}

	/// <summary>
	/// Clears the handle-set iterator to a null node.
	/// </summary>
	internal static unsafe std.HandleSet.HandleIterator* ResetSetIterator(std.HandleSet.HandleIterator* c)
	{
		Module1.ClearSetIteratorNode((std.HandleSet.HandleIteratorBase*)c);
		return c;
	}

	internal static unsafe HWND__** GetSetIteratorHandle(std.HandleSet.HandleIterator* c)
	{
		return Module1.GetSetIteratorHandle((std.HandleSet.HandleIteratorBase*)c);
	}

	/// <summary>
	/// Negation of SetIteratorEquals, which compares the two stored node addresses.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetIteratorNotEquals(std.HandleSet.HandleIteratorBase* c, std.HandleSet.HandleIteratorBase* _Right)
	{
		return !Module1.SetIteratorEquals((std.HandleSet.HandleIteratorBase*)c, (std.HandleSet.HandleIteratorBase*)_Right);
	}

	/// <summary>
	/// Releases the handle set one layer at a time: header, then map, then buffer core, then leaf.
	/// </summary>
	internal static unsafe void ReleaseSetNodeHeader(std.HandleTreeHeader* c)
	{
		Module1.ReleaseSetNodeMap((std.HandleTreeMap*)c);
	}

	internal static unsafe void ReleaseSetNodeMap(std.HandleTreeMap* c)
	{
		Module1.ReleaseSetNodeList((std.HandleBufferCore*)c);
	}

	internal static unsafe void ReleaseSetNodeList(std.HandleBufferCore* c)
	{
		Module1.ReleaseSetNodeStub((std.HandleBufferLeaf*)c);
	}

	internal static unsafe ATL.NativeHandle* AssignAnsiString(ATL.NativeHandle* c, sbyte* pszSrc)
	{
		Module1.AssignAnsiBytes((ATL.ComStringRefBase*)c, pszSrc);
		return c;
	}

	/// <summary>
	/// Finds strSrc's header, obtains a cloned reference from CloneStringData and points c at it.
	/// c's previous data is not released here.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.ComStringRefBase* ShareStringData(ATL.ComStringRefBase* c, ATL.ComStringRefBase* strSrc)
	{
		ATL.CStringData* srcData = Module1.GetStringData((ATL.ComStringRefBase*)strSrc);
		Module1.AttachStringData((ATL.ComStringRefBase*)c, Module1.CloneStringData((ATL.CStringData*)srcData));
		return c;
	}

	internal static unsafe int GetSafeAnsiLength(sbyte* psz, ulong sizeInXChar)
	{
		int result;
		if (psz == null)
		{
			result = 0;
		}
		else
		{
			// strnlen never reads past sizeInXChar bytes; the checked cast throws
			// OverflowException if the count exceeds int.MaxValue.
			result = checked((int)Module1.strnlen(psz, sizeInXChar));
		}
		return result;
	}

	/// <summary>
	/// The handle node's first field is its next link, the same layout the other node pointer casts
	/// assume.
	/// </summary>
	internal static unsafe std.HandleBufferCore._Node** AsSetNodePointer(std.HandleBufferCore._Node* _Pnode)
	{
		return (std.HandleBufferCore._Node**)_Pnode;
	}

	internal static unsafe void ReleaseSetNodeStub(std.HandleBufferLeaf* c)
	{
	}

	internal static unsafe std.NativeRef* GetSetHeaderSelf(std.NativeRef* c)
	{
		return c;
	}

	[SpecialName]
	internal static unsafe std.NativeRef* AssignSetHeader(std.NativeRef* c, std.NativeRef* other)
	{
		return c;
	}

	internal static unsafe std.HandleSet.HandleIterator* SetSetIteratorNode(std.HandleSet.HandleIterator* c, std.HandleBufferCore._Node* _Pnode)
	{
		Module1.SetSetIteratorValue((std.HandleSet.HandleIteratorBase*)c, _Pnode);
		return c;
	}

	internal static unsafe std.HandleSet.HandleIterator* ClearSetIterator(std.HandleSet.HandleIterator* c)
	{
		Module1.AdvanceSetIterator((std.HandleSet.HandleIteratorBase*)c);
		return c;
	}

	internal static unsafe std.HandleSet.HandleIteratorBase* ClearSetIteratorNode(std.HandleSet.HandleIteratorBase* c)
	{
		*(long*)c = 0L;
		return c;
	}

	internal static unsafe HWND__** GetSetIteratorHandle(std.HandleSet.HandleIteratorBase* c)
	{
		return Module1.GetHandleNodeValue(*(std.HandleBufferCore._Node**)c);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetIteratorEquals(std.HandleSet.HandleIteratorBase* c, std.HandleSet.HandleIteratorBase* _Right)
	{
		return *(long*)c == *(long*)_Right;
	}

	/// <summary>
	/// Assigns narrow text through AssignAnsiCString and returns c for chaining.
	/// </summary>
	internal static unsafe ATL.ComStringRefBase* AssignAnsiBytes(ATL.ComStringRefBase* c, sbyte* pszSrc)
	{
		Module1.AssignAnsiCString((ATL.ComStringRefBase*)c, pszSrc);
		return c;
	}

	/// <summary>
	/// Frees the handle node block with delete; the count argument is not used.
	/// </summary>
	internal static unsafe void DeallocateSetNode(std.HandleNodeAllocator* c, std.HandleBufferCore._Node* _Ptr, ulong count)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Requests _Count handle nodes from AllocateHandleNodeArray.
	/// </summary>
	internal static unsafe std.HandleBufferCore._Node* AllocateSetNodes(std.HandleNodeAllocator* c, ulong _Count)
	{
		checked
		{
			return Module1.AllocateHandleNodeArray(_Count, 0L);
		}
	}

	/// <summary>
	/// Forwards the node to ReleaseListNode; the allocator argument c is not used.
	/// </summary>
	internal static unsafe void FreeSetNode(std.HandleNodeAllocator* c, std.HandleBufferCore._Node* _Ptr)
	{
		Module1.ReleaseListNode(_Ptr);
	}

	/// <summary>
	/// Constructs the handle node pointer at _Ptr from _Val through AllocateListNode.
	/// </summary>
	internal static unsafe void ConstructSetNodeValue(std.HandleValueAllocator* c, std.HandleBufferCore._Node** _Ptr, std.HandleBufferCore._Node** _Val)
	{
		Module1.AllocateListNode(_Ptr, _Val);
	}

	internal static unsafe void DestroySetNodeValue(std.HandleValueAllocator* c, std.HandleBufferCore._Node** _Ptr)
	{
		Module1.FreeListNodeHead(_Ptr);
	}

	/// <summary>
	/// Stores _Pnode as the current node of the handle-set iterator.
	/// </summary>
	internal static unsafe std.HandleSet.HandleIteratorBase* SetSetIteratorValue(std.HandleSet.HandleIteratorBase* c, std.HandleBufferCore._Node* _Pnode)
	{
		*(std.HandleBufferCore._Node**)c = _Pnode;
		return c;
	}

	/// <summary>
	/// Follows the current handle node's first field to the next node, as the list iterators do.
	/// </summary>
	internal static unsafe std.HandleSet.HandleIteratorBase* AdvanceSetIterator(std.HandleSet.HandleIteratorBase* c)
	{
		*(std.HandleBufferCore._Node**)c = *Module1.AsSetNodePointer(*(std.HandleBufferCore._Node**)c);
		return c;
	}

	internal static unsafe std.HandleBufferCore._Node* GetSetIteratorNode(std.HandleSet.HandleIteratorBase* c)
	{
		return *(std.HandleBufferCore._Node**)c;
	}

	internal static unsafe void AssignAnsiCString(ATL.ComStringRefBase* c, sbyte* pszSrc)
	{
		// The length comes from GetAnsiStringLength, so a null source is passed on with length 0.
		Module1.AssignAnsiCString((ATL.ComStringRefBase*)c, (sbyte*)pszSrc, Module1.GetAnsiStringLength((sbyte*)pszSrc));
	}

	/// <summary>
	/// Places the window handle at _Val into the slot at _Ptr through AllocateHandleNode.
	/// </summary>
	internal static unsafe void CopySetHandle(std.NativeRef* c, HWND__** _Ptr, HWND__** _Val)
	{
		Module1.AllocateHandleNode(_Ptr, _Val);
	}

	/// <summary>
	/// A null pointer gives 0 instead of calling strlen; a length above int.MaxValue throws
	/// OverflowException from the checked cast.
	/// </summary>
	internal static unsafe int GetAnsiStringLength(sbyte* psz)
	{
		int result;
		if (psz == null)
		{
			result = 0;
		}
		else
		{
			result = checked((int)Module1.strlen(psz));
		}
		return result;
	}

	internal static unsafe std.HandleBufferLeaf* GetSetNodeAllocatorSelf(std.HandleBufferLeaf* c, std.NativeRef* other)
	{
		return c;
	}
}
