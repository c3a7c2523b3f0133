using System;
using System.Runtime.InteropServices;

namespace DialogEditor;

internal unsafe partial class Module1
{
    /// <summary>
    /// The loaded settings text and its length in bytes, read by GotoKey, GetInt and GetStr.
    /// </summary>
    internal static sbyte* Buffer;

    internal static uint BufferLen;

    /// <summary>
    /// The open log file's handle, or null while nothing is logged to a file.
    /// </summary>
    internal static void* m_hLogFile;

    internal static ELoggingType LoggingType;

    internal static bool LoggingWithTime;

    /// <summary>
    /// The tick count taken by LogStart.
    /// </summary>
    internal static uint StartLogTime;

    /// <summary>
    /// Storage for _Count 28-byte strings. The size cannot wrap, because StringVectorBuy calls
    /// StringVectorLengthError first for a count past its limit.
    /// </summary>
    internal static std.basic_string* StringAllocatorAllocate(std.StringAllocator* c, uint _Count) =>
        (std.basic_string*)@new(_Count * 28U);

    internal static void StringVectorLengthError() =>
        throw new InvalidOperationException("vector<string> too long");

    internal static NpcInfo* NpcInfoAllocatorAllocate(std.NpcInfoAllocator* c, uint _Count) =>
        (NpcInfo*)@new(_Count * 224U);

    internal static void NpcInfoVectorLengthError() =>
        throw new InvalidOperationException("vector<NpcInfo> too long");

    internal static int* IntAllocatorAllocate(std.IntAllocator* c, uint _Count) =>
        (int*)@new(_Count * 4U);

    internal static void IntVectorLengthError() =>
        throw new InvalidOperationException("vector<int> too long");

    internal static CFOMsg** MsgPtrAllocatorAllocate(std.MsgPtrAllocator* c, uint _Count) =>
        (CFOMsg**)@new(_Count * 4U);

    internal static void MsgPtrVectorLengthError() =>
        throw new InvalidOperationException("vector<CFOMsg*> too long");

    internal static CDemandResult* DemandResultAllocatorAllocate(std.DemandResultAllocator* c, uint _Count) =>
        (CDemandResult*)@new(_Count * 44U);

    internal static void DemandResultVectorLengthError() =>
        throw new InvalidOperationException("vector<CDemandResult> too long");

    internal static CAnswer* AnswerAllocatorAllocate(std.AnswerAllocator* c, uint _Count) =>
        (CAnswer*)@new(_Count * 40U);

    internal static void AnswerVectorLengthError() =>
        throw new InvalidOperationException("vector<CAnswer> too long");

    internal static CDialog* DialogAllocatorAllocate(std.DialogAllocator* c, uint _Count) =>
        (CDialog*)@new(_Count * 56U);

    internal static void DialogVectorLengthError() =>
        throw new InvalidOperationException("vector<CDialog> too long");

    internal static uint* UintAllocatorAllocate(std.mj* c, uint _Count) =>
        (uint*)@new(_Count * 4U);

    internal static void UintVectorLengthError() =>
        throw new InvalidOperationException("vector<unsigned int> too long");

    internal static sbyte** StrAllocatorAllocate(std.mo* c, uint _Count) =>
        (sbyte**)@new(_Count * 4U);

    internal static void StrVectorLengthError() =>
        throw new InvalidOperationException("vector<char*> too long");

    /// <summary>
    /// Storage for _Count 48-byte map nodes. The second argument only names the node type.
    /// </summary>
    internal static std.la._Node* AllocateMapNode(uint _Count, int __unnamed001) =>
        (std.la._Node*)@new(_Count * 48U);

    internal static std.er._Node* AllocateSetNode(uint _Count, int __unnamed001) =>
        (std.er._Node*)@new(_Count * 48U);

    /// <summary>
    /// An NpcInfo is a plain 224-byte record, so a copy is a copy of its bytes.
    /// </summary>
    internal static NpcInfo* NpcInfoCopyCtor(NpcInfo* self, NpcInfo* _Right)
    {
        memmove_s((void*)self, 224U, (void*)_Right, 224U);
        return self;
    }

