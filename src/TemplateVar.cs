using System.Runtime.InteropServices;

/// <summary>
/// A dialog template variable: its type, name and the range and initial value of its number.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct TemplateVar
{
    internal int nVarType;
    internal std.basic_string strVarName;
    internal int nMinVal;
    internal int nMaxVal;
    internal int nInitVal;
}
