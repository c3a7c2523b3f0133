using System.Runtime.InteropServices;

/// <summary>
/// The CRT's stream (FILE) object.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _iobuf
{
}