    internal static NpcInfo* NpcInfoAssign(NpcInfo* self, NpcInfo* _Right) =>
        NpcInfoCopyCtor(self, _Right);

    /// <summary>
    /// A plain record holds nothing to release.
    /// </summary>
    internal static void NpcInfoDtor(NpcInfo* self)
    {
    }

    /// <summary>
    /// CDialog's destructor: its answers, the std.AnswerVector at offset 40, are released with
    /// AnswerVectorTidy.
    /// </summary>
    internal static void DialogDtor(CDialog* self)
    {
        AnswerVectorTidy((std.AnswerVector*)((byte*)self + 40));
    }

    /// <summary>
    /// Destroys each 40-byte CAnswer in [_First, _Last): its two vectors at 8 and 24.
    /// </summary>
    internal static void DestroyAnswerRange(CAnswer* _First, CAnswer* _Last, std.AnswerAllocator* _Al)
    {
        while (_First != _Last)
        {
            DemandResultVectorTidy((std.DemandResultVector*)((byte*)_First + 8));
            DemandResultVectorTidy((std.DemandResultVector*)((byte*)_First + 24));
            _First = (CAnswer*)((byte*)_First + 40);
        }
    }

    /// <summary>
    /// Assigns the vector _Right to self. Elements that self already holds are assigned with
    /// CopyDemandResults, the rest are copy-constructed behind them, and surplus ones destroyed.
    /// New storage is bought with DemandResultVectorBuy only when the capacity is too small.
    /// </summary>
    internal static std.DemandResultVector* DemandResultVectorAssign(std.DemandResultVector* self, std.DemandResultVector* _Right)
    {
        if (self != _Right)
        {
            CDemandResult* first = *(CDemandResult**)((byte*)_Right + 4);
            CDemandResult* last = *(CDemandResult**)((byte*)_Right + 8);
            uint count = DemandResultVectorSize(_Right);
            uint size = DemandResultVectorSize(self);
            if (count <= size)
            {
                CDemandResult* end = CopyDemandResults(first, last, *(CDemandResult**)((byte*)self + 4), default, default, default);
                DemandResultVectorDestroy(self, end, *(CDemandResult**)((byte*)self + 8));
                *(CDemandResult**)((byte*)self + 8) = end;
                return self;
            }
            if (DemandResultVectorCapacity(self) < count)
            {
                DemandResultVectorTidy(self);
                DemandResultVectorBuy(self, count);
                size = 0U;
            }
            CDemandResult* middle = (CDemandResult*)((byte*)first + size * 44U);
            CDemandResult* dest = CopyDemandResults(first, middle, *(CDemandResult**)((byte*)self + 4), default, default, default);
            for (; middle != last; middle = (CDemandResult*)((byte*)middle + 44))
            {
                *(int*)dest = *(int*)middle;
                *((sbyte*)dest + 4) = *((sbyte*)middle + 4);
                *(ushort*)((byte*)dest + 6) = *(ushort*)((byte*)middle + 6);
                StringCtor((std.basic_string*)((byte*)dest + 8), (std.basic_string*)((byte*)middle + 8));
                *((sbyte*)dest + 36) = *((sbyte*)middle + 36);
                *(int*)((byte*)dest + 40) = *(int*)((byte*)middle + 40);
                dest = (CDemandResult*)((byte*)dest + 44);
            }
            *(CDemandResult**)((byte*)self + 8) = dest;
        }
        return self;
    }

    /// <summary>
    /// A new head node for MapInit: its three links null, coloured black and not yet nil.
    /// </summary>
    internal static std.la._Node* MapBuyNode(std.kv* tree)
    {
        std.la._Node* node = MapAllocatorAllocate((std.lq*)((byte*)tree + 1), 1U);
        std.la._Node* none = null;
        MapPointerAllocatorConstruct((std.StringMapNodePtrAllocator*)((byte*)tree + 1), MapNodeLeft(node), &none);
        MapPointerAllocatorConstruct((std.StringMapNodePtrAllocator*)((byte*)tree + 1), MapNodeParent(node), &none);
        MapPointerAllocatorConstruct((std.StringMapNodePtrAllocator*)((byte*)tree + 1), MapNodeRight(node), &none);
        *MapNodeColor(node) = 1;
        *MapNodeIsNil(node) = 0;
        return node;
    }

