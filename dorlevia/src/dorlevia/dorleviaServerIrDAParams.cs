/*
 * Wraps a native IrDA server parameter block through m_pParams, exposing one NineWire flag whose
 * get and set cast the pointer to CwclCustomIrDAParams* and call Module1.
 */
namespace dorlevia {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using global::dorlevia.Interop;

public sealed class dorleviaServerIrDAParams
{
  internal unsafe CwclServerIrDAParams* m_pParams; // 0x8

  public unsafe bool NineWire { [return: MarshalAs(UnmanagedType.U1)] get { return Module1.dorleviaServerIrDAParams_GetNineWire((CwclCustomIrDAParams*)this.m_pParams); } [param: MarshalAs(UnmanagedType.U1)] set { Module1.dorleviaServerIrDAParams_SetNineWire((CwclCustomIrDAParams*)
          this.m_pParams, value); } }
}
}
