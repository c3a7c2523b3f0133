using System.Runtime.InteropServices;

/// <summary>
/// A pack of dialogs; the code only keeps pointers to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct DialogPack
{
}
