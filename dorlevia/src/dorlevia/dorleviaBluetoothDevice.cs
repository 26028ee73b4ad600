using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace dorlevia
{
	/// <summary>
	/// The class for Bluetooth device
	/// </summary>
	public class dorleviaBluetoothDevice :IDisposable
	{
		/// <summary>
		/// Null means disposed. Every public method checks it first and throws
		/// ObjectDisposedException.
		/// </summary>
		internal unsafe dorlevia.Interop.CwclBluetoothDevice* m_pDevice;

		internal GCHandle gch_OnPinRequest;
		internal GCHandle gch_OnNumericComparison;
		internal GCHandle gch_OnPasskeyNotification;
		internal GCHandle gch_OnPasskey;


		/// <summary>
		/// Called from the native side with a writable pointer. The handlers set Confirm, and it is
		/// copied back after they return. With no handler, whatever the args hold by default is
		/// written.
		/// </summary>
		internal unsafe void DoNumericComparison(uint dwNum, bool* rfConfirm)
		{
			dorleviaBluetoothDeviceNumericComparisonEventArgs e = null;
			e = new dorleviaBluetoothDeviceNumericComparisonEventArgs();
			e.Num = dwNum;
			raise_OnNumericComparison(this, e);
			*rfConfirm = e.Confirm;
		}

		/// <summary>
		/// Only informs the handlers. Nothing set on the args is passed back.
		/// </summary>
		internal void DoPasskeyNotification(uint dwPasskey)
		{
			dorleviaBluetoothDevicePasskeyEventArgs e = null;
			e = new dorleviaBluetoothDevicePasskeyEventArgs();
			e.Passkey = dwPasskey;
			raise_OnPasskeyNotification(this, e);
		}

		/// <summary>
		/// The handlers supply the passkey. It is written through the pointer after they return,
		/// and with no handler the args' default goes back.
		/// </summary>
		internal unsafe void DoPasskey(uint* rdwPasskey)
		{
			dorleviaBluetoothDevicePasskeyEventArgs e = null;
			e = new dorleviaBluetoothDevicePasskeyEventArgs();
			raise_OnPasskey(this, e);
			*(uint*)rdwPasskey = e.Passkey;
		}


		private dorleviaBluetoothDevicePINRequestEventHandler m_OnPINRequest;
		private dorleviaBluetoothDeviceNumericComparisonEventHandler m_OnNumericComparison;
		private dorleviaBluetoothDevicePasskeyNotificationEventHandler m_OnPasskeyNotification;
		private dorleviaBluetoothDevicePasskeyEventHandler m_OnPasskey;

		private void dorleviaBluetoothDevice__Finalize(Object Sender)
		{
			dorleviaBluetoothDevice__Dispose(Sender);
		}

		/// <summary>
		/// The native callbacks are cleared before the handles are freed, so the native side cannot
		/// call a released delegate. Each handle must already be allocated, because GCHandle.Free
		/// throws InvalidOperationException on one that is not.
		/// </summary>
		private unsafe void dorleviaBluetoothDevice__Dispose(Object Sender)
		{
			if (m_pDevice != null)
			{
				Module1.SetOnPinRequestCallback(m_pDevice, null);
				Module1.SetOnNumericComparisonCallback(m_pDevice, null);
				Module1.SetOnPasskeyNotificationCallback(m_pDevice, null);
				Module1.SetOnPasskeyCallback(m_pDevice, null);
				gch_OnPinRequest.Free();
				gch_OnNumericComparison.Free();
				gch_OnPasskeyNotification.Free();
				gch_OnPasskey.Free();
				dorlevia.Interop.CwclBluetoothDevice* pDevice = (dorlevia.Interop.CwclBluetoothDevice*)m_pDevice;
				if (pDevice!=null)
				{
					Module1.DestroyBluetoothDevice(pDevice, 1u);
				}
				// Clearing the pointer makes a repeated Dispose a no-op.
				m_pDevice = null;
			}
		}

		/// <summary>
		/// Assignes the device
		/// </summary>
		/// <param name="Device">Source device</param>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Device argument is invalid</exception>
		public unsafe void Assign(dorleviaBluetoothDevice Device)
		{
			if (m_pDevice == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Device == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			Module1.AssignDevice(m_pDevice, Device.m_pDevice);
		}
		/// <summary>
		/// Pairs the device with the radio
		/// </summary>
		/// <param name="Radio">Bluetooth Radio object</param>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Radio argument is invalid</exception>
		/// <returns>Returns dorlevia result code</returns>
		public unsafe int Pair(dorleviaBluetoothRadio Radio)
		{
			if (m_pDevice == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Radio == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			int Result = (int)Module1.ResetDevice(m_pDevice, Radio.m_pRadio);
			return Result;
		}
		/// <summary>
		/// Unpairs the device from the radio
		/// </summary>
		/// <param name="Radio">Bluetooth Radio object</param>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Radio argument is invalid</exception>
		/// <returns>Returns dorlevia result code</returns>
		public unsafe int Unpair(dorleviaBluetoothRadio Radio)
		{
			if (m_pDevice == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Radio == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			int Result = (int)Module1.CloseDevice(m_pDevice,
				Radio.m_pRadio);
			return Result;
		}
		/// <summary>
		/// Decodes the class of the device
		/// </summary>
		/// <param name="COD">device's COD value</param>
		/// <returns>Returns dorleviaClassOfDevice structure</returns>
		public unsafe dorleviaClassOfDevice DecodeCOD(uint COD)
		{
			if (m_pDevice == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			dorleviaClassOfDevice Result = Module1.ParseClassOfDevice(m_pDevice, COD);
			return Result;
		}
		/// <summary>
		/// Adds the device to the radio
		/// </summary>
		/// <param name="Radio">Bluetooth Radio object</param>
		/// <param name="UUID">UUID structure</param>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Radio argument is invalid</exception>
		/// <returns>Returns dorlevia result code</returns>
		public unsafe int AddDevice(dorleviaBluetoothRadio Radio, System.ValueType UUID)
		{
			if (m_pDevice == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Radio == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			int Result;
			// A null UUID sends a default _GUID instead of throwing.
			_GUID gUID = new _GUID();
			if (UUID!=null) {
				gUID = Module1.ToUnmanaged(UUID);
			}
			Result = (int)Module1.AddDeviceService(m_pDevice, Radio.m_pRadio, gUID);
			return Result;
		}
		/// <summary>
		/// Removes the device from the radio
		/// </summary>
		/// <param name="Radio">Bluetooth Radio object</param>
		/// <param name="UUID">UUID structure</param>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Radio argument is invalid</exception>
		/// <returns>Returns dorlevia result code</returns>
		public unsafe int RemoveDevice(dorleviaBluetoothRadio Radio, System.ValueType UUID)
		{
			if (m_pDevice == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Radio == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			int Result;
			// A null UUID sends a default _GUID instead of throwing.
			_GUID gUID = new _GUID();
			if (UUID != null)
			{
				gUID = Module1.ToUnmanaged(UUID);
			}
			Result = (int)Module1.RemoveDeviceService(m_pDevice, Radio.m_pRadio, gUID);
			return Result;
		}

		/// <summary>
		/// Occurs when the device request PIN
		/// </summary>
		public event dorleviaBluetoothDevicePINRequestEventHandler OnPINRequest
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler.
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				m_OnPINRequest = (dorleviaBluetoothDevicePINRequestEventHandler)Delegate.Combine(m_OnPINRequest, value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				m_OnPINRequest = (dorleviaBluetoothDevicePINRequestEventHandler)Delegate.Remove(m_OnPINRequest, value);
			}
		}

		/// <summary>
		/// Raises the OnPINRequest event
		/// </summary>
		[SpecialName()]
		protected void raise_OnPINRequest(Object sender, dorleviaBluetoothDevicePINRequestEventArgs e)
		{
			dorleviaBluetoothDevicePINRequestEventHandler D = null;

			// The delegate is copied to a local first, so an unsubscribe between the check and the
			// call cannot make it null.
			D = m_OnPINRequest;
			if (D != null)
				D(sender, e);
		}

		/// <summary>
		/// Occurs when the device request user to confirm passkey
		/// </summary>
		public event dorleviaBluetoothDeviceNumericComparisonEventHandler OnNumericComparison
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				m_OnNumericComparison = (dorleviaBluetoothDeviceNumericComparisonEventHandler)Delegate.Combine(m_OnNumericComparison, value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				m_OnNumericComparison = (dorleviaBluetoothDeviceNumericComparisonEventHandler)Delegate.Remove(m_OnNumericComparison, value);
			}
		}

		/// <summary>
		/// Raises the OnNumericComparison event
		/// </summary>
		[SpecialName()]
		protected void raise_OnNumericComparison(Object sender, dorleviaBluetoothDeviceNumericComparisonEventArgs e)
		{
			dorleviaBluetoothDeviceNumericComparisonEventHandler D = null;

			// The local copy keeps the call valid if the last handler is removed in between.
			D = m_OnNumericComparison;
			if (D != null)
				D(sender, e);
		}

		/// <summary>
		/// Occurs when passkey notification (user must enter passkey on another device)
		/// </summary>
		public event dorleviaBluetoothDevicePasskeyNotificationEventHandler OnPasskeyNotification
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				m_OnPasskeyNotification = (dorleviaBluetoothDevicePasskeyNotificationEventHandler)Delegate.Combine(m_OnPasskeyNotification, value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				m_OnPasskeyNotification = (dorleviaBluetoothDevicePasskeyNotificationEventHandler)Delegate.Remove(m_OnPasskeyNotification, value);
			}
		}

		/// <summary>
		/// Raises the OnPasskeyNotification event
		/// </summary>
		[SpecialName()]
		protected void raise_OnPasskeyNotification(Object sender, dorleviaBluetoothDevicePasskeyEventArgs e)
		{
			dorleviaBluetoothDevicePasskeyNotificationEventHandler D = null;

			// The local copy keeps the call valid if the last handler is removed in between.
			D = m_OnPasskeyNotification;
			if (D != null)
				D(sender, e);
		}

		/// <summary>
		/// Occurs when passkey is requested (user must enter passkey from another device)
		/// </summary>
		public event dorleviaBluetoothDevicePasskeyEventHandler OnPasskey
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				m_OnPasskey = (dorleviaBluetoothDevicePasskeyEventHandler)Delegate.Combine(m_OnPasskey, value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				m_OnPasskey = (dorleviaBluetoothDevicePasskeyEventHandler)Delegate.Remove(m_OnPasskey, value);
			}
		}

		/// <summary>
		/// Raises the OnPasskey event
		/// </summary>
		[SpecialName()]
		protected void raise_OnPasskey(Object sender, dorleviaBluetoothDevicePasskeyEventArgs e)
		{
			dorleviaBluetoothDevicePasskeyEventHandler D = null;

			// The local copy keeps the call valid if the last handler is removed in between.
			D = m_OnPasskey;
			if (D != null)
				D(sender, e);
		}


		// IDisposable
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				dorleviaBluetoothDevice__Dispose(this);
			}
			else
			{
				dorleviaBluetoothDevice__Finalize(this);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
