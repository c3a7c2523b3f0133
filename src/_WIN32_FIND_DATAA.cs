using System.Runtime.InteropServices;

/// <summary>
/// Win32 file search record.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 320)]
internal struct _WIN32_FIND_DATAA
{
}
