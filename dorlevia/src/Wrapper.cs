/*
 * Declares two native value types. Each has a static AssignFrom that copies one instance into
 * another by passing both pointers to a Module1 routine: AssignFileSystemAllocator for records and
 * AssignNativeCppValue for values.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB()]
  internal struct NativeCppRecord
  {
    [SpecialName()]
    public static unsafe void AssignFrom(NativeCppRecord* self, NativeCppRecord* other) {
      Module1.AssignFileSystemAllocator(self, other);
    }
  }

  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB()]
  [UnsafeValueType()]
  internal struct NativeCppValue
  {
    [SpecialName()]
    public static unsafe void AssignFrom(NativeCppValue* self, NativeCppValue* other) {
      Module1.AssignNativeCppValue(self, other);
    }
  }
