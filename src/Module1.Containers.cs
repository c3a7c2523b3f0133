/*
 * Manages fixed-layout growable arrays and ordered trees through raw pointer offsets. Each array
 * holds its first, last and end pointers at offsets 4, 8 and 12. The Buy methods fill all three
 * from one allocation. Begin, End and the iterator constructors produce two-word iterators, with
 * the owner at offset 0 and the element or node at offset 4. The Tidy methods run any per-element
 * cleanup over [first, last), free the block and zero the three pointers. Iterator comparisons and
 * differences call _invalid_parameter_noinfo unless both sides share one nonzero owner, and the
 * tree helpers read node links at offsets 0, 4 and 8 and the stored value at offset 12.
 */
namespace DialogEditor;

internal partial class Module1 {
    /// <summary>
    /// Builds a tree iterator in two words, with the owner at offset 0 and the node at offset 4.
    /// The owner slot is zeroed first and only receives _Plist after the null check, so the node
    /// pointer is stored before the owner is. InitMsgMapConstIterator, InitStringTreeIterator and
    /// the two set iterator initializers below follow the same steps.
    /// </summary>
    internal static unsafe std.MsgMapTree.iterator* InitMsgMapIterator(std.MsgMapTree.iterator* c, std.MsgMapNodes._Node* _Pnode, std.MsgMapTree* _Plist)
    {
        *(int*) c = 0;
        *(int*) ((int) c + 4) = (int) _Pnode;
        // A null _Plist is passed to _invalid_parameter_noinfo.
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Plist;
        return c;
    }

    /// <summary>
    /// The iterator is moved in place by MsgMapConstIteratorIncrementNode, and c itself is
    /// returned.
    /// </summary>
    internal static unsafe std.MsgMapTree.const_iterator* MsgMapConstIteratorIncrement(std.MsgMapTree.const_iterator* c)
    {
        MsgMapConstIteratorIncrementNode(c);
        return c;
    }

