using System.Runtime.InteropServices;

/// <summary>
/// Win32 exception record and context pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _EXCEPTION_POINTERS
{
}
