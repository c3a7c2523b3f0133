using System.Runtime.InteropServices;

/// <summary>
/// Win32 64-bit counter value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _LARGE_INTEGER
{
}
