/*
 * Carries an integer Error code to handlers of a connect event.
 */
using System;

namespace dorlevia
{
  public sealed class dorleviaConnectEventArgs : EventArgs
  {
    public int Error;
  }
}
