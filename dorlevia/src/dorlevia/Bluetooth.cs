/*
 * These managed wrappers each own one native Bluetooth object, either a radio or a service,
 * through a raw pointer. Every public member except Dispose first checks that pointer and throws
 * ObjectDisposedException once it is null. Otherwise the call is forwarded to a Module1 routine
 * and any int result is returned unchanged. Dispose frees the native object and clears the
 * pointer, which turns the wrapper unusable. The EventArgs classes at the end are plain data
 * carriers with public fields.
 */
using System;
using System.Runtime.InteropServices;
using dorlevia.Interop;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
namespace dorlevia {
public sealed class dorleviaBluetoothRadio : IDisposable
{
    /// <summary>
    /// This points to the native radio owned by this wrapper. A null value means the wrapper has
    /// been disposed.
    /// </summary>
    unsafe internal dorlevia.Interop.CwclBluetoothRadio* m_pRadio;

    private void Release()
    {
        MarkDisposed();
    }

    /// <summary>
    /// The pointer is cleared right after the delete, so a second Dispose finds null and the native
    /// radio is deleted at most once.
    /// </summary>
    unsafe private void MarkDisposed()
    {
        if (m_pRadio != null)
        {
            CwclBluetoothRadio* pRadio = m_pRadio;
            Module1.delete(pRadio);
            m_pRadio = null;
        }
    }

    /// <summary>
    /// Only this instance is checked for disposal. Radio.m_pRadio is handed to
    /// Module1.SetRadioApiIfDifferent as it stands.
    /// </summary>
    unsafe public void Assign(dorleviaBluetoothRadio Radio)
    {
        if (m_pRadio == null)
        {
            throw new ObjectDisposedException(ToString());
        }
        else
        {
            if (Radio == null)
            {
                throw new dorleviaEInvalidArgument();
            }
            else
            {
                Module1.SetRadioApiIfDifferent(m_pRadio, Radio.m_pRadio);
                return;
            }
        }
    }

    unsafe public int SetConnectable([MarshalAs(UnmanagedType.U1)] bool Value)
    {
        if (m_pRadio == null)
        {
            throw new ObjectDisposedException(ToString());
        }
        else
        {
            // The int from Module1.SetRadioPowerMode comes back as is. No result code is turned
            // into an exception here.
            int ret = Module1.SetRadioPowerMode(m_pRadio, Value);
            return ret;
        }
    }

    unsafe public int SetDiscoverable([MarshalAs(UnmanagedType.U1)] bool Value)
    {
        if (m_pRadio == null)
        {
            throw new ObjectDisposedException(ToString());
        }
        else
        {
            // The result of Module1.DispatchRadioSetting is returned unchanged, just as in
            // SetConnectable.
            int ret = Module1.DispatchRadioSetting(m_pRadio, Value);
            return ret;
        }
    }

    /// <summary>
    /// Hdl is the value read from dorleviaBluetoothService.Handle.
    /// </summary>
    unsafe public int StopServer(uint Hdl)
    {
        if (m_pRadio == null)
        {
            throw new ObjectDisposedException(ToString());
        }
        else
        {
            // Hdl is forwarded untouched to Module1.RemoveDeviceRecord together with the native
            // radio pointer.
            int ret = Module1.RemoveDeviceRecord(m_pRadio, Hdl);
            return ret;
        }
    }

    unsafe public int StartServer(uint Hdl)
    {
        if (m_pRadio == null)
        {
            throw new ObjectDisposedException(ToString());
        }
        else
        {
            // This follows the StopServer pattern, but Hdl is forwarded to
            // Module1.DisconnectDevice.
            int ret = Module1.DisconnectDevice(m_pRadio, Hdl);
            return ret;
        }
    }

    /// <summary>
    /// Both accessors throw once the wrapper is disposed. The setter passes value to
    /// Module1.SetRadioApi without validating it here.
    /// </summary>
    unsafe public dorleviaBluetoothAPI API
    {
        get
        {
            if (m_pRadio == null)
            {
                throw new ObjectDisposedException(ToString());
            }
            else
            {
                dorleviaBluetoothAPI ret = Module1.GetRadioApi(m_pRadio);
                return ret;
            }
        }
        set
        {
            if (m_pRadio == null)
            {
                throw new ObjectDisposedException(ToString());
            }
            else
            {
                Module1.SetRadioApi(m_pRadio, value);
                return;
            }
        }
    }

