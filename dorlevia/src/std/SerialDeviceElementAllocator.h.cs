/*
 * Managed view of a native C++ struct. CopyInto forwards its target and other pointers, in that
 * order, to Module1.AssignSerialDeviceElementAllocator.
 */
namespace std
{
	using Microsoft.VisualC;
	
	[Microsoft.VisualC.MiscellaneousBits(64)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[Microsoft.VisualC.DebugInfoInPDB]
	internal struct SerialDeviceElementAllocator
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void CopyInto(SerialDeviceElementAllocator* target, SerialDeviceElementAllocator* other)
		{
			Module1.AssignSerialDeviceElementAllocator(target, other);
		}
	}
}
