/*
 * Keeps an ordered, disposable list of serial device wrappers. Every public member first checks
 * the inner list and throws ObjectDisposedException once disposal has set it to null. Assign
 * replaces the contents with new wrappers whose native data is copied from the source entries
 * through Module1.AssignSerialDevice.
 */
namespace dorlevia
{
	using System.Collections.Generic;
	using System;
	
	public sealed class dorleviaSerialDevices : IDisposable
	{
		/// <summary>
		/// Set to null only by disposal, so the null test in each member acts as the disposed
		/// check.
		/// </summary>
		List<dorleviaSerialDevice> m_Devices;
		
		public void Add(dorleviaSerialDevice Device)
		{
			if (this.m_Devices == null)
			{
				throw new ObjectDisposedException(ToString());
			}
			if (Device == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			this.m_Devices.Add(Device);
		}
		
		public void Assign(dorleviaSerialDevices Devices)
		{
			unsafe
			{
				dorleviaSerialDevice device = null;
				if (this.m_Devices == null)
				{
					throw new ObjectDisposedException(ToString());
				}
				if (Devices == null)
				{
					throw new dorleviaEInvalidArgument();
				}
				// Self-assignment is skipped because Clear would otherwise empty the source before
				// the loop reads its Count, leaving nothing to copy.
				if (!object.ReferenceEquals(Devices, this))
				{
					Clear();
					for (uint i = 0; i < Devices.Count; i = i + 1)
					{
						device = new dorleviaSerialDevice();
						Module1.AssignSerialDevice(device.m_pDevice, Devices[i].m_pDevice);
						Add(device);
					}
				}
			}
		}
		
		public void Clear()
		{
			if (this.m_Devices == null)
			{
				throw new ObjectDisposedException(ToString());
			}
			this.m_Devices.Clear();
		}
		
		public void Delete(uint Index)
		{
			if (this.m_Devices == null)
			{
				throw new ObjectDisposedException(ToString());
			}
			// Index is cast to int, so a value not below Count makes RemoveAt throw
			// ArgumentOutOfRangeException; a value above int.MaxValue turns negative and throws
			// the same way.
			this.m_Devices.RemoveAt((int)(Index));
		}
		
		protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
			}
			else
			{
				DestroyUnmanaged();
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Destroy()
		{
			DestroyUnmanaged();
		}
		
		/// <summary>
		/// Returns at once when m_Devices is already null, so a second Dispose does nothing.
		/// </summary>
		private void DestroyUnmanaged()
		{
			if (this.m_Devices != null)
			{
				// Clear only drops the references; the contained device wrappers are not disposed
				// here.
				Clear();
				if (this.m_Devices is IDisposable)
				{
					((IDisposable)this.m_Devices).Dispose();
				}
				this.m_Devices = null;
			}
		}
		
		public uint Count
		{
			get
			{
				if (this.m_Devices == null)
				{
					throw new ObjectDisposedException(ToString());
				}
				return (uint)this.m_Devices.Count;
			}
		}
		
		public dorleviaSerialDevice this[uint Index]
		{
			get
			{
				if (this.m_Devices == null)
				{
					throw new ObjectDisposedException(ToString());
				}
				return (dorleviaSerialDevice)this.m_Devices[(int)Index];
			}
		}
		
		public dorleviaSerialDevices()
		{
			this.m_Devices = new List<dorleviaSerialDevice>();
		}
	}
	
	public sealed class dorleviaSerialDeviceEventArgs : EventArgs
	{
		public dorleviaSerialDevice Device;
	}
}
