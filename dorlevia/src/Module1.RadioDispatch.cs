/*
 * Translates native numeric error codes into the library's DORLEVIA_E_* results and routes radio
 * queries and commands to one of four per-API implementations. The leading field of a
 * CwclBluetoothRadio holds the selected dorleviaBluetoothAPI. Each dispatcher reads that field and
 * checks it with GetBluetoothStatusCode. Only on success does it switch to the matching
 * implementation, and any value outside the four cases gives DORLEVIA_E_UNKNOWN_BLUETOOTH_API. The
 * remaining helpers treat an iterator as a single stored node pointer that moves along a chain of
 * connection nodes by following each node's first field.
 */
using System;
using System.Runtime.InteropServices;
using dorlevia;
using dorlevia.Interop;

internal partial class Module1
{
	/// <summary>
	/// Collapses many native codes into a smaller set of results, so several inputs share one
	/// result; for example 774, 775 and 1031 all give DORLEVIA_E_OUT_OF_MEMORY. A caller that needs
	/// to tell apart two codes in the same group cannot do so after this mapping.
	/// </summary>
	internal static int ConvertErrorCode(uint _dwErr)
	{
		int num;
		switch (_dwErr)
		{
		// Zero is the only input that maps to DORLEVIA_E_SUCCESS.
		case 0u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
			break;
		case 1037u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_OUT_OF_RESOURCE;
			break;
		case 776u:
		case 1041u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
			break;
		case 772u:
		case 773u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_INVALID_ARGUMENT;
			break;
		case 774u:
		case 775u:
		case 1031u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_OUT_OF_MEMORY;
			break;
		case 771u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_BLUETOOTH_API_NOT_AVAILABLE;
			break;
		case 1029u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_AUTHENTICATION_FAILED;
			break;
		case 1043u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_CANCELLED_BY_USER;
			break;
		case 1030u:
		case 1038u:
		case 1039u:
		case 1048u:
		case 1061u:
		case 1062u:
		case 1065u:
		case 2050u:
		case 2051u:
		case 2053u:
		case 2056u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_ACCESS_DENIED;
			break;
		case 1026u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_NOT_CONNECTED;
			break;
		case 192u:
		case 2302u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_CONNECTION_ACTIVE;
			break;
		case 778u:
		case 1035u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_CONNECTION_EXISTS;
			break;
		case 1032u:
		case 1040u:
		case 1058u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_TIMEOUT;
			break;
		case 193u:
		case 769u:
		case 2049u:
		case 2058u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_SERVICE_NOT_FOUND;
			break;
		case 1033u:
		case 1034u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_UNABLE_CONNECT;
			break;
		case 1044u:
		case 1045u:
		case 1051u:
		case 1052u:
		case 1053u:
		case 2303u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_CONNECTION_REJECTED;
			break;
		case 1047u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_CONNECTION_TERMINATED;
			break;
		case 1050u:
		case 2054u:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_REMOTE_FEATURE_NOT_SUPPORTED;
			break;
		// Any code without a case lands here, for example 1036, which sits between listed values
		// yet has no case and so yields DORLEVIA_E_INTERNAL. To report a more specific result for
		// a code, add a case for it above.
		default:
			num = dorlevia.dorleviaErrors.DORLEVIA_E_INTERNAL;
			break;
		}
		return num;
	}

	/// <summary>
	/// Reinterprets _Str2 as an AtlStringBase to get its character buffer, then compares _Str1
	/// against it. The strings count as equal only when the comparison returns exactly 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreStringsEqual(NativeValue* _Str1, NativeValue* _Str2)
	{
		return CompareStringWithPsz(_Str1, GetStringBuffer((AtlStringBase*)_Str2)) == 0;
	}

	/// <summary>
	/// Nulls the iterator's stored node pointer in place and returns the same iterator. After this,
	/// IsEqualPointer matches it against any other zeroed iterator.
	/// </summary>
	internal static unsafe std.ConnectionList.Iterator* ResetHead(std.ConnectionList.Iterator* _Result)
	{
		ZeroPointer((std.ConnectionList.ConstIterator*)_Result);
		return _Result;
	}

