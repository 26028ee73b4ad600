/*
 * Managed view of a native C++ struct. AssignInto forwards both pointers to
 * Module1.AssignBluetoothElementAllocator, with target first and other second.
 */
namespace std
{
	using Microsoft.VisualC;
	
	[Microsoft.VisualC.DebugInfoInPDB]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct BluetoothElementAllocator
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void AssignInto(BluetoothElementAllocator* target, BluetoothElementAllocator* other)
		{
			Module1.AssignBluetoothElementAllocator(target, other);
		}
	}
}
