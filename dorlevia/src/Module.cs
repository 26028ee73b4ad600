using System.Runtime.CompilerServices;
using Microsoft.VisualC;

/// <summary>
/// Native helper type for copying operands between native objects; the attributes mark it as a
/// native C++ class.
/// </summary>
[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct NativeMoveOperand
{
	[SpecialName]
	public unsafe static void MoveOperands(NativeMoveOperand* Target, NativeMoveOperand* Source)
	{
		// Passes both operands straight to the native helper.
		Module1.SetCharacteristicAllocator(Target, Source);
	}
}
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct NativeCopyOperand
{
	[SpecialName]
	public unsafe static void CopyOperands(NativeCopyOperand* Target, NativeCopyOperand* Source)
	{
		Module1.SetDescriptorAllocator(Target, Source);
	}
}
[MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
internal struct NativeSwapOperand
{
	[SpecialName]
	public unsafe static void SwapOperands(NativeSwapOperand* Target, NativeSwapOperand* Source)
	{
		Module1.SetServiceAllocator(Target, Source);
	}
}
[DebugInfoInPDB, NativeCppClass, MiscellaneousBits(64)]
internal struct NativeAssignOperand
{
	[SpecialName]
	public unsafe static void AssignOperands(NativeAssignOperand* Target, NativeAssignOperand* Source)
	{
		Module1.CopyAllocator(Target, Source);
	}
}
