/*
 * Holds an ordered list of characteristic wrappers, with a null m_List marking the collection as
 * disposed so that every member throws ObjectDisposedException afterwards. Assign rebuilds the
 * list from another collection using new wrappers, and DoDestroy empties the list and drops it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace dorlevia
{
public sealed class dorleviaBLECharacteristics : IDisposable
{
	internal List<dorleviaBLECharacteristic> m_List;

	public dorleviaBLECharacteristics()
	{
		m_List = new List<dorleviaBLECharacteristic>();
	}

	private void Destructor()
	{
		DoDestroy();
	}

	/// <summary>
	/// Clear only removes references, so the contained characteristics are not disposed here.
	/// </summary>
	private void DoDestroy()
	{
		if (m_List != null)
		{
			Clear();
			{ IDisposable disposableList = m_List as IDisposable; if (disposableList != null) { disposableList.Dispose(); } }
			m_List = null;
		}
	}

	public void Add(dorleviaBLECharacteristic Characteristic)
	{
		if (m_List == null) throw new ObjectDisposedException(this.ToString());
		if (Characteristic == null) throw new dorleviaEInvalidArgument();
		m_List.Add(Characteristic);
	}

	public unsafe void Assign(dorleviaBLECharacteristics Characteristics)
	{
		uint i = 0;
		dorleviaBLECharacteristic o = null;

		if (m_List == null) throw new ObjectDisposedException(this.ToString());
		if (Characteristics == null) throw new dorleviaEInvalidArgument();
		// Assigning to itself is skipped, because Clear would empty the source before anything was
		// copied.
		if (Characteristics != this)
		{
			Clear();
			for (i = 0; i < Characteristics.Count; i++)
			{
				o = new dorleviaBLECharacteristic();
				// Each element is a new wrapper assigned from the source's native object, not the
				// source's wrapper reference.
				Module1.dorleviaBLECharacteristic_Assign(o.m_pObj, Characteristics[i].m_pObj);
				Add(o);
			}
		}
	}

	public void Clear()
	{
		if (m_List == null) throw new ObjectDisposedException(this.ToString());
		m_List.Clear();
	}

	public void Delete(uint Index)
	{
		if (m_List == null) throw new ObjectDisposedException(this.ToString());
		// The uint index is cast to int, and List throws ArgumentOutOfRangeException when it is
		// out of range.
		m_List.RemoveAt((int)Index);
	}

	public uint Count
	{
		get
		{
			if (m_List == null) throw new ObjectDisposedException(this.ToString());
			uint _dorlevia__result = (uint)m_List.Count;
			return _dorlevia__result;
		}
	}

	/// <summary>
	/// Same cast and range rule as Delete.
	/// </summary>
	public dorleviaBLECharacteristic this[uint Index]
	{
		get
		{
			if (m_List == null) throw new ObjectDisposedException(this.ToString());
			dorleviaBLECharacteristic _dorlevia__result = m_List[(int)Index];
			return _dorlevia__result;
		}
	}

	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
	{
		if (Disposing) Destructor(); else { DoDestroy(); }
	}

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}
}} // dorlevia