    /// <summary>
    /// Both branches end up in MarkDisposed, so the native object is freed the same way whether or
    /// not disposing is true.
    /// </summary>
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            Release();
        else
        {
            MarkDisposed();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // The native radio has already been deleted at this point, so finalization is suppressed
        // for this instance.
        GC.SuppressFinalize(this);
    }

} // dorleviaBluetoothRadio

/// <summary>
/// Owns one native service object and follows the same disposal rules as dorleviaBluetoothRadio.
/// </summary>
public sealed class dorleviaBluetoothService : IDisposable
{
    /// <summary>
    /// This points to the native service object, and a null value marks the wrapper as disposed.
    /// </summary>
    unsafe internal dorlevia.Interop.CwclBluetoothService* m_pService;

    private void Release()
    {
        MarkDisposed();
    }

    unsafe private void MarkDisposed()
    {
        if (m_pService != null)
        {
            CwclBluetoothService* pService = m_pService;
            if (pService != null)
            {
                // The service is released with 1u as the second argument. The field is then
                // cleared, so a repeated Dispose does nothing.
                Module1.ReleaseService(pService, 1u);
            }
            m_pService = null;
        }
    }

    unsafe public void Assign(dorleviaBluetoothService Service)
    {
        if (m_pService == null)
        {
            throw new ObjectDisposedException(ToString());
        }
        else
        {
            if (Service == null)
            {
                throw new dorleviaEInvalidArgument();
            }
            else
            {
                // As with the radio's Assign, only this instance's disposal is checked before both
                // native pointers go to Module1.AssignService.
                Module1.AssignService(m_pService, Service.m_pService);
                return;
            }
        }
    }

    unsafe public byte Channel
    {
        get
        {
            if (m_pService == null)
            {
                throw new ObjectDisposedException(ToString());
            }
            else
            {
                // The byte returned by Module1.GetServiceFlags is exposed directly as Channel.
                byte ret = Module1.GetServiceFlags(m_pService);
                return ret;
            }
        }
    }

    unsafe public uint Handle
    {
        get
        {
            if (m_pService == null)
            {
                throw new ObjectDisposedException(ToString());
            }
            else
            {
                // The handle is fetched anew through Module1.GetServiceHandle on every read.
                uint ret = Module1.GetServiceHandle(m_pService);
                return ret;
            }
        }
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            Release();
        else
        {
            MarkDisposed();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

} // dorleviaBluetoothService

public sealed class dorleviaBluetoothDevicePINRequestEventArgs : EventArgs
{
    /// <summary>
    /// PIN is a public writable field with no validation in this class.
    /// </summary>
    public string PIN;
} // dorleviaBluetoothDevicePINRequestEventArgs

public sealed class dorleviaBluetoothDeviceNumericComparisonEventArgs : EventArgs
{
    public uint Num;

    /// <summary>
    /// Confirm is a public field that stays false until someone assigns it.
    /// </summary>
    public bool Confirm;
} // dorleviaBluetoothDeviceNumericComparisonEventArgs

public sealed class dorleviaBluetoothDevicePasskeyEventArgs : EventArgs
{
    public uint Passkey;
} // dorleviaBluetoothDevicePasskeyEventArgs

public sealed class dorleviaBluetoothDiscoveryStartedEventArgs : EventArgs
{
    public dorleviaBluetoothRadio Radio;
} // dorleviaBluetoothDiscoveryStartedEventArgs

public sealed class dorleviaBluetoothDiscoveryCompleteEventArgs : EventArgs
{
    public dorleviaBluetoothRadio Radio;

    /// <summary>
    /// Devices is only a reference. These args neither copy nor dispose the collection or the
    /// radio.
    /// </summary>
    public dorleviaBluetoothDevices Devices;
} // dorleviaBluetoothDiscoveryCompleteEventArgs

public sealed class dorleviaBluetoothDiscoveryDeviceEventArgs : EventArgs
{
    public dorleviaBluetoothRadio Radio;

    /// <summary>
    /// Each instance carries one radio and one device.
    /// </summary>
    public dorleviaBluetoothDevice Device;
} // dorleviaBluetoothDiscoveryDeviceEventArgs

}
