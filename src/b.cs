using System.Runtime.InteropServices;

namespace b;

/// <summary>
/// Start-up progress of the module.
/// </summary>
internal static class Progress
{
    /// <summary>
    /// One start-up step's state, kept in a fixed-address field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct State
    {
    }
}

/// <summary>
/// The start-up record kept in a fixed-address field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct n
{
}
