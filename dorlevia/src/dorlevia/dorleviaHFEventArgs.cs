/*
 * Three sealed EventArgs classes carry event data in public fields: a byte level, an operator
 * name, and a caller's number and name.
 */
namespace dorlevia
{
	public sealed class dorleviaHFBatteryEventArgs : System.EventArgs
	{
		public byte Level;
	}
	public sealed class dorleviaHFOperatorEventArgs : System.EventArgs
	{
		public string OperatorName;
	}
	public sealed class dorleviaHFCLIPEventArgs : System.EventArgs
	{
		public string CallerNumber;
		public string CallerName;
	}
}
