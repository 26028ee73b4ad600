/*
 * Holds GSM modem ring details (number and call type) and event name-value strings. The call-type
 * enum declares no members.
 */
using System;

#pragma warning disable 1591

namespace dorlevia
{
  public enum dorleviaGSMCallType
  {
  }

  public class dorleviaGSMModemRingEventArgs : EventArgs
  {
    public string Number;
    public dorleviaGSMCallType CallType;
  }
  
  public class dorleviaGSMModemEventEventArgs : EventArgs
  {
    public string Event;
    public string Value;
  }
}
