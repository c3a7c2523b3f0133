/*
 * Builds CFOMsg objects by hand and checks the ordered tree of numbered strings they hold. The
 * checks use the iterator, bound and distance helpers exposed by Module1. NewMsg lays out a
 * message with an empty tree, Add inserts entries, and Walk renders the range between two
 * iterators as "number:text". The tests rely on raw offsets: a message keeps its id at +0, its
 * head node at +8 and a count at +12, and each tree node keeps its number at +12 and its string at
 * +16.
 */
using System.Collections.Generic;
using DialogEditor;
using Xunit;
using static Native;

public unsafe class MessageTests
{
    /// <summary>
    /// A CFOMsg with the given id and an empty map: a head node linked to itself and marked nil.
    /// </summary>
    private static CFOMsg* NewMsg(uint id)
    {
        CFOMsg* msg = (CFOMsg*)Module1.@new(16);
        byte* head = (byte*)Module1.@new(48);
        *(byte**)head = *(byte**)(head + 4) = *(byte**)(head + 8) = head;
        head[44] = 1;
        head[45] = 1;
        *(uint*)msg = id;
        *(byte**)((byte*)msg + 8) = head;
        *(uint*)((byte*)msg + 12) = 0;
        return msg;
    }

    private static void Add(CFOMsg* msg, uint num, string text)
    {
        sbyte* buffer = stackalloc sbyte[64];
        std.basic_string str;
        // dlc builds a string object from the C text, and StringDtor destroys that local object
        // once AddStr has returned.
        Module1.dlc(&str, Put(buffer, text));
        Module1.AddStr(msg, num, &str);
        Module1.StringDtor(&str);
    }

    private static CFOMsg* Sample()
    {
        CFOMsg* msg = NewMsg(12);
        Add(msg, 5, "five");
        Add(msg, 3, "three");
        Add(msg, 9, "nine");
        // This is a second entry under number 5, and Walk later lists both in the order they were
        // added.
        Add(msg, 5, "five again");
        Add(msg, 1, "one");
        return msg;
    }

    private static List<string> Walk(std.MsgMapTree* map, std.MsgMapTree.iterator first, std.MsgMapTree.iterator last)
    {
        var seen = new List<string>();
        while (!Module1.MsgMapIteratorEquals((std.MsgMapTree.const_iterator*)&first, (std.MsgMapTree.const_iterator*)&last))
        {
            byte* node = (byte*)Module1.MsgMapConstIteratorNode((std.MsgMapTree.const_iterator*)&first);
            seen.Add(*(uint*)(node + 12) + ":" + Get(Module1.StringCStr((std.basic_string*)(node + 16))));
            Module1.MsgMapIteratorIncrement(&first);
        }
        return seen;
    }

    [Fact]
    public void MessageList_KeepsStringsByNumberInOrder()
    {
        CFOMsg* msg = Sample();
        std.MsgMapTree* map = (std.MsgMapTree*)Module1.GetMap(msg);
        Assert.Equal(12U, Module1.GetId(msg));
        // Five entries were added under four distinct numbers, and GetSize is expected to give 4.
        Assert.Equal(4U, Module1.GetSize(msg));
        std.MsgMapTree.iterator begin, end;
        byte* head = *(byte**)((byte*)map + 4);
        // The head's first link is the leftmost node, so begin starts there, while end is the head
        // itself.
        Module1.InitMsgMapIterator(&begin, *(std.MsgMapNodes._Node**)head, map);
        Module1.InitMsgMapIterator(&end, (std.MsgMapNodes._Node*)head, map);
        Assert.Equal(new[] { "1:one", "3:three", "5:five", "5:five again", "9:nine" }, Walk(map, begin, end));
    }

    [Fact]
    public void Bounds_OfPresentAbsentAndTooLargeNumbers()
    {
        std.MsgMapTree* map = (std.MsgMapTree*)Module1.GetMap(Sample());
        std.MsgMapTree.iterator lower, end;
        std.MsgMapTree.const_iterator upper;
        uint key = 5;
        Module1.LowerBound(map, &lower, &key);
        Module1.UpperBound(map, &upper, &key);
        Assert.Equal(new[] { "5:five", "5:five again" }, Walk(map, lower, *(std.MsgMapTree.iterator*)&upper));
        uint off = 0;
        Module1.MapDistance(lower, *(std.MsgMapTree.iterator*)&upper, &off);
        Assert.Equal(2U, off);
        // MapDistance adds to the counter rather than resetting it: off still holds 2, and the
        // same two-step range brings it to 4.
        Module1.MapDistance(*(std.MsgMapTree.const_iterator*)&lower, upper, &off);
        Assert.Equal(4U, off);
        key = 4;
        Module1.LowerBound(map, &lower, &key);
        Module1.UpperBound(map, &upper, &key);
        Assert.Equal(5U, *(uint*)((byte*)Module1.MsgMapConstIteratorNode((std.MsgMapTree.const_iterator*)&lower) + 12));
        // Number 4 is absent, so both bounds land on the first 5 and the range between them is
        // empty.
        Assert.True(Module1.MsgMapIteratorEquals((std.MsgMapTree.const_iterator*)&lower, &upper));
        key = 10;
        Module1.LowerBound(map, (std.MsgMapTree.const_iterator*)&lower, &key);
        Module1.InitMsgMapConstIterator((std.MsgMapTree.const_iterator*)&end, *(std.MsgMapNodes._Node**)((byte*)map + 4), map);
        // No number reaches 10, so the lower bound is the head, which is the end position.
        Assert.True(Module1.MsgMapIteratorEquals((std.MsgMapTree.const_iterator*)&lower, (std.MsgMapTree.const_iterator*)&end));
    }

    [Fact]
    public void LanguagePack_GivesNameAndPath()
    {
        sbyte* text = stackalloc sbyte[32];
        byte* pack = stackalloc byte[32];
        *(uint*)pack = 0x676e65;
        Module1.dlc((std.basic_string*)(pack + 4), Put(text, "lang/engl"));
        // The name is the raw 32-bit value at the start of the pack, and the path is the string
        // built at offset 4.
        Assert.Equal(0x676e65U, Module1.GetLangName((CLangPack*)pack));
        Assert.Equal("lang/engl", Get(Module1.GetLangPath((CLangPack*)pack)));
        Module1.StringDtor((std.basic_string*)(pack + 4));
    }
}
