/*
 * Declares a 48-byte opaque struct that Module1 reads and writes through fixed byte offsets.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CFileMngr
{
}
