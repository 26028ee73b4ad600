/*
 * Routes Bluetooth radio, device and service operations to per-stack routines chosen by a
 * dorleviaBluetoothAPI value, and holds small helpers around them. Most dispatchers first pass the
 * radio's API value to GetBluetoothStatusCode and return any non-success code unchanged. Only on
 * success do they switch to the matching stack routine, and a value matching no case gives
 * DORLEVIA_E_UNKNOWN_BLUETOOTH_API. Thread entry procedures unpack their void* argument and hand
 * it to inquiry, notification, discovery or authentication code; the authentication one reports a
 * missing radio handle through the shared LastErrorCode. Also here are a class-of-device decoder,
 * index checks and drain loops for radio, service and device collections, a window procedure that
 * sets shared flags, and thin wrappers over list and buffer helpers.
 */
using System.Runtime.InteropServices;
using dorlevia;
using dorlevia.Interop;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns 2 when no handle is obtained or the call on it reports zero, and DORLEVIA_E_SUCCESS
    /// otherwise. The radio pointer is not read.
    /// </summary>
    internal static int SetRadioPower(CwclBluetoothRadio* radio, [MarshalAs(UnmanagedType.U1)] bool fValue)
    {
        // A fresh handle is opened for each call and closed on both branches below, so none stays
        // open after return; a null handle skips the power call entirely.
        var handle = OpenRadioHandle();
        int result;
        if (handle == null)
        {
            result = dorleviaErrors.DORLEVIA_E_INTERNAL;
        }
        else
        {
            // fValue is narrowed to 1 or 0 for the call, and a zero return from
            // SetRadioHandlePower is taken as failure.
            if (SetRadioHandlePower(handle, fValue ? 1 : 0) == 0)
            {
                // The handle is closed before the error is set, so the failure path does not keep
                // it open.
                CloseHandle(handle);
                result = dorleviaErrors.DORLEVIA_E_INTERNAL;
            }
            else
            {
                CloseHandle(handle);
                result = dorleviaErrors.DORLEVIA_E_SUCCESS;
            }
        }

        return result;
    }

    /// <summary>
    /// Unlike the other dispatchers in this file, it does not call GetRadioApi; it takes the
    /// selector straight from the radio object.
    /// </summary>
    internal static int DispatchRadioSetting(CwclBluetoothRadio* radio, [MarshalAs(UnmanagedType.U1)] bool fValue)
    {
        // Reads the first four bytes of the radio object as the API selector, so this relies on
        // that value being stored at offset zero.
        var api = (dorleviaBluetoothAPI)(*(int*)radio);
        // A non-success status from GetBluetoothStatusCode is returned as it is, and no setter
        // runs.
        var error = GetBluetoothStatusCode(api);
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            // Each API value maps to a different setter: baBlueSoleil to
            // SetRadioSettingBlueSoleil, baMicrosoft to SetRadioDiscoverable, baToshiba to
            // SetRadioAuthenticationMode and baWidComm to SetRadioEncryptionMode. The same fValue
            // goes to whichever one runs.
            switch (api)
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = SetRadioSettingBlueSoleil(radio, fValue);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = SetRadioDiscoverable(radio, fValue);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = SetRadioAuthenticationMode(radio, fValue);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = SetRadioEncryptionMode(radio, fValue);
                    break;
                // Reached only when the status check passed but the value matches none of the four
                // cases.
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// Same open, call, close pattern as SetRadioPower: DORLEVIA_E_INTERNAL when no handle is
    /// opened or the discoverable call returns zero, DORLEVIA_E_SUCCESS otherwise. The radio
    /// pointer is never read.
    /// </summary>
    internal static int SetRadioDiscoverable(CwclBluetoothRadio* radio, [MarshalAs(UnmanagedType.U1)] bool fValue)
    {
        var handle = OpenRadioHandle();
        int result;
        if (handle == null)
        {
            result = dorleviaErrors.DORLEVIA_E_INTERNAL;
        }
        else
        {
            // fValue becomes 1 or 0, and the handle is closed on both branches below before the
            // result is set.
            if (SetRadioHandleDiscoverable(handle, fValue ? 1 : 0) == 0)
            {
                CloseHandle(handle);
                result = dorleviaErrors.DORLEVIA_E_INTERNAL;
            }
            else
            {
                CloseHandle(handle);
                result = dorleviaErrors.DORLEVIA_E_SUCCESS;
            }
        }

        return result;
    }

    /// <summary>
    /// Valid indexes are 0 through count minus 1. For example, with three radios, 2 passes while 3
    /// or -1 throws dorleviaEIndexOutOfBounds. The count is read on each call, so the check follows
    /// the current collection.
    /// </summary>
    internal static void CheckRadioIndex(CwclBluetoothRadios* radios, long nIndex)
    {
        if (nIndex < 0L || nIndex >= GetRadioCount(radios))
        {
            throw new dorleviaEIndexOutOfBounds();
        }
    }

    internal static void ClearRadios(CwclBluetoothRadios* radios)
    {
        // Always deletes the first entry and rereads the count, so the loop ends only if each
        // DeleteRadio call lowers the count. An already empty collection does nothing.
        while (GetRadioCount(radios) != 0L)
        {
            DeleteRadio(radios, 0L);
        }
    }

    /// <summary>
    /// Reads only the first byte of the service object as its flags, so it depends on the flags
    /// being stored at offset zero.
    /// </summary>
    internal static byte GetServiceFlags(CwclBluetoothService* service) => *(byte*)service;

    /// <summary>
    /// Same bounds rule as CheckRadioIndex, against GetServiceCount: 0 through count minus 1 pass,
    /// and anything else throws dorleviaEIndexOutOfBounds.
    /// </summary>
    internal static void CheckServiceIndex(CwclBluetoothServices* services, long nIndex)
    {
        if (nIndex < 0L || nIndex >= GetServiceCount(services))
        {
            throw new dorleviaEIndexOutOfBounds();
        }
    }

    internal static void ClearServices(CwclBluetoothServices* services)
    {
        // Drains from the front until GetServiceCount reports zero; it ends only if each
        // DeleteService call lowers that count.
        while (GetServiceCount(services) != 0L)
        {
            DeleteService(services, 0L);
        }
    }

    /// <summary>
    /// Members are always destroyed first. The object's own storage is freed only when bit 0 of
    /// flags is set, and the same pointer is returned in both cases.
    /// </summary>
    internal static void* ReleaseService(CwclBluetoothService* service, uint flags)
    {
        DestroyServiceMembers(service);
        // For example, flags 1 or 3 free the storage, while 0 or 2 leave it for the caller to
        // release.
        if ((flags & 1U) != 0U)
        {
            delete(service);
        }

        return service;
    }

    /// <summary>
    /// Status check, then switch, as in the other dispatchers. Only the baMicrosoft branch passes
    /// rRadio on, and the baBlueSoleil, baToshiba and baWidComm routines below return
    /// DORLEVIA_E_FEATURE_NOT_SUPPORTED.
    /// </summary>
    internal static int RemoveDeviceService(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio, _GUID Service)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            // GetRadioApi is evaluated again here instead of reusing the value given to the status
            // check.
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = RemoveServiceGeneric(device, Service);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = RemoveServiceMicrosoft(device, rRadio, Service);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = RemoveServiceToshiba(device, Service);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = RemoveServiceWidComm(device, Service);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED for any input, without reading device or Service;
    /// the Toshiba and WidComm variants below do the same.
    /// </summary>
    internal static int RemoveServiceGeneric(CwclBluetoothDevice* device, _GUID Service) => dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;

    internal static int RemoveServiceToshiba(CwclBluetoothDevice* device, _GUID Service) => dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;

    internal static int RemoveServiceWidComm(CwclBluetoothDevice* device, _GUID Service) => dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;

    /// <summary>
    /// Mirrors RemoveDeviceService. Once the status check passes, only baMicrosoft reaches a
    /// routine that can do the work, and the other three stacks end with
    /// DORLEVIA_E_FEATURE_NOT_SUPPORTED.
    /// </summary>
    internal static int AddDeviceService(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio, _GUID Service)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = AddServiceGeneric(device, Service);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = AddServiceMicrosoft(device, rRadio, Service);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = AddServiceToshiba(device, Service);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = AddServiceWidComm(device, Service);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED for any input, as do the two variants below.
    /// </summary>
    internal static int AddServiceGeneric(CwclBluetoothDevice* device, _GUID Service) => dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;

    internal static int AddServiceToshiba(CwclBluetoothDevice* device, _GUID Service) => dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;

    internal static int AddServiceWidComm(CwclBluetoothDevice* device, _GUID Service) => dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;

    /// <summary>
    /// Only the stack routines receive rfValue. On the status-failure and unknown-API paths this
    /// method returns without touching it, so the caller should read it only after
    /// DORLEVIA_E_SUCCESS.
    /// </summary>
    internal static int GetDeviceAuthenticated(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio, bool* rfValue)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = GetDeviceAuthenticatedBlueSoleil(device, rRadio, rfValue);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = GetDeviceAuthenticatedMicrosoft(device, rRadio, rfValue);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = GetDeviceAuthenticatedToshiba(device, rRadio, rfValue);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = GetDeviceAuthenticatedWidComm(device, rRadio, rfValue);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// rcRSSI is signed, so the stored reading can be negative. As with the other getters, rcRSSI
    /// is untouched when the status check fails or the API is unknown.
    /// </summary>
    internal static int GetDeviceRssi(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio, sbyte* rcRSSI)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = GetDeviceRssiBlueSoleil(device, rRadio, rcRSSI);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = GetDeviceRssiMicrosoft(device, rRadio, rcRSSI);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = GetDeviceRssiToshiba(device, rRadio, rcRSSI);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = GetDeviceRssiWidComm(device, rRadio, rcRSSI);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// Returns DORLEVIA_E_FEATURE_NOT_SUPPORTED for any input, so GetDeviceRssi on baMicrosoft
    /// never writes rcRSSI.
    /// </summary>
    internal static int GetDeviceRssiMicrosoft(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio, sbyte* rcRSSI) => dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;

    /// <summary>
    /// rServices and pUUID are passed straight to the chosen routine. rRadio is used only to choose
    /// it and is not passed on to any branch.
    /// </summary>
    internal static int EnumerateDeviceServices(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio, CwclBluetoothServices* rServices, _GUID* pUUID)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = EnumerateDeviceServicesBlueSoleil(device, rServices, pUUID);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = EnumerateDeviceServicesMicrosoft(device, rServices, pUUID);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = EnumerateDeviceServicesToshiba(device, rServices, pUUID);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = EnumerateDeviceServicesWidComm(device, rServices, pUUID);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// Only the baMicrosoft routine receives rRadio; the other three get just the device and the
    /// output pointer.
    /// </summary>
    internal static int GetDeviceFlags(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio, uint* rdwValue)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = GetDeviceFlagsBlueSoleil(device, rdwValue);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = GetDeviceFlagsMicrosoft(device, rRadio, rdwValue);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = GetDeviceFlagsToshiba(device, rdwValue);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = GetDeviceFlagsWidComm(device, rdwValue);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// rsValue is filled only by the chosen stack routine; on the failure paths here it is left as
    /// the caller passed it.
    /// </summary>
    internal static int GetDeviceName(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio, ATL.NativeValue* rsValue)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = GetDeviceNameBlueSoleil(device, rsValue);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = GetDeviceNameMicrosoft(device, rRadio, rsValue);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = GetDeviceNameToshiba(device, rsValue);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = GetDeviceNameWidComm(device, rsValue);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// Same shape as GetDeviceAuthenticated, except that only the baMicrosoft routine receives
    /// rRadio.
    /// </summary>
    internal static int GetDeviceConnected(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio, bool* rfValue)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = GetDeviceConnectedBlueSoleil(device, rfValue);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = GetDeviceConnectedMicrosoft(device, rRadio, rfValue);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = GetDeviceConnectedToshiba(device, rfValue);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = GetDeviceConnectedWidComm(device, rfValue);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// None of the reset routines receives rRadio; it is read only to pick the branch and to check
    /// status.
    /// </summary>
    internal static int ResetDevice(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = ResetDeviceBlueSoleil(device);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = ResetDeviceMicrosoft(device);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = ResetDeviceToshiba(device);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = ResetDeviceWidComm(device);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// The pointer value itself, cut to 32 bits, is the parameter; lpParam is never dereferenced.
    /// The exit code is always 0.
    /// </summary>
    internal static uint InquiryThreadProc(void* lpParam)
    {
        var param = (uint)lpParam;
        // bmf is read once, when the thread starts, and picks 1 or 0 as RunInquiry's second
        // argument.
        if (bmf)
        {
            RunInquiry(param, 1);
        }
        else
        {
            RunInquiry(param, 0);
        }

        return 0U;
    }

    /// <summary>
    /// As in InquiryThreadProc, the pointer value is the parameter, and bme is passed as it stands
    /// when the thread starts.
    /// </summary>
    internal static uint DeviceNotifyThreadProc(void* lpParam)
    {
        var param = (uint)lpParam;
        RunDeviceNotify(param, bme);
        return 0U;
    }

    /// <summary>
    /// Resets the shared LastErrorCode, which AuthenticateDeviceThreadProc sets when it cannot open
    /// a radio handle.
    /// </summary>
    internal static void ClearLastError() => LastErrorCode = dorleviaErrors.DORLEVIA_E_SUCCESS;

    /// <summary>
    /// lpParam must point to a _BLUETOOTH_DEVICE_INFO_STRUCT that stays valid until this thread
    /// finishes. A radio handle is opened just for the call and closed right after it.
    /// </summary>
    internal static uint AuthenticateDeviceThreadProc(void* lpParam)
    {
        var radioHandle = OpenRadioHandle();
        uint result;
        if (radioHandle != null)
        {
            // Asks for MITMProtectionRequiredBonding, with zero for the other two arguments. The
            // status is cast to uint so it can serve as the thread's exit code.
            var status = (uint)AuthenticateDevice(0L, radioHandle, (_BLUETOOTH_DEVICE_INFO_STRUCT*)lpParam, 0L, _BLUETOOTH_AUTHENTICATION_REQUIREMENTS.MITMProtectionRequiredBonding);
            CloseHandle(radioHandle);
            result = status;
        }
        else
        {
            // With no handle, the failure is recorded only in LastErrorCode, and the thread
            // returns 0.
            LastErrorCode = dorleviaErrors.DORLEVIA_E_INTERNAL;
            result = 0U;
        }

        return result;
    }

    /// <summary>
    /// Watches one message number, 1079. For it, one wParam value sets blr true, another sets blr
    /// false, and a third sets bls true. Nothing here clears bls, and any other wParam or message
    /// changes no flag.
    /// </summary>
    internal static long RadioWindowProc(HWND__* hWnd, uint uMsg, ulong wParam, long lParam)
    {
        long result;
        if (uMsg == 1079U)
        {
            var value = wParam;
            if (value != 9441280L)
            {
                if (value != 9441281L)
                {
                    if (value == 9441535L)
                    {
                        bls = true;
                    }
                }
                else
                {
                    blr = false;
                }
            }
            else
            {
                blr = true;
            }
        }

        // Every message, including the watched one, still goes to DefWindowProcW, and its result
        // is returned.
        result = DefWindowProcW(hWnd, uMsg, wParam, lParam);
        return result;
    }

    /// <summary>
    /// Same status-then-switch shape; rRadio only picks the branch and none of the close routines
    /// receives it.
    /// </summary>
    internal static int CloseDevice(CwclBluetoothDevice* device, CwclBluetoothRadio* rRadio)
    {
        var error = GetBluetoothStatusCode(GetRadioApi(rRadio));
        if (error == dorleviaErrors.DORLEVIA_E_SUCCESS)
        {
            switch (GetRadioApi(rRadio))
            {
                case dorleviaBluetoothAPI.baBlueSoleil:
                    error = CloseDeviceBlueSoleil(device);
                    break;
                case dorleviaBluetoothAPI.baMicrosoft:
                    error = CloseDeviceMicrosoft(device);
                    break;
                case dorleviaBluetoothAPI.baToshiba:
                    error = CloseDeviceToshiba(device);
                    break;
                case dorleviaBluetoothAPI.baWidComm:
                    error = CloseDeviceWidComm(device);
                    break;
                default:
                    error = dorleviaErrors.DORLEVIA_E_UNKNOWN_BLUETOOTH_API;
                    break;
            }
        }

        return error;
    }

    /// <summary>
    /// Picks the most specific class: a known major with a known minor gives the specific value, a
    /// known major with an unmatched minor gives that major's general value such as codComputer,
    /// and an unmatched major gives codUnknown. The device argument is not read.
    /// </summary>
    internal static dorleviaClassOfDevice ParseClassOfDevice(CwclBluetoothDevice* device, uint dwCOD)
    {
        // Each field is masked and then shifted down. Both are cast to byte, so only the low eight
        // bits of each shifted field are compared.
        byte major = (byte)((dwCOD & dorleviaCODs.COD_MAJOR_MASK) >> dorleviaCODs.COD_MAJOR_BIT_OFFSET);
        var minor = (byte)((dwCOD & dorleviaCODs.COD_MINOR_MASK) >> dorleviaCODs.COD_MINOR_BIT_OFFSET);
        dorleviaClassOfDevice result;
        // Miscellaneous maps straight to codMisc whatever the minor is.
        if (major == dorleviaCODs.COD_MAJOR_MISCELLANEOUS)
        {
            result = dorleviaClassOfDevice.codMisc;
        }
        else if (major == dorleviaCODs.COD_MAJOR_COMPUTER)
        {
            if (minor == dorleviaCODs.COD_COMPUTER_MINOR_DESKTOP)
            {
                result = dorleviaClassOfDevice.codDesktop;
            }
            else if (minor == dorleviaCODs.COD_COMPUTER_MINOR_SERVER)
            {
                result = dorleviaClassOfDevice.codServer;
            }
            else if (minor == dorleviaCODs.COD_COMPUTER_MINOR_LAPTOP)
            {
                result = dorleviaClassOfDevice.codLaptop;
            }
            else if (minor == dorleviaCODs.COD_COMPUTER_MINOR_HANDHELD)
            {
                result = dorleviaClassOfDevice.codHandheld;
            }
            else if (minor == dorleviaCODs.COD_COMPUTER_MINOR_PALM)
            {
                result = dorleviaClassOfDevice.codPalm;
            }
            else if (minor == dorleviaCODs.COD_COMPUTER_MINOR_WEARABLE)
            {
                result = dorleviaClassOfDevice.codWearable;
            }
            else
            {
                // Fallback for a computer major whose minor matches none of the checks above.
                result = dorleviaClassOfDevice.codComputer;
            }
        }
        else if (major == dorleviaCODs.COD_MAJOR_PHONE)
        {
            if (minor == dorleviaCODs.COD_PHONE_MINOR_CELLULAR)
            {
                result = dorleviaClassOfDevice.codCellurar;
            }
            else if (minor == dorleviaCODs.COD_PHONE_MINOR_CORDLESS)
            {
                result = dorleviaClassOfDevice.codCordLess;
            }
            else if (minor == dorleviaCODs.COD_PHONE_MINOR_SMART)
            {
                result = dorleviaClassOfDevice.codSmart;
            }
            else if (minor == dorleviaCODs.COD_PHONE_MINOR_WIRED_MODEM)
            {
                result = dorleviaClassOfDevice.codWiredModem;
            }
            else if (minor == dorleviaCODs.COD_PHONE_MINOR_COMMON_ISDN_ACCESS)
            {
                result = dorleviaClassOfDevice.codISDN;
            }
            else
            {
                // Fallback for a phone major with an unmatched minor.
                result = dorleviaClassOfDevice.codPhone;
            }
        }
        else if (major == dorleviaCODs.COD_MAJOR_LAN_ACCESS)
        {
            // LAN access also ignores the minor.
            result = dorleviaClassOfDevice.codLAN;
        }
        else if (major == dorleviaCODs.COD_MAJOR_AUDIO)
        {
            if (minor == dorleviaCODs.COD_AUDIO_MINOR_HEADSET)
            {
                result = dorleviaClassOfDevice.codHeadSet;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_HANDS_FREE)
            {
                result = dorleviaClassOfDevice.codHandsFree;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_HEADSET_HANDS_FREE)
            {
                result = dorleviaClassOfDevice.codHeadSetHandsFree;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_MICROPHONE)
            {
                result = dorleviaClassOfDevice.codMicrophone;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_LOUDSPEAKER)
            {
                result = dorleviaClassOfDevice.codLoudspeaker;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_HEADPHONES)
            {
                result = dorleviaClassOfDevice.codHeadphones;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_PORTABLE_AUDIO)
            {
                result = dorleviaClassOfDevice.codPortableAudio;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_CAR_AUDIO)
            {
                result = dorleviaClassOfDevice.codCarAudio;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_SET_TOP_BOX)
            {
                result = dorleviaClassOfDevice.codSetTopBox;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_HIFI_AUDIO)
            {
                result = dorleviaClassOfDevice.codHiFiAudio;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_VCR)
            {
                result = dorleviaClassOfDevice.codVCR;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_VIDEO_CAMERA)
            {
                result = dorleviaClassOfDevice.codVideoCamera;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_CAMCORDER)
            {
                result = dorleviaClassOfDevice.codCamcoder;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_VIDEO_MONITOR)
            {
                result = dorleviaClassOfDevice.codVideoMonitor;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_VIDEO_DISPLAY_LOUDSPEAKER)
            {
                result = dorleviaClassOfDevice.codDisplayLoudspeaker;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_VIDEO_DISPLAY_CONFERENCING)
            {
                result = dorleviaClassOfDevice.codDisplayConferencing;
            }
            else if (minor == dorleviaCODs.COD_AUDIO_MINOR_GAMING_TOY)
            {
                result = dorleviaClassOfDevice.codGamingToy;
            }
            else
            {
                // Fallback for an audio major whose minor matches none of the checks above.
                result = dorleviaClassOfDevice.codAudio;
            }
        }
        else if (major == dorleviaCODs.COD_MAJOR_PERIPHERAL)
        {
            if (minor == dorleviaCODs.COD_PERIPHERAL_MINOR_JOYSTICK)
            {
                result = dorleviaClassOfDevice.codJoystick;
            }
            else if (minor == dorleviaCODs.COD_PERIPHERAL_MINOR_GAMEPAD)
            {
                result = dorleviaClassOfDevice.codGamepad;
            }
            else if (minor == dorleviaCODs.COD_PERIPHERAL_MINOR_REMOTE_CONTROL)
            {
                result = dorleviaClassOfDevice.codRemoteControl;
            }
            else if (minor == dorleviaCODs.COD_PERIPHERAL_MINOR_SENSING)
            {
                result = dorleviaClassOfDevice.codSensing;
            }
            else if (minor == dorleviaCODs.COD_PERIPHERAL_MINOR_DIGITIZER_TABLET)
            {
                result = dorleviaClassOfDevice.codDigitizerTablet;
            }
            else if (minor == dorleviaCODs.COD_PERIPHERAL_MINOR_CARD_READER)
            {
                result = dorleviaClassOfDevice.codCardReader;
            }
            else if (minor == dorleviaCODs.COD_PERIPHERAL_MINOR_KEYBOARD_MASK)
            {
                result = dorleviaClassOfDevice.codKeyboard;
            }
            else if (minor == dorleviaCODs.COD_PERIPHERAL_MINOR_POINTER_MASK)
            {
                result = dorleviaClassOfDevice.codPointer;
            }
            else
            {
                result = dorleviaClassOfDevice.codPeripheral;
            }
        }
        else if (major == dorleviaCODs.COD_MAJOR_IMAGING)
        {
            if (minor == dorleviaCODs.COD_IMAGING_MINOR_DISPLAY_MASK)
            {
                result = dorleviaClassOfDevice.codDisplay;
            }
            else if (minor == dorleviaCODs.COD_IMAGING_MINOR_CAMERA_MASK)
            {
                result = dorleviaClassOfDevice.codCamera;
            }
            else if (minor == dorleviaCODs.COD_IMAGING_MINOR_SCANNER_MASK)
            {
                result = dorleviaClassOfDevice.codScanner;
            }
            else if (minor == dorleviaCODs.COD_IMAGING_MINOR_PRINTER_MASK)
            {
                result = dorleviaClassOfDevice.codPrinter;
            }
            else
            {
                result = dorleviaClassOfDevice.codImaging;
            }
        }
        else if (major == dorleviaCODs.COD_MAJOR_WEARABLE)
        {
            if (minor == dorleviaCODs.COD_WEARABLE_MINOR_WRIST_WATCH)
            {
                result = dorleviaClassOfDevice.codWristWatch;
            }
            else if (minor == dorleviaCODs.COD_WEARABLE_MINOR_PAGER)
            {
                result = dorleviaClassOfDevice.codPager;
            }
            else if (minor == dorleviaCODs.COD_WEARABLE_MINOR_JACKET)
            {
                result = dorleviaClassOfDevice.codJacket;
            }
            else if (minor == dorleviaCODs.COD_WEARABLE_MINOR_HELMET)
            {
                result = dorleviaClassOfDevice.codHelmet;
            }
            else if (minor == dorleviaCODs.COD_WEARABLE_MINOR_GLASSES)
            {
                result = dorleviaClassOfDevice.codGlasses;
            }
            else
            {
                // A wearable major with an unmatched minor gets codWearableOther, not a plain
                // wearable value.
                result = dorleviaClassOfDevice.codWearableOther;
            }
        }
        else if (major == dorleviaCODs.COD_MAJOR_TOY)
        {
            if (minor == dorleviaCODs.COD_TOY_MINOR_ROBOT)
            {
                result = dorleviaClassOfDevice.codRobot;
            }
            else if (minor == dorleviaCODs.COD_TOY_MINOR_VEHICLE)
            {
                result = dorleviaClassOfDevice.codVehicle;
            }
            else if (minor == dorleviaCODs.COD_TOY_MINOR_DOLLACTIONFIGURE)
            {
                result = dorleviaClassOfDevice.codDollActionFigure;
            }
            else if (minor == dorleviaCODs.COD_TOY_MINOR_CONTROLLER)
            {
                result = dorleviaClassOfDevice.codController;
            }
            else if (minor == dorleviaCODs.COD_TOY_MINOR_GAME)
            {
                result = dorleviaClassOfDevice.codGame;
            }
            else
            {
                result = dorleviaClassOfDevice.codToy;
            }
        }
        else
        {
            // Any major not listed above, including values outside the defined constants, ends
            // here.
            result = dorleviaClassOfDevice.codUnknown;
        }

        return result;
    }

    /// <summary>
    /// Valid indexes run from 0 to count minus 1. A negative or too-large index throws
    /// dorleviaEIndexOutOfBounds.
    /// </summary>
    internal static void CheckDeviceIndex(CwclBluetoothDevices* devices, long nIndex)
    {
        // The count is read afresh on each call, so an index valid before a deletion can throw
        // after it.
        if (nIndex < 0L || nIndex >= GetDeviceCount(devices))
        {
            throw new dorleviaEIndexOutOfBounds();
        }
    }

    internal static void ClearDevices(CwclBluetoothDevices* devices)
    {
        // Same drain loop as ClearRadios: it ends only when DeleteDevice has brought the count to
        // zero.
        while (GetDeviceCount(devices) != 0L)
        {
            DeleteDevice(devices, 0L);
        }
    }

    internal static void SignalBluetoothEvent()
    {
        // Does nothing when no event exists yet, so a call before the event is created has no
        // effect.
        if (BluetoothEvent != null)
        {
            SetEvent(BluetoothEvent);
        }
    }

    /// <summary>
    /// lpParam is taken as the discovery object and handed to RunDiscoveryThread; the exit code is
    /// always 0.
    /// </summary>
    internal static uint DiscoveryThreadProc(void* lpParam)
    {
        RunDiscoveryThread((CwclBluetoothDiscovery*)lpParam);
        return 0U;
    }

    internal static void RunDiscovery(CwclBluetoothDiscovery* discovery)
    {
        // Calls hot and then hos on the same discovery object, in that order.
        hot(discovery);
        hos(discovery);
    }

    /// <summary>
    /// Returns DORLEVIA_E_TRANSPORT_NOT_AVAILABLE and leaves rRadios unchanged when the Bluetooth
    /// transport is missing. Otherwise it empties rRadios first, so on success it holds only radios
    /// found in this call.
    /// </summary>
    internal static int EnumerateRadios(CwclBluetoothDiscovery* discovery, CwclBluetoothRadios* rRadios)
    {
        int result;
        if (IsTransportAvailable(dorleviaTransport.trBluetooth))
        {
            ClearRadios(rRadios);
            // Each available stack is queried in a fixed order: baBlueSoleil, baToshiba,
            // baWidComm, then baMicrosoft. EnumerateApiRadios results are not checked, so success
            // is reported even when no stack is available.
            if (IsApiAvailable(dorleviaBluetoothAPI.baBlueSoleil))
            {
                EnumerateApiRadios(discovery, rRadios, dorleviaBluetoothAPI.baBlueSoleil);
            }

            if (IsApiAvailable(dorleviaBluetoothAPI.baToshiba))
            {
                EnumerateApiRadios(discovery, rRadios, dorleviaBluetoothAPI.baToshiba);
            }

            if (IsApiAvailable(dorleviaBluetoothAPI.baWidComm))
            {
                EnumerateApiRadios(discovery, rRadios, dorleviaBluetoothAPI.baWidComm);
            }

            if (IsApiAvailable(dorleviaBluetoothAPI.baMicrosoft))
            {
                EnumerateApiRadios(discovery, rRadios, dorleviaBluetoothAPI.baMicrosoft);
            }

            result = dorleviaErrors.DORLEVIA_E_SUCCESS;
        }
        else
        {
            result = dorleviaErrors.DORLEVIA_E_TRANSPORT_NOT_AVAILABLE;
        }

        return result;
    }

    /// <summary>
    /// Views the handle as the base string type and releases its buffer.
    /// </summary>
    internal static void ReleaseStringHandle(ATL.NativeHandle* handle) => ReleaseStringBuffer((ATL.ComStringRefBase*)handle);

    /// <summary>
    /// Returns true when the comparison result is non-zero, that is when the strings differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringsNotEqual(ATL.NativeValue* str1, ATL.NativeValue* str2) => CompareStringWithPsz(str1, GetStringBuffer((ATL.AtlStringBase*)str2)) != 0;

    /// <summary>
    /// Clears through the base-type view and returns the same list pointer, so calls can be
    /// chained.
    /// </summary>
    internal static std.RadioVector.RadioList* ClearRadioList(std.RadioVector.RadioList* list)
    {
        ClearIterator((std.RadioVector.RadioListBase*)list);
        return list;
    }

    /// <summary>
    /// Returns the slot from GetRadioIteratorSlot on the base view; callers reach the radio pointer
    /// through it.
    /// </summary>
    internal static CwclBluetoothRadio** GetRadioListBegin(std.RadioVector.RadioList* list) => GetRadioIteratorSlot((std.RadioVector.RadioListBase*)list);

    /// <summary>
    /// Plain negation of RadioIteratorEquals, for use as a loop-continue test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RadioListNotEquals(std.RadioVector.RadioListBase* list, std.RadioVector.RadioListBase* _Right) => !RadioIteratorEquals(list, _Right);

    /// <summary>
    /// Same as ClearRadioList for services: clears through the base view and returns the list
    /// pointer.
    /// </summary>
    internal static std.ServiceVector.ServiceList* ClearServiceList(std.ServiceVector.ServiceList* list)
    {
        ClearServiceIterator((std.ServiceVector.ServiceListBase*)list);
        return list;
    }

    internal static CwclBluetoothService** GetServiceListBegin(std.ServiceVector.ServiceList* list) => GetServiceIteratorSlot((std.ServiceVector.ServiceListBase*)list);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServiceListNotEquals(std.ServiceVector.ServiceListBase* list, std.ServiceVector.ServiceListBase* _Right) => !ServiceIteratorEquals(list, _Right);

    /// <summary>
    /// Same as ClearRadioList for devices.
    /// </summary>
    internal static std.DeviceVector.DeviceList* ClearDeviceList(std.DeviceVector.DeviceList* list)
    {
        ClearDeviceIterator((std.DeviceVector.DeviceListBase*)list);
        return list;
    }

    internal static CwclBluetoothDevice** GetDeviceListBegin(std.DeviceVector.DeviceList* list) => GetDeviceIteratorSlot((std.DeviceVector.DeviceListBase*)list);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DeviceListNotEquals(std.DeviceVector.DeviceListBase* list, std.DeviceVector.DeviceListBase* _Right) => !DeviceIteratorEquals(list, _Right);

    /// <summary>
    /// Each destroy wrapper recasts the pointer one level down. Radio buffers pass through base and
    /// core before ResetEmptyHeader, service buffers end in ReleaseListHeader, and device buffers
    /// end in ReleaseMapHeader. The casts need each level to sit at the same address.
    /// </summary>
    internal static void DestroyRadioBuffer(std.RadioBufferHandle* buffer) => DestroyRadioBufferBase((std.RadioBufferBase*)buffer);

    internal static void DestroyServiceBuffer(std.ServiceBufferHandle* buffer) => DestroyServiceBufferBase((std.ServiceBufferBase*)buffer);

    internal static void DestroyDeviceBuffer(std.DeviceBufferHandle* buffer) => DestroyDeviceBufferBase((std.DeviceBufferBase*)buffer);

    internal static void DestroyRadioBufferBase(std.RadioBufferBase* buffer) => DestroyRadioBufferCore((std.RadioBufferCore*)buffer);

    internal static void DestroyServiceBufferBase(std.ServiceBufferBase* buffer) => ReleaseListHeader((std.ServiceBufferCore*)buffer);

    internal static void DestroyDeviceBufferBase(std.DeviceBufferBase* buffer) => ReleaseMapHeader((std.DeviceBufferCore*)buffer);

    /// <summary>
    /// Last step of the radio chain, which hands the buffer on as a std.RadioBufferLeaf.
    /// </summary>
    internal static void DestroyRadioBufferCore(std.RadioBufferCore* buffer) => ResetEmptyHeader((std.RadioBufferLeaf*)buffer);
}
