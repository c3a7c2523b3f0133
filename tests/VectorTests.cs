/*
 * Tests the native vector routines for each element kind the dialog editor keeps: strings, message
 * pointers, NPC infos, ints, demand results, answers, dialogs, uints and char pointers. After Buy
 * reserves capacity, the tests fill a vector by writing elements into its storage and setting its
 * last pointer directly. They therefore depend on first at offset 4, last at 8 and a third pointer
 * at 12 that Tidy also clears. Helpers build demand-result vectors that carry marker values in
 * every field, so copies, assignments and nested copies inside answers and dialogs can be checked
 * field by field.
 */
using System;
using DialogEditor;
using Xunit;
using static Native;

public unsafe class VectorTests
{
    /// <summary>
    /// Reads the vector's first-element pointer at offset 4. Buy sets it, and Tidy and a failed Buy
    /// zero it.
    /// </summary>
    private static T* First<T>(void* vector) where T : unmanaged => *(T**)((byte*)vector + 4);

    /// <summary>
    /// Writes the last pointer at offset 8, which fixes the size. Buy leaves size at 0, so the
    /// tests move last by hand after writing elements.
    /// </summary>
    private static void SetLast(void* vector, void* last) => *(void**)((byte*)vector + 8) = last;

    /// <summary>
    /// Builds a string value from managed text through a 64-byte staging buffer and returns the
    /// struct, so it can be assigned into raw element slots.
    /// </summary>
    private static std.basic_string String(string text)
    {
        sbyte* buffer = stackalloc sbyte[64];
        std.basic_string result;
        Module1.dlc(&result, Put(buffer, text));
        return result;
    }

    private static string Text(void* str) => Get(Module1.StringCStr((std.basic_string*)str));

    [Fact]
    public void Vectors_BuyIterateFillAndTidy()
    {
        std.StringVector strings;
        // Three slots are reserved but only two strings are constructed. last is then set after
        // them, so the size is 2 and the third slot stays raw.
        Assert.True(Module1.StringVectorBuy(&strings, 3));
        std.basic_string* first = First<std.basic_string>(&strings);
        std.basic_string hi = String("hi");
        Module1.ConstructString(first, &hi);
        Module1.ConstructString(first + 1, &hi);
        SetLast(&strings, first + 2);
        std.StringVectorConstIterator begin;
        std.StringVectorIterator end;
        Module1.StringVectorBegin(&strings, &begin);
        Module1.StringVectorEnd(&strings, &end);
        // The difference counts elements, not bytes: end minus begin is 2.
        Assert.Equal(2, Module1.StringIteratorDiff(&end, &begin));
        Assert.Equal("hi", Text(Module1.GetStringPointer(&begin)));
        // Tidy releases the storage and zeroes the header, so capacity reads 0.
        Module1.StringVectorTidy(&strings);
        Assert.Equal(0U, Module1.StringVectorCapacity(&strings));

        std.IntVector ints;
        Assert.True(Module1.IntVectorBuy(&ints, 4));
        int seven = 7;
        // Fill writes three 7s from the first slot and returns the address one past the last
        // written, which becomes last. The fourth reserved slot stays unused.
        SetLast(&ints, Module1.IntVectorFill(&ints, First<int>(&ints), 3, &seven));
        std.IntVectorIterator intBegin, intEnd;
        Module1.IntVectorBegin(&ints, &intBegin);
        Module1.IntVectorEnd(&ints, &intEnd);
        Assert.Equal(3, Module1.IntIteratorDiff(&intEnd, (std.IntVectorConstIterator*)&intBegin));
        Assert.Equal(7, First<int>(&ints)[2]);
        Module1.IntVectorTidy(&ints);
        Assert.Equal(0U, Module1.IntVectorCapacity(&ints));
    }

