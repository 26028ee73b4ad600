using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace dorlevia
{
	/// <summary>
	/// The collection class for Bluetooth services
	/// </summary>
	public sealed class dorleviaBluetoothServices :IDisposable
	{
		/// <summary>
		/// Holds references only. Clear and Delete drop entries without disposing the services.
		/// </summary>
		private System.Collections.Generic.List<dorleviaBluetoothService> m_Services;

		/// <summary>
		/// The collection class for Bluetooth services
		/// </summary>
		public dorleviaBluetoothServices()
		{
			m_Services = new System.Collections.Generic.List<dorleviaBluetoothService>();
		}

		private void dorleviaBluetoothServices__Finalize(Object Sender)
		{
			dorleviaBluetoothServices__Dispose(Sender);
		}

		/// <summary>
		/// Clears and then nulls the list, so every later member call throws
		/// ObjectDisposedException. A second call finds the list null and does nothing.
		/// </summary>
		private void dorleviaBluetoothServices__Dispose(Object Sender)
		{
			if (m_Services != null)
			{
				Clear();
				IDisposable disp = m_Services as IDisposable;
				if (disp != null)
				{
					disp.Dispose();
				}
				m_Services = null;
			}
		}

		/// <summary>
		/// Adds a service to the collection
		/// </summary>
		/// <param name="Service">added service object</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Service argument is invalid</exception>
		public void Add(dorleviaBluetoothService Service)
		{
			if (m_Services == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Service == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			m_Services.Add(Service);
		}
		/// <summary>
		/// Assigns the collection object
		/// </summary>
		/// <param name="Services">dorleviaBluetoothServices object</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Services argument is invalid</exception>
		public void Assign(dorleviaBluetoothServices Services)
		{
			if (m_Services == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Services == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			// Without this guard, self-assignment would clear the source before copying and leave
			// the collection empty.
			if (Services != this)
			{
				Clear();
				// Count is read again on each pass. It stays fixed because the source is a
				// different collection.
				for (uint i = 0; i < Services.Count; i++)
				{
					// Each entry is a new service filled by Assign from the source item. It goes
					// straight into the list, so the null check in Add is skipped.
					dorleviaBluetoothService S = new dorleviaBluetoothService();
					S.Assign(Services[i]);
					m_Services.Add(S);
				}
			}
		}
		/// <summary>
		/// Clears the collection
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public void Clear()
		{
			if (m_Services == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			m_Services.Clear();
		}
		/// <summary>
		/// Deletes an item from the collection
		/// </summary>
		/// <param name="Index">Index of item</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public void Delete(uint Index)
		{
			if (m_Services == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			// An index above int.MaxValue wraps negative in the cast, so RemoveAt throws
			// ArgumentOutOfRangeException.
			m_Services.RemoveAt((int)Index);
		}
		/// <summary>
		/// Returns the count of items in the collection
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public uint Count
		{
			get
			{
				if (m_Services == null)
				{
					throw new System.ObjectDisposedException(this.ToString());
				}
				uint Result = (uint)m_Services.Count;
				return Result;
			}
		}

		/// <summary>
		/// Returns the items in the collection by the index
		/// </summary>
		/// <param name="Index">Item's index</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public dorleviaBluetoothService this[uint Index]
		{
			get
			{
				if (m_Services == null)
				{
					throw new System.ObjectDisposedException(this.ToString());
				}
				// An index at or past Count throws ArgumentOutOfRangeException.
				dorleviaBluetoothService Result = (dorleviaBluetoothService)m_Services[(int)Index];
				return Result;
			}
		}

		// IDisposable
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				dorleviaBluetoothServices__Dispose(this);
			}
			else
			{
				dorleviaBluetoothServices__Finalize(this);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

}
