namespace DialogEditor;

internal partial class Module1 {
    internal static unsafe std.ce.iterator* InitMsgMapIterator(std.ce.iterator* c, std.ep._Node* _Pnode, std.ce* _Plist)
    {
        *(int*) c = 0;
        *(int*) ((int) c + 4) = (int) _Pnode;
        // The list pointer must be non-null. A null one is reported, and the iterator still ends
        // up holding it.
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Plist;
        return c;
    }

    internal static unsafe std.ce.const_iterator* MsgMapConstIteratorIncrement(std.ce.const_iterator* c)
    {
        MsgMapConstIteratorIncrementNode(c);
        return c;
    }

    internal static unsafe bool MsgMapIteratorEquals(std.ce.const_iterator* c, std.ce.const_iterator* _Right)
    {
        uint num = (uint) *(int*) c;
        // Iterators compare only when both belong to the same non-null container (the word at
        // offset 0). Otherwise the invalid-parameter handler runs before the positions at offset 4
        // are compared.
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    internal static unsafe void DemandResultVectorTidy(std.cv* c)
    {
        CDemandResult* resultPtr;
        CDemandResult* resultPtr2;
        uint num = (uint) *((int*) (((int) c) + 4));
        if (num != 0)
        {
            // Each CDemandResult is 44 (0x2c) bytes, and StringDtor is applied to the part at offset 8.
            // The walk stops at the last pointer, not at the capacity end, so unused slots are
            // never touched.
            resultPtr2 = (CDemandResult*) *((int*) (((int) c) + 8));
            resultPtr = (CDemandResult*) num;
            if (resultPtr != resultPtr2)
            {
                do
                {
                    StringDtor((std.ba*) (((int) resultPtr) + 8));
                    resultPtr = (CDemandResult*) (((int) resultPtr) + 0x2c);
                }
                while (resultPtr != resultPtr2);
            }
            // The block is freed only after every element has been cleaned up. All three pointers
            // are then zeroed, so a second call sees a null first pointer and does nothing.
            delete(*((void**) (((int) c) + 4)));
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    internal static unsafe std.dy* DemandResultAllocatorCtor(std.dy* c, std.dy* d) => 
        c;

    internal static unsafe void AnswerVectorTidy(std.cx* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        if (num != 0)
        {
            // Element cleanup over [first, last) is done by DestroyAnswerRange before the block is freed.
            DestroyAnswerRange((CAnswer*) num, (CAnswer*) *((int*) (((int) c) + 8)), (std.ea*) c);
            delete(*((void**) (((int) c) + 4)));
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    internal static unsafe std.ea* AnswerAllocatorCtor(std.ea* c, std.ea* d) => 
        c;

    internal static unsafe void DialogVectorTidy(std.bm* c)
    {
        CDialog* dialogPtr;
        CDialog* dialogPtr2;
        uint num = (uint) *((int*) (((int) c) + 4));
        if (num != 0)
        {
            dialogPtr2 = (CDialog*) *((int*) (((int) c) + 8));
            dialogPtr = (CDialog*) num;
            if (dialogPtr != dialogPtr2)
            {
                do
                {
                    // CDialog elements are 56 (0x38) bytes apart, and DialogDtor is applied to each one
                    // up to the last pointer.
                    DialogDtor(dialogPtr);
                    dialogPtr = (CDialog*) (((int) dialogPtr) + 0x38);
                }
                while (dialogPtr != dialogPtr2);
            }
            delete(*((void**) (((int) c) + 4)));
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    internal static unsafe std.ec* DialogAllocatorCtor(std.ec* c, std.ec* d) => 
        c;

    internal static unsafe uint StringVectorCapacity(std.da* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        // Measures from the first element (offset 4) to the capacity end (offset 12), not to the
        // last element (offset 8). The result is the number of allocated 28-byte slots, and 0 when
        // no block exists. For example, a 280-byte block gives 10.
        return (uint) ((num != 0) ? ((*((int*) (((int) c) + 12)) - ((int) num)) / 0x1c) : 0);
    }

    internal static unsafe std.cf* StringVectorBegin(std.da* c, std.cf* d)
    {
        std.ba* baPtr = (std.ba*) *((int*) (((int) c) + 4));
        *(int*) d = 0;
        // Begin is valid only while first ≤ last. An empty vector has first equal to last and
        // passes the check.
        if (((uint) baPtr) > ((uint) *((int*) (((int) c) + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) baPtr;
        return d;
    }

    internal static unsafe std.cf* StringVectorEnd(std.da* c, std.cf* d)
    {
        std.ba* baPtr = (std.ba*) *((int*) (((int) c) + 8));
        *(int*) d = 0;
        // End also requires first ≤ last, and it returns the position at offset 8, one past the
        // last element.
        if (((uint) *((int*) (((int) c) + 4))) > ((uint) baPtr))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) baPtr;
        return d;
    }

    internal static unsafe std.cg* StringVectorEnd(std.da* c, std.cg* d)
    {
        std.ba* baPtr = (std.ba*) *((int*) (((int) c) + 8));
        *(int*) d = 0;
        if (((uint) *((int*) (((int) c) + 4))) > ((uint) baPtr))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) baPtr;
        return d;
    }

    internal static unsafe bool StringVectorBuy(std.da* c, uint _Capacity)
    {
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
        // A zero capacity allocates nothing and reports false, so the caller must not write
        // through the vector pointers.
        if (_Capacity == 0)
        {
            return false;
        }
        // The limit 0x9249249 is the largest count whose byte size fits in 32 bits at 28 (0x1c)
        // bytes per element: 153,391,689 × 28 = 4,294,967,292, just under 2^32. The size computed
        // below therefore cannot wrap.
        if (0x9249249 < _Capacity)
        {
            StringVectorLengthError();
        }
        std.ba* baPtr = StringAllocatorAllocate((std.ee*) c, _Capacity);
        *((std.ba**) (((int) c) + 4)) = baPtr;
        *((std.ba**) (((int) c) + 8)) = baPtr;
        *((std.ba**) (((int) c) + 12)) = (std.ba*) ((((int) _Capacity) * 0x1c) + ((int) baPtr));
        return true;
    }

    internal static unsafe void StringVectorDestroy(std.da* c, std.ba* _First, std.ba* _Last)
    {
        std.ba* baPtr = _First;
        if (_First != _Last)
        {
            do
            {
                // Each 28-byte element gets StringDtor. Equal _First and _Last is an empty range, and the
                // loop is skipped.
                StringDtor(baPtr);
                baPtr = (std.ba*) (((int) baPtr) + 0x1c);
            }
            while (baPtr != _Last);
        }
    }

    internal static unsafe void StringVectorTidy(std.da* c)
    {
        std.ba* baPtr;
        std.ba* baPtr2;
        uint num = (uint) *((int*) (((int) c) + 4));
        if (num != 0)
        {
            baPtr2 = (std.ba*) *((int*) (((int) c) + 8));
            baPtr = (std.ba*) num;
            if (baPtr != baPtr2)
            {
                do
                {
                    StringDtor(baPtr);
                    baPtr = (std.ba*) (((int) baPtr) + 0x1c);
                }
                while (baPtr != baPtr2);
            }
            // The 28-byte elements are cleaned up before the free, then the pointers are reset to
            // the empty state.
            delete(*((void**) (((int) c) + 4)));
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    internal static unsafe std.ex* StringVectorValCtor(std.ex* c, std.ee* _Al) => 
        c;

    internal static unsafe uint MsgPtrVectorCapacity(std.db* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        // Counts 4-byte slots from the first element up to the capacity end (offset 12), and
        // returns 0 when nothing is allocated.
        return (uint) ((num != 0) ? ((*((int*) (((int) c) + 12)) - ((int) num)) >> 2) : 0);
    }

    internal static unsafe std.ci* MsgPtrVectorEnd(std.db* c, std.ci* d)
    {
        CFOMsg** msgArray = (CFOMsg**) *((int*) (((int) c) + 8));
        *(int*) d = 0;
        if (((uint) *((int*) (((int) c) + 4))) > ((uint) msgArray))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) msgArray;
        return d;
    }

    internal static unsafe void MsgPtrVectorTidy(std.db* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        if (num != 0)
        {
            // The int-sized pointer slots need no per-element cleanup, so only the block is
            // released.
            delete((void*) num);
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    internal static unsafe CFOMsg** MsgPtrVectorFill(std.db* c, CFOMsg** _Ptr, uint _Count, CFOMsg** _Val)
    {
        CFOMsg** msgPtr;
        uint remaining;
        remaining = _Count;
        msgPtr = _Ptr;
        // This guard is needed because the loop is do-while. With a zero count the body would
        // otherwise run once, write one slot and wrap the remaining counter.
        if (0 < _Count)
        {
            do
            {
                msgPtr[0] = _Val[0];
                remaining--;
                msgPtr++;
            }
            while (remaining > 0);
        }
        // Returns the slot just past the filled run. For example, 3 pointers at _Ptr give _Ptr +
        // 12 bytes.
        return (CFOMsg**) (((int) (_Count * 4)) + ((int) _Ptr));
    }

    internal static unsafe std.eg* MsgPtrAllocatorCtor(std.eg* c, std.eg* d) => 
        c;

    internal static unsafe uint NpcInfoVectorCapacity(std.dc* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        // Counts 224-byte NpcInfo slots up to the capacity end. For example, 448 bytes gives 2.
        return (uint) ((num != 0) ? ((*((int*) (((int) c) + 12)) - ((int) num)) / 0xe0) : 0);
    }

    internal static unsafe std.cj* NpcInfoVectorBegin(std.dc* c, std.cj* d)
    {
        NpcInfo* infoPtr = (NpcInfo*) *((int*) (((int) c) + 4));
        *(int*) d = 0;
        if (((uint) infoPtr) > ((uint) *((int*) (((int) c) + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) infoPtr;
        return d;
    }

    internal static unsafe std.cj* NpcInfoVectorEnd(std.dc* c, std.cj* d)
    {
        NpcInfo* infoPtr = (NpcInfo*) *((int*) (((int) c) + 8));
        *(int*) d = 0;
        if (((uint) *((int*) (((int) c) + 4))) > ((uint) infoPtr))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) infoPtr;
        return d;
    }

    internal static unsafe bool NpcInfoVectorBuy(std.dc* c, uint _Capacity)
    {
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // Same limit as in StringVectorBuy, for 224-byte (0xe0) NpcInfo records: 19,173,961 × 224 =
        // 4,294,967,264, which still fits in 32 bits.
        if (0x1249249 < _Capacity)
        {
            NpcInfoVectorLengthError();
        }
        NpcInfo* infoPtr = NpcInfoAllocatorAllocate((std.ei*) c, _Capacity);
        *((NpcInfo**) (((int) c) + 4)) = infoPtr;
        *((NpcInfo**) (((int) c) + 8)) = infoPtr;
        *((NpcInfo**) (((int) c) + 12)) = (NpcInfo*) ((((int) _Capacity) * 0xe0) + ((int) infoPtr));
        return true;
    }

    internal static unsafe void NpcInfoVectorTidy(std.dc* c)
    {
        NpcInfo* infoPtr;
        NpcInfo* infoPtr2;
        uint num = (uint) *((int*) (((int) c) + 4));
        if (num != 0)
        {
            infoPtr2 = (NpcInfo*) *((int*) (((int) c) + 8));
            infoPtr = (NpcInfo*) num;
            if (infoPtr != infoPtr2)
            {
                do
                {
                    // NpcInfoDtor runs on each 224-byte NpcInfo record before the block is freed.
                    NpcInfoDtor(infoPtr);
                    infoPtr = (NpcInfo*) (((int) infoPtr) + 0xe0);
                }
                while (infoPtr != infoPtr2);
            }
            delete(*((void**) (((int) c) + 4)));
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    internal static unsafe std.ez* NpcInfoVectorValCtor(std.ez* c, std.ei* _Al) => 
        c;

    internal static unsafe std.ei* NpcInfoAllocatorCtor(std.ei* c) => 
        c;

    internal static unsafe std.ei* NpcInfoAllocatorCtor(std.ei* c, std.ei* d) => 
        c;

    internal static unsafe uint IntVectorCapacity(std.dd* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        // Counts 4-byte int slots up to the capacity end, and returns 0 when the vector has no
        // block.
        return (uint) ((num != 0) ? ((*((int*) (((int) c) + 12)) - ((int) num)) >> 2) : 0);
    }

    internal static unsafe std.ck* IntVectorEnd(std.dd* c, std.ck* d)
    {
        int* numPtr = (int*) *((int*) (((int) c) + 8));
        *(int*) d = 0;
        if (((uint) *((int*) (((int) c) + 4))) > ((uint) numPtr))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) numPtr;
        return d;
    }

    internal static unsafe bool IntVectorBuy(std.dd* c, uint _Capacity)
    {
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // For 4-byte ints the limit 0x3fffffff gives 1,073,741,823 × 4 = 4,294,967,292 bytes, so
        // the capacity end below cannot wrap.
        if (0x3fffffff < _Capacity)
        {
            IntVectorLengthError();
        }
        int* numPtr = IntAllocatorAllocate((std.ek*) c, _Capacity);
        *((int**) (((int) c) + 4)) = numPtr;
        *((int**) (((int) c) + 8)) = numPtr;
        *((int**) (((int) c) + 12)) = (int*) ((((int) _Capacity) * 4) + ((int) numPtr));
        return true;
    }

    internal static unsafe void IntVectorTidy(std.dd* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        if (num != 0)
        {
            delete((void*) num);
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    internal static unsafe int* IntVectorFill(std.dd* c, int* _Ptr, uint _Count, int* _Val)
    {
        int* numPtr;
        uint remaining;
        remaining = _Count;
        numPtr = _Ptr;
        // Same guard as in MsgPtrVectorFill. A zero count must write nothing, and the return value is then _Ptr
        // unchanged.
        if (0 < _Count)
        {
            do
            {
                numPtr[0] = _Val[0];
                remaining--;
                numPtr++;
            }
            while (remaining > 0);
        }
        return (int*) (((int) (_Count * 4)) + ((int) _Ptr));
    }

    internal static unsafe std.fa* IntVectorValCtor(std.fa* c, std.ek* _Al) => 
        c;

    internal static unsafe std.ek* IntAllocatorCtor(std.ek* c) => 
        c;

    internal static unsafe std.ek* IntAllocatorCtor(std.ek* c, std.ek* d) => 
        c;

    internal static unsafe std.ct.iterator* InitStringTreeIterator(std.ct.iterator* c, std.es._Node* _Pnode, std.ct* _Plist)
    {
        *(int*) c = 0;
        *(int*) ((int) c + 4) = (int) _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Plist;
        return c;
    }

    internal static unsafe std.ct.const_iterator* StringTreeConstIteratorIncrement(std.ct.const_iterator* c)
    {
        StringTreeConstIteratorIncrementNode(c);
        return c;
    }

    internal static unsafe bool StringTreeIteratorEquals(std.ct.const_iterator* c, std.ct.const_iterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    internal static unsafe std.cz* DialogIteratorCtor(std.cz* c, CDialog* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        // A checked iterator may point anywhere from the first element to the last pointer
        // inclusive, so the one-past-end position is accepted. A null container or an address
        // outside that range is reported.
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe bool DialogIteratorEquals(std.df* c, std.df* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    internal static unsafe std.cy* AnswerIteratorCtor(std.cy* c, CAnswer* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe bool AnswerIteratorEquals(std.dg* c, std.dg* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    internal static unsafe std.cw* DemandResultIteratorCtor(std.cw* c, CDemandResult* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe bool DemandResultIteratorEquals(std.dh* c, std.dh* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    internal static unsafe std.cs.iterator* InitSetIterator(std.cs.iterator* c, std.er._Node* _Pnode, std.cs* _Plist)
    {
        *(int*) c = 0;
        *(int*) ((int) c + 4) = (int) _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Plist;
        return c;
    }

    internal static unsafe std.cs.const_iterator* SetConstIteratorIncrement(std.cs.const_iterator* c)
    {
        SetConstIteratorIncrementNode(c);
        return c;
    }

    /// <summary>
    /// Entries are ordered by the first uint of each value, compared as unsigned.
    /// </summary>
    internal static unsafe bool Less(std.cm* c, uint* _Left, uint* _Right) => 
        _Left[0] < _Right[0];

    /// <summary>
    /// Node layout used by the accessors below: link pointers at byte offsets 0, 4 and 8, the value
    /// from offset 12, and a byte at offset 45 (0x2d).
    /// </summary>
    internal static unsafe sbyte* MsgMapNodeIsNil(std.ep._Node* _Pnode) => 
        (((sbyte*) _Pnode) + 0x2d);

    /// <summary>
    /// This points at offset 12, the start of the stored value, whose first uint is the key that
    /// Less compares.
    /// </summary>
    internal static unsafe uint* MsgMapNodeKey(std.ep._Node* _Pnode) => 
        (((uint*) _Pnode) + 3);

    internal static unsafe std.ep._Node** MsgMapNodeLeft(std.ep._Node* _Pnode) => 
        ((std.ep._Node**) _Pnode);

    internal static unsafe std.ep._Node** MsgMapNodeParent(std.ep._Node* _Pnode) => 
        (((std.ep._Node**) _Pnode) + 1);

    internal static unsafe std.ep._Node** MsgMapNodeRight(std.ep._Node* _Pnode) => 
        (((std.ep._Node**) _Pnode) + 2);

    internal static unsafe std.cq* MsgMapNodeValue(std.ep._Node* _Pnode) => 
        ((std.cq*) (((int) _Pnode) + 12));

    internal static unsafe uint MsgMapSize(std.ce* c) => 
        (uint) *((int*) (((int) c) + 8));

    internal static unsafe std.fd* InitMsgMapTreeValues(std.fd* c, std.cm* _Parg, std.dj* _Al)
    {
        std.cm num = _Parg[0];
        return c;
    }

    internal static unsafe uint* MsgMapValueKey(std.cq* _Val) => 
        ((uint*) _Val);

    internal static unsafe void MsgMapAllocatorDeallocate(std.ff* c, std.ep._Node* _Ptr, uint _Count)
    {
        // The count is not used. The whole block is released in one call.
        delete(_Ptr);
    }

    internal static unsafe void MsgMapAllocatorDestroy(std.ff* c, std.ep._Node* _Ptr)
    {
        // Only the part at offset 4 of the value, which is node offset 16, needs StringDtor before the
        // node memory is freed.
        std.cq* cq = (std.cq*) (((int) _Ptr) + 12);
        StringDtor((std.ba*) (((int) cq) + 4));
    }

    internal static unsafe void MsgMapPointerAllocatorDestroy(std.fg* c, std.ep._Node** _Ptr)
    {
    }

    internal static unsafe std.er._Node** SetNodeLeft(std.er._Node* _Pnode) => 
        ((std.er._Node**) _Pnode);

    internal static unsafe std.di* SetNodeValue(std.er._Node* _Pnode) => 
        ((std.di*) (((int) _Pnode) + 12));

    internal static unsafe std.es._Node** StringTreeNodeLeft(std.es._Node* _Pnode) => 
        ((std.es._Node**) _Pnode);

    internal static unsafe std.de* StringTreeNodeValue(std.es._Node* _Pnode) => 
        ((std.de*) (((int) _Pnode) + 12));

    internal static unsafe void bss(std.ds* c, ushort* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe uint bsu(std.cu* c) => 
        0x7fffffff;

    internal static unsafe void bsv(std.cu* c, ushort* _First, ushort* _Last)
    {
    }

    internal static unsafe std.ce.iterator* MsgMapIteratorIncrement(std.ce.iterator* c)
    {
        MsgMapConstIteratorIncrement((std.ce.const_iterator*) c);
        return c;
    }

    internal static unsafe std.ce.const_iterator* InitMsgMapConstIterator(std.ce.const_iterator* c, std.ep._Node* _Pnode, std.ce* _Plist)
    {
        *(int*) c = 0;
        *(int*) ((int) c + 4) = (int) _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Plist;
        return c;
    }

    /// <summary>
    /// The node pointer is kept at offset 4 of the iterator, and the owning list at offset 0.
    /// </summary>
    internal static unsafe std.ep._Node* MsgMapConstIteratorNode(std.ce.const_iterator* c) => 
        *((std.ep._Node**) (((int) c) + 4));

    internal static unsafe void DemandResultVectorDestroy(std.cv* c, CDemandResult* _First, CDemandResult* _Last)
    {
        // This range cleanup matches DemandResultVectorTidy. _Last must be reachable from _First in 44-byte steps, or
        // the loop runs past it.
        CDemandResult* resultPtr = _First;
        if (_First != _Last)
        {
            do
            {
                StringDtor((std.ba*) (((int) resultPtr) + 8));
                resultPtr = (CDemandResult*) (((int) resultPtr) + 0x2c);
            }
            while (resultPtr != _Last);
        }
    }

    internal static unsafe void DemandResultAllocatorDeallocate(std.dy* c, CDemandResult* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe void AnswerVectorDestroy(std.cx* c, CAnswer* _First, CAnswer* _Last)
    {
        DestroyAnswerRange(_First, _Last, (std.ea*) c);
    }

    internal static unsafe void AnswerAllocatorDeallocate(std.ea* c, CAnswer* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe void DialogVectorDestroy(std.bm* c, CDialog* _First, CDialog* _Last)
    {
        // _Last must be reachable from _First in 56-byte steps.
        CDialog* dialogPtr = _First;
        if (_First != _Last)
        {
            do
            {
                DialogDtor(dialogPtr);
                dialogPtr = (CDialog*) (((int) dialogPtr) + 0x38);
            }
            while (dialogPtr != _Last);
        }
    }

    internal static unsafe void DialogAllocatorDeallocate(std.ec* c, CDialog* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.cg* StringVectorBegin(std.da* c, std.cg* d)
    {
        std.ba* baPtr = (std.ba*) *((int*) (((int) c) + 4));
        *(int*) d = 0;
        if (((uint) baPtr) > ((uint) *((int*) (((int) c) + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) baPtr;
        return d;
    }

    /// <summary>
    /// This returns the same element limit that StringVectorBuy checks for 28-byte elements.
    /// </summary>
    internal static unsafe uint StringVectorMaxSize(std.da* c) => 
        0x9249249;

    internal static unsafe std.ci* MsgPtrVectorBegin(std.db* c, std.ci* d)
    {
        CFOMsg** msgArray = (CFOMsg**) *((int*) (((int) c) + 4));
        *(int*) d = 0;
        if (((uint) msgArray) > ((uint) *((int*) (((int) c) + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) msgArray;
        return d;
    }

    internal static unsafe uint MsgPtrVectorMaxSize(std.db* c) => 
        0x3fffffff;

    internal static unsafe void MsgPtrVectorDestroy(std.db* c, CFOMsg** _First, CFOMsg** _Last)
    {
    }

    internal static unsafe void MsgPtrAllocatorDeallocate(std.eg* c, CFOMsg** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// This returns the same element limit that NpcInfoVectorBuy checks for NpcInfo records.
    /// </summary>
    internal static unsafe uint NpcInfoVectorMaxSize(std.dc* c) => 
        0x1249249;

    internal static unsafe void NpcInfoVectorDestroy(std.dc* c, NpcInfo* _First, NpcInfo* _Last)
    {
        // _Last must be reachable from _First in 224-byte steps.
        NpcInfo* infoPtr = _First;
        if (_First != _Last)
        {
            do
            {
                NpcInfoDtor(infoPtr);
                infoPtr = (NpcInfo*) (((int) infoPtr) + 0xe0);
            }
            while (infoPtr != _Last);
        }
    }

    internal static unsafe void NpcInfoAllocatorDeallocate(std.ei* c, NpcInfo* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.ck* IntVectorBegin(std.dd* c, std.ck* d)
    {
        int* numPtr = (int*) *((int*) (((int) c) + 4));
        *(int*) d = 0;
        if (((uint) numPtr) > ((uint) *((int*) (((int) c) + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) numPtr;
        return d;
    }

    /// <summary>
    /// This returns the same limit that IntVectorBuy checks for 4-byte ints.
    /// </summary>
    internal static unsafe uint IntVectorMaxSize(std.dd* c) => 
        0x3fffffff;

    internal static unsafe void IntVectorDestroy(std.dd* c, int* _First, int* _Last)
    {
    }

    internal static unsafe void IntAllocatorDeallocate(std.ek* c, int* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.ct.const_iterator* InitStringTreeConstIterator(std.ct.const_iterator* c, std.es._Node* _Pnode, std.ct* _Plist)
    {
        *(int*) c = 0;
        *(int*) ((int) c + 4) = (int) _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Plist;
        return c;
    }

    internal static unsafe std.df* DialogConstIteratorCtor(std.df* c, CDialog* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe std.dg* AnswerConstIteratorCtor(std.dg* c, CAnswer* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe std.dh* DemandResultConstIteratorCtor(std.dh* c, CDemandResult* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe std.cs.const_iterator* InitSetConstIterator(std.cs.const_iterator* c, std.er._Node* _Pnode, std.cs* _Plist)
    {
        *(int*) c = 0;
        *(int*) ((int) c + 4) = (int) _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Plist;
        return c;
    }

    internal static unsafe std.cf* StringConstIteratorCtor(std.cf* c, std.ba* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe std.cg* StringIteratorCtor(std.cg* c, std.ba* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe int StringIteratorDiff(std.cg* c, std.cf* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        // The byte distance is divided by the 28-byte element size. For example, positions 84
        // bytes apart are 3 elements apart. Both iterators must share a container.
        return ((*(int*) ((int) c + 4) - *(int*) ((int) _Right + 4)) / 0x1c);
    }

    internal static unsafe std.ci* MsgPtrIteratorCtor(std.ci* c, CFOMsg** _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe int MsgPtrIteratorDiff(std.ci* c, std.fh* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        // The difference is shifted right by 2 because the elements are 4-byte pointers. For
        // example, 12 bytes gives 3.
        return ((*(int*) ((int) c + 4) - *(int*) ((int) _Right + 4)) >> 2);
    }

    internal static unsafe std.cj* NpcInfoIteratorCtor(std.cj* c, NpcInfo* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe int NpcInfoIteratorDiff(std.cj* c, std.fi* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        // The byte distance is divided by the 224-byte NpcInfo size. For example, 672 bytes gives
        // 3.
        return ((*(int*) ((int) c + 4) - *(int*) ((int) _Right + 4)) / 0xe0);
    }

    internal static unsafe bool NpcInfoIteratorNotEquals(std.fi* c, std.fi* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        // This is the inequality counterpart of the other comparisons, with the same requirement
        // that both iterators share a container.
        return *(int*) ((int) c + 4) != *(int*) ((int) _Right + 4);
    }

    internal static unsafe std.ck* IntIteratorCtor(std.ck* c, int* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    internal static unsafe int IntIteratorDiff(std.ck* c, std.fj* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return ((*(int*) ((int) c + 4) - *(int*) ((int) _Right + 4)) >> 2);
    }

    internal static unsafe std.fk* InitIteratorBase(std.fk* c)
    {
        *(int*) c = 0;
        return c;
    }

    internal static unsafe std.fl* InitIteratorBase(std.fl* c)
    {
        *(int*) c = 0;
        return c;
    }

    internal static unsafe std.fm* InitIteratorBase(std.fm* c)
    {
        *(int*) c = 0;
        return c;
    }
}