    [Fact]
    public void Buy_GivesCapacityNAndSizeZero_AndZeroBuysNothing()
    {
        std.StringVector strings;
        std.MsgPtrVector messages;
        std.NpcInfoVector npcs;
        std.IntVector ints;
        std.DemandResultVector demands;
        std.AnswerVector answers;
        std.DialogVector dialogs;
        std.mh uints;
        std.mi chars;
        // Every kind of vector reserves exactly the requested count of 3 and reports success.
        Assert.True(Module1.StringVectorBuy(&strings, 3) && Module1.MsgPtrVectorBuy(&messages, 3) && Module1.NpcInfoVectorBuy(&npcs, 3) && Module1.IntVectorBuy(&ints, 3)
            && Module1.DemandResultVectorBuy(&demands, 3) && Module1.AnswerVectorBuy(&answers, 3) && Module1.DialogVectorBuy(&dialogs, 3)
            && Module1.UintVectorBuy(&uints, 3) && Module1.StrVectorBuy(&chars, 3));
        Assert.Equal(new uint[] { 3, 3, 3, 3, 3, 3, 3, 3, 3 }, new[] { Module1.StringVectorCapacity(&strings), Module1.MsgPtrVectorCapacity(&messages), Module1.NpcInfoVectorCapacity(&npcs),
            Module1.IntVectorCapacity(&ints), Module1.DemandResultVectorCapacity(&demands), Module1.AnswerVectorCapacity(&answers), Module1.DialogVectorCapacity(&dialogs),
            Module1.UintVectorCapacity(&uints), Module1.StrVectorCapacity(&chars) });
        // Buy only reserves, so last equals first and each size is 0.
        Assert.Equal(new uint[] { 0, 0, 0, 0, 0 }, new[] { Module1.DemandResultVectorSize(&demands), Module1.AnswerVectorSize(&answers), Module1.DialogVectorSize(&dialogs),
            Module1.UintVectorSize(&uints), Module1.StrVectorSize(&chars) });
        Assert.True(Module1.UintVectorEmpty(&uints) && Module1.StrVectorEmpty(&chars));
        // A count of 0 returns false for every kind, even on vectors Buy just gave capacity 3.
        // Capacity then reads 0, so a Buy overwrites the header's earlier state.
        Assert.False(Module1.StringVectorBuy(&strings, 0) || Module1.MsgPtrVectorBuy(&messages, 0) || Module1.NpcInfoVectorBuy(&npcs, 0) || Module1.IntVectorBuy(&ints, 0)
            || Module1.DemandResultVectorBuy(&demands, 0) || Module1.AnswerVectorBuy(&answers, 0) || Module1.DialogVectorBuy(&dialogs, 0)
            || Module1.UintVectorBuy(&uints, 0) || Module1.StrVectorBuy(&chars, 0));
        Assert.Equal(new uint[] { 0, 0, 0, 0, 0, 0, 0, 0, 0 }, new[] { Module1.StringVectorCapacity(&strings), Module1.MsgPtrVectorCapacity(&messages), Module1.NpcInfoVectorCapacity(&npcs),
            Module1.IntVectorCapacity(&ints), Module1.DemandResultVectorCapacity(&demands), Module1.AnswerVectorCapacity(&answers), Module1.DialogVectorCapacity(&dialogs),
            Module1.UintVectorCapacity(&uints), Module1.StrVectorCapacity(&chars) });
    }

    [Fact]
    public void Buy_PastTheLimitThrowsBeforeAnythingIsAllocated()
    {
        // A 16-byte scratch block serves as every vector's header and covers offsets 4 to 15.
        byte* v = stackalloc byte[16];
        var buys = new Action[]
        {
            () => Module1.StringVectorBuy((std.StringVector*)v, 0x924924A), () => Module1.MsgPtrVectorBuy((std.MsgPtrVector*)v, 0x40000000), () => Module1.NpcInfoVectorBuy((std.NpcInfoVector*)v, 0x124924A),
            () => Module1.IntVectorBuy((std.IntVector*)v, 0x40000000), () => Module1.DemandResultVectorBuy((std.DemandResultVector*)v, 97612894), () => Module1.AnswerVectorBuy((std.AnswerVector*)v, 107374183),
            () => Module1.DialogVectorBuy((std.DialogVector*)v, 76695845), () => Module1.UintVectorBuy((std.mh*)v, 0x40000000),
            () => Module1.StrVectorBuy((std.mi*)v, 0x40000000),
        };
        // Before each call, first is set to 1, so the test can see that Buy clears it to 0 before
        // throwing InvalidOperationException.
        foreach (Action NpcInfoIteratorNotEquals in buys)
        {
            *(int*)(v + 4) = 1;
            Assert.Throws<InvalidOperationException>(NpcInfoIteratorNotEquals);
            Assert.Equal(0, *(int*)(v + 4));
        }
    }

