using System.Text;
using DialogEditor;
using Xunit;

public unsafe class TextTests
{
    [Fact]
    public void EraseChars_RemovesEveryOccurrence()
    {
        sbyte* s = stackalloc sbyte[8];
        Put(s, "aabab");
        Module1.EraseChars(s, (sbyte)'a');
        Assert.Equal("bb", Get(s));
    }

    internal static void Put(sbyte* s, string text)
    {
        byte[] b = Encoding.ASCII.GetBytes(text);
        for (int i = 0; i < b.Length; i++) s[i] = (sbyte)b[i];
        s[b.Length] = 0;
    }

    internal static string Get(sbyte* s) => new string(s);
}
