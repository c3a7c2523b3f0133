using System.Runtime.InteropServices;

/// <summary>
/// The dialog manager; its rule checks read nothing from it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CDialogMngr
{
}
