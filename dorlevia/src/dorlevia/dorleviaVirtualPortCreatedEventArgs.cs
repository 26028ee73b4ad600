/*
 * Event data pairing a port number with an integer error code.
 */
namespace dorlevia
{
	using System;
	
	public sealed class dorleviaVirtualPortCreatedEventArgs : EventArgs
	{
		public uint Port;
		
		public int Error;
	}
}