    /// <summary>
    /// Two tree iterators are equal when they hold the same node pointer at offset 4. Before that
    /// comparison, c must have a nonzero owner and the same owner as _Right, or
    /// _invalid_parameter_noinfo is called. An iterator whose owner slot is still 0, or one from
    /// another tree, fails this check.
    /// </summary>
    internal static unsafe bool MsgMapIteratorEquals(std.MsgMapTree.const_iterator* c, std.MsgMapTree.const_iterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    /// <summary>
    /// Tears down a demand-result array. Each element in [first, last) has its string part
    /// released, the block at first is freed, and first, last and end are then zeroed. A vector
    /// whose first pointer is already 0 goes straight to the zeroing, so a second call only
    /// rewrites the zeros.
    /// </summary>
    internal static unsafe void DemandResultVectorTidy(std.DemandResultVector* c)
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
                    StringDtor((std.basic_string*) (((int) resultPtr) + 8));
                    resultPtr = (CDemandResult*) (((int) resultPtr) + 0x2c);
                }
                while (resultPtr != resultPtr2);
            }
            // The block address is reread from offset 4, because the walking cursor now equals
            // last and no longer points at the block start.
            delete(*((void**) (((int) c) + 4)));
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    /// <summary>
    /// Copy construction of an allocator copies nothing and returns c. Each allocator and Val
    /// constructor in this file does the same.
    /// </summary>
    internal static unsafe std.DemandResultAllocator* DemandResultAllocatorCtor(std.DemandResultAllocator* c, std.DemandResultAllocator* d) => 
        c;

    /// <summary>
    /// Follows the same teardown order as DemandResultVectorTidy. c itself is passed as the
    /// allocator pointer, the same cast the Buy methods make for their Allocate calls.
    /// </summary>
    internal static unsafe void AnswerVectorTidy(std.AnswerVector* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        if (num != 0)
        {
            // Element cleanup over [first, last) is done by DestroyAnswerRange before the block is freed.
            DestroyAnswerRange((CAnswer*) num, (CAnswer*) *((int*) (((int) c) + 8)), (std.AnswerAllocator*) c);
            delete(*((void**) (((int) c) + 4)));
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    internal static unsafe std.AnswerAllocator* AnswerAllocatorCtor(std.AnswerAllocator* c, std.AnswerAllocator* d) => 
        c;

    /// <summary>
    /// Tears down a dialog array. DialogDtor runs on each 56-byte element from first to last, then
    /// the block is freed. The three pointers are then zeroed, so a later call sees an empty vector
    /// and frees nothing.
    /// </summary>
    internal static unsafe void DialogVectorTidy(std.DialogVector* c)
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

    internal static unsafe std.DialogAllocator* DialogAllocatorCtor(std.DialogAllocator* c, std.DialogAllocator* d) => 
        c;

    /// <summary>
    /// Capacity is (end - first) / 28, read from offsets 12 and 4. For example, first at 0x1000 and
    /// end at 0x1118 give 280 / 28 = 10. A null first pointer means no storage, and 0 is returned
    /// without end being read.
    /// </summary>
    internal static unsafe uint StringVectorCapacity(std.StringVector* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        return (uint) ((num != 0) ? ((*((int*) (((int) c) + 12)) - ((int) num)) / 0x1c) : 0);
    }

    /// <summary>
    /// Builds a begin iterator for a string array, with owner c and element pointer first. The
    /// owner slot stays 0 until the first &lt;= last check has been made.
    /// </summary>
    internal static unsafe std.StringVectorConstIterator* StringVectorBegin(std.StringVector* c, std.StringVectorConstIterator* d)
    {
        std.basic_string* baPtr = (std.basic_string*) *((int*) (((int) c) + 4));
        *(int*) d = 0;
        // If first lies above last, the vector's pointers are out of order, and
        // _invalid_parameter_noinfo is called.
        if (((uint) baPtr) > ((uint) *((int*) (((int) c) + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) baPtr;
        return d;
    }

    /// <summary>
    /// The end iterator holds last (offset 8), which is one past the final string, not the capacity
    /// end at offset 12.
    /// </summary>
    internal static unsafe std.StringVectorConstIterator* StringVectorEnd(std.StringVector* c, std.StringVectorConstIterator* d)
    {
        std.basic_string* baPtr = (std.basic_string*) *((int*) (((int) c) + 8));
        *(int*) d = 0;
        if (((uint) *((int*) (((int) c) + 4))) > ((uint) baPtr))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) baPtr;
        return d;
    }

    /// <summary>
    /// This non-const overload has the same body as the const StringVectorEnd above it.
    /// </summary>
    internal static unsafe std.StringVectorIterator* StringVectorEnd(std.StringVector* c, std.StringVectorIterator* d)
    {
        std.basic_string* baPtr = (std.basic_string*) *((int*) (((int) c) + 8));
        *(int*) d = 0;
        if (((uint) *((int*) (((int) c) + 4))) > ((uint) baPtr))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) d = (int) c;
        *((int*) (((int) d) + 4)) = (int) baPtr;
        return d;
    }

    /// <summary>
    /// Allocates room for _Capacity strings and leaves the vector empty. first and last both point
    /// at the new block, and end points at first + _Capacity × 28. The three pointers are zeroed
    /// before anything else, so a zero request returns false with an empty vector and no
    /// allocation.
    /// </summary>
    internal static unsafe bool StringVectorBuy(std.StringVector* c, uint _Capacity)
    {
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // 0x9249249 (153,391,689) is the largest count whose byte size, 153,391,689 × 28 =
        // 4,294,967,292, fits in 32 bits. One more element would give 4,294,967,320. Larger
        // requests call StringVectorLengthError ahead of the allocation.
        if (0x9249249 < _Capacity)
        {
            StringVectorLengthError();
        }
        // The vector pointer c is handed over as the allocator pointer.
        std.basic_string* baPtr = StringAllocatorAllocate((std.StringAllocator*) c, _Capacity);
        *((std.basic_string**) (((int) c) + 4)) = baPtr;
        *((std.basic_string**) (((int) c) + 8)) = baPtr;
        *((std.basic_string**) (((int) c) + 12)) = (std.basic_string*) ((((int) _Capacity) * 0x1c) + ((int) baPtr));
        return true;
    }

    internal static unsafe void StringVectorDestroy(std.StringVector* c, std.basic_string* _First, std.basic_string* _Last)
    {
        std.basic_string* baPtr = _First;
        if (_First != _Last)
        {
            do
            {
                // Each 28-byte element gets StringDtor. Equal _First and _Last is an empty range, and the
                // loop is skipped.
                StringDtor(baPtr);
                baPtr = (std.basic_string*) (((int) baPtr) + 0x1c);
            }
            while (baPtr != _Last);
        }
    }

    /// <summary>
    /// Tears down a string array in the same way as DialogVectorTidy, applying StringDtor to each
    /// 28-byte element.
    /// </summary>
    internal static unsafe void StringVectorTidy(std.StringVector* c)
    {
        std.basic_string* baPtr;
        std.basic_string* baPtr2;
        uint num = (uint) *((int*) (((int) c) + 4));
        if (num != 0)
        {
            baPtr2 = (std.basic_string*) *((int*) (((int) c) + 8));
            baPtr = (std.basic_string*) num;
            if (baPtr != baPtr2)
            {
                do
                {
                    StringDtor(baPtr);
                    baPtr = (std.basic_string*) (((int) baPtr) + 0x1c);
                }
                while (baPtr != baPtr2);
            }
            // The block is freed only after StringDtor has run on every element in [first, last).
            delete(*((void**) (((int) c) + 4)));
        }
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
    }

    internal static unsafe std.StringVectorVal* StringVectorValCtor(std.StringVectorVal* c, std.StringAllocator* _Al) => 
        c;

    /// <summary>
    /// Capacity in pointer slots is (end - first) &gt;&gt; 2, since each slot is 4 bytes, so 40
    /// bytes of capacity give 10. A null first returns 0.
    /// </summary>
    internal static unsafe uint MsgPtrVectorCapacity(std.MsgPtrVector* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        return (uint) ((num != 0) ? ((*((int*) (((int) c) + 12)) - ((int) num)) >> 2) : 0);
    }

    /// <summary>
    /// Builds the end iterator for the message-pointer array, with the same first &lt;= last check
    /// as StringVectorEnd.
    /// </summary>
    internal static unsafe std.MsgPtrVectorIterator* MsgPtrVectorEnd(std.MsgPtrVector* c, std.MsgPtrVectorIterator* d)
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

    /// <summary>
    /// Message-pointer elements have no cleanup step, so teardown only frees the block and zeros
    /// first, last and end.
    /// </summary>
    internal static unsafe void MsgPtrVectorTidy(std.MsgPtrVector* c)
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

    /// <summary>
    /// Writes *_Val into _Count consecutive slots from _Ptr and returns _Ptr + _Count × 4, the slot
    /// after the last write. For example, _Ptr 0x2000 and _Count 3 fill 0x2000, 0x2004 and 0x2008
    /// and return 0x200C.
    /// </summary>
    internal static unsafe CFOMsg** MsgPtrVectorFill(std.MsgPtrVector* c, CFOMsg** _Ptr, uint _Count, CFOMsg** _Val)
    {
        CFOMsg** msgPtr;
        uint remaining;
        remaining = _Count;
        msgPtr = _Ptr;
        // A do-while stores at least once. Without this test, a zero count would write one slot,
        // then remaining would wrap from 0 to 4,294,967,295 and the loop would keep going.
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
        // The return value is computed from _Count rather than from the moved cursor. The two
        // agree once the loop has finished.
        return (CFOMsg**) (((int) (_Count * 4)) + ((int) _Ptr));
    }

    internal static unsafe std.MsgPtrAllocator* MsgPtrAllocatorCtor(std.MsgPtrAllocator* c, std.MsgPtrAllocator* d) => 
        c;

    /// <summary>
    /// Capacity in NpcInfo records is (end - first) / 224, so 448 bytes give 2. A null first
    /// returns 0.
    /// </summary>
    internal static unsafe uint NpcInfoVectorCapacity(std.NpcInfoVector* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        return (uint) ((num != 0) ? ((*((int*) (((int) c) + 12)) - ((int) num)) / 0xe0) : 0);
    }

    /// <summary>
    /// Builds a begin iterator for the NpcInfo array. The owner is set only after first &lt;= last
    /// has been checked.
    /// </summary>
    internal static unsafe std.NpcInfoVectorIterator* NpcInfoVectorBegin(std.NpcInfoVector* c, std.NpcInfoVectorIterator* d)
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

    /// <summary>
    /// The end iterator holds last, one past the final NpcInfo record.
    /// </summary>
    internal static unsafe std.NpcInfoVectorIterator* NpcInfoVectorEnd(std.NpcInfoVector* c, std.NpcInfoVectorIterator* d)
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

    /// <summary>
    /// Uses the same allocation scheme as StringVectorBuy, with 224-byte records. first and last
    /// both equal the block start, and end is start + _Capacity × 224. A zero request returns false
    /// with all three pointers zeroed.
    /// </summary>
    internal static unsafe bool NpcInfoVectorBuy(std.NpcInfoVector* c, uint _Capacity)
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
        NpcInfo* infoPtr = NpcInfoAllocatorAllocate((std.NpcInfoAllocator*) c, _Capacity);
        *((NpcInfo**) (((int) c) + 4)) = infoPtr;
        *((NpcInfo**) (((int) c) + 8)) = infoPtr;
        *((NpcInfo**) (((int) c) + 12)) = (NpcInfo*) ((((int) _Capacity) * 0xe0) + ((int) infoPtr));
        return true;
    }

    /// <summary>
    /// Tears down the NpcInfo array in the same order as the other Tidy methods: the per-record
    /// destructor, then the free, then zeroing of the three pointers.
    /// </summary>
    internal static unsafe void NpcInfoVectorTidy(std.NpcInfoVector* c)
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

    internal static unsafe std.NpcInfoVectorVal* NpcInfoVectorValCtor(std.NpcInfoVectorVal* c, std.NpcInfoAllocator* _Al) => 
        c;

    internal static unsafe std.NpcInfoAllocator* NpcInfoAllocatorCtor(std.NpcInfoAllocator* c) => 
        c;

    internal static unsafe std.NpcInfoAllocator* NpcInfoAllocatorCtor(std.NpcInfoAllocator* c, std.NpcInfoAllocator* d) => 
        c;

    /// <summary>
    /// Int capacity is (end - first) &gt;&gt; 2, so 40 bytes give 10. It is 0 when no block is
    /// held.
    /// </summary>
    internal static unsafe uint IntVectorCapacity(std.IntVector* c)
    {
        uint num = (uint) *((int*) (((int) c) + 4));
        return (uint) ((num != 0) ? ((*((int*) (((int) c) + 12)) - ((int) num)) >> 2) : 0);
    }

    /// <summary>
    /// Builds the end iterator for the int array, holding last after the first &lt;= last check.
    /// </summary>
    internal static unsafe std.IntVectorIterator* IntVectorEnd(std.IntVector* c, std.IntVectorIterator* d)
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

    /// <summary>
    /// Int version of the Buy scheme, where end is start + _Capacity × 4. A zero request returns
    /// false and allocates nothing.
    /// </summary>
    internal static unsafe bool IntVectorBuy(std.IntVector* c, uint _Capacity)
    {
        *((int*) (((int) c) + 4)) = 0;
        *((int*) (((int) c) + 8)) = 0;
        *((int*) (((int) c) + 12)) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // 0x3fffffff × 4 = 4,294,967,292, the largest 4-byte-element size that fits in 32 bits.
        // Larger counts call IntVectorLengthError.
        if (0x3fffffff < _Capacity)
        {
            IntVectorLengthError();
        }
        int* numPtr = IntAllocatorAllocate((std.IntAllocator*) c, _Capacity);
        *((int**) (((int) c) + 4)) = numPtr;
        *((int**) (((int) c) + 8)) = numPtr;
        *((int**) (((int) c) + 12)) = (int*) ((((int) _Capacity) * 4) + ((int) numPtr));
        return true;
    }

    /// <summary>
    /// Ints need no per-element cleanup, so only the block is freed before the three pointers are
    /// zeroed.
    /// </summary>
    internal static unsafe void IntVectorTidy(std.IntVector* c)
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

    /// <summary>
    /// Int version of MsgPtrVectorFill. It copies *_Val into _Count ints and returns _Ptr + _Count
    /// × 4.
    /// </summary>
    internal static unsafe int* IntVectorFill(std.IntVector* c, int* _Ptr, uint _Count, int* _Val)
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

    internal static unsafe std.IntVectorVal* IntVectorValCtor(std.IntVectorVal* c, std.IntAllocator* _Al) => 
        c;

    internal static unsafe std.IntAllocator* IntAllocatorCtor(std.IntAllocator* c) => 
        c;

    internal static unsafe std.IntAllocator* IntAllocatorCtor(std.IntAllocator* c, std.IntAllocator* d) => 
        c;

    /// <summary>
    /// String-tree iterator initializer with the same layout and order as InitMsgMapIterator: the
    /// node at offset 4 first, then the owner at offset 0 after the null check.
    /// </summary>
    internal static unsafe std.StringTree.iterator* InitStringTreeIterator(std.StringTree.iterator* c, std.StringTreeNodes._Node* _Pnode, std.StringTree* _Plist)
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

    internal static unsafe std.StringTree.const_iterator* StringTreeConstIteratorIncrement(std.StringTree.const_iterator* c)
    {
        StringTreeConstIteratorIncrementNode(c);
        return c;
    }

    /// <summary>
    /// Applies the same owner check and node comparison as MsgMapIteratorEquals, for string-tree
    /// iterators.
    /// </summary>
    internal static unsafe bool StringTreeIteratorEquals(std.StringTree.const_iterator* c, std.StringTree.const_iterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    /// <summary>
    /// Builds a dialog-array iterator after checking that _Pvector is non-null and that first &lt;=
    /// _Ptr &lt;= last, with first and last read at offsets 4 and 8 of _Pvector. _Ptr equal to last
    /// is accepted, so this can build an end iterator. A pointer past last but within the capacity
    /// is rejected.
    /// </summary>
    internal static unsafe std.DialogVectorIterator* DialogIteratorCtor(std.DialogVectorIterator* c, CDialog* _Ptr, std._Container_base* _Pvector)
    {
        *(int*) c = 0;
        // The || tests run left to right, so a null _Pvector is caught before its fields are read.
        if ((_Pvector == null) || (((uint) *(int*) ((int) _Pvector + 4)) > ((uint) _Ptr)) || (((uint) _Ptr) > ((uint) *(int*) ((int) _Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*) c = (int) _Pvector;
        *(int*) ((int) c + 4) = (int) _Ptr;
        return c;
    }

    /// <summary>
    /// Dialog iterators compare equal when their element pointers match. A zero owner, or owners
    /// that differ, go to _invalid_parameter_noinfo first.
    /// </summary>
    internal static unsafe bool DialogIteratorEquals(std.DialogVectorConstIterator* c, std.DialogVectorConstIterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    /// <summary>
    /// Builds an answer-array iterator with the same first &lt;= _Ptr &lt;= last range check as
    /// DialogIteratorCtor.
    /// </summary>
    internal static unsafe std.AnswerVectorIterator* AnswerIteratorCtor(std.AnswerVectorIterator* c, CAnswer* _Ptr, std._Container_base* _Pvector)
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

    /// <summary>
    /// Answer iterator equality uses the same owner check as DialogIteratorEquals, followed by
    /// pointer comparison.
    /// </summary>
    internal static unsafe bool AnswerIteratorEquals(std.AnswerVectorConstIterator* c, std.AnswerVectorConstIterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    /// <summary>
    /// Builds a demand-result iterator with the same range check, where last itself is allowed as
    /// the end position.
    /// </summary>
    internal static unsafe std.DemandResultVectorIterator* DemandResultIteratorCtor(std.DemandResultVectorIterator* c, CDemandResult* _Ptr, std._Container_base* _Pvector)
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

    /// <summary>
    /// Demand-result iterator equality requires the same nonzero owner and then compares the
    /// element pointers.
    /// </summary>
    internal static unsafe bool DemandResultIteratorEquals(std.DemandResultVectorConstIterator* c, std.DemandResultVectorConstIterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) == *(int*) ((int) _Right + 4);
    }

    /// <summary>
    /// Stores _Pnode at offset 4 and, after the null check, _Plist at offset 0, following the same
    /// steps as InitMsgMapIterator.
    /// </summary>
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

    /// <summary>
    /// The move is delegated to SetConstIteratorIncrementNode, and c itself is returned.
    /// </summary>
    internal static unsafe std.cs.const_iterator* SetConstIteratorIncrement(std.cs.const_iterator* c)
    {
        SetConstIteratorIncrementNode(c);
        return c;
    }

    /// <summary>
    /// Compares two keys as unsigned values. 3 against 7 gives true and 7 against 3 gives false.
    /// Equal keys give false both ways, so they count as equivalent.
    /// </summary>
    internal static unsafe bool Less(std.UintLess* c, uint* _Left, uint* _Right) => 
        _Left[0] < _Right[0];

    /// <summary>
    /// Returns the address of the flag byte at offset 45 (0x2d) of a message-map node, not the
    /// byte's value.
    /// </summary>
    internal static unsafe sbyte* MsgMapNodeIsNil(std.MsgMapNodes._Node* _Pnode) => 
        (((sbyte*) _Pnode) + 0x2d);

    /// <summary>
    /// This points at offset 12, the start of the stored value, whose first uint is the key that
    /// Less compares.
    /// </summary>
    internal static unsafe uint* MsgMapNodeKey(std.MsgMapNodes._Node* _Pnode) => 
        (((uint*) _Pnode) + 3);

    /// <summary>
    /// Node links sit at the start of each node: left at offset 0, parent at offset 4 and right at
    /// offset 8.
    /// </summary>
    internal static unsafe std.MsgMapNodes._Node** MsgMapNodeLeft(std.MsgMapNodes._Node* _Pnode) => 
        ((std.MsgMapNodes._Node**) _Pnode);

    internal static unsafe std.MsgMapNodes._Node** MsgMapNodeParent(std.MsgMapNodes._Node* _Pnode) => 
        (((std.MsgMapNodes._Node**) _Pnode) + 1);

    internal static unsafe std.MsgMapNodes._Node** MsgMapNodeRight(std.MsgMapNodes._Node* _Pnode) => 
        (((std.MsgMapNodes._Node**) _Pnode) + 2);

    /// <summary>
    /// Returns the value pointer at node offset 12, the same address MsgMapNodeKey returns as a
    /// uint pointer.
    /// </summary>
    internal static unsafe std.MsgMapValue* MsgMapNodeValue(std.MsgMapNodes._Node* _Pnode) => 
        ((std.MsgMapValue*) (((int) _Pnode) + 12));

    /// <summary>
    /// The element count is read from offset 8 of the tree.
    /// </summary>
    internal static unsafe uint MsgMapSize(std.MsgMapTree* c) => 
        (uint) *((int*) (((int) c) + 8));

    internal static unsafe std.MsgMapTreeVal* InitMsgMapTreeValues(std.MsgMapTreeVal* c, std.UintLess* _Parg, std.MsgMapAllocator* _Al)
    {
        std.UintLess num = _Parg[0];
        return c;
    }

    /// <summary>
    /// The key is the first uint of the value, so the value pointer itself is returned.
    /// </summary>
    internal static unsafe uint* MsgMapValueKey(std.MsgMapValue* _Val) => 
        ((uint*) _Val);

    /// <summary>
    /// The whole node is freed with delete, and _Count is not read.
    /// </summary>
    internal static unsafe void MsgMapAllocatorDeallocate(std.MsgMapNodeAllocator* c, std.MsgMapNodes._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe void MsgMapAllocatorDestroy(std.MsgMapNodeAllocator* c, std.MsgMapNodes._Node* _Ptr)
    {
        // Only the part at offset 4 of the value, which is node offset 16, needs StringDtor before the
        // node memory is freed.
        std.MsgMapValue* value = (std.MsgMapValue*) (((int) _Ptr) + 12);
        StringDtor((std.basic_string*) (((int) value) + 4));
    }

    /// <summary>
    /// This body is empty, because a node pointer has nothing to release.
    /// </summary>
    internal static unsafe void MsgMapPointerAllocatorDestroy(std.MsgMapNodePtrAllocator* c, std.MsgMapNodes._Node** _Ptr)
    {
    }

    /// <summary>
    /// Reads the left link at offset 0 of the node, as MsgMapNodeLeft does.
    /// </summary>
    internal static unsafe std.er._Node** SetNodeLeft(std.er._Node* _Pnode) => 
        ((std.er._Node**) _Pnode);

    /// <summary>
    /// The value sits at node offset 12, which matches the message-map node layout.
    /// </summary>
    internal static unsafe std.StringSetValue* SetNodeValue(std.er._Node* _Pnode) => 
        ((std.StringSetValue*) (((int) _Pnode) + 12));

    /// <summary>
    /// String-tree nodes use the same layout as the other trees here, with the left link at offset
    /// 0 and the value at offset 12.
    /// </summary>
    internal static unsafe std.StringTreeNodes._Node** StringTreeNodeLeft(std.StringTreeNodes._Node* _Pnode) => 
        ((std.StringTreeNodes._Node**) _Pnode);

    internal static unsafe std.StringTreeValue* StringTreeNodeValue(std.StringTreeNodes._Node* _Pnode) => 
        ((std.StringTreeValue*) (((int) _Pnode) + 12));

    /// <summary>
    /// Frees _Ptr with delete, and _Count is not read.
    /// </summary>
    internal static unsafe void bss(std.ds* c, ushort* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns the constant 0x7fffffff whatever c holds.
    /// </summary>
    internal static unsafe uint bsu(std.cu* c) => 
        0x7fffffff;

    /// <summary>
    /// The range [_First, _Last) is left untouched.
    /// </summary>
    internal static unsafe void bsv(std.cu* c, ushort* _First, ushort* _Last)
    {
    }

    /// <summary>
    /// c is cast to a const_iterator and moved in place by MsgMapConstIteratorIncrement, and then c
    /// itself is returned.
    /// </summary>
    internal static unsafe std.MsgMapTree.iterator* MsgMapIteratorIncrement(std.MsgMapTree.iterator* c)
    {
        MsgMapConstIteratorIncrement((std.MsgMapTree.const_iterator*) c);
        return c;
    }

    /// <summary>
    /// Const version of InitMsgMapIterator, with the same steps: the node is stored, _Plist is
    /// null-checked, and then the owner is stored.
    /// </summary>
    internal static unsafe std.MsgMapTree.const_iterator* InitMsgMapConstIterator(std.MsgMapTree.const_iterator* c, std.MsgMapNodes._Node* _Pnode, std.MsgMapTree* _Plist)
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
    /// Reads the current node from offset 4 of the iterator, with no owner check.
    /// </summary>
    internal static unsafe std.MsgMapNodes._Node* MsgMapConstIteratorNode(std.MsgMapTree.const_iterator* c) => 
        *((std.MsgMapNodes._Node**) (((int) c) + 4));

    internal static unsafe void DemandResultVectorDestroy(std.DemandResultVector* c, CDemandResult* _First, CDemandResult* _Last)
    {
        // This range cleanup matches DemandResultVectorTidy. _Last must be reachable from _First in 44-byte steps, or
        // the loop runs past it.
        CDemandResult* resultPtr = _First;
        if (_First != _Last)
        {
            do
            {
                StringDtor((std.basic_string*) (((int) resultPtr) + 8));
                resultPtr = (CDemandResult*) (((int) resultPtr) + 0x2c);
            }
            while (resultPtr != _Last);
        }
    }

    /// <summary>
    /// Frees the block at _Ptr whole, and _Count is not read.
    /// </summary>
    internal static unsafe void DemandResultAllocatorDeallocate(std.DemandResultAllocator* c, CDemandResult* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe void AnswerVectorDestroy(std.AnswerVector* c, CAnswer* _First, CAnswer* _Last)
    {
        DestroyAnswerRange(_First, _Last, (std.AnswerAllocator*) c);
    }

    internal static unsafe void AnswerAllocatorDeallocate(std.AnswerAllocator* c, CAnswer* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Runs DialogDtor on each 56-byte element in [_First, _Last) without freeing storage or moving
    /// the vector's pointers. Equal arguments do nothing.
    /// </summary>
    internal static unsafe void DialogVectorDestroy(std.DialogVector* c, CDialog* _First, CDialog* _Last)
    {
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

    internal static unsafe void DialogAllocatorDeallocate(std.DialogAllocator* c, CDialog* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Non-const begin iterator for the string array, with the same first &lt;= last check as the
    /// const overload.
    /// </summary>
    internal static unsafe std.StringVectorIterator* StringVectorBegin(std.StringVector* c, std.StringVectorIterator* d)
    {
        std.basic_string* baPtr = (std.basic_string*) *((int*) (((int) c) + 4));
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
    internal static unsafe uint StringVectorMaxSize(std.StringVector* c) => 
        0x9249249;

    /// <summary>
    /// Builds the begin iterator for the message-pointer array, holding first after the first &lt;=
    /// last check.
    /// </summary>
    internal static unsafe std.MsgPtrVectorIterator* MsgPtrVectorBegin(std.MsgPtrVector* c, std.MsgPtrVectorIterator* d)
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

    /// <summary>
    /// Uses the same 0x3fffffff element limit as IntVectorMaxSize, since both arrays store 4-byte
    /// elements.
    /// </summary>
    internal static unsafe uint MsgPtrVectorMaxSize(std.MsgPtrVector* c) => 
        0x3fffffff;

    /// <summary>
    /// This body is empty, so pointer elements are left as they are. Their slots are released only
    /// when the block is freed.
    /// </summary>
    internal static unsafe void MsgPtrVectorDestroy(std.MsgPtrVector* c, CFOMsg** _First, CFOMsg** _Last)
    {
    }

    internal static unsafe void MsgPtrAllocatorDeallocate(std.MsgPtrAllocator* c, CFOMsg** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// This returns the same element limit that NpcInfoVectorBuy checks for NpcInfo records.
    /// </summary>
    internal static unsafe uint NpcInfoVectorMaxSize(std.NpcInfoVector* c) => 
        0x1249249;

    /// <summary>
    /// Runs NpcInfoDtor on each 224-byte record in [_First, _Last), and the storage stays
    /// allocated.
    /// </summary>
    internal static unsafe void NpcInfoVectorDestroy(std.NpcInfoVector* c, NpcInfo* _First, NpcInfo* _Last)
    {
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

    internal static unsafe void NpcInfoAllocatorDeallocate(std.NpcInfoAllocator* c, NpcInfo* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Builds the begin iterator for the int array after the first &lt;= last check.
    /// </summary>
    internal static unsafe std.IntVectorIterator* IntVectorBegin(std.IntVector* c, std.IntVectorIterator* d)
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
    internal static unsafe uint IntVectorMaxSize(std.IntVector* c) => 
        0x3fffffff;

    /// <summary>
    /// This body is empty, because ints have no cleanup step.
    /// </summary>
    internal static unsafe void IntVectorDestroy(std.IntVector* c, int* _First, int* _Last)
    {
    }

    internal static unsafe void IntAllocatorDeallocate(std.IntAllocator* c, int* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Const string-tree iterator initializer, with the same steps as InitStringTreeIterator.
    /// </summary>
    internal static unsafe std.StringTree.const_iterator* InitStringTreeConstIterator(std.StringTree.const_iterator* c, std.StringTreeNodes._Node* _Pnode, std.StringTree* _Plist)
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
    /// Builds a const dialog iterator with the same first &lt;= _Ptr &lt;= last check as
    /// DialogIteratorCtor.
    /// </summary>
    internal static unsafe std.DialogVectorConstIterator* DialogConstIteratorCtor(std.DialogVectorConstIterator* c, CDialog* _Ptr, std._Container_base* _Pvector)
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

    internal static unsafe std.AnswerVectorConstIterator* AnswerConstIteratorCtor(std.AnswerVectorConstIterator* c, CAnswer* _Ptr, std._Container_base* _Pvector)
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

    internal static unsafe std.DemandResultVectorConstIterator* DemandResultConstIteratorCtor(std.DemandResultVectorConstIterator* c, CDemandResult* _Ptr, std._Container_base* _Pvector)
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

    /// <summary>
    /// The string-array iterator constructors accept _Ptr only within [first, last]. For example,
    /// with first at 0x1000 and last at 0x1054 (three strings), 0x1054 is accepted as end and
    /// 0x1070 is rejected.
    /// </summary>
    internal static unsafe std.StringVectorConstIterator* StringConstIteratorCtor(std.StringVectorConstIterator* c, std.basic_string* _Ptr, std._Container_base* _Pvector)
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

    internal static unsafe std.StringVectorIterator* StringIteratorCtor(std.StringVectorIterator* c, std.basic_string* _Ptr, std._Container_base* _Pvector)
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

    /// <summary>
    /// The distance in strings is the byte difference divided by 28, so 0x1054 - 0x1000 = 84 bytes
    /// gives 3. The result is signed, so an iterator placed before _Right gives a negative count.
    /// </summary>
    internal static unsafe int StringIteratorDiff(std.StringVectorIterator* c, std.StringVectorConstIterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return ((*(int*) ((int) c + 4) - *(int*) ((int) _Right + 4)) / 0x1c);
    }

    internal static unsafe std.MsgPtrVectorIterator* MsgPtrIteratorCtor(std.MsgPtrVectorIterator* c, CFOMsg** _Ptr, std._Container_base* _Pvector)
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

    /// <summary>
    /// The distance in pointer slots is the byte difference shifted right by 2. This is an
    /// arithmetic shift on int, so -8 bytes gives -2.
    /// </summary>
    internal static unsafe int MsgPtrIteratorDiff(std.MsgPtrVectorIterator* c, std.MsgPtrVectorConstIterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return ((*(int*) ((int) c + 4) - *(int*) ((int) _Right + 4)) >> 2);
    }

    internal static unsafe std.NpcInfoVectorIterator* NpcInfoIteratorCtor(std.NpcInfoVectorIterator* c, NpcInfo* _Ptr, std._Container_base* _Pvector)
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

    /// <summary>
    /// The distance in NpcInfo records is the byte difference divided by 224, so 672 bytes give 3.
    /// </summary>
    internal static unsafe int NpcInfoIteratorDiff(std.NpcInfoVectorIterator* c, std.NpcInfoVectorConstIterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return ((*(int*) ((int) c + 4) - *(int*) ((int) _Right + 4)) / 0xe0);
    }

    /// <summary>
    /// Inequality runs the same owner check and then returns true when the element pointers differ.
    /// </summary>
    internal static unsafe bool NpcInfoIteratorNotEquals(std.NpcInfoVectorConstIterator* c, std.NpcInfoVectorConstIterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*) ((int) c + 4) != *(int*) ((int) _Right + 4);
    }

    internal static unsafe std.IntVectorIterator* IntIteratorCtor(std.IntVectorIterator* c, int* _Ptr, std._Container_base* _Pvector)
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

    /// <summary>
    /// The distance in ints is the byte difference shifted right by 2, after the shared-owner
    /// check.
    /// </summary>
    internal static unsafe int IntIteratorDiff(std.IntVectorIterator* c, std.IntVectorConstIterator* _Right)
    {
        uint num = (uint) *(int*) c;
        if ((num == 0) || (((int) num) != *(int*) _Right))
        {
            _invalid_parameter_noinfo();
        }
        return ((*(int*) ((int) c + 4) - *(int*) ((int) _Right + 4)) >> 2);
    }

    /// <summary>
    /// Only the owner word at offset 0 is cleared, and any later words of the iterator keep their
    /// contents.
    /// </summary>
    internal static unsafe std.fk* InitIteratorBase(std.fk* c)
    {
        *(int*) c = 0;
        return c;
    }

    /// <summary>
    /// Applies the same owner-word reset to another iterator type.
    /// </summary>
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
