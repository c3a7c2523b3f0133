using System.Runtime.InteropServices;

/// <summary>
/// A dialog: it keeps its answers in a std.AnswerVector (vector of CAnswer) at offset 40.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CDialog
{
}