    [Fact]
    public void Iterators_CountElements()
    {
        std.NpcInfoVector npcs;
        Module1.NpcInfoVectorBuy(&npcs, 3);
        // last is set at 2 of the 3 reserved NPC infos. The iterator difference and inequality
        // follow from last alone.
        SetLast(&npcs, First<NpcInfo>(&npcs) + 2);
        std.NpcInfoVectorIterator npcBegin, npcEnd;
        Module1.NpcInfoVectorBegin(&npcs, &npcBegin);
        Module1.NpcInfoVectorEnd(&npcs, &npcEnd);
        Assert.Equal(2, Module1.NpcInfoIteratorDiff(&npcEnd, (std.NpcInfoVectorConstIterator*)&npcBegin));
        Assert.True(Module1.NpcInfoIteratorNotEquals((std.NpcInfoVectorConstIterator*)&npcEnd, (std.NpcInfoVectorConstIterator*)&npcBegin));
        // An iterator never differs from itself.
        Assert.False(Module1.NpcInfoIteratorNotEquals((std.NpcInfoVectorConstIterator*)&npcEnd, (std.NpcInfoVectorConstIterator*)&npcEnd));

        std.MsgPtrVector messages;
        Module1.MsgPtrVectorBuy(&messages, 2);
        // One of two reserved message pointers counts as an element.
        SetLast(&messages, First<IntPtr>(&messages) + 1);
        std.MsgPtrVectorIterator msgBegin, msgEnd;
        Module1.MsgPtrVectorBegin(&messages, &msgBegin);
        Module1.MsgPtrVectorEnd(&messages, &msgEnd);
        Assert.Equal(1, Module1.MsgPtrIteratorDiff(&msgEnd, (std.MsgPtrVectorConstIterator*)&msgBegin));

        std.mh uints;
        Module1.UintVectorBuy(&uints, 4);
        SetLast(&uints, First<uint>(&uints) + 3);
        std.mf uintBegin, uintEnd;
        Module1.UintVectorBegin(&uints, &uintBegin);
        Module1.UintVectorEnd(&uints, &uintEnd);
        Assert.Equal(3, Module1.UintIteratorDiff(&uintEnd, (std.mu*)&uintBegin));

        std.mi chars;
        Module1.StrVectorBuy(&chars, 4);
        // All four reserved char pointers count as elements, so size equals capacity.
        SetLast(&chars, First<IntPtr>(&chars) + 4);
        std.mg strBegin, strEnd;
        Module1.StrVectorBegin(&chars, &strBegin);
        Module1.StrVectorEnd(&chars, &strEnd);
        Assert.Equal(4, Module1.StrIteratorDiff(&strEnd, (std.mv*)&strBegin));
        Assert.Equal(4U, Module1.StrVectorSize(&chars));
    }

    [Fact]
    public void Fill_WritesExactlyNAndReturnsTheEnd()
    {
        int* slots = stackalloc int[5];
        int nine = 9;
        // With a null vector, Fill still writes three 9s into slots and returns the address just
        // past them.
        Assert.True(Module1.IntVectorFill(null, slots, 3, &nine) == slots + 3);
        Assert.Equal(new[] { 9, 9, 9 }, new[] { slots[0], slots[1], slots[2] });
        // Slot 3 is zeroed so that the later checks can show no fill ran past its count.
        slots[3] = 0;
        // A count of 0 writes nothing and returns the start unchanged, so slot 0 keeps its 9.
        Assert.True(Module1.MsgPtrVectorFill(null, (CFOMsg**)slots, 0, (CFOMsg**)&slots) == (CFOMsg**)slots);
        Assert.Equal(9, slots[0]);
        uint one = 1;
        // Two uints written from slot 1 land in slots 1 and 2. Slot 3 stays 0, which shows the
        // fill stopped at its count.
        Assert.True(Module1.UintVectorFill(null, (uint*)slots + 1, 2, &one) == (uint*)slots + 3);
        Assert.Equal(new[] { 9, 1, 1, 0 }, new[] { slots[0], slots[1], slots[2], slots[3] });
        sbyte* text = (sbyte*)&nine;
        // Pointers are four bytes here, so each pointer slot overlays one int. Four copies fill
        // slots 0 to 3, and slot 4 must not hold the pointer.
        Assert.True(Module1.StrVectorFill(null, (sbyte**)slots, 4, &text) == (sbyte**)slots + 4);
        Assert.True(((sbyte**)slots)[3] == text && slots[4] != (int)text);
    }

