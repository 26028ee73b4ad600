using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace dorlevia
{
	/// <summary>
	/// The collection class for Bluetooth devices
	/// </summary>
	public sealed class dorleviaBluetoothDevices :IDisposable
	{
		/// <summary>
		/// Holds references only. Clear and Delete drop entries without disposing the devices.
		/// </summary>
		private System.Collections.Generic.List<dorleviaBluetoothDevice> m_Devices;

		/// <summary>
		/// The collection class for Bluetooth devices
		/// </summary>
		public dorleviaBluetoothDevices()
		{
			m_Devices = new System.Collections.Generic.List<dorleviaBluetoothDevice>();
		}

		private void dorleviaBluetoothDevices__Finalize(Object Sender)
		{
			dorleviaBluetoothDevices__Dispose(Sender);
		}

		/// <summary>
		/// Clears and then nulls the list, so every later member call throws
		/// ObjectDisposedException. A second call finds the list null and does nothing.
		/// </summary>
		private void dorleviaBluetoothDevices__Dispose(Object Sender)
		{
			if (m_Devices != null)
			{
				Clear();
				IDisposable disp = m_Devices as IDisposable;
				if (disp != null)
				{
					disp.Dispose();
				}
				m_Devices = null;
			}
		}

		/// <summary>
		/// Adds a device to the collection
		/// </summary>
		/// <param name="Device">added device object</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Device argument is invalid</exception>
		public void Add(dorleviaBluetoothDevice Device)
		{
			if (m_Devices == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Device == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			m_Devices.Add(Device);
		}
		/// <summary>
		/// Assigns the collection object
		/// </summary>
		/// <param name="Devices">dorleviaBluetoothDevices object</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Devices argument is invalid</exception>
		public void Assign(dorleviaBluetoothDevices Devices)
		{
			if (m_Devices == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Devices == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			// Without this guard, self-assignment would clear the source before copying and leave
			// the collection empty.
			if (Devices != this)
			{
				Clear();
				// Count is read again on each pass. It stays fixed because the source is a
				// different collection.
				for (uint i = 0; i < Devices.Count; i++)
				{
					// Each entry is a new device that copies the source device's native state
					// through Assign. The source's instances are never shared.
					dorleviaBluetoothDevice D = new dorleviaBluetoothDevice();
					D.Assign(Devices[i]);
					m_Devices.Add(D);
				}
			}
		}
		/// <summary>
		/// Clears the collection
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public void Clear()
		{
			if (m_Devices == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			m_Devices.Clear();
		}
		/// <summary>
		/// Deletes an item from the collection
		/// </summary>
		/// <param name="Index">Index of item</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public void Delete(uint Index)
		{
			if (m_Devices == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			// An index above int.MaxValue wraps negative in the cast, so RemoveAt throws
			// ArgumentOutOfRangeException.
			m_Devices.RemoveAt((int)Index);
		}
		/// <summary>
		/// Returns the count of items in the collection
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public uint Count
		{
			get
			{
				if (m_Devices == null)
				{
					throw new System.ObjectDisposedException(this.ToString());
				}
				uint Result = (uint)m_Devices.Count;
				return Result;
			}
		}

		/// <summary>
		/// Returns the items in the collection by the index
		/// </summary>
		/// <param name="Index">Item's index</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public dorleviaBluetoothDevice this[uint Index]
		{
			get
			{
				if (m_Devices == null)
				{
					throw new System.ObjectDisposedException(this.ToString());
				}
				// An index at or past Count throws ArgumentOutOfRangeException.
				dorleviaBluetoothDevice Result = (dorleviaBluetoothDevice)m_Devices[(int)Index];
				return Result;
			}
		}

		// IDisposable
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				dorleviaBluetoothDevices__Dispose(this);
			}
			else
			{
				dorleviaBluetoothDevices__Finalize(this);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

}
