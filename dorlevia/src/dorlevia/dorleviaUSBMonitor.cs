/*
 * A component that wraps a native USB monitor and turns its notifications into .NET events for
 * device insertion, removal, start and stop. Public calls check the native pointer, throw
 * ObjectDisposedException once it is null, and otherwise forward to the native monitor. For device
 * events, a temporary managed wrapper is filled from the native device, handed to the handlers and
 * disposed as soon as they return. Each event keeps its own delegate field, changed under a lock
 * and read once before invoking.
 */
namespace dorlevia
{
	using dorlevia.Interop;
	
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System;
	using System.ComponentModel;
	
	[System.Drawing.ToolboxBitmap(typeof (dorlevia.dorleviaUSBMonitor))]
	public sealed partial class dorleviaUSBMonitor : Component
	{
		/// <summary>
		/// Null after disposal; StartMonitoring, StopMonitoring and Monitoring test it before use.
		/// </summary>
		private unsafe CwclUSBMonitor* m_pMonitor;
		private GCHandle gch_OnDeviceInserted;
		private GCHandle gch_OnDeviceRemoved;
		private GCHandle gch_OnStarted;
		private GCHandle gch_OnStopped;
		private dorleviaUSBEventHandler mon_USBDeviceInserted;
		private dorleviaUSBEventHandler mon_USBDeviceRemoved;
		private EventHandler mon_Started;
		private EventHandler mon_Stopped;
		
		/// <summary>
		/// The wrapper lives only for the duration of the event, so a handler that needs the device
		/// later must copy it into its own dorleviaUSBDevice with Assign. A handler that sets
		/// args.Device to null prevents the dispose below.
		/// </summary>
		private unsafe void DoDeviceInserted(CwclUSBDevice* pDevice)
		{
			dorleviaUSBEventArgs args = null;
			args = new dorleviaUSBEventArgs();
			args.Device = new dorleviaUSBDevice();
			args.Device.m_pDevice[0].Assign(pDevice);
			raise_OnDeviceInserted(this, args);
			if (args.Device != null)
			{
				((IDisposable)args.Device).Dispose();
			}
		}
		
		/// <summary>
		/// Same lifetime rule as DoDeviceInserted: the wrapper is disposed right after the handlers
		/// return.
		/// </summary>
		private unsafe void DoDeviceRemoved(CwclUSBDevice* pDevice)
		{
			dorleviaUSBEventArgs args = null;
			args = new dorleviaUSBEventArgs();
			args.Device = new dorleviaUSBDevice();
			args.Device.m_pDevice[0].Assign(pDevice);
			raise_OnDeviceRemoved(this, args);
			if (args.Device != null)
			{
				((IDisposable)args.Device).Dispose();
			}
		}
		
		private void DoStarted()
		{
			raise_OnStarted(this, EventArgs.Empty);
		}
		
		private void DoStopped()
		{
			raise_OnStopped(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// The finally blocks make base Component disposal run even when native cleanup throws,
		/// passing the same disposing flag through.
		/// </summary>
		protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destroy();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DestroyUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		
		/// <summary>
		/// Both disposal paths end in DestroyUnmanaged.
		/// </summary>
		private void Destroy()
		{
			DestroyUnmanaged();
		}
		
		public int StartMonitoring()
		{
			unsafe
			{
				if ((IntPtr)this.m_pMonitor == IntPtr.Zero)
				{
					throw new ObjectDisposedException(ToString());
				}
				// Returns the native result code unchanged; no exception is raised here for a
				// failing code.
				return this.m_pMonitor[0].StartMonitoring();
			}
		}
		
		public void StopMonitoring()
		{
			unsafe
			{
				if ((IntPtr)this.m_pMonitor == IntPtr.Zero)
				{
					throw new ObjectDisposedException(ToString());
				}
				this.m_pMonitor[0].StopMonitoring();
			}
		}
		
		public bool Monitoring
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				unsafe
				{
					if ((IntPtr)this.m_pMonitor == IntPtr.Zero)
					{
						throw new ObjectDisposedException(ToString());
					}
					return this.m_pMonitor[0].get_Monitoring();
				}
			} 
		}
		
		public event dorleviaUSBEventHandler OnDeviceInserted
		{
			// Synchronized locks on this instance, so add and remove calls on all four events
			// serialize against each other.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.mon_USBDeviceInserted = (dorleviaUSBEventHandler)System.Delegate.Combine(this.mon_USBDeviceInserted, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.mon_USBDeviceInserted = (dorleviaUSBEventHandler)System.Delegate.Remove(this.mon_USBDeviceInserted, value);
			} 
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnDeviceInserted(object value0, dorleviaUSBEventArgs value1)
		{
			dorleviaUSBEventHandler handler = null;
			// Reading the field into a local first means a remove on another thread between the
			// null check and the call cannot leave a null delegate to invoke.
			handler = this.mon_USBDeviceInserted;
			if (handler != null)
			{
				// Handlers run synchronously on the calling thread, before the Do methods dispose
				// the device wrapper.
				handler(value0, value1);
			}
		}
		
		public event dorleviaUSBEventHandler OnDeviceRemoved
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.mon_USBDeviceRemoved = (dorleviaUSBEventHandler)System.Delegate.Combine(this.mon_USBDeviceRemoved, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.mon_USBDeviceRemoved = (dorleviaUSBEventHandler)System.Delegate.Remove(this.mon_USBDeviceRemoved, value);
			} 
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnDeviceRemoved(object value0, dorleviaUSBEventArgs value1)
		{
			dorleviaUSBEventHandler handler = null;
			handler = this.mon_USBDeviceRemoved;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		
		public event EventHandler OnStarted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.mon_Started = (EventHandler)System.Delegate.Combine(this.mon_Started, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.mon_Started = (EventHandler)System.Delegate.Remove(this.mon_Started, value);
			} 
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnStarted(object value0, EventArgs value1)
		{
			EventHandler handler = null;
			handler = this.mon_Started;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		
		public event EventHandler OnStopped
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.mon_Stopped = (EventHandler)System.Delegate.Combine(this.mon_Stopped, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.mon_Stopped = (EventHandler)System.Delegate.Remove(this.mon_Stopped, value);
			} 
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnStopped(object value0, EventArgs value1)
		{
			EventHandler handler = null;
			handler = this.mon_Stopped;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
	}
}
