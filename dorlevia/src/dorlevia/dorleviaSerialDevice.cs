/*
 * Holds plain event-argument payloads for Bluetooth device acceptance, file and data sending, file
 * listing and device discovery. It also holds a managed wrapper that owns a pointer to a native
 * serial device. The wrapper checks that its pointer is still set before each member call and
 * throws ObjectDisposedException otherwise, then forwards the work to Module1. Dispose releases
 * the native object through Module1 and clears the pointer, so any later member call throws.
 */
using dorlevia.Interop;

namespace dorlevia
{
    public sealed class dorleviaAcceptDeviceEventArgs : System.EventArgs
    {
        public dorleviaBluetoothDevice Device;
        public bool Accept;
        public dorleviaAcceptDeviceEventArgs() {}
    }

    public sealed class dorleviaFileSendCompleteEventArgs : System.EventArgs
    {
        public dorleviaBluetoothDevice Device;
        public string FileName;
        public int Error;
        public dorleviaFileSendCompleteEventArgs() {}
    }

    public sealed class dorleviaFileSendStartedEventArgs : System.EventArgs
    {
        public dorleviaBluetoothDevice Device;
        public string FileName;
        public dorleviaFileSendStartedEventArgs() {}
    }

    public sealed class dorleviaSendProgressEventArgs : System.EventArgs
    {
        public dorleviaBluetoothDevice Device;
        public string FileName;
        public uint Position;
        public uint Size;
        public dorleviaSendProgressEventArgs() {}
    }

    public sealed class dorleviaSendCompleteEventArgs : System.EventArgs
    {
        public dorleviaBluetoothDevice Device;
        public int Error;
        public dorleviaSendCompleteEventArgs() {}
    }

    public sealed class dorleviaSendStartedEventArgs : System.EventArgs
    {
        public dorleviaBluetoothDevice Device;
        public dorleviaSendStartedEventArgs() {}
    }

    public sealed class dorleviaGetFilesEventArgs : System.EventArgs
    {
        public dorleviaBluetoothDevice Device;
        public global::System.Collections.Generic.List<string> Files;
        public dorleviaGetFilesEventArgs() {}
    }

    public sealed class dorleviaDevicesFoundEventArgs : System.EventArgs
    {
        public dorleviaBluetoothDevices Devices;
        public dorleviaDevicesFoundEventArgs() {}
    }

    public sealed class dorleviaSerialDevice : System.IDisposable
    {
        /// <summary>
        /// Native object owned by this instance. Null means it has been released, and every public
        /// member treats that as disposed.
        /// </summary>
        internal unsafe CwclSerialDevice* m_pDevice;

        private void Destroy()
        {
            Release();
        }

        /// <summary>
        /// Safe to call more than once: the outer null check turns a second call into a no-op.
        /// Clearing the pointer afterwards is what makes Modem, Port and Assign throw instead of
        /// passing a released object to Module1.
        /// </summary>
        private unsafe void Release()
        {
            if (m_pDevice != null)
            {
                CwclSerialDevice* device = m_pDevice;
                if (device != null)
                {
                    Module1.DisposeSerialDevice(device, 1u);
                }
                m_pDevice = null;
            }
        }

        /// <summary>
        /// Checks for a released instance before checking for a null source, then has Module1 copy
        /// the source's native state into this instance's native object.
        /// </summary>
        public unsafe void Assign(dorleviaSerialDevice Device)
        {
            if (m_pDevice == null)
            {
                throw new System.ObjectDisposedException(this.ToString());
            }
            if (Device == null)
            {
                throw new dorleviaEInvalidArgument();
            }
            Module1.AssignSerialDevice(this.m_pDevice, Device.m_pDevice);
        }

        public unsafe bool Modem
        {
            // The result is marshalled as a one-byte boolean.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                if (m_pDevice == null)
                {
                    throw new System.ObjectDisposedException(this.ToString());
                }
                return Module1.GetSerialDeviceModem(this.m_pDevice);
            }
        }

        public unsafe uint Port
        {
            get
            {
                if (m_pDevice == null)
                {
                    throw new System.ObjectDisposedException(this.ToString());
                }
                return Module1.GetSerialDevicePort(this.m_pDevice);
            }
        }

        /// <summary>
        /// Both branches end in Release, because Destroy only calls Release, so the disposing flag
        /// does not change what gets released.
        /// </summary>
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Destroy();
            }
            else
            {
                Release();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The native object is already released here, so the runtime is told not to finalize
            // this instance.
            System.GC.SuppressFinalize(this);
        }
    }
}