    /// <summary>
    /// The set's twin of MapBuyNode, for SetInit.
    /// </summary>
    internal static std.er._Node* SetBuyNode(std.cs* set)
    {
        std.er._Node* node = SetAllocatorAllocate((std.lt*)((byte*)set + 1), 1U);
        std.er._Node* none = null;
        SetPointerAllocatorConstruct((std.StringSetNodePtrAllocator*)((byte*)set + 1), SetNodeLeft(node), &none);
        SetPointerAllocatorConstruct((std.StringSetNodePtrAllocator*)((byte*)set + 1), SetNodeParent(node), &none);
        SetPointerAllocatorConstruct((std.StringSetNodePtrAllocator*)((byte*)set + 1), SetNodeRight(node), &none);
        *SetNodeColor(node) = 1;
        *SetNodeIsNil(node) = 0;
        return node;
    }

    /// <summary>
    /// A new head node for StringTreeCtor, from @new: links null, black, not yet nil.
    /// </summary>
    internal static std.StringTreeNodes._Node* StringTreeBuyNode(std.StringTree* self)
    {
        std.StringTreeNodes._Node* node = (std.StringTreeNodes._Node*)@new(48U);
        *(int*)node = 0;
        *(int*)((byte*)node + 4) = 0;
        *(int*)((byte*)node + 8) = 0;
        *((sbyte*)node + 44) = 1;
        *((sbyte*)node + 45) = 0;
        return node;
    }

    /// <summary>
    /// The map's destructor: every node is erased, then the head node is released.
    /// </summary>
    internal static void MapTreeDtor(std.kv* tree)
    {
        std.la._Node* head = *((std.la._Node**)((byte*)tree + 4));
        MapEraseAll(tree);
        MapPointerAllocatorDestroy((std.StringMapNodePtrAllocator*)((byte*)tree + 1), MapNodeLeft(head));
        MapPointerAllocatorDestroy((std.StringMapNodePtrAllocator*)((byte*)tree + 1), MapNodeParent(head));
        MapPointerAllocatorDestroy((std.StringMapNodePtrAllocator*)((byte*)tree + 1), MapNodeRight(head));
        MapAllocatorDeallocate((std.lq*)((byte*)tree + 1), head, 1U);
    }

    /// <summary>
    /// The set's twin of MapTreeDtor.
    /// </summary>
    internal static void SetTreeDtor(std.cs* set)
    {
        std.er._Node* head = *((std.er._Node**)((byte*)set + 4));
        SetEraseAll(set);
        SetPointerAllocatorDestroy((std.StringSetNodePtrAllocator*)((byte*)set + 1), SetNodeLeft(head));
        SetPointerAllocatorDestroy((std.StringSetNodePtrAllocator*)((byte*)set + 1), SetNodeParent(head));
        SetPointerAllocatorDestroy((std.StringSetNodePtrAllocator*)((byte*)set + 1), SetNodeRight(head));
        SetAllocatorDeallocate((std.lt*)((byte*)set + 1), head, 1U);
    }

    /// <summary>
    /// Dereference. An iterator with no owner, or at the head (end), triggers the
    /// invalid-parameter handler.
    /// </summary>
    internal static std.StringMapValue* MapConstIteratorValue(std.kv.const_iterator* iterator)
    {
        if (*((int*)iterator) == 0 || 0 != *MapNodeIsNil(MapConstIteratorNode(iterator)))
        {
            _invalid_parameter_noinfo();
        }
        return MapNodeValue(MapConstIteratorNode(iterator));
    }

    /// <summary>
    /// Set node accessors with the map node's layout: nil byte at 45, parent link at 4, right link
    /// at 8.
    /// </summary>
    internal static sbyte* SetNodeIsNil(std.er._Node* _Pnode) =>
        (((sbyte*)_Pnode) + 0x2d);

