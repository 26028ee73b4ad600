/*
 * Managed view of a native C++ struct. TransferInto passes target and x, in that order, to
 * Module1.AssignNativeTransferHelper.
 */
namespace std
{
	using Microsoft.VisualC;
	
	[Microsoft.VisualC.DebugInfoInPDB]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct NativeTransferHelper
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void TransferInto(NativeTransferHelper* target, NativeTransferHelper* x)
		{
			Module1.AssignNativeTransferHelper(target, x);
		}
	}
}
