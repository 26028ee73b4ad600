/*
 * Wraps a native USB device object reached through a raw pointer. Assign copies another wrapper's
 * native data into this one. Disposal runs the native deleting destructor and nulls the pointer,
 * after which Assign throws ObjectDisposedException.
 */
namespace dorlevia
{
	using dorlevia.Interop;
	
	using System;
	
	public sealed class dorleviaUSBDevice : IDisposable
	{
		internal unsafe CwclUSBDevice* m_pDevice;
		
		public unsafe void Assign(dorleviaUSBDevice Device)
		{
			if ((IntPtr)this.m_pDevice == IntPtr.Zero)
			{
				throw new ObjectDisposedException(ToString());
			}
			if (Device == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			this.m_pDevice[0].Assign(Device.m_pDevice);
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
		
		private unsafe void DestroyUnmanaged()
		{
			// The null check makes repeated Dispose calls do nothing after the first.
			if ((IntPtr)this.m_pDevice != IntPtr.Zero)
			{
				this.m_pDevice[0].CwclUSBDevice__scalar_deleting_destructor(1);
				this.m_pDevice = null;
			}
		}
	}
}
