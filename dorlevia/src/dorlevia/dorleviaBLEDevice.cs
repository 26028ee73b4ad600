/*
 * A BLE device wrapper built on dorleviaBluetoothDevice that works on the inherited native pointer
 * m_pDevice, checking it and its arguments before passing them to Module1 routines and returning
 * their results.
 */
using System;

namespace dorlevia
{
	//---------------------------------------------------------------------------
	public sealed class dorleviaBLEDevice : dorleviaBluetoothDevice
	{
		//---------------------------------------------------------------------------
		private int EnumServices(dorleviaBluetoothRadio Radio, dorleviaBluetoothServices Services, System.ValueType UUID)
		{
			int Res = dorleviaErrors.DORLEVIA_E_FEATURE_NOT_SUPPORTED;

			return Res;
		}

		//---------------------------------------------------------------------------
		private unsafe int CloseSession(dorleviaBluetoothRadio Radio)
		{
			unchecked
			{
				int Res = 0;

				if (m_pDevice == null)
					throw new ObjectDisposedException(this.ToString());

				if (Radio == null)
					throw new dorleviaEInvalidArgument();

				// m_pDevice is reinterpreted as a CwclBLEDevice pointer, and the integer from
				// ResetBleDeviceByRadio is returned unchanged as the result code.
				Res = Module1.ResetBleDeviceByRadio((dorlevia.Interop.CwclBLEDevice*)m_pDevice, Radio.m_pRadio);

				return Res;
			}
		}

		//---------------------------------------------------------------------------
		public unsafe void Assign(dorleviaBLEDevice Device)
		{
			if (m_pDevice == null)
				throw new ObjectDisposedException(this.ToString());

			if (Device == null)
				throw new dorleviaEInvalidArgument();

			// This device is the target and Device the source; Device must itself be undisposed,
			// since only a null reference is rejected.
			Module1.clBluetoothDevice_Assign(m_pDevice, Device.m_pDevice);
		}

		//---------------------------------------------------------------------------
	}

}
