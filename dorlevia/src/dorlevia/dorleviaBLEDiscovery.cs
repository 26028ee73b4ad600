/*
 * Wraps a native BLE discovery object held in m_pDisc. Discovery and Terminate forward to Module1
 * and return its integer result codes, while Active reports a state read through Module1. Two
 * private handlers turn native radio and device-list pointers into managed event args, raise
 * OnDiscoveryStarted or OnDiscoveryComplete, then dispose the wrappers they built. Discovery,
 * Terminate and Active throw ObjectDisposedException when m_pDisc is null.
 */
using System;
using System.Runtime.InteropServices;

namespace dorlevia
{
	//---------------------------------------------------------------------------
	public sealed partial class dorleviaBLEDiscovery : IDisposable
	{
		private unsafe dorlevia.Interop.CwclBLEDiscovery* m_pDisc;
		private GCHandle gch_OnStarted;
		private GCHandle gch_OnComplete;

		//---------------------------------------------------------------------------
		private unsafe void DoDiscoveryComplete(dorlevia.Interop.CwclBluetoothRadio* pRadio, dorlevia.Interop.CwclBluetoothDevices* pDevices)
		{
			dorleviaBluetoothDiscoveryCompleteEventArgs Args = null;
			long i;
			dorleviaBLEDevice Device = null;

			Args = new dorleviaBluetoothDiscoveryCompleteEventArgs();
			Args.Radio = new dorleviaBluetoothRadio();
			Module1.SetRadioApiIfDifferent(Args.Radio.m_pRadio, pRadio);

			// Devices stays null when the native list pointer is null, so handlers must allow for
			// a missing list.
			Args.Devices = null;

			if (pDevices != null)
			{
				Args.Devices = new dorleviaBluetoothDevices();

				// GetCount is re-read on each iteration; with two native devices this adds BLE
				// wrappers for indices 0 and 1, each filled by clBluetoothDevice_Assign.
				for (i = 0; i < Module1.clBluetoothDevices_GetCount(pDevices); i++)
				{
					Device = new dorleviaBLEDevice();
					Module1.clBluetoothDevice_Assign(Device.m_pDevice, Module1.clBluetoothDevices_GetItem(pDevices, i));
					Args.Devices.Add(Device);
				}
			}

			raise_OnDiscoveryComplete(this, Args);

			// The radio and device list are disposed right after the handlers return, so a handler
			// that needs them later must copy them first.
			if (Args.Radio != null)
				Args.Radio.Dispose();

			if (Args.Devices != null)
				Args.Devices.Dispose();
		}

		//---------------------------------------------------------------------------
		private unsafe void DoDiscoveryStarted(dorlevia.Interop.CwclBluetoothRadio* pRadio)
		{
			unchecked
			{
				dorleviaBluetoothDiscoveryStartedEventArgs Args = null;

				Args = new dorleviaBluetoothDiscoveryStartedEventArgs();
				Args.Radio = new dorleviaBluetoothRadio();
				Module1.SetRadioApiIfDifferent(Args.Radio.m_pRadio, pRadio);

				raise_OnDiscoveryStarted(this, Args);

				if (Args.Radio != null)
					Args.Radio.Dispose();
			}
		}

		//---------------------------------------------------------------------------
		private void Destroy()
		{
			Free();
		}

		//---------------------------------------------------------------------------
		public unsafe int Discovery(dorleviaBluetoothRadio Radio, byte Timeout)
		{
			int Res = 0;

			if (m_pDisc == null)
				throw new ObjectDisposedException(this.ToString());

			if (Radio == null)
				throw new dorleviaEInvalidArgument();

			Res = Module1.clBLEDiscovery_Discovery(m_pDisc, Radio.m_pRadio, Timeout);

			return Res;
		}

		//---------------------------------------------------------------------------
		public int Discovery(dorleviaBluetoothRadio Radio)
		{
			// Overload that passes 15 as Timeout; the checks and result code come from the
			// two-argument version.
			return Discovery(Radio, 15);
		}

		//---------------------------------------------------------------------------
		public unsafe int Terminate()
		{
			int Res = 0;

			if (m_pDisc == null)
				throw new ObjectDisposedException(this.ToString());

			Res = Module1.clBLEDiscovery_Terminate(m_pDisc);

			return Res;
		}

		//---------------------------------------------------------------------------
		public unsafe bool Active
		{
			// The bool is marshaled as a single byte.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool Res = false;

				if (m_pDisc == null)
					throw new ObjectDisposedException(this.ToString());

				Res = Module1.HasBaseComponent(m_pDisc);

				return Res;
			}
		}

		//---------------------------------------------------------------------------
		public event dorleviaBluetoothDiscoveryStartedEventHandler OnDiscoveryStarted;

		//---------------------------------------------------------------------------
		protected void raise_OnDiscoveryStarted(object sender, dorleviaBluetoothDiscoveryStartedEventArgs e)
		{
			// Copying the delegate to a local means a handler removed on another thread between
			// the null check and the call cannot cause a null invocation; handlers run
			// synchronously on the calling thread.
			dorleviaBluetoothDiscoveryStartedEventHandler handler = OnDiscoveryStarted;

			if (handler != null)
				handler(sender, e);
		}

		//---------------------------------------------------------------------------
		public event dorleviaBluetoothDiscoveryCompleteEventHandler OnDiscoveryComplete;

		//---------------------------------------------------------------------------
		protected void raise_OnDiscoveryComplete(object sender, dorleviaBluetoothDiscoveryCompleteEventArgs e)
		{
			// Same local-copy pattern as raise_OnDiscoveryStarted.
			dorleviaBluetoothDiscoveryCompleteEventHandler handler = OnDiscoveryComplete;

			if (handler != null)
				handler(sender, e);
		}

		//---------------------------------------------------------------------------
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches end in Free.
			if (disposing)
			{
				Destroy();
			}
			else
			{
				Free();
			}
		}

		//---------------------------------------------------------------------------
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
