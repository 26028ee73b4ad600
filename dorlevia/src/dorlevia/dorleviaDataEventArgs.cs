/*
 * Carries a byte array plus a separate Size count for data events.
 */
using System;

namespace dorlevia
{
  public sealed class dorleviaDataEventArgs : EventArgs
  {
    public byte[] Data;
    public UInt32 Size;
  }
}
