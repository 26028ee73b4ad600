using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace dorlevia
{
	/// <summary>
	/// Base of every library error, so one catch of this type handles all of them. It has only a
	/// parameterless constructor, so errors carry no message or inner exception and are told apart
	/// by type alone.
	/// </summary>
	public class CwclException: System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclException class.
		/// </summary>
		public CwclException() { }
	}

	/// <summary>
	/// Raised for an index outside a collection's range. It derives from CwclException rather than
	/// System.IndexOutOfRangeException, so a handler for the framework type will not catch it.
	/// </summary>
	public class CwclEIndexOutOfBounds: CwclException
    {
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclEIndexOutOfBounds class.
		/// </summary>
		public CwclEIndexOutOfBounds()	{ }
    }

	/// <summary>
	/// Raised for a rejected argument. It derives from CwclException rather than
	/// System.ArgumentException, so it carries no parameter name.
	/// </summary>
	public class CwclEInvalidArgument: CwclException
    {
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclEInvalidArgument class.
		/// </summary>
		public CwclEInvalidArgument() { }
    }

	/// <summary>
	/// Raised for a device address that cannot be used. It has no constructor that takes the
	/// address, so the failing value is not kept on the exception.
	/// </summary>
	public class CwclEInvalidAddress: CwclException
    {
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclEInvalidAddress class.
		/// </summary>
		public CwclEInvalidAddress() { }
    }

	/// <summary>
	/// Raised when an operation needs the connection to be inactive but it is active. Disconnect
	/// before retrying.
	/// </summary>
	public class CwclEConnectionActive: CwclException
    {
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclEConnectionActive class.
		/// </summary>
		public CwclEConnectionActive() { }
    }

	/// <summary>
	/// Raised when an operation is refused because an authenticator is already active.
	/// </summary>
	public class CwclEAuthenticatorActive: CwclException
    {
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclEAuthenticatorActive class.
		/// </summary>
		public CwclEAuthenticatorActive() { }
    }

	/// <summary>
	/// Raised when an operation is refused because a proximity sender is already active.
	/// </summary>
	public class CwclEProximitySenderActive: CwclException
    {
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclEProximitySenderActive class.
		/// </summary>
		public CwclEProximitySenderActive() { }
    }

	/// <summary>
	/// Raised when a read fails. It is separate from CwclEWriteError so callers can react to each
	/// direction on its own, and neither derives from System.IO.IOException.
	/// </summary>
	public class CwclEReadError: CwclException
    {
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclEReadError class.
		/// </summary>
		public CwclEReadError() { }
    }

	/// <summary>
	/// Raised when a write fails. It is the counterpart of CwclEReadError.
	/// </summary>
	public class CwclEWriteError: CwclException
    {
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclEWriteError class.
		/// </summary>
		public CwclEWriteError() { }
    }

	/// <summary>
	/// Raised when a system resource could not be obtained. It derives from CwclException rather
	/// than System.OutOfMemoryException, so a catch of that framework type will not see it.
	/// </summary>
	public class CwclEOutOfSystemResources: CwclException
    {
		/// <summary>
		/// Initializes a new instance of the dorlevia.CwclEOutOfSystemResources class.
		/// </summary>
		public CwclEOutOfSystemResources() { }
    }

	/// <summary>
	/// Supplies information about an AuthenticationRequest event.
	/// </summary>
    /// <example>This example demonstrates the use of the dorleviaAuthenticationRequestEventArgs class.
    /// <code>
    /// using dorlevia;
	///
    /// class Form1: Form
	/// {
	///     private void MyAuthenticationRequest(object sender, dorleviaAuthenticationRequestEventArgs e)
	///     {
    ///         // the remote device wants to bond with this device
    ///         // and we must choose and authentication method
    ///         if (e.Method == dorleviaAuthenticationMethod.amNumericComparison)
    ///         {
    ///             // first method:
    ///             //  we show a dialog with remote and local values
    ///             //  and let the user choose
	///
    ///             String msg;
	///
    ///             msg = String.Format("Device: {0}\nLocal value: {1}\nRemote value: {2}", e.Device.FriendlyName, e.Value.ToString(), e.Answer.ToString());
    ///             e.Confirm = (MessageBox.Show(msg, "Bonding request", MessageBoxButtons.YesNo) == DialogResult.Yes);
    ///         }
    ///         else if (e.Method == dorleviaAuthenticationMethod.amPasskey)
    ///         {
    ///             // second method:
    ///             //  we get the PIN code from user (entered via keyboard
	///             //  for example) and goes ahead in the bonding procedure
    ///             e.Answer = 1234;
    ///             e.Confirm = true;
    ///             MessageBox.Show("PIN code generated: 1234");
    ///         }
    ///         else if (e.Method == dorleviaAuthenticationMethod.amPasskeyNotification)
    ///         {
    ///             // third method:
    ///             //  only shows the PIN code so the user can enter it on the remote device
    ///             MessageBox.Show(String.Format("Please enter the PIN code {0} on the remote device", e.Value));
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    public sealed class dorleviaAuthenticationRequestEventArgs: EventArgs
	{
		/// <summary>
		/// A dorleviaBluetoothDevice object that described the remote Bluetooth device that want to bond with this device.
		/// </summary>
		public dorleviaBluetoothDevice Device = null;

        /// <summary>
		/// Represents authentication method that will be used in the bonding procedure.
		/// </summary>
        public dorleviaAuthenticationMethod Method = dorleviaAuthenticationMethod.amNumericComparison;

        /// <summary>
        /// A local numeric value that should be verified by the user.
        /// </summary>
		public uint Value = 0;

        /// <summary>
		/// A remote numeric value that should be verified by the user.
        /// </summary>
		public uint Answer = 0;

        /// <summary>
		/// Set this to False in order to reject the bonding request.
        /// </summary>
		public bool Confirm = false;
	}

    /// <summary>
    /// Contains constants used to specify the authentication method used in the bonding procedure.
    /// </summary>
    public enum dorleviaAuthenticationMethod: int
    {
        /// <summary>
        /// The user compares a local and a remote numeric value.
        /// </summary>
        amNumericComparison = 0,

        /// <summary>
        /// A PIN code is shown so the user can enter it on the remote device.
        /// </summary>
        amPasskeyNotification = 1,

        /// <summary>
        /// A PIN code must be supplied.
        /// </summary>
        amPasskey = 2
    }

    /// <summary>
    /// Represents the method that will handle the AuthenticationRequest event of a dorleviaBluetoothAuthenticator object.
	/// </summary>
	/// <remarks>
	/// A dorleviaAuthenticationRequestEventHandler delegate represents a reference to a method that will handle the AuthenticationRequest of a dorleviaBluetoothAuthenticator object. The AuthenticationRequest event is fired for each dorleviaBluetoothAuthenticator pairing with a remote Bluetooth device. 
	/// To associate the event with a method, add the dorleviaAuthenticationRequestEventHandler delegate to the event's invocation list. For details, see Handling and Raising Events.
	/// </remarks>
	public delegate void dorleviaAuthenticationRequestEventHandler(object sender, dorleviaAuthenticationRequestEventArgs e);

    /// <summary>
    /// Contains constants used to specify if the client use Bluetooth or IrDA to connect to a remote peer.
    /// </summary>
    public enum dorleviaClientTransport: int
    {
        /// <summary>
        /// Use Bluetooth to connect to the remote peer.
        /// </summary>
        ctBluetooth = 0,

        /// <summary>
        /// Use IrDA to connect to the remote peer.
        /// </summary>
        ctIrDA = 1,
	    
        /// <summary>
        /// Use serial to connect to the remote peer. This option is not always available even on systems that support Bluetooth.
		/// </summary>
	    ctSerial = 2
	}

    /// <summary>
    /// Contains constants used to specify if the server allows connections via Bluetooth or IrDA.
    /// </summary>
    public enum dorleviaServerTransport: int
    {
        /// <summary>
        /// Specifies that the server must use Bluetooth transport.
        /// </summary>
        stBluetooth = 0,

        /// <summary>
        /// Specifies that the server must use IrDA transport.
        /// </summary>
        stIrDA = 1
	}

    /// <summary>
	/// Specifies if the wiimote must be reached by using HID (standard way) or Bluetooth.
    /// </summary>
    public enum dorleviaWiimoteTransport: int
    {
        /// <summary>
        /// Use Bluetooth to connect to the wiimote.
        /// </summary>
        wtBluetooth = 0,

        /// <summary>
        /// Use HID to connect to the wiimote, if available.
        /// </summary>
        wtHID = 1
	}

	namespace dorlevia_int
	{
		/// <summary>
		/// Native side reports a pairing request through this unsafe signature. The answer and the
		/// confirmation come back by writing through rdwAnswer and rfConfirm, which match the
		/// Answer and Confirm fields of dorleviaAuthenticationRequestEventArgs. Method crosses as the
		/// int-backed enum, so the explicit values 0, 1 and 2 must stay as they are. Both pointers
		/// must be valid for the whole call, and the handler must not keep them afterwards.
		/// </summary>
		internal unsafe delegate void dorleviaAuthenticatorAuthenticationRequestEvent(CwclBluetoothDevice* pDevice, dorleviaAuthenticationMethod Method, uint dwValue, uint* rdwAnswer, bool* rfConfirm);
	}
}