    [Fact]
    public void Copies_HandleOverlapAndReturnTheirEnds()
    {
        int* p = stackalloc int[] { 1, 2, 3, 4, 5 };
        // Forward copy of elements 1 to 3 of 1,2,3,4,5 onto elements 0 to 2 gives 2,3,4,4,5. It
        // returns the end of the destination, p + 3.
        Assert.True(Module1.CopyMsgPtrUninit((CFOMsg**)p + 1, (CFOMsg**)p + 4, (CFOMsg**)p, null, default(std._Undefined_move_tag), default) == (CFOMsg**)p + 3);
        Assert.Equal(new[] { 2, 3, 4, 4, 5 }, new[] { p[0], p[1], p[2], p[3], p[4] });
        // Backward copy of p[0..2] (2,3,4) into the range ending at p + 4 writes from the back, so
        // the overlap leaves no source value overwritten before it is read. The result is
        // 2,2,3,4,5, and the return is the start of the destination, p + 1.
        Assert.True(Module1.CopyIntBackward(p, p + 3, p + 4, default, default, default) == p + 1);
        Assert.Equal(new[] { 2, 2, 3, 4, 5 }, new[] { p[0], p[1], p[2], p[3], p[4] });
        // p[1..2] (2,3) copied to end at p + 5 lands in p[3..4], giving 2,2,3,2,3 and returning p
        // + 3.
        Assert.True(Module1.CopyUintBackward((uint*)p + 1, (uint*)p + 3, (uint*)p + 5) == (uint*)p + 3);
        Assert.Equal(new[] { 2, 2, 3, 2, 3 }, new[] { p[0], p[1], p[2], p[3], p[4] });

        // Only the first int of each NPC info is set (to A, B and C) and compared.
        NpcInfo* npcs = stackalloc NpcInfo[3];
        for (int i = 0; i < 3; i++)
        {
            *(int*)(npcs + i) = 'A' + i;
        }
        // Backward copy of A,B into slots 1 and 2 gives A,A,B and returns npcs + 1.
        Assert.True(Module1.CopyNpcInfoBackward(npcs, npcs + 2, npcs + 3, default(std.random_access_iterator_tag), default, default) == npcs + 1);
        Assert.Equal(new[] { 'A', 'A', 'B' }, new[] { (char)*(int*)npcs, (char)*(int*)(npcs + 1), (char)*(int*)(npcs + 2) });
        // Forward copy of A,B from slots 1 and 2 into slots 0 and 1 gives A,B,B and returns npcs +
        // 2.
        Assert.True(Module1.CopyNpcInfos(npcs + 1, npcs + 3, npcs, default, default, default) == npcs + 2);
        Assert.Equal(new[] { 'A', 'B', 'B' }, new[] { (char)*(int*)npcs, (char)*(int*)(npcs + 1), (char)*(int*)(npcs + 2) });

        std.basic_string* strings = stackalloc std.basic_string[3];
        strings[0] = String("a");
        strings[1] = String("b");
        strings[2] = String("c");
        // Moving a,b backward into slots 1 and 2 leaves c,a,b, because each moved-from string
        // takes the target's old text. Traced: slot 2 takes b while slot 1 gets c, then slot 1
        // takes a while slot 0 gets c. The return is strings + 1.
        Assert.True(Module1.MoveStringsBackward(strings, strings + 2, strings + 3, default, default, default) == strings + 1);
        Assert.Equal(new[] { "c", "a", "b" }, new[] { Text(strings), Text(strings + 1), Text(strings + 2) });
    }

