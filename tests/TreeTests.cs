/*
 * Tests the native ordered string trees (string map, string set, plain string tree and dialog-pack
 * map) by building their nodes by hand instead of inserting. The helpers allocate 48-byte nodes
 * through the module's allocator, link three of them under the tree's head and read keys back as
 * managed strings. Each test then runs lookup, iteration, rotation and erase entry points against
 * that shape and checks key order or node identity. Pointers are four bytes wide throughout, and
 * the offsets used must match the native layout: head at 4 and count at 8 in the tree, links at 0,
 * 4 and 8 and the key string at 12 in a node.
 */
using System.Collections.Generic;
using DialogEditor;
using Xunit;
using static Native;

public unsafe class TreeTests
{
    /// <summary>
    /// Allocates a 48-byte node with the module's allocator and copies key into the string at
    /// offset 12, going through a C string staged in a 16-byte stack buffer, so keys must fit that
    /// buffer. The left, parent and right links (offsets 0, 4, 8) all start at head, which marks a
    /// missing child. Abc then overwrites the links that lead to real nodes.
    /// </summary>
    private static byte* Node(string key, byte* head)
    {
        sbyte* text = stackalloc sbyte[16];
        byte* node = (byte*)Module1.@new(48);
        *(byte**)node = *(byte**)(node + 4) = *(byte**)(node + 8) = head;
        Module1.dlc((std.basic_string*)(node + 12), Put(text, key));
        // Both flag bytes start at 0. Byte 45 is the one an empty tree's head carries as 1
        // (checked in the StringTree test), so 0 here marks a real node.
        node[44] = 0;
        node[45] = 0;
        return node;
    }

    /// <summary>
    /// Links the keys "a", "b" and "c" under the head of an empty tree: "b" at the root.
    /// </summary>
    private static void Abc(void* tree)
    {
        // Every tree kind used here keeps its head pointer at offset 4, so this one helper serves
        // maps, sets and plain trees alike.
        byte* head = *(byte**)((byte*)tree + 4);
        // a and c keep head as both children, which makes them leaves. The lines below give b the
        // left child a and the right child c, and make b the parent of both. The head then gets
        // the root as its parent, the leftmost node as its left and the rightmost as its right;
        // begin, decrement from end and the root accessors read these links. The count written at
        // offset 8 is what Size reports.
        byte* a = Node("a", head), b = Node("b", head), c = Node("c", head);
        *(byte**)b = a;
        *(byte**)(b + 8) = c;
        *(byte**)(a + 4) = *(byte**)(c + 4) = b;
        *(byte**)(head + 4) = b;
        *(byte**)head = a;
        *(byte**)(head + 8) = c;
        *(int*)((byte*)tree + 8) = 3;
    }

    /// <summary>
    /// Reads the key string at offset 12 of any node, whether it came from Node, an iterator or a
    /// root accessor.
    /// </summary>
    private static string Key(void* node) => Get(Module1.StringCStr((std.basic_string*)((byte*)node + 12)));

    /// <summary>
    /// Builds a heap string to use as a lookup key. The 8-byte buffers the tests pass hold only the
    /// short keys used here.
    /// </summary>
    private static std.basic_string* Str(sbyte* buffer, string text)
    {
        std.basic_string* str = (std.basic_string*)Module1.@new(28);
        Module1.dlc(str, Put(buffer, text));
        return str;
    }

    /// <summary>
    /// Walks from begin to end and collects the keys. A correctly linked tree yields them sorted,
    /// and an emptied tree yields an empty list because begin then equals end.
    /// </summary>
    private static List<string> Forward(std.kv* map)
    {
        var keys = new List<string>();
        std.kv.iterator it, end;
        Module1.MapBegin(map, &it);
        Module1.MapEnd(map, &end);
        for (; Module1.MapIteratorNotEquals((std.kv.const_iterator*)&it, (std.kv.const_iterator*)&end); Module1.MapIteratorIncrement(&it))
        {
            keys.Add(Get(Module1.StringCStr(Module1.MapValueKey(Module1.MapIteratorValue(&it)))));
        }
        return keys;
    }

    [Fact]
    public void StringMap_FindsWalksAndErases()
    {
        sbyte* text = stackalloc sbyte[8];
        std.kv map;
        Module1.MapInit(&map);
        Abc(&map);
        // In-order walk: the leftmost node a, then up to its parent b, then right to c.
        Assert.Equal(new[] { "a", "b", "c" }, Forward(&map));
        std.kv.iterator it;
        // An exact match: lower bound returns the node holding "b" itself.
        Module1.MapLowerBound(&map, &it, Str(text, "b"));
        Assert.Equal("b", Get(Module1.StringCStr(Module1.MapNodeKey(Module1.MapConstIteratorNode((std.kv.const_iterator*)&it)))));
        // After every node is erased, begin and end coincide.
        Module1.MapEraseAll(&map);
        Assert.Empty(Forward(&map));
        Module1.DestroyMap((std.StringMap*)&map);
    }

