/*
 * Declares a 224-byte opaque record that the copy helpers step through in 224-byte strides.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 224)]
internal struct NpcInfo
{
}
