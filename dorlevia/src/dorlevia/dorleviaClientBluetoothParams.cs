/*
 * Wraps a native Bluetooth client parameter block reached through m_pParams. Each property
 * forwards to a Module1 function that reads or writes that block, so the wrapper keeps no values
 * of its own. Service can only be written, and its Guid is converted to a native GUID first. Radio
 * stores the radio's native pointer rather than the managed wrapper.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace dorlevia
{
  public sealed class dorleviaClientBluetoothParams
  {
    /// <summary>
    /// Every property dereferences this pointer, and nothing in this class assigns it, so it must
    /// be set before any property is used.
    /// </summary>
    internal unsafe Interop.CwclClientBluetoothParams* m_pParams;

    // UUID for the service connected to
    public unsafe Guid Service
    {
      set
      {
        _GUID NGUID = Module1.dorleviaGuidToNative(value);
        Module1.dorleviaClientBluetoothParams_SetService(m_pParams, NGUID);
      }
    }

    // need to make datalink with encryption or not
    public unsafe bool Encryption
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.dorleviaClientBluetoothParams_SetEncryption(m_pParams, value);
      }
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool BWCLRes = Module1.dorleviaClientBluetoothParams_GetEncryption(m_pParams);
        return BWCLRes;
      }
    }

    public unsafe bool Authentication
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.dorleviaClientBluetoothParams_SetAuthentication(m_pParams, value);
      }
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool BWCLRes = Module1.dorleviaClientBluetoothParams_GetAuthentication(m_pParams);
        return BWCLRes;
      }
    }

    /// <summary>
    /// The channel number goes to the native block as given; nothing here checks its range.
    /// </summary>
    public unsafe byte Channel
    {
      set
      {
        Module1.dorleviaClientBluetoothParams_SetChannel(m_pParams, value);
      }
      get
      {
        byte BWCLRes = Module1.dorleviaClientBluetoothParams_GetChannel(m_pParams);
        return BWCLRes;
      }
    }

    public unsafe dorleviaBluetoothRadio Radio
    {
      set
      {
        // Assigning null clears the native radio pointer instead of failing on value.m_pRadio.
        if (value == null)
        {
          Module1.dorleviaClientBluetoothParams_SetRadioPtr(m_pParams, null);
        }
        else
        {
          Module1.dorleviaClientBluetoothParams_SetRadioPtr(m_pParams, value.m_pRadio);
        }
      }
      get
      {
        dorleviaBluetoothRadio Res = null;

        // The getter never returns the wrapper that was assigned; each call builds a new
        // dorleviaBluetoothRadio bound to the native radio, or returns null when none is set.
        Interop.CwclBluetoothRadio* R1 = Module1.dorleviaClientBluetoothParams_GetRadioPtr(m_pParams);
        if (R1 == null)
        {
          return Res;
        }
        else
        {
          // Because the getter builds a new object each time, comparing the result with the
          // assigned wrapper by reference gives false. Module1.SetRadioApiIfDifferent ties the new
          // object to R1.
          Res = new dorlevia.dorleviaBluetoothRadio();
          Module1.SetRadioApiIfDifferent(Res.m_pRadio, R1);
          return Res;
        }
      }
    }
  }
}