	/// <summary>
	/// Reinterprets the mutable iterator as a ConstIterator and forwards it, so both kinds share
	/// the single lookup in GetBucketPointer.
	/// </summary>
	internal static unsafe CwclBlueSoleilConnection** GetHeadPointer(std.ConnectionList.Iterator* c)
	{
		return GetBucketPointer((std.ConnectionList.ConstIterator*)c);
	}

	/// <summary>
	/// True when the two iterators hold different node addresses. Only the addresses are compared,
	/// never the node contents.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqualPointer(std.ConnectionList.ConstIterator* _Left, std.ConnectionList.ConstIterator* _Right)
	{
		return !IsEqualPointer(_Left, _Right);
	}

	/// <summary>
	/// Forwards through DestroyNodeChain and DestroyHeadNode to DestroyProxy, whose body is empty.
	/// The whole chain therefore ends in no work being done.
	/// </summary>
	internal static unsafe void DestroyMap(std.ListStorage* _Al)
	{
		DestroyNodeChain((std.ListBuffer*)_Al);
	}

	internal static unsafe void DestroyNodeChain(std.ListBuffer* _Al)
	{
		DestroyHeadNode((std.ListValue*)_Al);
	}

	internal static unsafe void DestroyHeadNode(std.ListValue* _Al)
	{
		DestroyProxy((std.ContainerProxy*)_Al);
	}

	/// <summary>
	/// Reinterprets a node's address as a pointer to its first pointer-sized field. AdvancePointer
	/// reads that field as the link to the next node, so the link must stay at offset zero of the
	/// node.
	/// </summary>
	internal static unsafe std.ListValue._Node** GetNodeReference(std.ListValue._Node* _Pnode)
	{
		return (std.ListValue._Node**)_Pnode;
	}

	internal static unsafe void DestroyProxy(std.ContainerProxy* _Al)
	{
	}

	/// <summary>
	/// Returns its argument unchanged; no allocator state is read or copied.
	/// </summary>
	internal static unsafe BlueSoleilConnectionAllocator* GetAllocator(BlueSoleilConnectionAllocator* _Move)
	{
		return _Move;
	}

	/// <summary>
	/// Returns _Move and ignores _Copy, so the two allocators are not made to share any state.
	/// </summary>
	internal static unsafe BlueSoleilConnectionAllocator* CopyAllocator(BlueSoleilConnectionAllocator* _Move, BlueSoleilConnectionAllocator* _Copy)
	{
		return _Move;
	}

