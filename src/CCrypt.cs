using System.Runtime.InteropServices;

/// <summary>
/// The checksum and cipher helper: the 256-entry CRC table, then the running value at 1024.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1028)]
internal struct CCrypt
{
}
