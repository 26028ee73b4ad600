/*
 * Holds an ordered list of USB device wrappers; each public member throws ObjectDisposedException
 * once disposal has nulled the inner list. Assign rebuilds the list with new wrappers, copying
 * each source device's native data into them through the native Assign call. Dispose(bool) is
 * virtual, so subclasses can extend cleanup.
 */
namespace dorlevia
{
	using System.Collections.Generic;
	using System;
	
	public class dorleviaUSBDevices : IDisposable
	{
		List<dorleviaUSBDevice> m_Devices;
		
		public void Add(dorleviaUSBDevice Device)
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
		
		public unsafe void Assign(dorleviaUSBDevices Devices)
		{
			dorleviaUSBDevice device = null;
			if (this.m_Devices == null)
			{
				throw new ObjectDisposedException(ToString());
			}
			if (Devices == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			// Self-assignment is skipped; otherwise Clear would empty the source before the loop
			// reads its Count.
			if (Devices != this)
			{
				Clear();
				for (uint i = 0; i < Devices.Count; i = i + 1)
				{
					device = new dorleviaUSBDevice();
					// Copies from the source's native device into the one owned by the new
					// wrapper, so the list holds its own wrapper objects rather than the source's.
					device.m_pDevice[0].Assign(Devices[i].m_pDevice);
					Add(device);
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
			// The uint index is cast to int; any value not below Count makes RemoveAt throw
			// ArgumentOutOfRangeException.
			this.m_Devices.RemoveAt((int)(Index));
		}
		
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
		/// A second call finds m_Devices null and returns, so repeated disposal is harmless.
		/// </summary>
		private void DestroyUnmanaged()
		{
			if (this.m_Devices != null)
			{
				// Clear only drops references; the contained dorleviaUSBDevice objects are not disposed
				// by this call.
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
		
		public dorleviaUSBDevice this[uint index]
		{
			get
			{
				if (this.m_Devices == null)
				{
					throw new ObjectDisposedException(ToString());
				}
				// Same cast as Delete: an index at or past Count throws
				// ArgumentOutOfRangeException from the list.
				return (dorleviaUSBDevice)this.m_Devices[(int)index];
			}
		}
		
		public dorleviaUSBDevices()
		{
			this.m_Devices = new List<dorleviaUSBDevice>();
		}
	}
	
	public sealed class dorleviaUSBEventArgs : EventArgs
	{
		public dorleviaUSBDevice Device;
	}
}