	/// <summary>
	/// Ignores both _Al and _Count and releases only _Ptr through delete. A caller that passes a
	/// count above 1 still gets a single delete.
	/// </summary>
	internal static unsafe void DeallocateNodeSized(std.NodeAllocator* _Al, std.ListValue._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// DestroyNode has an empty body, so this call changes nothing. DeallocateNodeSized is the path
	/// that actually calls delete.
	/// </summary>
	internal static unsafe void DeallocateNode(std.NodeAllocator* _Al, std.ListValue._Node* _Ptr)
	{
		DestroyNode(_Ptr);
	}

	/// <summary>
	/// Stores _Pnode into the iterator through SetPointer and returns the same iterator, so calls
	/// can be chained.
	/// </summary>
	internal static unsafe std.ConnectionList.Iterator* SetHead(std.ConnectionList.Iterator* _Result, std.ListValue._Node* _Pnode)
	{
		SetPointer((std.ConnectionList.ConstIterator*)_Result, _Pnode);
		return _Result;
	}

	/// <summary>
	/// Moves the iterator one node forward in place and returns it. The move itself is done by
	/// AdvancePointer.
	/// </summary>
	internal static unsafe std.ConnectionList.Iterator* AdvanceHead(std.ConnectionList.Iterator* c)
	{
		AdvancePointer((std.ConnectionList.ConstIterator*)c);
		return c;
	}

	/// <summary>
	/// Writes a pointer-sized zero at the start of the iterator, which is the only part of it these
	/// helpers ever read.
	/// </summary>
	internal static unsafe std.ConnectionList.ConstIterator* ZeroPointer(std.ConnectionList.ConstIterator* _Result)
	{
		*(IntPtr*)_Result = default(IntPtr);
		return _Result;
	}

	/// <summary>
	/// Reads the stored node address as a 64-bit integer and hands that value to GetNodeConnection.
	/// </summary>
	internal static unsafe CwclBlueSoleilConnection** GetBucketPointer(std.ConnectionList.ConstIterator* _Array_iter)
	{
		return GetNodeConnection(*(long*)_Array_iter);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqualPointer(std.ConnectionList.ConstIterator* _Left, std.ConnectionList.ConstIterator* _Right)
	{
		// Compares the raw stored addresses. Two iterators that are both null compare equal.
		return *(IntPtr*)_Left == *(IntPtr*)_Right;
	}

	internal static unsafe std.ListValue._Node* GetPointer(std.ConnectionList.ConstIterator* _Iter)
	{
		return *(std.ListValue._Node**)_Iter;
	}

	/// <summary>
	/// Passes the requested count together with a null pointer to AllocateNodeMemory, and returns
	/// whatever node pointer that call produces.
	/// </summary>
	internal static unsafe std.ListValue._Node* AllocateNodes(std.NodeAllocator* _Al, ulong _Count)
	{
		std.ListValue._Node* ptr = null;
		return AllocateNodeMemory(_Count, ptr);
	}

	/// <summary>
	/// Ignores the allocator and builds a node-pointer slot at _Ptr that holds the value found at
	/// *_Val.
	/// </summary>
	internal static unsafe void ConstructNodePair(std.NodePointerAllocator* _Al, std.ListValue._Node** _Ptr, std.ListValue._Node** _Val)
	{
		AllocateNodeStorage(_Ptr, _Val);
	}

	/// <summary>
	/// Forwards to FreeNodeStorage, which has an empty body, so the slot is left as it was.
	/// </summary>
	internal static unsafe void DestroyNodePair(std.NodePointerAllocator* _Al, std.ListValue._Node** _Ptr)
	{
		FreeNodeStorage(_Ptr);
	}

	internal static unsafe std.ConnectionList.ConstIterator* SetPointer(std.ConnectionList.ConstIterator* _Result, std.ListValue._Node* _Pnode)
	{
		*(std.ListValue._Node**)_Result = _Pnode;
		return _Result;
	}

	/// <summary>
	/// Replaces the stored node with the value in that node's first field. The iterator must point
	/// at a real node, because a null iterator would be dereferenced here.
	/// </summary>
	internal static unsafe std.ConnectionList.ConstIterator* AdvancePointer(std.ConnectionList.ConstIterator* c)
	{
		*(std.ListValue._Node**)c = *GetNodeReference(*(std.ListValue._Node**)c);
		return c;
	}

	/// <summary>
	/// Ignores the allocator and builds a connection-pointer slot at _Ptr that holds the value
	/// found at *_Val.
	/// </summary>
	internal static unsafe void ConstructBucket(BlueSoleilConnectionAllocator* _Al, CwclBlueSoleilConnection** _Ptr, CwclBlueSoleilConnection** _Val)
	{
		AllocateBucketStorage(_Ptr, _Val);
	}

	/// <summary>
	/// Returns _Al unchanged and ignores the source allocator.
	/// </summary>
	internal static unsafe std.ContainerProxy* GetProxyFromAllocator(std.ContainerProxy* _Al, BlueSoleilConnectionAllocator* _Right)
	{
		return _Al;
	}

	/// <summary>
	/// The shift by 3 is the same as dividing by 8, giving 2305843009213693951. That value is
	/// greater than zero, so this is the value the method returns.
	/// </summary>
	internal static unsafe ulong GetMaxSize(BlueSoleilConnectionAllocator* _Al)
	{
		ulong num = ulong.MaxValue >> 3;
		ulong num2;
		if (0ul < num)
		{
			num2 = num;
		}
		else
		{
			num2 = 1ul;
		}
		return num2;
	}

	internal static unsafe void DestroyNode(std.ListValue._Node* _Ptr)
	{
	}

	/// <summary>
	/// Returns _Al unchanged and ignores _Right.
	/// </summary>
	internal static unsafe std.NodePointerAllocator* GetAllocatorReference(std.NodePointerAllocator* _Al, BlueSoleilConnectionAllocator* _Right)
	{
		return _Al;
	}

	/// <summary>
	/// Asks PlacementNew for an 8-byte slot at _Ptr. Only when the result is non-null is the
	/// pointer value read from *_Val copied into the slot, so on a null result the slot is left
	/// unwritten.
	/// </summary>
	internal static unsafe void AllocateNodeStorage(std.ListValue._Node** _Ptr, std.ListValue._Node** _Val)
	{
		std.ListValue._Node** ptr = (std.ListValue._Node**)PlacementNew(8ul, (void*)_Ptr);
		if (ptr != null)
		{
			*(IntPtr*)ptr = *(IntPtr*)_Val;
		}
	}

	internal static unsafe void FreeNodeStorage(std.ListValue._Node** _Ptr)
	{
	}

	/// <summary>
	/// Returns _Al unchanged and ignores _Right.
	/// </summary>
	internal static unsafe std.NodeAllocator* GetHeapAllocator(std.NodeAllocator* _Al, BlueSoleilConnectionAllocator* _Right)
	{
		return _Al;
	}

	/// <summary>
	/// Follows the same pattern as AllocateNodeStorage but for connection pointers. It requests an
	/// 8-byte slot at _Ptr and copies *_Val into it only when PlacementNew returns non-null.
	/// </summary>
	internal static unsafe void AllocateBucketStorage(CwclBlueSoleilConnection** _Ptr, CwclBlueSoleilConnection** _Val)
	{
		CwclBlueSoleilConnection** ptr = (CwclBlueSoleilConnection**)PlacementNew(8ul, (void*)_Ptr);
		if (ptr != null)
		{
			*(IntPtr*)ptr = *(IntPtr*)_Val;
		}
	}

	internal static uint GetDefaultAccessMask()
	{
		return 3u;
	}

	/// <summary>
	/// Uses the C library wcsstr on two null-terminated wide strings. It returns a pointer to the
	/// first occurrence of pszMatch inside pszBlock, or null when there is none.
	/// </summary>
	internal static unsafe char* FindSubstring(char* pszBlock, char* pszMatch)
	{
		return wcsstr(pszBlock, pszMatch);
	}

	/// <summary>
	/// Reads the radio's leading field as the API selector that every dispatcher below switches on.
	/// </summary>
	internal static unsafe dorleviaBluetoothAPI GetRadioApi(CwclBluetoothRadio* c)
	{
		return *(dorleviaBluetoothAPI*)c;
	}

	/// <summary>
	/// Skips the write when both pointers refer to the same radio, and also when the two radios
	/// already hold the same API value.
	/// </summary>
	internal static unsafe void SetRadioApiIfDifferent(CwclBluetoothRadio* c, CwclBluetoothRadio* rRadio)
	{
		if ((IntPtr)rRadio != (IntPtr)c && GetRadioApi(rRadio) != *(dorleviaBluetoothAPI*)c)
		{
			SetRadioApi(c, GetRadioApi(rRadio));
		}
	}

	/// <summary>
	/// Overwrites the radio's leading field. Every later dispatcher call on this radio then routes
	/// by the new value.
	/// </summary>
	internal static unsafe void SetRadioApi(CwclBluetoothRadio* c, dorleviaBluetoothAPI API)
	{
		*(dorleviaBluetoothAPI*)c = API;
	}

	/// <summary>
	/// Writes a 32-bit zero over the same leading field that GetRadioApi reads, and returns the
	/// radio.
	/// </summary>
	internal static unsafe CwclBluetoothRadio* ResetRadioApi(CwclBluetoothRadio* c)
	{
		*(int*)c = 0;
		return c;
	}

	/// <summary>
	/// Stops early and passes on the GetBluetoothStatusCode result if it is not success. Otherwise
	/// the stored API picks the implementation; for example bapiBTH leads to GetRadioNameBth.
	/// </summary>
	internal static unsafe int GetRadioName(CwclBluetoothRadio* c, NativeValue* sValue)
	{
		int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
		if (num == dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			switch (*(dorleviaBluetoothAPI*)c)
			{
			case dorleviaBluetoothAPI.bapiPreWin10:
				num = GetRadioNamePreWin10(c, sValue);
				break;
			case dorleviaBluetoothAPI.bapiWin10:
				num = GetRadioNameWin10(c, sValue);
				break;
			case dorleviaBluetoothAPI.bapiBlueSoleil:
				num = GetRadioNameBlueSoleil(c, sValue);
				break;
			case dorleviaBluetoothAPI.bapiBTH:
				num = GetRadioNameBth(c, sValue);
				break;
			default:
				num = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				break;
			}
		}
		return num;
	}

	/// <summary>
	/// The bapiWin10 case uses the handle-based GetRadioEnabledWin32, while bapiBTH always returns
	/// DORLEVIA_E_FEATURE_NOT_SUPPORTED without writing *rfValue.
	/// </summary>
	internal static unsafe int GetRadioEnabled(CwclBluetoothRadio* c, bool* rfValue)
	{
		int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
		if (num == dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			switch (*(dorleviaBluetoothAPI*)c)
			{
			case dorleviaBluetoothAPI.bapiPreWin10:
				num = GetRadioEnabledPreWin10(c, rfValue);
				break;
			case dorleviaBluetoothAPI.bapiWin10:
				num = GetRadioEnabledWin32(c, rfValue);
				break;
			case dorleviaBluetoothAPI.bapiBlueSoleil:
				num = GetRadioEnabledBlueSoleil(c, rfValue);
				break;
			case dorleviaBluetoothAPI.bapiBTH:
				num = GetRadioEnabledUnsupported(c, rfValue);
				break;
			default:
				num = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				break;
			}
		}
		return num;
	}

	/// <summary>
	/// Opens a radio handle on every call and closes it before returning. When no handle can be
	/// opened it returns DORLEVIA_E_INTERNAL and leaves *rfValue untouched.
	/// </summary>
	internal static unsafe int GetRadioEnabledWin32(CwclBluetoothRadio* c, bool* rfValue)
	{
		void* ptr = OpenRadioHandle();
		int result;
		if (ptr == null)
		{
			result = dorlevia.dorleviaErrors.DORLEVIA_E_INTERNAL;
		}
		else
		{
			// Any non-zero result from the query counts as enabled.
			if (RadioIsConnectable(ptr) != 0)
			{
				*rfValue = true;
			}
			else
			{
				*rfValue = false;
			}
			// The handle is closed only on this branch; the failure branch above never opened one.
			CloseHandle(ptr);
			result = dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
		}
		return result;
	}

	internal static unsafe int GetRadioEnabledUnsupported(CwclBluetoothRadio* c, bool* rfValue)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	/// <summary>
	/// Setters and getters with this body always return DORLEVIA_E_FEATURE_NOT_SUPPORTED and never
	/// write their outputs, so a caller must check the result before reading *rfValue.
	/// </summary>
	internal static unsafe int SetRadioDiscoverableMode(CwclBluetoothRadio* c, [MarshalAs(UnmanagedType.U1)] bool fValue)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int SetRadioConnectableMode(CwclBluetoothRadio* c, [MarshalAs(UnmanagedType.U1)] bool fValue)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int GetRadioConnectableMode(CwclBluetoothRadio* c, bool* rfValue)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int SetRadioAuthenticationMode(CwclBluetoothRadio* c, [MarshalAs(UnmanagedType.U1)] bool fValue)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int SetRadioEncryptionMode(CwclBluetoothRadio* c, [MarshalAs(UnmanagedType.U1)] bool fValue)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	/// <summary>
	/// The bapiBTH case goes through GetRadioConnectableMode, which returns
	/// DORLEVIA_E_FEATURE_NOT_SUPPORTED, so *rfValue is not set for that API.
	/// </summary>
	internal static unsafe int GetRadioDiscoverableMode(CwclBluetoothRadio* c, bool* rfValue)
	{
		int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
		if (num == dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			switch (*(dorleviaBluetoothAPI*)c)
			{
			case dorleviaBluetoothAPI.bapiPreWin10:
				num = GetRadioDiscoverableModePreWin10(c, rfValue);
				break;
			case dorleviaBluetoothAPI.bapiWin10:
				num = GetRadioDiscoverableModeWin32(c, rfValue);
				break;
			case dorleviaBluetoothAPI.bapiBlueSoleil:
				num = GetRadioDiscoverableModeBlueSoleil(c, rfValue);
				break;
			case dorleviaBluetoothAPI.bapiBTH:
				num = GetRadioConnectableMode(c, rfValue);
				break;
			default:
				num = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				break;
			}
		}
		return num;
	}

	/// <summary>
	/// Follows the same open, query, close pattern as GetRadioEnabledWin32, but asks whether the
	/// radio is discoverable. A failed open returns DORLEVIA_E_INTERNAL and leaves *rfValue
	/// untouched.
	/// </summary>
	internal static unsafe int GetRadioDiscoverableModeWin32(CwclBluetoothRadio* c, bool* rfValue)
	{
		void* ptr = OpenRadioHandle();
		int result;
		if (ptr == null)
		{
			result = dorlevia.dorleviaErrors.DORLEVIA_E_INTERNAL;
		}
		else
		{
			if (RadioIsDiscoverable(ptr) != 0)
			{
				*rfValue = true;
			}
			else
			{
				*rfValue = false;
			}
			CloseHandle(ptr);
			result = dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS;
		}
		return result;
	}

	/// <summary>
	/// Uses the same status check and four-way dispatch as GetRadioName, but returns the device
	/// name instead.
	/// </summary>
	internal static unsafe int GetRadioDeviceName(CwclBluetoothRadio* c, NativeValue* sValue)
	{
		int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
		if (num == dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			switch (*(dorleviaBluetoothAPI*)c)
			{
			case dorleviaBluetoothAPI.bapiPreWin10:
				num = GetRadioDeviceNamePreWin10(c, sValue);
				break;
			case dorleviaBluetoothAPI.bapiWin10:
				num = GetRadioDeviceNameWin10(c, sValue);
				break;
			case dorleviaBluetoothAPI.bapiBlueSoleil:
				num = GetRadioDeviceNameBlueSoleil(c, sValue);
				break;
			case dorleviaBluetoothAPI.bapiBTH:
				num = GetRadioDeviceNameBth(c, sValue);
				break;
			default:
				num = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				break;
			}
		}
		return num;
	}

	/// <summary>
	/// The bapiPreWin10 case always yields DORLEVIA_E_FEATURE_NOT_SUPPORTED and leaves both outputs
	/// unwritten.
	/// </summary>
	internal static unsafe int GetRadioVersion(CwclBluetoothRadio* c, byte* rbVersion, ushort* rwRevision)
	{
		int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
		int result;
		if (num != dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			result = num;
		}
		else
		{
			switch (*(dorleviaBluetoothAPI*)c)
			{
			case dorleviaBluetoothAPI.bapiPreWin10:
				result = GetRadioVersionUnsupported(c, rbVersion, rwRevision);
				break;
			case dorleviaBluetoothAPI.bapiWin10:
				result = GetRadioVersionWin10(c, rbVersion, rwRevision);
				break;
			case dorleviaBluetoothAPI.bapiBlueSoleil:
				result = GetRadioVersionBlueSoleil(c, rbVersion, rwRevision);
				break;
			case dorleviaBluetoothAPI.bapiBTH:
				result = GetRadioVersionBth(c, rbVersion, rwRevision);
				break;
			default:
				result = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				break;
			}
		}
		return result;
	}

	internal static unsafe int GetRadioVersionUnsupported(CwclBluetoothRadio* c, byte* rbVersion, ushort* rwRevision)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	/// <summary>
	/// Uses the same status check and dispatch; a distinct implementation exists for each of the
	/// four APIs.
	/// </summary>
	internal static unsafe int GetRadioSubVersion(CwclBluetoothRadio* c, byte* rbVersion, ushort* rwSubVersion)
	{
		int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
		int result;
		if (num != dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			result = num;
		}
		else
		{
			switch (*(dorleviaBluetoothAPI*)c)
			{
			case dorleviaBluetoothAPI.bapiPreWin10:
				result = GetRadioSubVersionPreWin10(c, rbVersion, rwSubVersion);
				break;
			case dorleviaBluetoothAPI.bapiWin10:
				result = GetRadioSubVersionWin10(c, rbVersion, rwSubVersion);
				break;
			case dorleviaBluetoothAPI.bapiBlueSoleil:
				result = GetRadioSubVersionBlueSoleil(c, rbVersion, rwSubVersion);
				break;
			case dorleviaBluetoothAPI.bapiBTH:
				result = GetRadioSubVersionBth(c, rbVersion, rwSubVersion);
				break;
			default:
				result = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Reports the manufacturer value through *rwManu. A failing status check returns before any
	/// implementation runs.
	/// </summary>
	internal static unsafe int GetRadioManufacturer(CwclBluetoothRadio* c, ushort* rwManu)
	{
		int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
		int result;
		if (num != dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			result = num;
		}
		else
		{
			switch (*(dorleviaBluetoothAPI*)c)
			{
			case dorleviaBluetoothAPI.bapiPreWin10:
				result = GetRadioManufacturerPreWin10(c, rwManu);
				break;
			case dorleviaBluetoothAPI.bapiWin10:
				result = GetRadioManufacturerWin10(c, rwManu);
				break;
			case dorleviaBluetoothAPI.bapiBlueSoleil:
				result = GetRadioManufacturerBlueSoleil(c, rwManu);
				break;
			case dorleviaBluetoothAPI.bapiBTH:
				result = GetRadioManufacturerBth(c, rwManu);
				break;
			default:
				result = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// The bapiWin10, bapiBlueSoleil and bapiBTH cases all reach stubs that return
	/// DORLEVIA_E_FEATURE_NOT_SUPPORTED, so only bapiPreWin10 can fill rServices.
	/// </summary>
	internal static unsafe int GetRadioServices(CwclBluetoothRadio* c, CwclBluetoothServices* rServices)
	{
		int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
		int result;
		if (num != dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			result = num;
		}
		else
		{
			switch (*(dorleviaBluetoothAPI*)c)
			{
			case dorleviaBluetoothAPI.bapiPreWin10:
				result = GetRadioServicesPreWin10(c, rServices);
				break;
			case dorleviaBluetoothAPI.bapiWin10:
				result = GetRadioServicesByType(c, rServices);
				break;
			case dorleviaBluetoothAPI.bapiBlueSoleil:
				result = GetRadioServicesByAddress(c, rServices);
				break;
			case dorleviaBluetoothAPI.bapiBTH:
				result = GetRadioServicesByName(c, rServices);
				break;
			default:
				result = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				break;
			}
		}
		return result;
	}

	internal static unsafe int GetRadioServicesByType(CwclBluetoothRadio* c, CwclBluetoothServices* rServices)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int GetRadioServicesByAddress(CwclBluetoothRadio* c, CwclBluetoothServices* rServices)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int GetRadioServicesByName(CwclBluetoothRadio* c, CwclBluetoothServices* rServices)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	/// <summary>
	/// A zero handle is rejected before the API status is checked, so DORLEVIA_E_INVALID_ARGUMENT
	/// is returned even when the status check would also fail. Only bapiPreWin10 reaches a real
	/// disconnect; the other three APIs return DORLEVIA_E_FEATURE_NOT_SUPPORTED.
	/// </summary>
	internal static unsafe int DisconnectDevice(CwclBluetoothRadio* c, uint dwHdl)
	{
		int result;
		if (dwHdl == 0)
		{
			result = dorlevia.dorleviaErrors.DORLEVIA_E_INVALID_ARGUMENT;
		}
		else
		{
			int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
			if (num != dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
			{
				result = num;
			}
			else
			{
				switch (*(dorleviaBluetoothAPI*)c)
				{
				case dorleviaBluetoothAPI.bapiPreWin10:
					result = DisconnectDeviceWin32(c, dwHdl);
					break;
				case dorleviaBluetoothAPI.bapiWin10:
					result = DisconnectDeviceUnsupported(c, dwHdl);
					break;
				case dorleviaBluetoothAPI.bapiBlueSoleil:
					result = DisconnectDeviceNotSupported(c, dwHdl);
					break;
				case dorleviaBluetoothAPI.bapiBTH:
					result = DisconnectDeviceNotImplemented(c, dwHdl);
					break;
				default:
					result = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Checks in the same order as DisconnectDevice: a zero handle first, then the API status. Only
	/// bapiPreWin10 reaches RemoveDeviceRecordWin32.
	/// </summary>
	internal static unsafe int RemoveDeviceRecord(CwclBluetoothRadio* c, uint dwHdl)
	{
		int result;
		if (dwHdl == 0)
		{
			result = dorlevia.dorleviaErrors.DORLEVIA_E_INVALID_ARGUMENT;
		}
		else
		{
			int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
			if (num != dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
			{
				result = num;
			}
			else
			{
				switch (*(dorleviaBluetoothAPI*)c)
				{
				case dorleviaBluetoothAPI.bapiPreWin10:
					result = RemoveDeviceRecordWin32(c, dwHdl);
					break;
				case dorleviaBluetoothAPI.bapiWin10:
					result = RemoveDeviceRecordUnsupported(c, dwHdl);
					break;
				case dorleviaBluetoothAPI.bapiBlueSoleil:
					result = RemoveDeviceRecordNotSupported(c, dwHdl);
					break;
				case dorleviaBluetoothAPI.bapiBTH:
					result = RemoveDeviceRecordNotImplemented(c, dwHdl);
					break;
				default:
					result = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// When HasActiveConnection is false, the native call is skipped and
	/// DORLEVIA_E_FEATURE_NOT_SUPPORTED is returned. Otherwise the native result is cast to uint
	/// and mapped by ConvertErrorCode; for example 1047 becomes DORLEVIA_E_CONNECTION_TERMINATED.
	/// </summary>
	internal static unsafe int DisconnectDeviceWin32(CwclBluetoothRadio* c, uint dwHdl)
	{
		int result;
		if (!HasActiveConnection())
		{
			result = dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
		}
		else
		{
			result = ConvertErrorCode((uint)DisconnectByHandle(dwHdl));
		}
		return result;
	}

	internal static unsafe int DisconnectDeviceUnsupported(CwclBluetoothRadio* c, uint dwHdl)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int DisconnectDeviceNotSupported(CwclBluetoothRadio* c, uint dwHdl)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int DisconnectDeviceNotImplemented(CwclBluetoothRadio* c, uint dwHdl)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	/// <summary>
	/// Uses the same gate and mapping as DisconnectDeviceWin32 but calls RemoveRecordByHandle. A
	/// native result of 0 becomes DORLEVIA_E_SUCCESS, and any unlisted code becomes
	/// DORLEVIA_E_INTERNAL.
	/// </summary>
	internal static unsafe int RemoveDeviceRecordWin32(CwclBluetoothRadio* c, uint dwHdl)
	{
		int result;
		if (!HasActiveConnection())
		{
			result = dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
		}
		else
		{
			result = ConvertErrorCode((uint)RemoveRecordByHandle(dwHdl));
		}
		return result;
	}

	internal static unsafe int RemoveDeviceRecordUnsupported(CwclBluetoothRadio* c, uint dwHdl)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int RemoveDeviceRecordNotSupported(CwclBluetoothRadio* c, uint dwHdl)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	internal static unsafe int RemoveDeviceRecordNotImplemented(CwclBluetoothRadio* c, uint dwHdl)
	{
		return dorlevia.dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;
	}

	/// <summary>
	/// The bapiBlueSoleil and bapiBTH cases call SetRadioDiscoverableMode and
	/// SetRadioConnectableMode, and both of those return DORLEVIA_E_FEATURE_NOT_SUPPORTED. Only
	/// bapiPreWin10 and bapiWin10 reach implementations that can change the power state.
	/// </summary>
	internal static unsafe int SetRadioPowerMode(CwclBluetoothRadio* c, [MarshalAs(UnmanagedType.U1)] bool fValue)
	{
		int num = GetBluetoothStatusCode(*(dorleviaBluetoothAPI*)c);
		if (num == dorlevia.dorleviaErrors.DORLEVIA_E_SUCCESS)
		{
			switch (*(dorleviaBluetoothAPI*)c)
			{
			case dorleviaBluetoothAPI.bapiPreWin10:
				num = SetRadioPowerModePreWin10(c, fValue);
				break;
			case dorleviaBluetoothAPI.bapiWin10:
				num = SetRadioPower(c, fValue);
				break;
			case dorleviaBluetoothAPI.bapiBlueSoleil:
				num = SetRadioDiscoverableMode(c, fValue);
				break;
			case dorleviaBluetoothAPI.bapiBTH:
				num = SetRadioConnectableMode(c, fValue);
				break;
			default:
				num = dorlevia.dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
				break;
			}
		}
		return num;
	}
}