    [Fact]
    public void MapLowerBound_OfAMissingAndATooLargeKey()
    {
        sbyte* text = stackalloc sbyte[8];
        std.kv map;
        std.kv.iterator it, end;
        Module1.MapInit(&map);
        Abc(&map);
        // "bb" sorts after "b" and before "c", so the first key not less than it is "c".
        Module1.MapLowerBound(&map, &it, Str(text, "bb"));
        Assert.Equal("c", Key(Module1.MapConstIteratorNode((std.kv.const_iterator*)&it)));
        // "d" is greater than every key, so lower bound returns end, which is the head.
        Module1.MapLowerBound(&map, &it, Str(text, "d"));
        Module1.MapEnd(&map, &end);
        Assert.True(Module1.MapIteratorEquals((std.kv.const_iterator*)&it, (std.kv.const_iterator*)&end));
    }

    [Fact]
    public void MapWalksBackwardAndRotationsKeepTheOrder()
    {
        std.kv map;
        std.kv.iterator it;
        Module1.MapInit(&map);
        Abc(&map);
        // Starts at end (the head). Each decrement returns the previous node, so the first step
        // lands on the rightmost key c.
        Module1.MapEnd(&map, &it);
        var keys = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            keys.Add(Key(Module1.MapConstIteratorNode((std.kv.const_iterator*)Module1.MapIteratorDecrement(&it))));
        }
        Assert.Equal(new[] { "c", "b", "a" }, keys);
        // The original root is kept so the test can check that a left and then a right rotation
        // bring back the very same node.
        std.la._Node* b = *Module1.MapRoot(&map);
        // Rotating left at b lifts its right child c to the root, with b as c's left child and a
        // under b. The in-order sequence does not change.
        Module1.MapRotateLeft(&map, b);
        Assert.Equal("c", Key(*Module1.MapRoot(&map)));
        Assert.Equal(new[] { "a", "b", "c" }, Forward(&map));
        // Rotating right at the root c lifts its left child b back to the top.
        Module1.MapRotateRight(&map, *Module1.MapRoot(&map));
        Assert.True(*Module1.MapRoot(&map) == b);
        // Rotating right at b lifts a: a becomes the root, b its right child and c b's right
        // child, still giving a, b, c in order.
        Module1.MapRotateRight(&map, b);
        Assert.Equal("a", Key(*Module1.MapRoot(&map)));
        Assert.Equal(new[] { "a", "b", "c" }, Forward(&map));
    }

    [Fact]
    public void MapEraseAll_LeavesAnEmptyUsableTree()
    {
        sbyte* text = stackalloc sbyte[8];
        std.kv map;
        std.kv.iterator it;
        Module1.MapInit(&map);
        Abc(&map);
        // EraseAll resets the count at offset 8 to 0 but keeps the head. Abc can therefore link
        // fresh nodes under it again, and lookup finds them.
        Module1.MapEraseAll(&map);
        Assert.Equal(0, *(int*)((byte*)&map + 8));
        Abc(&map);
        Module1.MapLowerBound(&map, &it, Str(text, "a"));
        Assert.Equal("a", Key(Module1.MapConstIteratorNode((std.kv.const_iterator*)&it)));
        Module1.DestroyMapTree(&map);
    }

    [Fact]
    public void StringSet_FindsWalksRotatesAndErases()
    {
        sbyte* text = stackalloc sbyte[8];
        std.cs set;
        std.cs.iterator it;
        Module1.SetInit(&set);
        Abc(&set);
        // "ab" sorts after "a" and before "b", so lower bound lands on "b".
        Module1.SetLowerBound(&set, &it, Str(text, "ab"));
        Assert.Equal("b", Key(Module1.SetConstIteratorNode((std.cs.const_iterator*)&it)));
        // Same rotation sequence as for the map: the root moves from b to c, then back to b, then
        // to a.
        Module1.SetRotateLeft(&set, *Module1.SetRoot(&set));
        Assert.Equal("c", Key(*Module1.SetRoot(&set)));
        Module1.SetRotateRight(&set, *Module1.SetRoot(&set));
        Module1.SetRotateRight(&set, *Module1.SetRoot(&set));
        Assert.Equal("a", Key(*Module1.SetRoot(&set)));
        // it still points at node b, because rotations relink nodes and leave keys in place; b's
        // predecessor is a.
        Module1.SetIteratorDecrement(&it);
        Assert.Equal("a", Key(Module1.SetConstIteratorNode((std.cs.const_iterator*)&it)));
        Module1.SetConstIteratorIncrement((std.cs.const_iterator*)&it);
        Module1.SetConstIteratorIncrement((std.cs.const_iterator*)&it);
        Assert.Equal("c", Key(Module1.SetConstIteratorNode((std.cs.const_iterator*)&it)));
        // Stepping past the last key reaches the head stored at offset 4 of the set, which serves
        // as end.
        Module1.SetConstIteratorIncrement((std.cs.const_iterator*)&it);
        Assert.True(Module1.SetConstIteratorNode((std.cs.const_iterator*)&it) == *(std.er._Node**)((byte*)&set + 4));
        // A key past every element also yields the head.
        Module1.SetLowerBound(&set, &it, Str(text, "d"));
        Assert.True(Module1.SetConstIteratorNode((std.cs.const_iterator*)&it) == *(std.er._Node**)((byte*)&set + 4));
        Module1.SetEraseAll(&set);
        // After erasing, the set's head is its own root and its own leftmost node.
        Assert.True(*Module1.SetRoot(&set) == *(std.er._Node**)((byte*)&set + 4) && *Module1.SetLeftmost(&set) == *Module1.SetRoot(&set));
        Module1.DestroySet((std.StringSet*)&set);
    }

    [Fact]
    public void StringTree_FindsStepsAndFrees()
    {
        sbyte* text = stackalloc sbyte[8];
        std.StringTree tree;
        // Constructed with two null arguments, the tree starts empty.
        Module1.StringTreeCtor(&tree, null, null);
        Assert.Equal(0U, Module1.StringTreeSize(&tree));
        byte* head = *(byte**)((byte*)&tree + 4);
        // An empty tree's head is its own root and rightmost node and carries 1 in byte 45.
        Assert.True(*Module1.StringTreeRoot(&tree) == head && *Module1.StringTreeRightmost(&tree) == head && head[45] == 1);
        Abc(&tree);
        // Size reports the count that Abc wrote at offset 8.
        Assert.Equal(3U, Module1.StringTreeSize(&tree));
        std.StringTree.iterator it;
        std.StringTree.const_iterator c, end;
        Module1.StringTreeLowerBound(&tree, &it, Str(text, "b"));
        // The tree iterator keeps its node pointer at offset 4.
        Assert.Equal("b", Key(*(byte**)((byte*)&it + 4)));
        // Begin is built by hand from the head's left link, the leftmost node; end is built from
        // the head itself. Both are tied to this tree.
        Module1.InitStringTreeConstIterator(&c, *(std.StringTreeNodes._Node**)head, &tree);
        Module1.InitStringTreeConstIterator(&end, (std.StringTreeNodes._Node*)head, &tree);
        var keys = new List<string>();
        for (; !Module1.StringTreeIteratorEquals(&c, &end); Module1.StringTreeConstIteratorIncrement(&c))
        {
            keys.Add(Key(*(byte**)((byte*)&c + 4)));
        }
        Assert.Equal(new[] { "a", "b", "c" }, keys);
        // An iterator placed on the head compares equal to end.
        Module1.InitStringTreeIterator(&it, (std.StringTreeNodes._Node*)head, &tree);
        Assert.True(Module1.StringTreeIteratorEquals((std.StringTree.const_iterator*)&it, &end));
        // As with the map, "bb" falls between "b" and "c" and yields "c".
        Module1.StringTreeLowerBound(&tree, &it, Str(text, "bb"));
        Assert.Equal("c", Key(*(byte**)((byte*)&it + 4)));
        // Frees the three linked nodes, starting from the root.
        Module1.StringTreeEraseSubtree(&tree, *Module1.StringTreeRoot(&tree));
    }

    [Fact]
    public void DialogPackMap_IteratorsAndPairs()
    {
        std.DialogPackMapTree map;
        // Only the head pointer at offset 4 of map is written, and the rest is left unset. The End
        // calls below only need to return that head.
        byte* head = stackalloc byte[48];
        *(byte**)((byte*)&map + 4) = head;
        std.DialogPackMapTree.iterator first, second;
        Module1.DialogPackMapEnd(&map, &first);
        Module1.DialogPackMapEnd(&map, &second);
        // End stores the head at offset 4 of the iterator.
        Assert.True(*(byte**)((byte*)&first + 4) == head);
        Assert.True(Module1.DialogPackMapIteratorEquals((std.DialogPackMapTree.const_iterator*)&first, (std.DialogPackMapTree.const_iterator*)&second));
        Assert.False(Module1.DialogPackMapIteratorNotEquals((std.DialogPackMapTree.const_iterator*)&first, (std.DialogPackMapTree.const_iterator*)&second));
        *(byte**)((byte*)&second + 4) = head + 1;
        // Equality compares node pointers, so moving one of them by a single byte makes the
        // iterators differ.
        Assert.True(Module1.DialogPackMapIteratorNotEquals((std.DialogPackMapTree.const_iterator*)&first, (std.DialogPackMapTree.const_iterator*)&second));
        std.DialogPackPair pair;
        uint id = 7;
        // The head's address is used only as a pointer value, to check that the pair stores it
        // unchanged.
        DialogPack* pack = (DialogPack*)head;
        Module1.DialogPackPairCtor(&pair, &id, &pack);
        // The pair holds the id at offset 0 and the pack pointer at offset 4.
        Assert.True(*(uint*)&pair == 7 && *(DialogPack**)((byte*)&pair + 4) == pack);
    }
}