    /// <summary>
    /// A vector of demand results, one per text, with the text's length as its number at 0.
    /// </summary>
    private static void Demands(std.DemandResultVector* vector, uint capacity, params string[] texts)
    {
        // Items are written straight into the reserved storage with no check, so texts must not
        // outnumber capacity. last is set after the final item.
        Module1.DemandResultVectorBuy(vector, capacity);
        CDemandResult* item = First<CDemandResult>(vector);
        // Every field other than the length and the text holds its own offset as a marker, so
        // Texts can detect a copy that drops or shifts a field.
        foreach (string text in texts)
        {
            *(int*)item = text.Length;
            *((byte*)item + 4) = 4;
            *(ushort*)((byte*)item + 6) = 6;
            *(std.basic_string*)((byte*)item + 8) = String(text);
            *((byte*)item + 36) = 36;
            *(int*)((byte*)item + 40) = 40;
            item++;
        }
        SetLast(vector, item);
    }

    /// <summary>
    /// Reads each element's text at offset 8 and checks that it matches the length at 0. It also
    /// checks that the markers still sum to 4 + 6 + 36 + 40 = 86.
    /// </summary>
    private static string[] Texts(std.DemandResultVector* vector)
    {
        var texts = new string[Module1.DemandResultVectorSize(vector)];
        for (int i = 0; i < texts.Length; i++)
        {
            byte* item = (byte*)(First<CDemandResult>(vector) + i);
            Assert.Equal((texts[i] = Text(item + 8)).Length, *(int*)item);
            Assert.Equal(4 + 6 + 36 + 40, item[4] + *(ushort*)(item + 6) + item[36] + *(int*)(item + 40));
        }
        return texts;
    }

    [Fact]
    public void DialogVectors_CopyDemandsAndAnswersAsStringsAndTidy()
    {
        std.DemandResultVector demands, copy;
        Demands(&demands, 2, "x", "yy");
        Module1.DemandResultVectorCtor(&copy);
        // Assigns into an empty vector. Tidying the source afterwards shows that the copy holds
        // its own strings.
        Module1.DemandResultVectorAssign(&copy, &demands);
        Module1.DemandResultVectorTidy(&demands);
        Assert.Equal(new[] { "x", "yy" }, Texts(&copy));

        std.AnswerVector answers, answersCopy;
        Module1.AnswerVectorBuy(&answers, 1);
        Module1.AnswerVectorBuy(&answersCopy, 1);
        // Each answer is 40 bytes, with two ints at 0 and 4 and demand vectors at 8 and 24.
        byte* answer = (byte*)First<CAnswer>(&answers), target = (byte*)First<CAnswer>(&answersCopy);
        *(int*)answer = 1;
        *(int*)(answer + 4) = 2;
        *(std.DemandResultVector*)(answer + 8) = copy;
        Demands((std.DemandResultVector*)(answer + 24), 1, "z");
        SetLast(&answers, answer + 40);
        // The destination's demand vectors are constructed empty before the copy, which gives
        // CopyAnswers valid vectors to fill.
        Module1.DemandResultVectorCtor((std.DemandResultVector*)(target + 8));
        Module1.DemandResultVectorCtor((std.DemandResultVector*)(target + 24));
        // Copying one answer returns target + 40, one past the copied element.
        Assert.True(Module1.CopyAnswers((CAnswer*)answer, (CAnswer*)(answer + 40), (CAnswer*)target, default, default, default) == (CAnswer*)(target + 40));
        SetLast(&answersCopy, target + 40);
        Module1.AnswerVectorTidy(&answers);
        Assert.Equal(0U, Module1.AnswerVectorSize(&answers));
        // 1 + 2 from the two ints. Both nested vectors keep their texts and markers after the
        // source answers are tidied.
        Assert.Equal(3, *(int*)target + *(int*)(target + 4));
        Assert.Equal(new[] { "x", "yy" }, Texts((std.DemandResultVector*)(target + 8)));
        Assert.Equal(new[] { "z" }, Texts((std.DemandResultVector*)(target + 24)));

        std.DialogVector dialogs;
        Module1.DialogVectorBuy(&dialogs, 1);
        // Each dialog is 56 bytes with its answer vector at offset 40; the copied answers' header
        // is placed there.
        byte* dialog = (byte*)First<CDialog>(&dialogs);
        *(std.AnswerVector*)(dialog + 40) = answersCopy;
        SetLast(&dialogs, dialog + 56);
        Assert.Equal(1U, Module1.DialogVectorSize(&dialogs));
        Module1.DialogVectorTidy(&dialogs);
        Assert.Equal(0U, Module1.DialogVectorCapacity(&dialogs));
    }

