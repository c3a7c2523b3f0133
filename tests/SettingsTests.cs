/*
 * Checks the key=value lookups that Module1 runs over a global text buffer. Load places the text
 * in unmanaged memory and sets Buffer and BufferLen. GetStr and GetInt then search that buffer for
 * a whole key, stop at a section line, and fall back to the given default.
 */
using DialogEditor;
using Xunit;
using static Native;

public unsafe class SettingsTests
{
    private static void Load(string text)
    {
        // One extra byte holds the terminator that Put writes, while BufferLen counts only the
        // text.
        Module1.Buffer = Put((sbyte*)System.Runtime.InteropServices.Marshal.AllocHGlobal(text.Length + 1), text);
        Module1.BufferLen = (uint)text.Length;
    }

    [Fact]
    public void Settings_GiveTheValuesOfKeysOnLaterLines()
    {
        Load("name=Bob\r\nnum=42\r\n");
        sbyte* value = stackalloc sbyte[32], key = stackalloc sbyte[8], def = stackalloc sbyte[8];
        Assert.True(Module1.GetStr(Put(key, "name"), Put(def, "none"), value));
        // The \r before the line feed is not part of the value.
        Assert.Equal("Bob", Get(value));
        Assert.Equal(42, Module1.GetInt(Put(key, "num"), -1));
        Assert.True(Module1.GetBuffer() == Module1.Buffer);
    }

    [Fact]
    public void MissingKeyGivesTheDefault()
    {
        Load("num=42\n");
        sbyte* value = stackalloc sbyte[32], key = stackalloc sbyte[8], def = stackalloc sbyte[8];
        Assert.False(Module1.GetStr(Put(key, "zzz"), Put(def, "none"), value));
        Assert.Equal("none", Get(value));
        Assert.Equal(7, Module1.GetInt(key, 7));
    }

    [Fact]
    public void APrefixOfAnotherKeyDoesNotMatch()
    {
        Load("abc=1\nab=2\n");
        sbyte* key = stackalloc sbyte[8];
        // "ab" skips the "abc" line and matches the next one. With "abc=1" alone, the default
        // comes back.
        Assert.Equal(2, Module1.GetInt(Put(key, "ab"), -1));
        Load("abc=1\n");
        Assert.Equal(-1, Module1.GetInt(key, -1));
    }

    [Fact]
    public void SearchStopsAtASectionLine()
    {
        Load("a=1\n[more]\nb=2\n");
        sbyte* key = stackalloc sbyte[8];
        // The key b exists, but only after the [more] line, so the default is returned.
        Assert.Equal(-1, Module1.GetInt(Put(key, "b"), -1));
    }

    [Fact]
    public void ValueEndsAtTheLineOrTheBuffer()
    {
        Load("a=x y\nb=last");
        sbyte* value = stackalloc sbyte[32], key = stackalloc sbyte[8];
        Assert.True(Module1.GetStr(Put(key, "a"), key, value));
        Assert.Equal("x y", Get(value));
        Assert.True(Module1.GetStr(Put(key, "b"), key, value));
        Assert.Equal("last", Get(value));
    }

    [Fact]
    public void GotoEol_StopsOnTheLineFeed()
    {
        Load("ab\r\ncd");
        uint iter = 0;
        Module1.GotoEol(&iter);
        // From 0 in "ab\r\ncd", the iterator stops at index 3, the line feed. From 4 no line feed
        // follows, so it stops at 6, the buffer length.
        Assert.Equal(3U, iter);
        iter = 4;
        Module1.GotoEol(&iter);
        Assert.Equal(6U, iter);
    }
}
