using System.Runtime.InteropServices;

/// <summary>
/// A dialog answer: two ints at 0 and 4, its demands and results (two std.DemandResultVector) at
/// 8 and 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CAnswer
{
}
