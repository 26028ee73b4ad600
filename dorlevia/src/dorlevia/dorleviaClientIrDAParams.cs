/*
 * Exposes one native IrDA client setting, NineWire, as a boolean whose get and set pass straight
 * to Module1 through the block at m_pParams.
 */
using System.Runtime.InteropServices;

namespace dorlevia
{
  public sealed class dorleviaClientIrDAParams
  {
    internal unsafe Interop.CwclClientIrDAParams* m_pParams;

    public unsafe bool NineWire
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.dorleviaClientIrDAParams_SetNineWire(m_pParams, value);
      }
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool BWCLRes = Module1.dorleviaClientIrDAParams_GetNineWire(m_pParams);
        return BWCLRes;
      }
    }
  }
}
