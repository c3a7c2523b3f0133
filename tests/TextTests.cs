/*
 * Checks the in-place edits on null-terminated byte strings: removing, replacing, shifting and
 * copying characters, stripping enclosed spans, and changing case. Each call rewrites the buffer
 * it is given, so every case refills the buffer with Put first.
 */
using DialogEditor;
using Xunit;
using static Native;

public unsafe class TextTests
{
    [Fact]
    public void TextEdits_ChangeTheStringInPlace()
    {
        sbyte* s = stackalloc sbyte[64], t = stackalloc sbyte[64];
        Module1.EraseChars(Put(s, "aabab"), (sbyte)'a');
        Assert.Equal("bb", Get(s));
        Module1.ReplaceChars(Put(s, "a-b-c"), (sbyte)'-', (sbyte)'+');
        Assert.Equal("a+b+c", Get(s));
        // The four-argument form replaces each pair "ab" with one 'z', shortening the string by
        // one.
        Module1.ReplaceChars(Put(s, "xaby"), (sbyte)'a', (sbyte)'b', (sbyte)'z');
        Assert.Equal("xzy", Get(s));
        Module1.ShiftChars(Put(s, "abc"), 1);
        Assert.Equal("bcd", Get(s));
        Module1.RemoveLeadingChars(Put(s, "abcdef"), 2);
        Assert.Equal("cdef", Get(s));
        Module1.RemoveFirstChar(Put(s, "abc"));
        Assert.Equal("bc", Get(s));
        Module1.PrependString(Put(s, "world"), Put(t, "hello "));
        Assert.Equal("hello world", Get(s));
        // CopyChars writes no terminator, so the tail "cd" of the old text stays.
        Module1.CopyChars(Put(s, "abcd"), Put(t, "XY"));
        Assert.Equal("XYcd", Get(s));
        // With false, the '=' itself is not copied, and the old contents of s are overwritten.
        Module1.CopyUntil(s, Put(t, "key=value"), (sbyte)'=', false);
        Assert.Equal("key", Get(s));
        Module1.RemoveEnclosed(Put(s, "a[bc]d"), (sbyte)'[', (sbyte)']');
        Assert.Equal("ad", Get(s));
        Module1.RemoveChar(Put(s, "a b c"), (sbyte)' ');
        Assert.Equal("abc", Get(s));
    }

    [Fact]
    public void ReplaceChars_PairCollapseDoesNotReexamineTheNewByte()
    {
        sbyte* s = stackalloc sbyte[16];
        // Trace: in "aabb", the pair at index 1 becomes 'a', giving "aab". That new 'a' and the
        // next 'b' would form a pair again, but it is not looked at.
        Module1.ReplaceChars(Put(s, "aabb"), (sbyte)'a', (sbyte)'b', (sbyte)'a');
        Assert.Equal("aab", Get(s));
        Module1.ReplaceChars(Put(s, "a"), (sbyte)'a', (sbyte)'b', (sbyte)'z');
        Assert.Equal("a", Get(s));
    }

    [Fact]
    public void RemoveEnclosed_LeavesABeginCharWithNoEndChar()
    {
        sbyte* s = stackalloc sbyte[16];
        Module1.RemoveEnclosed(Put(s, "a[b]c[d"), (sbyte)'[', (sbyte)']');
        Assert.Equal("ac[d", Get(s));
        // The empty "[]" span is removed, and so is the "[x]" right after it.
        Module1.RemoveEnclosed(Put(s, "[][x]y"), (sbyte)'[', (sbyte)']');
        Assert.Equal("y", Get(s));
    }

    [Fact]
    public void RemovalsTakeWholeRuns()
    {
        sbyte* s = stackalloc sbyte[16];
        // The whole run of three 'c's goes, not only the first one.
        Module1.RemoveChar(Put(s, "acccb"), (sbyte)'c');
        Assert.Equal("ab", Get(s));
        Module1.EraseChars(Put(s, "cc"), (sbyte)'c');
        Assert.Equal("", Get(s));
    }

    [Fact]
    public void CopyUntil_EndCharIsAppendedOnlyWhenAskedAndFound()
    {
        sbyte* s = stackalloc sbyte[16], t = stackalloc sbyte[16];
        Module1.CopyUntil(s, Put(t, "a;b"), (sbyte)';', true);
        Assert.Equal("a;", Get(s));
        Module1.CopyUntil(s, Put(t, "ab"), (sbyte)';', true);
        Assert.Equal("ab", Get(s));
        // An empty source gives an empty result, replacing "old".
        Module1.CopyUntil(Put(s, "old"), Put(t, ""), (sbyte)';', false);
        Assert.Equal("", Get(s));
    }

    [Fact]
    public void EditsWithNothingToDoLeaveTheString()
    {
        sbyte* s = stackalloc sbyte[16], t = stackalloc sbyte[4];
        Module1.PrependString(Put(s, "abc"), Put(t, ""));
        Assert.Equal("abc", Get(s));
        Module1.RemoveLeadingChars(Put(s, "abc"), 0);
        Assert.Equal("abc", Get(s));
        Module1.RemoveFirstChar(Put(s, ""));
        Assert.Equal("", Get(s));
    }

    [Fact]
    public void CaseChange_CoversTheCyrillicRange()
    {
        sbyte* s = stackalloc sbyte[16];
        // Bytes 0xC0 to 0xDF map to 0xE0 to 0xFF and back, in the same way as the ASCII letters.
        // The digit and 0xBF lie outside both ranges and stay as they are.
        Assert.Equal("ab1\xE0\xFF\xBF", Get(Module1.ToLowerCyrillic(Put(s, "Ab1\xC0\xDF\xBF"))));
        Assert.Equal("AB1\xC0\xDF\xBF", Get(Module1.ToUpperCyrillic(Put(s, "aB1\xE0\xFF\xBF"))));
    }
}
