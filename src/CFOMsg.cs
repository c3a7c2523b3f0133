using System.Runtime.InteropServices;

/// <summary>
/// A message list: its id at 0 and its number-to-string map (std.MsgMap, std.MsgMapTree) at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CFOMsg
{
}
