/*
 * Four structs marked as native C++ classes each expose a static AssignFrom that passes raw
 * pointers to a target and a source of its own type, in that order, to a Module1 routine; nothing
 * managed is stored here.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

/// <summary>
/// Allocator of the native BLE characteristic lists; the attributes mark it as a native C++ class.
/// </summary>
[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct BLECharacteristicAllocator
{
	/// <summary>
	/// SpecialName only flags the method in metadata; neither pointer is checked here, so both must
	/// be valid when passed in.
	/// </summary>
	[SpecialName]
	public unsafe static void AssignFrom(BLECharacteristicAllocator* Target, BLECharacteristicAllocator* Source)
	{
		Module1.SetCharacteristicAllocator(Target, Source);
	}
}
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct BLEDescriptorAllocator
{
	[SpecialName]
	public unsafe static void AssignFrom(BLEDescriptorAllocator* Target, BLEDescriptorAllocator* Source)
	{
		Module1.SetDescriptorAllocator(Target, Source);
	}
}
[MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
internal struct BLEServiceAllocator
{
	[SpecialName]
	public unsafe static void AssignFrom(BLEServiceAllocator* Target, BLEServiceAllocator* Source)
	{
		Module1.SetServiceAllocator(Target, Source);
	}
}
[DebugInfoInPDB, NativeCppClass, MiscellaneousBits(64)]
internal struct BlueSoleilConnectionAllocator
{
	[SpecialName]
	public unsafe static void AssignFrom(BlueSoleilConnectionAllocator* Target, BlueSoleilConnectionAllocator* Source)
	{
		// Unlike the other three structs, this one forwards to CopyAllocator.
		Module1.CopyAllocator(Target, Source);
	}
}
