/*
 * Provides raw-memory helpers for two string-keyed search trees (a map and a set), element copiers
 * for answer and demand-result arrays, and in-place editors for NUL-terminated byte strings. Each
 * tree keeps a sentinel head node at byte offset 4 and an element count at offset 8. The head's
 * parent slot holds the root, and its left and right slots hold the leftmost and rightmost nodes,
 * so MapInit or SetInit must run before any lookup, iteration or erase. Map nodes store left,
 * parent and right links at offsets 0, 4 and 8, the value with its key string first from offset
 * 12, a color byte at 44 and a nil flag at 45; every walk stops at a node whose nil flag is set.
 * Iterators hold their tree at offset 0 and their node at offset 4, and misuse such as stepping
 * forward from the end goes to _invalid_parameter_noinfo. The text routines change the caller's
 * buffer in place and leave buffer size and termination to the caller.
 */
using System.Runtime.InteropServices;

namespace DialogEditor;

unsafe partial class Module1
{
    /// <summary>
    /// Reads the element pointer stored at byte offset 4 of the iterator; the tag argument only
    /// selects this overload and is never read.
    /// </summary>
    internal static CAnswer* GetAnswerCheckedBase(std.AnswerVectorConstIterator* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        return *((CAnswer**)((byte*)_It + 4));
    }

    /// <summary>
    /// Same read as GetAnswerCheckedBase, for demand-result iterators: the raw element pointer at
    /// offset 4, returned without consulting the iterator's container.
    /// </summary>
    internal static CDemandResult* GetDemandResultPointer(std.DemandResultVectorConstIterator* iterator)
    {
        return *((CDemandResult**)((byte*)iterator + 4));
    }

    /// <summary>
    /// Identical in effect to GetAnswerCheckedBase, without the tag parameter.
    /// </summary>
    internal static CAnswer* GetAnswerPointer(std.AnswerVectorConstIterator* iterator)
    {
        return *((CAnswer**)((byte*)iterator + 4));
    }

    /// <summary>
    /// Copies element by element with the string member copied through StringAssign, not byte-wise, so the
    /// destination's existing string is assigned to. Elements are 44 bytes wide. Returns the
    /// position after the last written element, or _Dest itself for an empty range.
    /// </summary>
    internal static CDemandResult* CopyDemandResults(CDemandResult* _First, CDemandResult* _Last, CDemandResult* _Dest, std.forward_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        // An empty range skips the loop entirely, so the destination is neither read nor written.
        if (_First != _Last)
        {
            do
            {
                *((int*)_Dest) = *((int*)_First);
                *((sbyte*)((byte*)_Dest + 4)) = *((sbyte*)((byte*)_First + 4));
                *((ushort*)((byte*)_Dest + 6)) = *((ushort*)((byte*)_First + 6));
                // Offsets 8 through 35 belong to the string, which is why the next plain field is
                // read at offset 36.
                StringAssign((std.basic_string*)((byte*)_Dest + 8), (std.basic_string*)((byte*)_First + 8));
                *((sbyte*)((byte*)_Dest + 36)) = *((sbyte*)((byte*)_First + 36));
                *((int*)((byte*)_Dest + 40)) = *((int*)((byte*)_First + 40));
                // Both cursors advance by the 44-byte element size together; because elements are
                // written front to back, a destination that starts inside the source range after
                // _First would be read after being overwritten.
                _Dest = (CDemandResult*)((byte*)_Dest + 44);
                _First = (CDemandResult*)((byte*)_First + 44);
            }
            while (_First != _Last);
        }
        // Worked example: copying three elements returns the original _Dest plus 132 bytes.
        return _Dest;
    }