    internal static std.er._Node** SetNodeParent(std.er._Node* _Pnode) =>
        (((std.er._Node**)_Pnode) + 1);

    internal static std.er._Node** SetNodeRight(std.er._Node* _Pnode) =>
        (((std.er._Node**)_Pnode) + 2);

    internal static std.er._Node** SetLeftmost(std.cs* set) =>
        SetNodeLeft(*((std.er._Node**)((byte*)set + 4)));

    /// <summary>
    /// The set, the string tree and the message map step their const_iterators to the in-order
    /// successor exactly as the map does: their nodes share its links and nil byte.
    /// </summary>
    internal static void SetConstIteratorIncrementNode(std.cs.const_iterator* c) =>
        MapConstIteratorIncrementNode((std.kv.const_iterator*)c);

    internal static void StringTreeConstIteratorIncrementNode(std.StringTree.const_iterator* c) =>
        MapConstIteratorIncrementNode((std.kv.const_iterator*)c);

    internal static void MsgMapConstIteratorIncrementNode(std.MsgMapTree.const_iterator* c) =>
        MapConstIteratorIncrementNode((std.kv.const_iterator*)c);

    /// <summary>
    /// The first node whose number is not less than *_Keyval, or the head when there is none.
    /// </summary>
    internal static std.MsgMapNodes._Node* MsgMapLowerBoundNode(std.MsgMapTree* c, uint* _Keyval)
    {
        std.MsgMapNodes._Node* node = *MsgMapNodeParent(*((std.MsgMapNodes._Node**)((byte*)c + 4)));
        std.MsgMapNodes._Node* candidate = *((std.MsgMapNodes._Node**)((byte*)c + 4));
        while (0 == *MsgMapNodeIsNil(node))
        {
            if (Less((std.UintLess*)c, MsgMapNodeKey(node), _Keyval))
            {
                node = *MsgMapNodeRight(node);
            }
            else
            {
                candidate = node;
                node = *MsgMapNodeLeft(node);
            }
        }
        return candidate;
    }

    /// <summary>
    /// The first node whose number is greater than *_Keyval, or the head when there is none.
    /// </summary>
    internal static std.MsgMapNodes._Node* MsgMapUpperBoundNode(std.MsgMapTree* c, uint* _Keyval)
    {
        std.MsgMapNodes._Node* node = *MsgMapNodeParent(*((std.MsgMapNodes._Node**)((byte*)c + 4)));
        std.MsgMapNodes._Node* candidate = *((std.MsgMapNodes._Node**)((byte*)c + 4));
        while (0 == *MsgMapNodeIsNil(node))
        {
            if (Less((std.UintLess*)c, _Keyval, MsgMapNodeKey(node)))
            {
                candidate = node;
                node = *MsgMapNodeLeft(node);
            }
            else
            {
                node = *MsgMapNodeRight(node);
            }
        }
        return candidate;
    }

    /// <summary>
    /// Lower bound of the string tree. Its nodes keep the key where the map's do, and both compare
    /// with Less, so the map's walk serves.
    /// </summary>
    internal static std.StringTreeNodes._Node* StringTreeLowerBoundNode(std.StringTree* self, std.basic_string* _Keyval) =>
        (std.StringTreeNodes._Node*)MapLowerBoundNode((std.kv*)self, _Keyval);

    /// <summary>
    /// Adds to *_Off the number of ++ steps from _First to _Last.
    /// </summary>
    internal static void MapDistance(std.MsgMapTree.iterator _First, std.MsgMapTree.iterator _Last, uint* _Off, std.bidirectional_iterator_tag __unnamed003)
    {
        while (!MsgMapIteratorEquals((std.MsgMapTree.const_iterator*)&_First, (std.MsgMapTree.const_iterator*)&_Last))
        {
            MsgMapIteratorIncrement(&_First);
            *_Off = *_Off + 1U;
        }
    }

