using System.Runtime.InteropServices;

/// <summary>
/// Win32 security attributes; the code passes null.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct _SECURITY_ATTRIBUTES
{
}
