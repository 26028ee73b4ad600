/*
 * An 8-byte sequential struct holding one long. Its two static helpers pass raw pointers to
 * Module1 routines: one assigns this value from another instance, the other releases it.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
namespace ATL {
    [MiscellaneousBits(64), StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, NativeCppClass]
    unsafe internal struct NativeValue
    {
        [SpecialName]
        public static void CopyFrom(NativeValue* target, NativeValue* source)
        {
            Module1.AssignString(target, source);
        }

        [SpecialName]
        public static void Release(NativeValue* target)
        {
            Module1.ReleaseString(target);
        }

        /// <summary>
        /// This is the only field, so its 8 bytes fill the declared struct Size exactly.
        /// </summary>
        private long m_data;
    }
}
