/*
 * Exposes server-side Bluetooth settings held in a native parameter block reached through
 * m_pParams, with each property reading or writing that block via a Module1 function. Most
 * accessors cast the pointer to CwclCustomBluetoothParams* first, while AssignedChannel passes it
 * uncast. Service is write-only and converts the Guid to a native _GUID before storing it.
 */
namespace dorlevia {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Microsoft.VisualC;
  using global::dorlevia.Interop;

public sealed class dorleviaServerBluetoothParams
{
  /// <summary>
  /// Native block behind every property; this class only reads the field, so it must point at a
  /// valid block before any property is touched.
  /// </summary>
  internal unsafe CwclServerBluetoothParams* m_pParams; // 0x8
  
  public unsafe bool Authentication { [return: MarshalAs(UnmanagedType.U1)] get { return Module1.dorleviaServerBluetoothParams_GetAuthentication((CwclCustomBluetoothParams*)
          this.m_pParams); } [param: MarshalAs(UnmanagedType.U1)] set { Module1.dorleviaServerBluetoothParams_SetAuthentication((CwclCustomBluetoothParams*)this.m_pParams, value); } }

  public unsafe byte Channel { get { return Module1.dorleviaServerBluetoothParams_GetChannel((CwclCustomBluetoothParams*)this.m_pParams); } set { Module1.dorleviaServerBluetoothParams_SetChannel((CwclCustomBluetoothParams*)this.m_pParams, value); } }

  public unsafe bool Encryption { [return: MarshalAs(UnmanagedType.U1)] get { return Module1.dorleviaServerBluetoothParams_GetEncryption((CwclCustomBluetoothParams*)
          this.m_pParams); } [param: MarshalAs(UnmanagedType.U1)] set { Module1.dorleviaServerBluetoothParams_SetEncryption((CwclCustomBluetoothParams*)this.m_pParams, value); } }

  public unsafe dorleviaBluetoothRadio Radio { get {
        dorleviaBluetoothRadio radio = null;
        dorleviaBluetoothRadio result;
        // A null native radio yields a null Radio rather than an empty wrapper.
        CwclBluetoothRadio* nativeRadio = Module1.dorleviaServerBluetoothParams_GetRadioPtr((CwclCustomBluetoothParams*)this.m_pParams);
        if (nativeRadio == null) {
          result = null;
        } else {
          radio = new dorleviaBluetoothRadio();
          // Each read builds a new dorleviaBluetoothRadio whose native radio is set from this
          // pointer, so two reads return distinct managed objects.
          Module1.SetRadioApiIfDifferent(radio.m_pRadio, nativeRadio);
          result = radio;
        }

        return (result);
      } set {
        // Assigning null clears the native radio pointer; otherwise the wrapper's own m_pRadio is
        // stored.
        if (value == null) {
          Module1.dorleviaServerBluetoothParams_SetRadioPtr((CwclCustomBluetoothParams*)this.m_pParams, null);
        } else {
          Module1.dorleviaServerBluetoothParams_SetRadioPtr((CwclCustomBluetoothParams*)this.m_pParams, value.m_pRadio);
        }
      } }

  public unsafe Guid Service { set { _GUID nativeGuid = Module1.dorleviaGuidToNative(value); Module1.dorleviaServerBluetoothParams_SetService((CwclCustomBluetoothParams*)
          this.m_pParams, nativeGuid); } }

  public unsafe byte AssignedChannel { get {
        byte channel = Module1.dorleviaServerBluetoothParams_GetAssignedChannel(this.m_pParams);
        return (channel);
      } }

}
}
