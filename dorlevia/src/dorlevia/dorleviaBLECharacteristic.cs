/*
 * Wraps a native BLE characteristic reached through m_pObj and exposes its property flags, value
 * read and write, subscription and a value-changed event. Each public member first checks that
 * m_pObj is non-null and throws ObjectDisposedException otherwise, then forwards to a Module1
 * routine and returns its result unchanged. DoChanged builds event args around new radio and value
 * wrappers filled from native pointers, raises OnChanged, and then disposes both wrappers. Both
 * branches of Dispose(bool) end in DoDestroy.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace dorlevia
{
public sealed partial class dorleviaBLECharacteristic : IDisposable
{
	/// <summary>
	/// Native object pointer; a null value means the wrapper is disposed.
	/// </summary>
	internal unsafe Interop.CwclBLECharacteristic* m_pObj;

	private GCHandle gch_OnChanged;

	/// <summary>
	/// Delegate chain behind OnChanged; both accessors are Synchronized, so they lock on this
	/// instance.
	/// </summary>
	private dorleviaBLECharacteristicValueChangedEventHandler onChangedHandler;

	/// <summary>
	/// Called with native radio and value pointers; the handlers only ever see managed wrappers
	/// built from them.
	/// </summary>
	private unsafe void DoChanged(Interop.CwclBluetoothRadio* pRadio,
			Interop.CwclBLECharacteristicValue* pValue)
	{
		dorleviaBLECharacteristicValueChangedEventArgs c = null;

		c = new dorleviaBLECharacteristicValueChangedEventArgs();
		c.Radio = new dorleviaBluetoothRadio();
		// Points the new radio wrapper's native radio at pRadio before any handler sees it.
		Module1.SetRadioApiIfDifferent(c.Radio.m_pRadio, pRadio);
		c.Value = new dorleviaBLECharacteristicValue();
		// Fills the value wrapper from pValue.
		Module1.dorlevia_Copy_CwclBLECharacteristicValue(c.Value.m_pValue, pValue);
		// The wrappers are disposed in finally even if a handler throws, so a handler must read
		// what it needs before it returns.
		try
		{
			raise_OnChanged(this, c);
		}
		finally
		{
			{ IDisposable disposableValue = c.Value; if (disposableValue != null) { disposableValue.Dispose(); } }
			{ IDisposable disposableRadio = c.Radio; if (disposableRadio != null) { disposableRadio.Dispose(); } }
		}
	}

	private void Destructor()
	{
		DoDestroy();
	}

	/// <summary>
	/// A null source throws dorleviaEInvalidArgument here, whereas SetValue and Subscribe return an
	/// error code for a null argument.
	/// </summary>
	public unsafe void Assign(dorleviaBLECharacteristic Characteristic)
	{
		if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
		if (Characteristic == null) throw new dorleviaEInvalidArgument();
		Module1.dorleviaBLECharacteristic_Assign(this.m_pObj, Characteristic.m_pObj);
	}

	/// <summary>
	/// Null arguments throw; any other outcome comes back as the native routine's int status.
	/// </summary>
	public unsafe int GetValue(dorleviaBluetoothRadio Radio, dorleviaBLECharacteristicValue Value)
	{
		if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
		if (Radio == null) throw new dorleviaEInvalidArgument();
		if (Value == null) throw new dorleviaEInvalidArgument();
		int _dorlevia__result = Module1.SetCharacteristicValueByApi(
			this.m_pObj, Radio.m_pRadio, Value.m_pValue);
		return _dorlevia__result;
	}

	/// <summary>
	/// Copies the first Size bytes of Buffer into a native block, writes them, and frees the block;
	/// for a 4-byte Buffer with Size 4, all 4 bytes are copied and written.
	/// </summary>
	public unsafe int SetValue(dorleviaBluetoothRadio Radio, byte[] Buffer, uint Size)
	{
		byte* pBuffer = null;

		if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
		// These cases return the error code before anything is allocated; a Size larger than
		// Buffer.Length passes this check and then makes Marshal.Copy throw.
		if ((Size == 0) || (Buffer == null) || (Radio == null)) return dorleviaErrors.DORLEVIA_E_INVALID_ARGUMENT;
		pBuffer = (byte*)Module1.LocalAlloc(64, Size);
		// A failed allocation is reported as an error code, not an exception.
		if (pBuffer == null) return dorleviaErrors.DORLEVIA_E_OUT_OF_RESOURCE;
		IntPtr _dorlevia__hBuffer = (IntPtr)pBuffer;
		try
		{
			Marshal.Copy(Buffer, 0, _dorlevia__hBuffer, (int)Size);
			int _dorlevia__result = Module1.WriteCharacteristicValue(
				this.m_pObj, Radio.m_pRadio, pBuffer, Size);
			return _dorlevia__result;
		}
		finally
		{
			// The native copy is freed as soon as the write call returns, or the copy throws.
			Module1.LocalFree(pBuffer);
		}
	}

	/// <summary>
	/// Each read returns a new service wrapper assigned from the characteristic's native service,
	/// and nothing here disposes it.
	/// </summary>
	public unsafe dorleviaBLEService Service
	{
		get
		{
			dorleviaBLEService Result = null;

			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			Result = new dorleviaBLEService();
			Module1.clBLEService_Assign(
				Result.m_pObj, Module1.dorleviaBLECharacteristic_GetService(this.m_pObj));
			return Result;
		}
	}

	/// <summary>
	/// From here to HasExtendedProperties, each flag is read from the native object on every call,
	/// and MarshalAs U1 marshals the bool return as one byte.
	/// </summary>
	public unsafe bool IsBroadcastable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			bool _dorlevia__result = Module1.dorleviaBLECharacteristic_IsBroadcastable(this.m_pObj);
			return _dorlevia__result;
		}
	}

	public unsafe bool IsReadable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			bool _dorlevia__result = Module1.dorleviaBLECharacteristic_IsReadable(this.m_pObj);
			return _dorlevia__result;
		}
	}

	public unsafe bool IsWritable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			bool _dorlevia__result = Module1.dorleviaBLECharacteristic_IsWritable(this.m_pObj);
			return _dorlevia__result;
		}
	}

	public unsafe bool IsWritableWithoutResponse
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			bool _dorlevia__result = Module1.dorleviaBLECharacteristic_IsWritableWithoutResponse(this.m_pObj);
			return _dorlevia__result;
		}
	}

	public unsafe bool IsSignedWritable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			bool _dorlevia__result = Module1.dorleviaBLECharacteristic_IsSignedWritable(this.m_pObj);
			return _dorlevia__result;
		}
	}

	public unsafe bool IsNotifiable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			bool _dorlevia__result = Module1.dorleviaBLECharacteristic_IsNotifiable(this.m_pObj);
			return _dorlevia__result;
		}
	}

	public unsafe bool IsIndicatable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			bool _dorlevia__result = Module1.dorleviaBLECharacteristic_IsIndicatable(this.m_pObj);
			return _dorlevia__result;
		}
	}

	public unsafe bool HasExtendedProperties
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			bool _dorlevia__result = Module1.dorleviaBLECharacteristic_HasExtendedProperties(this.m_pObj);
			return _dorlevia__result;
		}
	}

	/// <summary>
	/// A null radio returns an error code instead of throwing.
	/// </summary>
	public unsafe int Subscribe(dorleviaBluetoothRadio Radio)
	{
		if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
		if (Radio == null) return dorleviaErrors.DORLEVIA_E_INVALID_ARGUMENT;
		int _dorlevia__result = Module1.dorleviaBLECharacteristic_Subscribe(this.m_pObj, Radio.m_pRadio);
		return _dorlevia__result;
	}

	/// <summary>
	/// Needs no radio, unlike Subscribe.
	/// </summary>
	public unsafe int Unsubscribe()
	{
		if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
		int _dorlevia__result = Module1.dorleviaBLECharacteristic_Unsubscribe(this.m_pObj);
		return _dorlevia__result;
	}

	public unsafe bool Subscribed
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (this.m_pObj == null) throw new ObjectDisposedException(this.ToString());
			bool _dorlevia__result = Module1.dorleviaBLECharacteristic_Subscribed(m_pObj);
			return _dorlevia__result;
		}
	}

	public event dorleviaBLECharacteristicValueChangedEventHandler OnChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { onChangedHandler = (dorleviaBLECharacteristicValueChangedEventHandler)System.Delegate.Combine(onChangedHandler, value); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { onChangedHandler = (dorleviaBLECharacteristicValueChangedEventHandler)System.Delegate.Remove(onChangedHandler, value); }
	}

	[System.Runtime.CompilerServices.SpecialName]
	protected void raise_OnChanged(object value0, dorleviaBLECharacteristicValueChangedEventArgs value1)
	{
		// The delegate is copied to a local, so a concurrent remove between the null check and the
		// call cannot leave a null to invoke.
		dorleviaBLECharacteristicValueChangedEventHandler eventDelegate = onChangedHandler;
		if (eventDelegate != null) { eventDelegate(value0, value1); }
	}

	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
	{
		if (Disposing) Destructor(); else { DoDestroy(); }
	}

	/// <summary>
	/// Runs the disposing path, then keeps the finalizer from running for this instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}
}} // dorlevia
