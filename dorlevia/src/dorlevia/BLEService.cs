/*
 * Wraps native BLE service objects and lists of them. A dorleviaBLEService holds one native
 * pointer and copies state or hands out its device through Module1 calls. dorleviaBLEServices
 * keeps service references in a List and copies another list by building a new wrapper per entry.
 * A null pointer or list means disposed, and both Dispose branches end in the same release
 * routine.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace dorlevia
{
	//---------------------------------------------------------------------------
	public sealed partial class dorleviaBLEService : IDisposable
	{
		/// <summary>
		/// Null marks the wrapper as disposed; Assign checks it before calling into native code.
		/// </summary>
		internal unsafe dorlevia.Interop.CwclBLEService* m_pObj;

		//---------------------------------------------------------------------------
		private void Destroy()
		{
			Free();
		}

		//---------------------------------------------------------------------------
		public unsafe void Assign(dorleviaBLEService Service)
		{
			if (m_pObj == null)
				throw new ObjectDisposedException(this.ToString());

			if (Service == null)
				throw new dorleviaEInvalidArgument();

			// This object is the target and Service the source, the same order
			// dorleviaBLEServices.Assign uses when copying entries.
			Module1.clBLEService_Assign(this.m_pObj, Service.m_pObj);
		}

		//---------------------------------------------------------------------------
		public unsafe dorleviaBLEDevice Device
		{
			get
			{
				dorleviaBLEDevice Res = null;

				// Each read builds a fresh dorleviaBLEDevice filled from this service's native
				// device, so two reads return distinct objects.
				Res = new dorleviaBLEDevice();
				Module1.clBluetoothDevice_Assign(Res.m_pDevice, (dorlevia.Interop.CwclBluetoothDevice*)Module1.clBLEService_get_Device(this.m_pObj));

				return Res;
			}
		}

		//---------------------------------------------------------------------------
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches reach Free, directly or through Destroy, so true and false release the
			// same way.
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

	//---------------------------------------------------------------------------
	public sealed class dorleviaBLEServices : IDisposable
	{
		/// <summary>
		/// Null after Release; Add, Assign, Clear, Delete, Count and the indexer then throw
		/// ObjectDisposedException.
		/// </summary>
		internal System.Collections.Generic.List<dorleviaBLEService> m_List;

		//---------------------------------------------------------------------------
		public dorleviaBLEServices()
		{
			m_List = new System.Collections.Generic.List<dorleviaBLEService>();
		}

		//---------------------------------------------------------------------------
		private void Destroy()
		{
			Release();
		}

		//---------------------------------------------------------------------------
		private void Release()
		{
			if (m_List != null)
			{
				// Clear only drops references without disposing the contained services, and the
				// null check above makes a repeated Release do nothing.
				Clear();

				System.IDisposable disposable = m_List as System.IDisposable;

				if (disposable != null)
					disposable.Dispose();

				m_List = null;
			}
		}

		//---------------------------------------------------------------------------
		public void Add(dorleviaBLEService Service)
		{
			if (m_List == null)
				throw new ObjectDisposedException(this.ToString());

			if (Service == null)
				throw new dorleviaEInvalidArgument();

			m_List.Add(Service);
		}

		//---------------------------------------------------------------------------
		public unsafe void Assign(dorleviaBLEServices Services)
		{
			uint i;
			dorleviaBLEService Service = null;

			if (this.m_List == null)
				throw new ObjectDisposedException(this.ToString());

			if (Services == null)
				throw new dorleviaEInvalidArgument();

			// Self-assignment is skipped because Clear would empty the source too and the loop
			// would copy nothing.
			if (Services != this)
			{
				this.Clear();

				// With three source services, three new wrappers are filled through
				// clBLEService_Assign and added, so no wrapper object is shared with Services.
				for (i = 0; i < Services.Count; i++)
				{
					Service = new dorleviaBLEService();
					Module1.clBLEService_Assign(Service.m_pObj, Services[i].m_pObj);
					this.Add(Service);
				}
			}
		}

		//---------------------------------------------------------------------------
		public void Clear()
		{
			if (m_List == null)
				throw new ObjectDisposedException(this.ToString());

			m_List.Clear();
		}

		//---------------------------------------------------------------------------
		public void Delete(uint Index)
		{
			if (m_List == null)
				throw new ObjectDisposedException(this.ToString());

			// The int cast turns an index such as 4294967295 into -1 in an unchecked context, so
			// it, like an index at or past Count, makes RemoveAt throw
			// ArgumentOutOfRangeException; the removed service is not disposed.
			m_List.RemoveAt((int)Index);
		}

		//---------------------------------------------------------------------------
		public uint Count
		{
			get
			{
				if (m_List == null)
					throw new ObjectDisposedException(this.ToString());

				return (uint)m_List.Count;
			}
		}

		//---------------------------------------------------------------------------
		public dorleviaBLEService this[uint Index]
		{
			get
			{
				if (m_List == null)
					throw new ObjectDisposedException(this.ToString());

				return m_List[(int)Index];
			}
		}

		//---------------------------------------------------------------------------
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
			}
			else
			{
				Release();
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
