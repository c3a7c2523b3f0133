using System.Runtime.InteropServices;

/// <summary>
/// A language pack: its name at 0 and its path string at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CLangPack
{
}
