/*
 * Four sequential 32-bit fields, 16 bytes, filled from offset 3 of a 0xC0 packet.
 */
using System;
using System.Runtime.InteropServices;

namespace Control.Generic
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TWHD_EVENT_TYPE
    {
        public UInt32 KeyCode;
        public UInt32 Flag;
        public UInt32 EventId;
        public UInt32 EventCode;
    }
}
