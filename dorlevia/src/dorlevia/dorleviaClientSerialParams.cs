/*
 * Wraps native serial client parameters: port number, baud rate as an enum and as a raw number,
 * byte size, parity and stop bits. Each property reads or writes the block at m_pParams through a
 * Module1 call. Nothing is cached or checked here, so values reach the native side exactly as
 * given, and m_pParams must be set before use.
 */
using System;

#pragma warning disable 1591

namespace dorlevia
{
  public sealed class dorleviaClientSerialParams
  {
    internal unsafe Interop.CwclClientSerialParams* m_pParams;

    // Number of serial port
    public unsafe UInt32 Port
    {
      get
      {
        uint UWCLRes = Module1.dorleviaClientSerialParams_GetPort(m_pParams);
        return UWCLRes;
      }
      set
      {
        Module1.dorleviaClientSerialParams_SetPort(m_pParams, value);
      }
    }

    // Baud rate of serial port
    public unsafe dorleviaBaudRate BaudRate
    {
      get
      {
        dorleviaBaudRate CWCLRes = Module1.dorleviaClientSerialParams_GetBaudRate(m_pParams);
        return CWCLRes;
      }
      set
      {
        Module1.dorleviaClientSerialParams_SetBaudRate(m_pParams, value);
      }
    }

    /// <summary>
    /// BaudRate and BaudRateValue use separate Module1 calls. This class does not keep the two in
    /// step, so setting one does not update the other here.
    /// </summary>
    public unsafe UInt32 BaudRateValue
    {
      get
      {
        uint UWCLRes = Module1.dorleviaClientSerialParams_GetBaudRateValue(m_pParams);
        return UWCLRes;
      }
      set
      {
        Module1.dorleviaClientSerialParams_SetBaudRateValue(m_pParams, value);
      }
    }

    // Byte size
    public unsafe dorleviaByteSize ByteSize
    {
      get
      {
        dorleviaByteSize CWCLRes = Module1.dorleviaClientSerialParams_GetByteSize(m_pParams);
        return CWCLRes;
      }
      set
      {
        Module1.dorleviaClientSerialParams_SetByteSize(m_pParams, value);
      }
    }

    // Parity bit specification
    public unsafe dorleviaParity Parity
    {
      get
      {
        dorleviaParity CWCLRes = Module1.dorleviaClientSerialParams_GetParity(m_pParams);
        return CWCLRes;
      }
      set
      {
        Module1.dorleviaClientSerialParams_SetParity(m_pParams, value);
      }
    }

    // The specification of the number of stop bits
    public unsafe dorleviaStopBits StopBits
    {
      get
      {
        dorleviaStopBits CWCLRes = Module1.dorleviaClientSerialParams_GetStopBits(m_pParams);
        return CWCLRes;
      }
      set
      {
        Module1.dorleviaClientSerialParams_SetStopBits(m_pParams, value);
      }
    }
  }
}