    internal static void MapDistance(std.MsgMapTree.const_iterator _First, std.MsgMapTree.const_iterator _Last, uint* _Off, std.bidirectional_iterator_tag __unnamed003)
    {
        while (!MsgMapIteratorEquals(&_First, &_Last))
        {
            MsgMapConstIteratorIncrement(&_First);
            *_Off = *_Off + 1U;
        }
    }

    /// <summary>
    /// Adds the string text under number num to the message map at msg + 4. The new node goes after
    /// any with the same number and is linked in without rebalancing; its links point at the head,
    /// as every leaf's do.
    /// </summary>
    internal static void AddStr(CFOMsg* msg, uint num, sbyte* text)
    {
        std.MsgMapTree* map = (std.MsgMapTree*)((byte*)msg + 4);
        std.MsgMapNodes._Node* head = *((std.MsgMapNodes._Node**)((byte*)map + 4));
        std.MsgMapNodes._Node* parent = head;
        std.MsgMapNodes._Node* node = *MsgMapNodeParent(head);
        bool left = true;
        while (0 == *MsgMapNodeIsNil(node))
        {
            parent = node;
            left = Less((std.UintLess*)map, &num, MsgMapNodeKey(node));
            node = left ? *MsgMapNodeLeft(node) : *MsgMapNodeRight(node);
        }
        node = (std.MsgMapNodes._Node*)@new(48U);
        *MsgMapNodeLeft(node) = head;
        *MsgMapNodeParent(node) = parent;
        *MsgMapNodeRight(node) = head;
        *MsgMapNodeKey(node) = num;
        dlc((std.basic_string*)((byte*)node + 16), text);
        *((sbyte*)node + 44) = 0;
        *MsgMapNodeIsNil(node) = 0;
        if (parent == head)
        {
            *MsgMapNodeParent(head) = node;
            *MsgMapNodeLeft(head) = node;
            *MsgMapNodeRight(head) = node;
        }
        else if (left)
        {
            *MsgMapNodeLeft(parent) = node;
            if (parent == *MsgMapNodeLeft(head))
            {
                *MsgMapNodeLeft(head) = node;
            }
        }
        else
        {
            *MsgMapNodeRight(parent) = node;
            if (parent == *MsgMapNodeRight(head))
            {
                *MsgMapNodeRight(head) = node;
            }
        }
        *(uint*)((byte*)map + 8) = MsgMapSize(map) + 1U;
    }

    /// <summary>
    /// The number after key_name's '=', searched from buffer position start, or def_val when the
    /// key is not found.
    /// </summary>
    internal static int GetInt(uint start, sbyte* key_name, int def_val)
    {
        uint iter = start;
        if (!GotoKey(key_name, &iter))
        {
            return def_val;
        }
        return atoi((sbyte*)(iter + (nint)Buffer));
    }

    /// <summary>
    /// Copies key_name's value, up to the line's end, into ret_buf and returns true; when the key is
    /// not found, def_val is copied instead and the result is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetStr(uint start, sbyte* key_name, sbyte* def_val, sbyte* ret_buf)
    {
        uint iter = start;
        if (!GotoKey(key_name, &iter))
        {
            CopyUntil(ret_buf, def_val, 0, false);
            return false;
        }
        while (iter < BufferLen)
        {
            sbyte ch = *(sbyte*)(iter + (nint)Buffer);
            if (ch == 13 || ch == 10)
            {
                break;
            }
            *ret_buf = ch;
            ret_buf = ret_buf + 1;
            iter = iter + 1U;
        }
        *ret_buf = 0;
        return true;
    }

    /// <summary>
    /// Grows the output buffer at offset 20 by a fixed step of 4096 bytes: the capacity at 32 rises,
    /// the bytes already there move to the new block, and the old block is released.
    /// </summary>
    internal static void GrowOutBuf(CFileMngr* self)
    {
        uint capacity = *(uint*)((byte*)self + 32);
        uint grown = capacity + 4096U;
        void* block = @new(grown);
        void* old = *(void**)((byte*)self + 20);
        if (old != null)
        {
            memmove_s(block, grown, old, capacity);
            free(old);
        }
        *(void**)((byte*)self + 20) = block;
        *(uint*)((byte*)self + 32) = grown;
    }
}