    [Fact]
    public void DemandResultVectorAssign_AssignsToShorterLongerAndTheSameVector()
    {
        std.DemandResultVector source, target;
        Demands(&source, 3, "a", "bb", "ccc");
        Demands(&target, 1, "old");
        // target has capacity 1 and receives 3 items, so it must grow.
        Module1.DemandResultVectorAssign(&target, &source);
        Assert.Equal(new[] { "a", "bb", "ccc" }, Texts(&target));

        Demands(&target, 4, "old");
        // With capacity 4 the three items fit, and the storage address stays the same. It also
        // stays the same when the content later shrinks to one item.
        CDemandResult* storage = First<CDemandResult>(&target);
        Module1.DemandResultVectorAssign(&target, &source);
        Assert.Equal(new[] { "a", "bb", "ccc" }, Texts(&target));
        Assert.True(First<CDemandResult>(&target) == storage);

        Demands(&source, 1, "d");
        Module1.DemandResultVectorAssign(&target, &source);
        Assert.Equal(new[] { "d" }, Texts(&target));
        Assert.True(First<CDemandResult>(&target) == storage);

        // Self-assignment leaves the content intact.
        Module1.DemandResultVectorAssign(&target, &target);
        Assert.Equal(new[] { "d" }, Texts(&target));
        // Tidying the source leaves target untouched, so the assigned items are independent
        // copies.
        Module1.DemandResultVectorTidy(&source);
        Assert.Equal(new[] { "d" }, Texts(&target));
    }

    [Fact]
    public void Tidy_LeavesTheVectorEmptyAndASecondTidyDoesNothing()
    {
        std.DemandResultVector demands;
        std.StringVector strings;
        std.NpcInfoVector npcs;
        Demands(&demands, 2, "a", "b");
        Module1.StringVectorBuy(&strings, 1);
        *First<std.basic_string>(&strings) = String("s");
        SetLast(&strings, First<std.basic_string>(&strings) + 1);
        Module1.NpcInfoVectorBuy(&npcs, 2);
        SetLast(&npcs, First<NpcInfo>(&npcs) + 2);
        std.AnswerVector answers;
        std.DialogVector dialogs;
        Module1.AnswerVectorBuy(&answers, 1);
        // The answer's nested demand vectors at 8 and 24 are filled, so AnswerVectorTidy has
        // nested contents to release.
        Demands((std.DemandResultVector*)((byte*)First<CAnswer>(&answers) + 8), 1, "x");
        Demands((std.DemandResultVector*)((byte*)First<CAnswer>(&answers) + 24), 1, "y");
        SetLast(&answers, First<CAnswer>(&answers) + 1);
        Module1.DialogVectorBuy(&dialogs, 1);
        // The dialog gets an empty, constructed answer vector at offset 40.
        Module1.AnswerVectorCtor((std.AnswerVector*)((byte*)First<CDialog>(&dialogs) + 40));
        SetLast(&dialogs, First<CDialog>(&dialogs) + 1);
        // The second round runs Tidy on already tidied vectors, and capacity must stay 0.
        for (int round = 0; round < 2; round++)
        {
            Module1.DemandResultVectorTidy(&demands);
            Module1.StringVectorTidy(&strings);
            Module1.NpcInfoVectorTidy(&npcs);
            Module1.AnswerVectorTidy(&answers);
            Module1.DialogVectorTidy(&dialogs);
            Assert.Equal(new uint[] { 0, 0, 0, 0, 0 }, new[] { Module1.DemandResultVectorCapacity(&demands), Module1.StringVectorCapacity(&strings), Module1.NpcInfoVectorCapacity(&npcs),
                Module1.AnswerVectorCapacity(&answers), Module1.DialogVectorCapacity(&dialogs) });
            // Tidy zeroes first and last (the 8 bytes from offset 4) and the third pointer at
            // offset 12.
            Assert.True(*(long*)((byte*)&demands + 4) == 0 && *(int*)((byte*)&demands + 12) == 0);
        }
    }
}
