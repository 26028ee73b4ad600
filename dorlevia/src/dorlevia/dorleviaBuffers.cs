namespace dorlevia
{
  /// <summary>
  /// Preferable FIFO buffers sizes.
  /// </summary>
  public sealed class dorleviaBuffers
  {
    /// <summary>
    /// Every property forwards to the native object through this pointer, so it must be assigned
    /// before any property is read or written.
    /// </summary>
    internal unsafe Interop.CwclBuffers* m_pBuffers;

    /// <summary>
    /// Input buffer size.
    /// </summary>
    public unsafe uint ReadBuffer
    {
      set
      {
        Module1.dorleviaBuffers_SetReadBuffer(m_pBuffers, value);
      }
      get
      {
        uint UWCLIntRes = Module1.dorleviaBuffers_GetReadBuffer(m_pBuffers);
        return UWCLIntRes;
      }
    }

    /// <summary>
    /// Output buffer size.
    /// </summary>
    public unsafe uint WriteBuffer
    {
      set
      {
        Module1.dorleviaBuffers_SetWriteBuffer(m_pBuffers, value);
      }
      get
      {
        uint UWCLIntRes = Module1.dorleviaBuffers_GetWriteBuffer(m_pBuffers);
        return UWCLIntRes;
      }
    }
  }
}
