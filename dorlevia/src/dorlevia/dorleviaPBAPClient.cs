/*
 * Wraps a native PBAP client pointer, m_pClient, in a Component that forwards calls and exposes
 * events. Each public method and property checks that pointer first and throws
 * ObjectDisposedException when it is null. Otherwise it passes the pointer, cast to whichever
 * native base type the Module1 function expects, and returns the native result unchanged. Events
 * keep their subscribers in private delegate fields. The private Do* methods build the argument
 * objects and raise them with this client as sender. Dispose routes both the disposing and
 * finalizing paths to DestroyUnmanaged before the Component base cleans up.
 */
using System; // for ToString
using System.ComponentModel; // for Component class
using System.Drawing; // for Toolbox bitmap
using System.Runtime.CompilerServices; // for MethodImplAttribute
using System.Runtime.InteropServices; // for MarshalAs
namespace dorlevia {
/// <summary>
/// Carries a received OBEX object as a MemoryStream plus its name, in two public fields that
/// callers read and write directly.
/// </summary>
public sealed class dorleviaOBEXObjectReceivedEventArgs : EventArgs {  // OBEXObjectReceivedEvent
public System.IO.MemoryStream     Stream;  // _obtain_result
public String                     ObjectName;  // _obtain_result
/// <summary>
/// Sets nothing, so Stream and ObjectName stay null until a producer assigns them.
/// </summary>
public dorleviaOBEXObjectReceivedEventArgs() {
}

} // class dorleviaOBEXObjectReceivedEventArgs
[ToolboxBitmap(typeof(dorleviaOPPClient))]public sealed partial class dorleviaPBAPClient : Component {

// begin native object declaration
private unsafe Interop.CwclPBAPClient* m_pClient;
private GCHandle gch_OnConnect;
private GCHandle gch_OnDisconnect;
private GCHandle gch_OnOBEXConnect;
private GCHandle gch_OnOBEXDisconnect;
private GCHandle gch_OnOBEXProgress;
private GCHandle gch_OnReadPhonebookComplete;
// end native object declaration

private EventHandler onDisconnectHandler;
/// <summary>
/// Subscriber lists for the six events below; each is null while no handler is attached.
/// </summary>
private dorleviaConnectEventHandler onConnectHandler;
private dorleviaConnectEventHandler onOBEXConnectHandler;
private EventHandler onOBEXDisconnectHandler;
private dorleviaOBEXGetCompleteEventHandler onReadPhonebookCompleteHandler;
private dorleviaOBEXProgressEventHandler onOBEXProgressHandler;


/// <summary>
/// The disposing path's cleanup; it currently consists solely of the native teardown shared with
/// finalization.
/// </summary>
private void ReleaseManaged() {
 DestroyUnmanaged();
}

  /// <summary>
  /// Starts the client connection and returns Module1's int result as is; the outcome also arrives
  /// through OnConnect when DoConnect runs with an error code.
  /// </summary>
  public unsafe int Connect() {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   // The one m_pClient pointer is reinterpreted here as CwclCustomClientConnection; other members
   // cast it to CwclCustomOBEXClient or CwclCustomConnection, matching the native function each
   // calls.
   int int_result = Module1.dorleviaPBAPClient_Connect((Interop.CwclCustomClientConnection*)m_pClient);
   return int_result;
  }

  /// <summary>
  /// Counterpart of OpenOBEXSession; both forward to Module1 with the pointer cast to
  /// CwclCustomOBEXClient.
  /// </summary>
  public unsafe int CloseOBEXSession() {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   int int_result = Module1.dorleviaPBAPClient_CloseOBEXSession((Interop.CwclCustomOBEXClient*)m_pClient);
   return int_result;
  }

  public unsafe int OpenOBEXSession() {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   int int_result = Module1.dorleviaPBAPClient_OpenOBEXSession((Interop.CwclCustomOBEXClient*)m_pClient);
   return int_result;
  }

  /// <summary>
  /// The method name is kept exactly as Module1 spells it. Unlike the session calls, m_pClient is
  /// passed uncast, together with the phonebook type and storage selection.
  /// </summary>
  public unsafe int ReadPhoneboook(dorleviaPhonebookType Type,dorleviaPhonebookStorage Storage) {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   int int_result = Module1.dorleviaPBAPClient_ReadPhoneboook(m_pClient,Type,Storage);
   return int_result;
  }

  /// <summary>
  /// Forwards to the OBEX-level terminate call and returns its int result without interpreting it.
  /// </summary>
  public unsafe int Terminate() {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   int int_result = Module1.dorleviaPBAPClient_Terminate((Interop.CwclCustomOBEXClient*)m_pClient);
   return int_result;
  }

 /// <summary>
 /// Each read allocates a fresh dorleviaClientBluetoothParams wrapper. Its m_pParams is whatever
 /// pointer Module1 returns for this client, so no wrapper object is cached on this class.
 /// </summary>
 public unsafe dorleviaClientBluetoothParams BluetoothParams { get {
   dorleviaClientBluetoothParams int_value = null;
   if( m_pClient == null ) {
    throw new ObjectDisposedException(ToString());
   }

   int_value = new dorleviaClientBluetoothParams();
   int_value.m_pParams = Module1.dorleviaPBAPClient_GetBluetoothParams((Interop.CwclCustomClientConnection*)m_pClient);
   return int_value;
  }
}
 /// <summary>
 /// Both accessors go through the connection-level cast. The setter passes value straight to native
 /// code with no range check in managed code.
 /// </summary>
 public unsafe uint ConnectTimeout { get {
   uint int_value;
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   int_value = Module1.dorleviaPBAPClient_GetConnectTimeout((Interop.CwclCustomClientConnection*)m_pClient);
   return int_value;
  } set {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   Module1.dorleviaPBAPClient_SetConnectTimeout((Interop.CwclCustomClientConnection*)m_pClient,value);
  }
}
 /// <summary>
 /// Builds a new wrapper on every get, the same pattern as BluetoothParams and SerialParams.
 /// </summary>
 public unsafe dorleviaClientIrDAParams IrDAParams { get {
   dorleviaClientIrDAParams int_value = null;
   if( m_pClient == null ) {
    throw new ObjectDisposedException(ToString());
   }

   int_value = new dorleviaClientIrDAParams();
   int_value.m_pParams = Module1.dorleviaPBAPClient_GetIrDAParams((Interop.CwclCustomClientConnection*)m_pClient);
   return int_value;
  }
}
 public unsafe dorleviaClientSerialParams SerialParams { get {
   dorleviaClientSerialParams int_value = null;
   if( m_pClient == null ) {
    throw new ObjectDisposedException(ToString());
   }

   int_value = new dorleviaClientSerialParams();
   int_value.m_pParams = Module1.dorleviaPBAPClient_GetSerialParams((Interop.CwclCustomClientConnection*)m_pClient);
   return int_value;
  }
}
 /// <summary>
 /// The getter and setter use the most general cast, CwclCustomConnection, unlike the client- and
 /// OBEX-level members.
 /// </summary>
 public unsafe dorleviaTransport Transport { get {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   dorleviaTransport int_result = Module1.dorleviaPBAPClient_GetTransport((Interop.CwclCustomConnection*)m_pClient);
   return int_result;
  } set {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   Module1.dorleviaPBAPClient_SetTransport((Interop.CwclCustomConnection*)m_pClient,value);
  }
}
 /// <summary>
 /// Read-only and re-queried from native code on every access, so two reads may differ if the
 /// connection changes in between.
 /// </summary>
 public unsafe dorleviaClientState State { get {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   dorleviaClientState int_result = Module1.dorleviaPBAPClient_GetState((Interop.CwclCustomClientConnection*)m_pClient);
   return int_result;
  }
}
 /// <summary>
 /// Reports the current OBEX operation through the CwclCustomOBEXClient view of the pointer.
 /// </summary>
 public unsafe dorleviaOBEXOperation OBEXOperation { get {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   dorleviaOBEXOperation int_result = Module1.dorleviaPBAPClient_GetOBEXOperation((Interop.CwclCustomOBEXClient*)m_pClient);
   return int_result;
  }
}
 public unsafe dorleviaOBEXState OBEXState { get {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   dorleviaOBEXState int_result = Module1.dorleviaPBAPClient_GetOBEXState((Interop.CwclCustomOBEXClient*)m_pClient);
   return int_result;
  }
}
 /// <summary>
 /// A new dorleviaClientOBEXParams wrapper is created per read around the native OBEX parameter
 /// pointer.
 /// </summary>
 public unsafe dorleviaClientOBEXParams OBEXParams { get {
   dorleviaClientOBEXParams int_value = null;
   if( m_pClient == null ) {
    throw new ObjectDisposedException(ToString());
   }

   int_value = new dorleviaClientOBEXParams();
   int_value.m_pParams = Module1.dorleviaPBAPClient_GetOBEXParams((Interop.CwclCustomOBEXClient*)m_pClient);
   return int_value;
  }
}
 /// <summary>
 /// Like ReadPhoneboook, this passes m_pClient without a cast.
 /// </summary>
 public unsafe dorleviaPhonebookOperation PhonebookOperation { get {
   if( m_pClient == null ) throw new ObjectDisposedException(ToString());
   dorleviaPhonebookOperation int_result = Module1.dorleviaPBAPClient_GetPhonebookOperation(m_pClient);
   return int_result;
  }
}
  /// <summary>
  /// Add and remove are marked Synchronized, so as instance methods they lock on this client.
  /// Concurrent subscribe and unsubscribe calls therefore cannot lose each other's update to the
  /// delegate field.
  /// </summary>
  public event EventHandler OnDisconnect {
   // Delegate.Combine with a null field returns value alone. Delegate.Remove of the last handler
   // returns null, which the raise_ method checks for.
   [MethodImpl(MethodImplOptions.Synchronized)] add { onDisconnectHandler = (EventHandler)Delegate.Combine(onDisconnectHandler,value); }
   [MethodImpl(MethodImplOptions.Synchronized)] remove { onDisconnectHandler = (EventHandler)Delegate.Remove(onDisconnectHandler,value); }
  }
  public event dorleviaConnectEventHandler OnConnect {
   [MethodImpl(MethodImplOptions.Synchronized)] add { onConnectHandler = (dorleviaConnectEventHandler)Delegate.Combine(onConnectHandler,value); }
   [MethodImpl(MethodImplOptions.Synchronized)] remove { onConnectHandler = (dorleviaConnectEventHandler)Delegate.Remove(onConnectHandler,value); }
  }
  public event dorleviaConnectEventHandler OnOBEXConnect {
   [MethodImpl(MethodImplOptions.Synchronized)] add { onOBEXConnectHandler = (dorleviaConnectEventHandler)Delegate.Combine(onOBEXConnectHandler,value); }
   [MethodImpl(MethodImplOptions.Synchronized)] remove { onOBEXConnectHandler = (dorleviaConnectEventHandler)Delegate.Remove(onOBEXConnectHandler,value); }
  }
  public event EventHandler OnOBEXDisconnect {
   [MethodImpl(MethodImplOptions.Synchronized)] add { onOBEXDisconnectHandler = (EventHandler)Delegate.Combine(onOBEXDisconnectHandler,value); }
   [MethodImpl(MethodImplOptions.Synchronized)] remove { onOBEXDisconnectHandler = (EventHandler)Delegate.Remove(onOBEXDisconnectHandler,value); }
  }
  public event dorleviaOBEXGetCompleteEventHandler OnReadPhonebookComplete {
   [MethodImpl(MethodImplOptions.Synchronized)] add { onReadPhonebookCompleteHandler = (dorleviaOBEXGetCompleteEventHandler)Delegate.Combine(onReadPhonebookCompleteHandler,value); }
   [MethodImpl(MethodImplOptions.Synchronized)] remove { onReadPhonebookCompleteHandler = (dorleviaOBEXGetCompleteEventHandler)Delegate.Remove(onReadPhonebookCompleteHandler,value); }
  }
  public event dorleviaOBEXProgressEventHandler OnOBEXProgress {
   [MethodImpl(MethodImplOptions.Synchronized)] add { onOBEXProgressHandler = (dorleviaOBEXProgressEventHandler)Delegate.Combine(onOBEXProgressHandler,value); }
   [MethodImpl(MethodImplOptions.Synchronized)] remove { onOBEXProgressHandler = (dorleviaOBEXProgressEventHandler)Delegate.Remove(onOBEXProgressHandler,value); }
  }
[SpecialName]
protected void raise_OnDisconnect(
 object value0/*Sender*/,
 EventArgs value1) {
 // Copying the field into a local first means a handler removed on another thread after the null
 // check cannot turn the call into a NullReferenceException.
 EventHandler temp_event;
 // The invocation list is captured here, so handlers attached after this point miss this raise.
 temp_event = onDisconnectHandler;
 if( temp_event != null ) {
  temp_event(value0,value1);
 }
}

[SpecialName]
protected void raise_OnConnect(
 object value0/*Sender*/,
 dorleviaConnectEventArgs value1) {
 dorleviaConnectEventHandler temp_event;
 // Same snapshot-then-check pattern as raise_OnDisconnect.
 temp_event = onConnectHandler;
 if( temp_event != null ) {
  temp_event(value0,value1);
 }
}

[SpecialName]
protected void raise_OnOBEXConnect(
 object value0/*Sender*/,
 dorleviaConnectEventArgs value1) {
 dorleviaConnectEventHandler temp_event;
 temp_event = onOBEXConnectHandler;
 if( temp_event != null ) {
  temp_event(value0,value1);
 }
}

[SpecialName]
protected void raise_OnOBEXDisconnect(
 object value0/*Sender*/,
 EventArgs value1) {
 EventHandler temp_event;
 temp_event = onOBEXDisconnectHandler;
 if( temp_event != null ) {
  temp_event(value0,value1);
 }
}

[SpecialName]
protected void raise_OnReadPhonebookComplete(
 object value0/*Sender*/,
 dorleviaOBEXGetCompleteEventArgs value1) {
 dorleviaOBEXGetCompleteEventHandler temp_event;
 temp_event = onReadPhonebookCompleteHandler;
 if( temp_event != null ) {
  temp_event(value0,value1);
 }
}

[SpecialName]
protected void raise_OnOBEXProgress(
 object value0/*Sender*/,
 dorleviaOBEXProgressEventArgs value1) {
 dorleviaOBEXProgressEventHandler temp_event;
 temp_event = onOBEXProgressHandler;
 if( temp_event != null ) {
  temp_event(value0,value1);
 }
}

 /// <summary>
 /// Wraps the native error code in dorleviaConnectEventArgs.Error and raises OnConnect with this
 /// client as sender.
 /// </summary>
 private void DoConnect(
  int iError) {
  dorleviaConnectEventArgs _EV_ =null;
  _EV_ = new dorleviaConnectEventArgs();
  _EV_.Error = iError;
  raise_OnConnect(this,_EV_);
 }

 /// <summary>
 /// Passes EventArgs.Empty, so no per-call allocation is made for disconnect notifications.
 /// </summary>
 private void DoDisconnect() {
  raise_OnDisconnect(this,EventArgs.Empty);
 }

 /// <summary>
 /// Same shape as DoConnect but routed to OnOBEXConnect, keeping transport and OBEX-session
 /// connects on separate events.
 /// </summary>
 private void DoOBEXConnect(
  int iError) {
  dorleviaConnectEventArgs _EV_ =null;
  _EV_ = new dorleviaConnectEventArgs();
  _EV_.Error = iError;
  raise_OnOBEXConnect(this,_EV_);
 }

 private void DoOBEXDisconnect() {
  raise_OnOBEXDisconnect(this,EventArgs.Empty);
 }

 /// <summary>
 /// Copies the native position and size unchanged. For example, dwPosition 512 and dwSize 2048
 /// reach handlers as Position 512, Size 2048, and any ratio is left to the handler.
 /// </summary>
 private void DoOBEXProgress(
  uint dwPosition,
  uint dwSize) {
  dorleviaOBEXProgressEventArgs _EV_ =null;
  _EV_ = new dorleviaOBEXProgressEventArgs();
  _EV_.Position = dwPosition;
  _EV_.Size = dwSize;
  raise_OnOBEXProgress(this,_EV_);
 }

 /// <summary>
 /// Dispose(true) and finalization both end in DestroyUnmanaged(); the disposing path reaches it through
 /// ReleaseManaged. base.Dispose runs in a finally block so the Component base still cleans up if
 /// DestroyUnmanaged() throws.
 /// </summary>
 protected sealed override void Dispose(
  [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  bool disposing) {
  // The managed path goes through ReleaseManaged, which still ends in DestroyUnmanaged, so native
  // teardown happens exactly once on either branch.
  if( disposing ) {
   try {
    ReleaseManaged();
   } finally {
    base.Dispose(true);
   }
  } else {
   // The finalizer path calls DestroyUnmanaged directly and then lets the Component base finish
   // with disposing false.
   try {
    DestroyUnmanaged();
   } finally {
    base.Dispose(false);
   }
  }
 }
} // class dorleviaPBAPClient
} // namespace dorlevia
