using System.Runtime.InteropServices;

/// <summary>
/// A dialog demand or result: ints and bytes at 0, 4, 6, 36 and 40, its string at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct CDemandResult
{
}
