using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace dorlevia
{
	/// <summary>
	/// The collection class for Bluetooth radios
	/// </summary>
	public sealed class dorleviaBluetoothRadios :IDisposable
	{
		/// <summary>
		/// Holds references only. Clear and Delete drop entries without disposing the radios.
		/// </summary>
		private System.Collections.Generic.List<dorleviaBluetoothRadio> m_Radios;

		/// <summary>
		/// The collection class for Bluetooth radios
		/// </summary>
		public dorleviaBluetoothRadios()
		{
			m_Radios = new System.Collections.Generic.List<dorleviaBluetoothRadio>();
		}

		private void dorleviaBluetoothRadios__Finalize(Object Sender)
		{
			dorleviaBluetoothRadios__Dispose(Sender);
		}

		/// <summary>
		/// Clears and then nulls the list, so every later member call throws
		/// ObjectDisposedException. A second call finds the list null and does nothing.
		/// </summary>
		private void dorleviaBluetoothRadios__Dispose(Object Sender)
		{
			if (m_Radios != null)
			{
				Clear();
				IDisposable disp = m_Radios as IDisposable;
				if (disp != null)
				{
					disp.Dispose();
				}
				m_Radios = null;
			}
		}

		/// <summary>
		/// Adds a radio to the collection
		/// </summary>
		/// <param name="Radio">added Radio object</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Radio argument is invalid</exception>
		public void Add(dorleviaBluetoothRadio Radio)
		{
			if (m_Radios == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Radio == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			m_Radios.Add(Radio);
		}
		/// <summary>
		/// Assigns the collection object
		/// </summary>
		/// <param name="Radios">dorleviaBluetoothRadios object</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		/// <exception cref="dorlevia.dorleviaEInvalidArgument">Radios argument is invalid</exception>
		public unsafe void Assign(dorleviaBluetoothRadios Radios)
		{
			if (m_Radios == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			if (Radios == null)
			{
				throw new dorleviaEInvalidArgument();
			}
			// Without this guard, self-assignment would clear the source before copying and leave
			// the collection empty.
			if (Radios != this)
			{
				Clear();
				// Count is read again on each pass. It stays fixed because the source is a
				// different collection.
				for (uint i = 0; i < Radios.Count; i++)
				{
					// Each entry is a new radio object that takes the source radio's native state.
					// The source's instances are never shared.
					dorleviaBluetoothRadio R = new dorleviaBluetoothRadio();
					Module1.SetRadioApiIfDifferent(R.m_pRadio, Radios[i].m_pRadio);
					Add(R);
				}
			}
		}
		/// <summary>
		/// Clears the collection
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public void Clear()
		{
			if (m_Radios == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			m_Radios.Clear();
		}
		/// <summary>
		/// Deletes an item from the collection
		/// </summary>
		/// <param name="Index">Index of item</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public void Delete(uint Index)
		{
			if (m_Radios == null)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}
			// An index above int.MaxValue wraps negative in the cast, so RemoveAt throws
			// ArgumentOutOfRangeException. The same holds for any index at or past Count.
			m_Radios.RemoveAt((int)Index);
		}
		/// <summary>
		/// Returns the count of items in the collection
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public uint Count
		{
			get
			{
				if (m_Radios == null)
				{
					throw new System.ObjectDisposedException(this.ToString());
				}
				uint Result = (uint)m_Radios.Count;
				return Result;
			}
		}

		/// <summary>
		/// Returns the items in the collection by the index
		/// </summary>
		/// <param name="Index">Item's index</param>
		/// <exception cref="System.ObjectDisposedException">Collection has been disposed</exception>
		public dorleviaBluetoothRadio this[uint Index]
		{
			get
			{
				if (m_Radios == null)
				{
					throw new System.ObjectDisposedException(this.ToString());
				}
				// Indexing follows the same rules as Delete: an index at or past Count throws
				// ArgumentOutOfRangeException.
				dorleviaBluetoothRadio Result = (dorleviaBluetoothRadio)m_Radios[(int)Index];
				return Result;
			}
		}

		// IDisposable
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				dorleviaBluetoothRadios__Dispose(this);
			}
			else
			{
				dorleviaBluetoothRadios__Finalize(this);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

}
