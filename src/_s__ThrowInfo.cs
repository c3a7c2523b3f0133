using System.Runtime.InteropServices;

/// <summary>
/// The CRT's description of a thrown type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _s__ThrowInfo
{
}