    /// <summary>
    /// Same scheme as CopyDemandResults, for 40-byte elements holding two ints and two members
    /// copied through DemandResultVectorAssign at offsets 8 and 24.
    /// </summary>
    internal static CAnswer* CopyAnswers(CAnswer* _First, CAnswer* _Last, CAnswer* _Dest, std.forward_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        // An empty range returns _Dest untouched.
        if (_First != _Last)
        {
            do
            {
                *((int*)_Dest) = *((int*)_First);
                *((int*)((byte*)_Dest + 4)) = *((int*)((byte*)_First + 4));
                // Each vector member spans 16 bytes (offsets 8 to 23 and 24 to 39), so the element
                // ends exactly at its 40-byte width.
                DemandResultVectorAssign((std.DemandResultVector*)((byte*)_Dest + 8), (std.DemandResultVector*)((byte*)_First + 8));
                DemandResultVectorAssign((std.DemandResultVector*)((byte*)_Dest + 24), (std.DemandResultVector*)((byte*)_First + 24));
                // Advances both cursors together; three elements move _Dest by 120 bytes.
                _Dest = (CAnswer*)((byte*)_Dest + 40);
                _First = (CAnswer*)((byte*)_First + 40);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Tears down the map by handing its tree to DestroyMapTree; the map and its tree share one
    /// address.
    /// </summary>
    internal static void DestroyMap(std.StringMap* map)
    {
        DestroyMapTree((std.kv*)map);
    }

    /// <summary>
    /// Tears down the set by handing its tree to DestroySetTree, which shares the set's address.
    /// </summary>
    internal static void DestroySet(std.StringSet* set)
    {
        DestroySetTree((std.cs*)set);
    }

    /// <summary>
    /// The map value begins with its key string, so destroying the value means running the string
    /// destructor at the value's address.
    /// </summary>
    internal static void DestroyMapValue(std.StringMapValue* value)
    {
        StringDtor((std.basic_string*)value);
    }

    /// <summary>
    /// As with map values, the set value is treated as its key string and destroyed as one.
    /// </summary>
    internal static void DestroySetValue(std.StringSetValue* value)
    {
        StringDtor((std.basic_string*)value);
    }

    internal static void DestroyMapTree(std.kv* tree)
    {
        MapTreeDtor(tree);
    }

    /// <summary>
    /// Begin is the head node's left slot, the leftmost node; on an empty tree that slot holds the
    /// head itself, so begin equals end.
    /// </summary>
    internal static std.kv.iterator* MapBegin(std.kv* tree, std.kv.iterator* result)
    {
        InitMapIterator(result, *MapLeftmost(tree), tree);
        std.kv.iterator* begin = result;
        return begin;
    }

    internal static std.kv.iterator* MapEnd(std.kv* tree, std.kv.iterator* result)
    {
        // End is the sentinel head node itself, read from byte offset 4 of the tree.
        InitMapIterator(result, *((std.la._Node**)((byte*)tree + 4)), tree);
        std.kv.iterator* end = result;
        return end;
    }

    internal static void DestroySetTree(std.cs* set)
    {
        SetTreeDtor(set);
    }

    internal static std.StringMapValue* MapIteratorValue(std.kv.iterator* iterator)
    {
        // Treats the mutable iterator as a const iterator; both use the tree-at-0, node-at-4
        // layout that InitMapConstIterator writes.
        std.StringMapValue* value = MapConstIteratorValue((std.kv.const_iterator*)iterator);
        return value;
    }

    /// <summary>
    /// Steps in place through the const-iterator code and returns the same iterator so calls can be
    /// chained.
    /// </summary>
    internal static std.kv.iterator* MapIteratorIncrement(std.kv.iterator* iterator)
    {
        MapConstIteratorIncrement((std.kv.const_iterator*)iterator);
        std.kv.iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Returns true when both iterators name the same node of the same tree.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MapIteratorEquals(std.kv.const_iterator* iterator, std.kv.const_iterator* _Right)
    {
        // The first iterator must be bound to a tree, and both must be bound to the same one;
        // otherwise the invalid-parameter handler is called before the node pointers are compared.
        if (*((int*)iterator) == 0 || *((int*)iterator) != *((int*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int equal;
        // Equality is decided by the node pointers at offset 4 alone.
        if (*((int*)((byte*)iterator + 4)) == *((int*)((byte*)_Right + 4)))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }

    /// <summary>
    /// Defined as the negation of MapIteratorEquals, so it goes through the same container checks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MapIteratorNotEquals(std.kv.const_iterator* iterator, std.kv.const_iterator* _Right)
    {
        int notEqual;
        if (!MapIteratorEquals(iterator, _Right))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }
        bool result = notEqual != 0;
        return result;
    }

    /// <summary>
    /// Returns a pointer to the nil-flag byte at offset 45 so callers can both test and set it, as
    /// MapInit does for the head.
    /// </summary>
    internal static sbyte* MapNodeIsNil(std.la._Node* _Pnode)
    {
        sbyte* isNil = (sbyte*)((byte*)_Pnode + 45);
        return isNil;
    }

    /// <summary>
    /// The key is the first member of the value stored at node offset 12, so this resolves to the
    /// node address plus 12.
    /// </summary>
    internal static std.basic_string* MapNodeKey(std.la._Node* _Pnode)
    {
        std.basic_string* key = MapValueKey(MapNodeValue(_Pnode));
        return key;
    }

    /// <summary>
    /// The left link sits at offset 0 and is returned by address so that rotations and MapInit can
    /// rewrite it.
    /// </summary>
    internal static std.la._Node** MapNodeLeft(std.la._Node* _Pnode)
    {
        std.la._Node** left = (std.la._Node**)_Pnode;
        return left;
    }

    /// <summary>
    /// The right link sits at offset 8, after the left and parent links.
    /// </summary>
    internal static std.la._Node** MapNodeRight(std.la._Node* _Pnode)
    {
        std.la._Node** right = (std.la._Node**)((byte*)_Pnode + 8);
        return right;
    }

    /// <summary>
    /// Wraps MapLowerBoundNode's result in an iterator bound to this tree; a result equal to MapEnd
    /// means every key is less than _Keyval.
    /// </summary>
    internal static std.kv.iterator* MapLowerBound(std.kv* tree, std.kv.iterator* result, std.basic_string* _Keyval)
    {
        InitMapIterator(result, MapLowerBoundNode(tree, _Keyval), tree);
        std.kv.iterator* lowerBound = result;
        return lowerBound;
    }

    /// <summary>
    /// The head's left slot holds the leftmost (smallest) node; MapBegin reads it and MapInit and
    /// MapEraseAll reset it.
    /// </summary>
    internal static std.la._Node** MapLeftmost(std.kv* tree)
    {
        std.la._Node** leftmost = MapNodeLeft(*((std.la._Node**)((byte*)tree + 4)));
        return leftmost;
    }

    /// <summary>
    /// The root is kept in the head node's parent slot, so assigning through this pointer is how
    /// rotations and erases replace the root.
    /// </summary>
    internal static std.la._Node** MapRoot(std.kv* tree)
    {
        std.la._Node** root = MapNodeParent(*((std.la._Node**)((byte*)tree + 4)));
        return root;
    }

    /// <summary>
    /// The key sits at offset 0 of the value, so the cast alone yields it.
    /// </summary>
    internal static std.basic_string* MapValueKey(std.StringMapValue* _Val)
    {
        std.basic_string* key = (std.basic_string*)_Val;
        return key;
    }

    /// <summary>
    /// This allocator has no state to set up; the argument is returned as is.
    /// </summary>
    internal static std.lb* InitMapAllocator(std.lb* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Same path as MapNodeKey: node to value, value to the key string at its start.
    /// </summary>
    internal static std.basic_string* SetNodeKey(std.er._Node* _Pnode)
    {
        std.basic_string* key = SetValueKey(SetNodeValue(_Pnode));
        return key;
    }

    /// <summary>
    /// Set counterpart of MapLowerBound, binding SetLowerBoundNode's result to this set.
    /// </summary>
    internal static std.cs.iterator* SetLowerBound(std.cs* set, std.cs.iterator* result, std.basic_string* _Keyval)
    {
        InitSetIterator(result, SetLowerBoundNode(set, _Keyval), set);
        std.cs.iterator* lowerBound = result;
        return lowerBound;
    }

    /// <summary>
    /// As in the map, the root is stored in the head node's parent slot.
    /// </summary>
    internal static std.er._Node** SetRoot(std.cs* set)
    {
        std.er._Node** root = SetNodeParent(*((std.er._Node**)((byte*)set + 4)));
        return root;
    }

    /// <summary>
    /// The set value is its key string, so the cast yields the key directly.
    /// </summary>
    internal static std.basic_string* SetValueKey(std.StringSetValue* _Val)
    {
        std.basic_string* key = (std.basic_string*)_Val;
        return key;
    }

    internal static std.li* InitSetAllocator(std.li* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Mutable iterator construction delegates entirely to the const version, which records the
    /// tree and the node.
    /// </summary>
    internal static std.kv.iterator* InitMapIterator(std.kv.iterator* iterator, std.la._Node* _Pnode, std.kv* _Plist)
    {
        InitMapConstIterator((std.kv.const_iterator*)iterator, _Pnode, _Plist);
        return iterator;
    }

    /// <summary>
    /// Steps back in place and returns the same iterator.
    /// </summary>
    internal static std.kv.iterator* MapIteratorDecrement(std.kv.iterator* iterator)
    {
        MapConstIteratorDecrement((std.kv.const_iterator*)iterator);
        std.kv.iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Moves the iterator to its in-order successor and returns it.
    /// </summary>
    internal static std.kv.const_iterator* MapConstIteratorIncrement(std.kv.const_iterator* iterator)
    {
        MapConstIteratorIncrementNode(iterator);
        std.kv.const_iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// The node pointer lives at iterator offset 4.
    /// </summary>
    internal static std.la._Node* MapConstIteratorNode(std.kv.const_iterator* iterator)
    {
        std.la._Node* node = *((std.la._Node**)((byte*)iterator + 4));
        return node;
    }

    /// <summary>
    /// Steps the set iterator back in place through the const-iterator code.
    /// </summary>
    internal static std.cs.iterator* SetIteratorDecrement(std.cs.iterator* iterator)
    {
        SetConstIteratorDecrement((std.cs.const_iterator*)iterator);
        std.cs.iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// The set iterator keeps its node at offset 4, as the map iterator does.
    /// </summary>
    internal static std.er._Node* SetConstIteratorNode(std.cs.const_iterator* iterator)
    {
        std.er._Node* node = *((std.er._Node**)((byte*)iterator + 4));
        return node;
    }

    /// <summary>
    /// The color byte sits at offset 44, directly before the nil flag.
    /// </summary>
    internal static sbyte* MapNodeColor(std.la._Node* _Pnode)
    {
        sbyte* color = (sbyte*)((byte*)_Pnode + 44);
        return color;
    }

    /// <summary>
    /// The parent link sits at offset 4, between the left and right links.
    /// </summary>
    internal static std.la._Node** MapNodeParent(std.la._Node* _Pnode)
    {
        std.la._Node** parent = (std.la._Node**)((byte*)_Pnode + 4);
        return parent;
    }

    /// <summary>
    /// The value starts at offset 12, right after the three 4-byte links, and runs up to the color
    /// byte at 44.
    /// </summary>
    internal static std.StringMapValue* MapNodeValue(std.la._Node* _Pnode)
    {
        std.StringMapValue* value = (std.StringMapValue*)((byte*)_Pnode + 12);
        return value;
    }

    /// <summary>
    /// The limit comes from MapAllocatorMaxSize, which does not read the allocator address it is
    /// given.
    /// </summary>
    internal static uint MapMaxSize(std.kv* tree)
    {
        uint maxSize = MapAllocatorMaxSize((std.lb*)((byte*)tree + 3));
        return maxSize;
    }

    /// <summary>
    /// Builds the empty-tree state: a fresh head node flagged nil, whose root, leftmost and
    /// rightmost slots all point back to itself, and a count of 0 at offset 8. Every walk depends
    /// on reaching a nil node, so this must run before any other call on the tree.
    /// </summary>
    internal static void MapInit(std.kv* tree)
    {
        *((std.la._Node**)((byte*)tree + 4)) = MapBuyNode(tree);
        *MapNodeIsNil(*((std.la._Node**)((byte*)tree + 4))) = 1;
        *MapRoot(tree) = *((std.la._Node**)((byte*)tree + 4));
        *MapLeftmost(tree) = *((std.la._Node**)((byte*)tree + 4));
        *MapRightmost(tree) = *((std.la._Node**)((byte*)tree + 4));
        *((int*)((byte*)tree + 8)) = 0;
    }

    internal static std.la._Node* MapLowerBoundNode(std.kv* tree, std.basic_string* _Keyval)
    {
        // The descent starts at the root, and the candidate starts as the head, so a search beyond
        // every key yields end.
        std.la._Node* node = *MapRoot(tree);
        std.la._Node* candidate = *((std.la._Node**)((byte*)tree + 4));
        while (0 == *MapNodeIsNil(node))
        {
            // Less is called as a less-than comparison of node key against search key. Keys that
            // compare equal go left and become the candidate, giving the first of any equal run.
            if (Less((std.StringLess*)tree, MapNodeKey(node), _Keyval))
            {
                node = *MapNodeRight(node);
            }
            else
            {
                candidate = node;
                node = *MapNodeLeft(node);
            }
        }
        // Example with keys b, d, f and d at the root: searching c visits d (not less, so d
        // becomes the candidate and the walk goes left), then b (less, so right to nil), and
        // returns d; searching g only goes right and returns the head.
        std.la._Node* result = candidate;
        return result;
    }

    /// <summary>
    /// Lifts the right child into _Wherenode's place and makes _Wherenode its left child, which
    /// keeps the in-order sequence; the right child must be a real node because its links are
    /// rewritten.
    /// </summary>
    internal static void MapRotateLeft(std.kv* tree, std.la._Node* _Wherenode)
    {
        std.la._Node* pivot = *MapNodeRight(_Wherenode);
        *MapNodeRight(_Wherenode) = *MapNodeLeft(pivot);
        // The subtree moved across gets its parent link updated only when it is a real node; nil
        // nodes are skipped.
        if (0 == *MapNodeIsNil(*MapNodeLeft(pivot)))
        {
            *MapNodeParent(*MapNodeLeft(pivot)) = _Wherenode;
        }
        *MapNodeParent(pivot) = *MapNodeParent(_Wherenode);
        // _Wherenode's parent is copied to the pivot before _Wherenode is re-parented at the end;
        // when _Wherenode was the root, the head's parent slot is updated instead of a child slot.
        if (_Wherenode != *MapRoot(tree))
        {
            if (_Wherenode != *MapNodeLeft(*MapNodeParent(_Wherenode)))
            {
                *MapNodeRight(*MapNodeParent(_Wherenode)) = pivot;
            }
            else
            {
                *MapNodeLeft(*MapNodeParent(_Wherenode)) = pivot;
            }
        }
        else
        {
            *MapRoot(tree) = pivot;
        }
        *MapNodeLeft(pivot) = _Wherenode;
        *MapNodeParent(_Wherenode) = pivot;
    }

    /// <summary>
    /// The head's right slot holds the rightmost (largest) node.
    /// </summary>
    internal static std.la._Node** MapRightmost(std.kv* tree)
    {
        std.la._Node** rightmost = MapNodeRight(*((std.la._Node**)((byte*)tree + 4)));
        return rightmost;
    }

    /// <summary>
    /// Mirror of MapRotateLeft: the left child rises, and _Wherenode becomes its right child.
    /// </summary>
    internal static void MapRotateRight(std.kv* tree, std.la._Node* _Wherenode)
    {
        std.la._Node* pivot = *MapNodeLeft(_Wherenode);
        *MapNodeLeft(_Wherenode) = *MapNodeRight(pivot);
        if (0 == *MapNodeIsNil(*MapNodeRight(pivot)))
        {
            *MapNodeParent(*MapNodeRight(pivot)) = _Wherenode;
        }
        *MapNodeParent(pivot) = *MapNodeParent(_Wherenode);
        // As in the left rotation, a rotated root updates the head's parent slot instead of a
        // child link.
        if (_Wherenode != *MapRoot(tree))
        {
            if (_Wherenode != *MapNodeRight(*MapNodeParent(_Wherenode)))
            {
                *MapNodeLeft(*MapNodeParent(_Wherenode)) = pivot;
            }
            else
            {
                *MapNodeRight(*MapNodeParent(_Wherenode)) = pivot;
            }
        }
        else
        {
            *MapRoot(tree) = pivot;
        }
        *MapNodeRight(pivot) = _Wherenode;
        *MapNodeParent(_Wherenode) = pivot;
    }

    /// <summary>
    /// Copy-style initializer; there is no state to take from other.
    /// </summary>
    internal static std.lb* InitMapAllocator(std.lb* allocator, std.lb* other)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the node's memory only; the count is ignored, and the value must already be destroyed,
    /// which MapEraseSubtree does first.
    /// </summary>
    internal static void MapAllocatorDeallocate(std.lq* allocator, std.la._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Forwards to DestroyMapNodePointer, which has an empty body because a stored node pointer
    /// needs no teardown.
    /// </summary>
    internal static void MapPointerAllocatorDestroy(std.StringMapNodePtrAllocator* allocator, std.la._Node** _Ptr)
    {
        DestroyMapNodePointer(_Ptr);
    }

    /// <summary>
    /// Set nodes keep their color byte at offset 44, as map nodes do.
    /// </summary>
    internal static sbyte* SetNodeColor(std.er._Node* _Pnode)
    {
        sbyte* color = (sbyte*)((byte*)_Pnode + 44);
        return color;
    }

    /// <summary>
    /// The set limit comes from SetAllocatorMaxSize, which does not read its argument.
    /// </summary>
    internal static uint SetMaxSize(std.cs* set)
    {
        uint maxSize = SetAllocatorMaxSize((std.li*)((byte*)set + 3));
        return maxSize;
    }

    /// <summary>
    /// Set counterpart of MapInit: a self-linked nil head and a zero count, required before any
    /// other call on the set.
    /// </summary>
    internal static void SetInit(std.cs* set)
    {
        *((std.er._Node**)((byte*)set + 4)) = SetBuyNode(set);
        *SetNodeIsNil(*((std.er._Node**)((byte*)set + 4))) = 1;
        *SetRoot(set) = *((std.er._Node**)((byte*)set + 4));
        *SetLeftmost(set) = *((std.er._Node**)((byte*)set + 4));
        *SetRightmost(set) = *((std.er._Node**)((byte*)set + 4));
        *((int*)((byte*)set + 8)) = 0;
    }

    /// <summary>
    /// Set counterpart of MapLowerBoundNode, with the same start at the root, the same head
    /// candidate and the same first-of-equal-run result.
    /// </summary>
    internal static std.er._Node* SetLowerBoundNode(std.cs* set, std.basic_string* _Keyval)
    {
        std.er._Node* node = *SetRoot(set);
        std.er._Node* candidate = *((std.er._Node**)((byte*)set + 4));
        while (0 == *SetNodeIsNil(node))
        {
            if (Less((std.StringLess*)set, SetNodeKey(node), _Keyval))
            {
                node = *SetNodeRight(node);
            }
            else
            {
                candidate = node;
                node = *SetNodeLeft(node);
            }
        }
        std.er._Node* result = candidate;
        return result;
    }

    /// <summary>
    /// Set counterpart of MapRotateLeft; the right child must be a real node.
    /// </summary>
    internal static void SetRotateLeft(std.cs* set, std.er._Node* _Wherenode)
    {
        std.er._Node* pivot = *SetNodeRight(_Wherenode);
        *SetNodeRight(_Wherenode) = *SetNodeLeft(pivot);
        if (0 == *SetNodeIsNil(*SetNodeLeft(pivot)))
        {
            *SetNodeParent(*SetNodeLeft(pivot)) = _Wherenode;
        }
        *SetNodeParent(pivot) = *SetNodeParent(_Wherenode);
        if (_Wherenode != *SetRoot(set))
        {
            if (_Wherenode != *SetNodeLeft(*SetNodeParent(_Wherenode)))
            {
                *SetNodeRight(*SetNodeParent(_Wherenode)) = pivot;
            }
            else
            {
                *SetNodeLeft(*SetNodeParent(_Wherenode)) = pivot;
            }
        }
        else
        {
            *SetRoot(set) = pivot;
        }
        *SetNodeLeft(pivot) = _Wherenode;
        *SetNodeParent(_Wherenode) = pivot;
    }

    /// <summary>
    /// The head's right slot holds the set's largest node.
    /// </summary>
    internal static std.er._Node** SetRightmost(std.cs* set)
    {
        std.er._Node** rightmost = SetNodeRight(*((std.er._Node**)((byte*)set + 4)));
        return rightmost;
    }

    /// <summary>
    /// Set counterpart of MapRotateRight; the left child must be a real node.
    /// </summary>
    internal static void SetRotateRight(std.cs* set, std.er._Node* _Wherenode)
    {
        std.er._Node* pivot = *SetNodeLeft(_Wherenode);
        *SetNodeLeft(_Wherenode) = *SetNodeRight(pivot);
        if (0 == *SetNodeIsNil(*SetNodeRight(pivot)))
        {
            *SetNodeParent(*SetNodeRight(pivot)) = _Wherenode;
        }
        *SetNodeParent(pivot) = *SetNodeParent(_Wherenode);
        if (_Wherenode != *SetRoot(set))
        {
            if (_Wherenode != *SetNodeRight(*SetNodeParent(_Wherenode)))
            {
                *SetNodeLeft(*SetNodeParent(_Wherenode)) = pivot;
            }
            else
            {
                *SetNodeRight(*SetNodeParent(_Wherenode)) = pivot;
            }
        }
        else
        {
            *SetRoot(set) = pivot;
        }
        *SetNodeRight(pivot) = _Wherenode;
        *SetNodeParent(_Wherenode) = pivot;
    }

    internal static std.li* InitSetAllocator(std.li* allocator, std.li* other)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the set node's memory; the value must already have been destroyed.
    /// </summary>
    internal static void SetAllocatorDeallocate(std.lt* allocator, std.er._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Forwards to DestroySetNodePointer, whose body is empty.
    /// </summary>
    internal static void SetPointerAllocatorDestroy(std.StringSetNodePtrAllocator* allocator, std.er._Node** _Ptr)
    {
        DestroySetNodePointer(_Ptr);
    }

    /// <summary>
    /// Binds an iterator to a node and its tree; the node is stored first, a null tree goes to the
    /// invalid-parameter handler, and then the tree pointer is written at offset 0.
    /// </summary>
    internal static std.kv.const_iterator* InitMapConstIterator(std.kv.const_iterator* iterator, std.la._Node* _Pnode, std.kv* _Plist)
    {
        InitIteratorBase((std.lv*)iterator);
        *((std.la._Node**)((byte*)iterator + 4)) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *((std.kv**)iterator) = _Plist;
        return iterator;
    }

    /// <summary>
    /// Moves to the in-order predecessor and returns the same iterator.
    /// </summary>
    internal static std.kv.const_iterator* MapConstIteratorDecrement(std.kv.const_iterator* iterator)
    {
        MapConstIteratorDecrementNode(iterator);
        std.kv.const_iterator* result = iterator;
        return result;
    }

    internal static void MapConstIteratorIncrementNode(std.kv.const_iterator* iterator)
    {
        // An iterator not bound to a tree cannot be advanced; the invalid-parameter handler is
        // called.
        if (*((int*)iterator) == 0)
        {
            _invalid_parameter_noinfo();
        }
        // Advancing from the head (end) is reported as invalid; when a right subtree exists, the
        // successor is that subtree's smallest node.
        if (0 != *MapNodeIsNil(*((std.la._Node**)((byte*)iterator + 4))))
        {
            _invalid_parameter_noinfo();
        }
        else if (0 == *MapNodeIsNil(*MapNodeRight(*((std.la._Node**)((byte*)iterator + 4)))))
        {
            *((std.la._Node**)((byte*)iterator + 4)) = MapMinNode(*MapNodeRight(*((std.la._Node**)((byte*)iterator + 4))));
        }
        else
        {
            // With no right subtree, the walk climbs while the current node is its parent's right
            // child, and the first parent reached from a left child is the successor. Keys b, d, f
            // with root d: from b the walk stops at d at once; from f it climbs to d, whose parent
            // is the nil head, so the iterator becomes end.
            std.la._Node* parent;
            while (true)
            {
                parent = *MapNodeParent(*((std.la._Node**)((byte*)iterator + 4)));
                if (0 != *MapNodeIsNil(parent) || *((std.la._Node**)((byte*)iterator + 4)) != *MapNodeRight(parent))
                {
                    break;
                }
                *((std.la._Node**)((byte*)iterator + 4)) = parent;
            }
            *((std.la._Node**)((byte*)iterator + 4)) = parent;
        }
    }

    internal static std.cs.const_iterator* SetConstIteratorDecrement(std.cs.const_iterator* iterator)
    {
        SetConstIteratorDecrementNode(iterator);
        std.cs.const_iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Forwards to the shared iterator-base initializer; the pointer type selects the overload.
    /// </summary>
    internal static std.lv* InitIteratorBase(std.lv* iterator)
    {
        InitIteratorBase((std._Iterator_base*)iterator);
        return iterator;
    }

    /// <summary>
    /// Frees every node under the root but keeps the head, then restores the MapInit empty state
    /// with a zero count so the tree can be filled again.
    /// </summary>
    internal static void MapEraseAll(std.kv* tree)
    {
        MapEraseSubtree(tree, *MapRoot(tree));
        *MapRoot(tree) = *((std.la._Node**)((byte*)tree + 4));
        *((int*)((byte*)tree + 8)) = 0;
        *MapLeftmost(tree) = *((std.la._Node**)((byte*)tree + 4));
        *MapRightmost(tree) = *((std.la._Node**)((byte*)tree + 4));
    }

    /// <summary>
    /// Follows left links until the next left child is nil; the argument itself must be a real
    /// node.
    /// </summary>
    internal static std.la._Node* MapMinNode(std.la._Node* _Pnode)
    {
        while (0 == *MapNodeIsNil(*MapNodeLeft(_Pnode)))
        {
            _Pnode = *MapNodeLeft(_Pnode);
        }
        std.la._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// Returns the fixed node-count limit; the zero case would be raised to 1.
    /// </summary>
    internal static uint MapAllocatorMaxSize(std.lb* allocator)
    {
        uint count = 134217727u;
        uint limited;
        if (0u < count)
        {
            limited = count;
        }
        else
        {
            limited = 1u;
        }
        uint result = limited;
        return result;
    }

    /// <summary>
    /// Gets raw storage for _Count nodes; the allocator object is not used.
    /// </summary>
    internal static std.la._Node* MapAllocatorAllocate(std.lq* allocator, uint _Count)
    {
        std.la._Node* node = AllocateMapNode(_Count, 0);
        return node;
    }

    /// <summary>
    /// Set counterpart of MapEraseAll, which keeps the head node and resets the set to empty.
    /// </summary>
    internal static void SetEraseAll(std.cs* set)
    {
        SetEraseSubtree(set, *SetRoot(set));
        *SetRoot(set) = *((std.er._Node**)((byte*)set + 4));
        *((int*)((byte*)set + 8)) = 0;
        *SetLeftmost(set) = *((std.er._Node**)((byte*)set + 4));
        *SetRightmost(set) = *((std.er._Node**)((byte*)set + 4));
    }

    /// <summary>
    /// Same fixed limit as MapAllocatorMaxSize.
    /// </summary>
    internal static uint SetAllocatorMaxSize(std.li* allocator)
    {
        uint count = 134217727u;
        uint limited;
        if (0u < count)
        {
            limited = count;
        }
        else
        {
            limited = 1u;
        }
        uint result = limited;
        return result;
    }

    /// <summary>
    /// Gets raw storage for _Count set nodes.
    /// </summary>
    internal static std.er._Node* SetAllocatorAllocate(std.lt* allocator, uint _Count)
    {
        std.er._Node* node = AllocateSetNode(_Count, 0);
        return node;
    }

    internal static void MapConstIteratorDecrementNode(std.kv.const_iterator* iterator)
    {
        if (*((int*)iterator) == 0)
        {
            _invalid_parameter_noinfo();
        }
        // Stepping back from the head moves to its right slot, the rightmost node; if that slot
        // still holds the head, the tree is empty and the step is reported as invalid. When a left
        // subtree exists, the predecessor is that subtree's largest node.
        if (0 != *MapNodeIsNil(*((std.la._Node**)((byte*)iterator + 4))))
        {
            *((std.la._Node**)((byte*)iterator + 4)) = *MapNodeRight(*((std.la._Node**)((byte*)iterator + 4)));
            if (0 != *MapNodeIsNil(*((std.la._Node**)((byte*)iterator + 4))))
            {
                _invalid_parameter_noinfo();
            }
        }
        else if (0 == *MapNodeIsNil(*MapNodeLeft(*((std.la._Node**)((byte*)iterator + 4)))))
        {
            *((std.la._Node**)((byte*)iterator + 4)) = MapMaxNode(*MapNodeLeft(*((std.la._Node**)((byte*)iterator + 4))));
        }
        else
        {
            // With no left subtree, the walk climbs while the current node is its parent's left
            // child, and the parent reached from a right child is the predecessor; from the
            // smallest node the climb ends at the nil head.
            std.la._Node* parent;
            while (true)
            {
                parent = *MapNodeParent(*((std.la._Node**)((byte*)iterator + 4)));
                if (0 != *MapNodeIsNil(parent) || *((std.la._Node**)((byte*)iterator + 4)) != *MapNodeLeft(parent))
                {
                    break;
                }
                *((std.la._Node**)((byte*)iterator + 4)) = parent;
            }
            if (0 != *MapNodeIsNil(*((std.la._Node**)((byte*)iterator + 4))))
            {
                _invalid_parameter_noinfo();
            }
            else
            {
                *((std.la._Node**)((byte*)iterator + 4)) = parent;
            }
        }
    }

    /// <summary>
    /// Same steps as MapConstIteratorDecrementNode, applied to set nodes.
    /// </summary>
    internal static void SetConstIteratorDecrementNode(std.cs.const_iterator* iterator)
    {
        if (*((int*)iterator) == 0)
        {
            _invalid_parameter_noinfo();
        }
        if (0 != *SetNodeIsNil(*((std.er._Node**)((byte*)iterator + 4))))
        {
            *((std.er._Node**)((byte*)iterator + 4)) = *SetNodeRight(*((std.er._Node**)((byte*)iterator + 4)));
            if (0 != *SetNodeIsNil(*((std.er._Node**)((byte*)iterator + 4))))
            {
                _invalid_parameter_noinfo();
            }
        }
        else if (0 == *SetNodeIsNil(*SetNodeLeft(*((std.er._Node**)((byte*)iterator + 4)))))
        {
            *((std.er._Node**)((byte*)iterator + 4)) = SetMaxNode(*SetNodeLeft(*((std.er._Node**)((byte*)iterator + 4))));
        }
        else
        {
            std.er._Node* parent;
            while (true)
            {
                parent = *SetNodeParent(*((std.er._Node**)((byte*)iterator + 4)));
                if (0 != *SetNodeIsNil(parent) || *((std.er._Node**)((byte*)iterator + 4)) != *SetNodeLeft(parent))
                {
                    break;
                }
                *((std.er._Node**)((byte*)iterator + 4)) = parent;
            }
            if (0 != *SetNodeIsNil(*((std.er._Node**)((byte*)iterator + 4))))
            {
                _invalid_parameter_noinfo();
            }
            else
            {
                *((std.er._Node**)((byte*)iterator + 4)) = parent;
            }
        }
    }

    /// <summary>
    /// Erases right subtrees by recursion and walks left ones in a loop, so recursion depth grows
    /// only with right links along a path.
    /// </summary>
    internal static void MapEraseSubtree(std.kv* tree, std.la._Node* _Rootnode)
    {
        std.la._Node* node = _Rootnode;
        while (0 == *MapNodeIsNil(node))
        {
            MapEraseSubtree(tree, *MapNodeRight(node));
            // The left link is read before the node is destroyed and freed, since the node's
            // memory is gone afterwards.
            node = *MapNodeLeft(node);
            // The node allocator sits one byte into the tree, the same offset InitMapTreeValues
            // uses; the value is destroyed before the memory is released.
            MapAllocatorDestroy((std.lq*)((byte*)tree + 1), _Rootnode);
            MapAllocatorDeallocate((std.lq*)((byte*)tree + 1), _Rootnode, 1u);
            _Rootnode = node;
        }
    }

    /// <summary>
    /// Follows right links until the next right child is nil.
    /// </summary>
    internal static std.la._Node* MapMaxNode(std.la._Node* _Pnode)
    {
        while (0 == *MapNodeIsNil(*MapNodeRight(_Pnode)))
        {
            _Pnode = *MapNodeRight(_Pnode);
        }
        std.la._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// Sets up the comparator traits at the values' own address and the node allocator one byte
    /// after it.
    /// </summary>
    internal static std.la* InitMapTreeValues(std.la* values, std.StringLess* _Parg, std.lb* _Al)
    {
        InitMapTraits((std.StringMapTraits*)values, *_Parg);
        InitMapNodeAllocator((std.lq*)((byte*)values + 1), _Al);
        return values;
    }

    /// <summary>
    /// Destroys the node's value without freeing memory, through DeleteMapNode with flags 0.
    /// </summary>
    internal static void MapAllocatorDestroy(std.lq* allocator, std.la._Node* _Ptr)
    {
        DestroyMapNode(_Ptr);
    }

    /// <summary>
    /// Places a copy of the node pointer read from _Val at _Ptr through a 4-byte placement new.
    /// </summary>
    internal static void MapPointerAllocatorConstruct(std.StringMapNodePtrAllocator* allocator, std.la._Node** _Ptr, std.la._Node** _Val)
    {
        ConstructMapNodePointer(_Ptr, _Val);
    }

    /// <summary>
    /// Set counterpart of MapEraseSubtree: right subtrees by recursion, left chains in a loop, each
    /// node destroyed before it is freed.
    /// </summary>
    internal static void SetEraseSubtree(std.cs* set, std.er._Node* _Rootnode)
    {
        std.er._Node* node = _Rootnode;
        while (0 == *SetNodeIsNil(node))
        {
            SetEraseSubtree(set, *SetNodeRight(node));
            node = *SetNodeLeft(node);
            SetAllocatorDestroy((std.lt*)((byte*)set + 1), _Rootnode);
            SetAllocatorDeallocate((std.lt*)((byte*)set + 1), _Rootnode, 1u);
            _Rootnode = node;
        }
    }

    /// <summary>
    /// Follows right links of set nodes until the next right child is nil.
    /// </summary>
    internal static std.er._Node* SetMaxNode(std.er._Node* _Pnode)
    {
        while (0 == *SetNodeIsNil(*SetNodeRight(_Pnode)))
        {
            _Pnode = *SetNodeRight(_Pnode);
        }
        std.er._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// Set counterpart of InitMapTreeValues, with the node allocator one byte past the traits.
    /// </summary>
    internal static std.er* InitSetTreeValues(std.er* values, std.StringLess* _Parg, std.li* _Al)
    {
        InitSetTraits((std.StringSetTraits*)values, *_Parg);
        InitSetNodeAllocator((std.lt*)((byte*)values + 1), _Al);
        return values;
    }

    /// <summary>
    /// Destroys the set node's value through DeleteSetNode with flags 0, leaving the memory
    /// allocated.
    /// </summary>
    internal static void SetAllocatorDestroy(std.lt* allocator, std.er._Node* _Ptr)
    {
        DestroySetNode(_Ptr);
    }

    /// <summary>
    /// Copies the node pointer from _Val into place at _Ptr.
    /// </summary>
    internal static void SetPointerAllocatorConstruct(std.StringSetNodePtrAllocator* allocator, std.er._Node** _Ptr, std.er._Node** _Val)
    {
        ConstructSetNodePointer(_Ptr, _Val);
    }

    /// <summary>
    /// The comparator is passed by value and not stored, so there is nothing to set up.
    /// </summary>
    internal static std.StringMapTraits* InitMapTraits(std.StringMapTraits* traits, std.StringLess _Parg)
    {
        return traits;
    }

    internal static std.StringSetTraits* InitSetTraits(std.StringSetTraits* traits, std.StringLess _Parg)
    {
        return traits;
    }

    /// <summary>
    /// A node pointer needs no teardown, so the body is empty.
    /// </summary>
    internal static void DestroyMapNodePointer(std.la._Node** _Ptr)
    {
    }

    internal static void DestroySetNodePointer(std.er._Node** _Ptr)
    {
    }

    internal static std.StringMapNodePtrAllocator* InitMapPointerAllocator(std.StringMapNodePtrAllocator* allocator, std.lb* other)
    {
        return allocator;
    }

    internal static std.StringSetNodePtrAllocator* InitSetPointerAllocator(std.StringSetNodePtrAllocator* allocator, std.li* other)
    {
        return allocator;
    }

    internal static std.lq* InitMapNodeAllocator(std.lq* allocator, std.lb* other)
    {
        return allocator;
    }

    /// <summary>
    /// Flags 0 tell DeleteMapNode to destroy the value but keep the memory; MapAllocatorDeallocate
    /// frees it.
    /// </summary>
    internal static void DestroyMapNode(std.la._Node* _Ptr)
    {
        DeleteMapNode(_Ptr, 0u);
    }

    internal static void ConstructMapNodePointer(std.la._Node** _Ptr, std.la._Node** _Val)
    {
        std.la._Node** constructed, result;
        void* place = (void*)_Ptr;
        // A non-null result from the placement new receives the pointer read from _Val.
        constructed = (std.la._Node**)@new(4u, place);
        if (constructed != null)
        {
            *constructed = *_Val;
            result = constructed;
        }
        else
        {
            result = null;
        }
    }

    internal static std.lt* InitSetNodeAllocator(std.lt* allocator, std.li* other)
    {
        return allocator;
    }

    internal static void DestroySetNode(std.er._Node* _Ptr)
    {
        DeleteSetNode(_Ptr, 0u);
    }

    internal static void ConstructSetNodePointer(std.er._Node** _Ptr, std.er._Node** _Val)
    {
        std.er._Node** constructed, result;
        void* place = (void*)_Ptr;
        constructed = (std.er._Node**)@new(4u, place);
        if (constructed != null)
        {
            *constructed = *_Val;
            result = constructed;
        }
        else
        {
            result = null;
        }
    }

    /// <summary>
    /// Bit 0 of flags decides whether the memory is also released; with 0, as DestroyMapNode
    /// passes, only the value is destroyed and the returned address is still allocated.
    /// </summary>
    internal static void* DeleteMapNode(std.la._Node* node, uint flags)
    {
        MapNodeDestructor(node);
        if ((flags & 1u) != 0u)
        {
            delete((void*)node);
        }
        void* result = (void*)node;
        return result;
    }

    /// <summary>
    /// Same flag rule as DeleteMapNode, for set nodes.
    /// </summary>
    internal static void* DeleteSetNode(std.er._Node* node, uint flags)
    {
        SetNodeDestructor(node);
        if ((flags & 1u) != 0u)
        {
            delete((void*)node);
        }
        void* result = (void*)node;
        return result;
    }

    /// <summary>
    /// Only the stored value needs destroying; the links, color and nil bytes are plain data.
    /// </summary>
    internal static void MapNodeDestructor(std.la._Node* node)
    {
        DestroyMapValue((std.StringMapValue*)((byte*)node + 12));
    }

    /// <summary>
    /// Destroys the key string stored at set node offset 12.
    /// </summary>
    internal static void SetNodeDestructor(std.er._Node* node)
    {
        DestroySetValue((std.StringSetValue*)((byte*)node + 12));
    }

    /// <summary>
    /// Adds value to each byte up to the terminator, wrapping within the signed byte range; "abc"
    /// with 1 becomes "bcd". If a shifted byte becomes 0, the loop still goes on over the following
    /// original bytes, but the string now ends at that byte.
    /// </summary>
    internal static void ShiftChars(sbyte* str, int value)
    {
        if (0 != *str)
        {
            sbyte* current = str;
            do
            {
                *current = (sbyte)(*current + value);
                current += 1;
            }
            while (0 != *current);
        }
    }

    internal static void RemoveLeadingChars(sbyte* str, int len)
    {
        // A null pointer or a len of zero or less does nothing.
        if (str != null && 0 < len)
        {
            sbyte ch;
            // The read at str + len requires len not to exceed the string length; "hello" with 2
            // becomes "llo", and a len equal to the length leaves an empty string.
            sbyte* source = str + len;
            ch = *source;
            if (0 != ch)
            {
                do
                {
                    *str = ch;
                    str += 1;
                    source += 1;
                    ch = *source;
                }
                while (0 != ch);
            }
            *str = 0;
        }
    }

    internal static void PrependString(sbyte* to_str, sbyte* from_str)
    {
        // Nothing happens if either pointer is null or if from_str is empty.
        if (to_str != null && from_str != null)
        {
            sbyte* current;
            sbyte ch;
            sbyte* end = from_str;
            if (0 != *from_str)
            {
                do
                {
                    end += 1;
                }
                while (0 != *end);
            }
            int length = (int)(end - from_str);
            if (0 != length)
            {
                current = to_str;
                if (0 != *to_str)
                {
                    do
                    {
                        current += 1;
                    }
                    while (0 != *current);
                }
                // Moves every byte of to_str, starting with its terminator and going backwards,
                // length places to the right; moving backwards keeps the overlapping move from
                // overwriting bytes not yet moved. The buffer needs room for length extra bytes.
                if (current >= to_str)
                {
                    do
                    {
                        *(current + length) = *current;
                        current -= 1;
                    }
                    while (current >= to_str);
                }
                // Fills the gap with from_str minus its terminator, since the shifted text already
                // ends in one; "world" with "hi " becomes "hi world".
                ch = *from_str;
                if (0 != ch)
                {
                    do
                    {
                        *to_str = ch;
                        to_str += 1;
                        from_str += 1;
                        ch = *from_str;
                    }
                    while (0 != ch);
                }
            }
        }
    }

    /// <summary>
    /// Copies from_str's bytes over the start of to_str but writes no terminator, so the rest of a
    /// longer to_str remains: "abcdef" with "XY" reads "XYcdef". An empty from_str changes nothing.
    /// </summary>
    internal static void CopyChars(sbyte* to_str, sbyte* from_str)
    {
        if (to_str != null && from_str != null)
        {
            sbyte ch = *from_str;
            if (0 != ch)
            {
                do
                {
                    *to_str = ch;
                    to_str += 1;
                    from_str += 1;
                    ch = *from_str;
                }
                while (0 != ch);
            }
        }
    }

    internal static void RemoveEnclosed(sbyte* str, sbyte begin_char, sbyte end_char)
    {
        if (str != null)
        {
            sbyte* current;
            sbyte ch;
            sbyte* source, target;
            int endIndex;
            sbyte scan;
            int position = 0;
            // The cursor and position move together, so current always equals str + position.
            if (0 != *str)
            {
                current = str;
                int length;
                sbyte next;
                do
                {
                    bool removed = false;
                    if (*current == begin_char)
                    {
                        endIndex = position + 1;
                        next = *(current + 1);
                        if (0 != next)
                        {
                            scan = next;
                            bool found = false;
                            // The search for end_char starts at the byte after begin_char and
                            // stops at the first match, so nesting is not tracked: "(a(b)c)" loses
                            // "(a(b)" and keeps "c)".
                            do
                            {
                                if (scan == end_char)
                                {
                                    found = true;
                                    break;
                                }
                                endIndex += 1;
                                scan = *(str + endIndex);
                            }
                            while (0 != scan);
                            if (found)
                            {
                                // endIndex is the index of end_char, so the span including both
                                // delimiters is endIndex - position + 1 bytes; for "a(bc)d" with
                                // position 1 and endIndex 4 that is 4 bytes, leaving "ad".
                                length = 1 + (endIndex - position);
                                target = current;
                                if (current != null && 0 < length)
                                {
                                    source = current + length;
                                    ch = *source;
                                    if (0 != ch)
                                    {
                                        do
                                        {
                                            *target = ch;
                                            target += 1;
                                            source += 1;
                                            ch = *source;
                                        }
                                        while (0 != ch);
                                    }
                                    *target = 0;
                                    removed = true;
                                }
                            }
                        }
                    }
                    // After a removal the cursor stays put, because the bytes that followed the
                    // span now sit here and may open another enclosed run; an unmatched
                    // begin_char, or one at the very end, is left in place and passed over.
                    if (!removed)
                    {
                        position += 1;
                        current += 1;
                    }
                }
                while (0 != *current);
            }
        }
    }

    internal static void RemoveChar(sbyte* str, sbyte c)
    {
        // A null or empty string is left unchanged.
        if (str != null && 0 != *str)
        {
            sbyte* current = str;
            do
            {
                // On a match, the rest of the string, terminator included, moves left by one and
                // the cursor does not advance, so runs are removed whole: "a--b" with '-' becomes
                // "ab".
                if (*current == c)
                {
                    sbyte* target = current;
                    if (0 != *current)
                    {
                        do
                        {
                            sbyte* source = target + 1;
                            *target = *source;
                            target = source;
                        }
                        while (0 != *target);
                    }
                }
                else
                {
                    current += 1;
                }
            }
            while (0 != *current);
        }
    }

    internal static void CopyUntil(sbyte* to_str, sbyte* from_str, sbyte end_char, [MarshalAs(UnmanagedType.U1)] bool include_end_char)
    {
        if (from_str != null && to_str != null)
        {
            *to_str = 0;
            // The destination was already terminated above, so an empty source leaves an empty
            // string.
            sbyte ch = *from_str;
            if (0 != ch)
            {
                // Copies until end_char or the terminator; with "key=value" and '=', this writes
                // "key" and leaves from_str on '='.
                while (ch != end_char)
                {
                    *to_str = ch;
                    to_str += 1;
                    from_str += 1;
                    ch = *from_str;
                    if (0 == ch)
                    {
                        break;
                    }
                }
            }
            // The end character is added only when the copy stopped on it rather than on the
            // terminator, giving "key=" in the example; a source without end_char gets nothing
            // extra.
            if (include_end_char)
            {
                ch = *from_str;
                if (0 != ch)
                {
                    *to_str = ch;
                    to_str += 1;
                }
            }
            *to_str = 0;
        }
    }

    /// <summary>
    /// After _strlwr, each byte whose signed value is from -64 to -33 (unsigned 192 to 223) gets 32
    /// added, which moves it into -32 to -1; returns the start of the edited buffer.
    /// </summary>
    internal static sbyte* ToLowerCyrillic(sbyte* str)
    {
        _strlwr(str);
        sbyte* start = str;
        if (0 != *str)
        {
            do
            {
                sbyte ch = *str;
                if (ch >= -64 && ch <= -33)
                {
                    *str = (sbyte)(ch + 32);
                }
                str += 1;
            }
            while (0 != *str);
        }
        return start;
    }

    /// <summary>
    /// After _strupr, each byte from -32 to -1 has 32 subtracted, the reverse of ToLowerCyrillic's
    /// mapping, so a byte moved by one function is restored by the other.
    /// </summary>
    internal static sbyte* ToUpperCyrillic(sbyte* str)
    {
        _strupr(str);
        sbyte* start = str;
        if (0 != *str)
        {
            do
            {
                sbyte ch = *str;
                if (ch >= -32 && ch <= -1)
                {
                    *str = (sbyte)(ch - 32);
                }
                str += 1;
            }
            while (0 != *str);
        }
        return start;
    }

    /// <summary>
    /// Shifts the whole string, terminator included, left by one; the pointer is read at once, so
    /// it must not be null, and an empty string is left unchanged.
    /// </summary>
    internal static void RemoveFirstChar(sbyte* str)
    {
        if (0 != *str)
        {
            do
            {
                sbyte* next = str + 1;
                *str = *next;
                str = next;
            }
            while (0 != *str);
        }
    }
}
