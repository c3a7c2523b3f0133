using System.Runtime.InteropServices;

/// <summary>
/// Win32 overlapped-I/O record; the code passes null.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct _OVERLAPPED
{
}
