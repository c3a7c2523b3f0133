using System.Runtime.InteropServices;

namespace DialogEditor;

internal unsafe partial class Module1
{
    /// <summary>
    /// Copies records forward one at a time with NpcInfoAssign and returns the end of the written range. An
    /// empty range returns _Dest untouched.
    /// </summary>
    internal static NpcInfo* CopyNpcInfos(NpcInfo* _First, NpcInfo* _Last, NpcInfo* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        if (_First != _Last)
        {
            do
            {
                NpcInfoAssign(_Dest, _First);
                _Dest = (NpcInfo*)((byte*)_Dest + 224);
                _First = (NpcInfo*)((byte*)_First + 224);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Fills _Count ints with *_Val. A count of 0 writes nothing.
    /// </summary>
    internal static void FillIntN(int* _First, uint _Count, int* _Val)
    {
        int* Current;
        uint _Counta;
        _Counta = _Count;
        Current = _First;
        if (0U < _Count)
        {
            do
            {
                *Current = *_Val;
                _Counta = _Counta - 1U;
                Current = Current + 1;
            }
            while (0U < _Counta);
        }
    }

    /// <summary>
    /// Walks both ranges backward in 28-byte steps, so a destination that ends after the source may
    /// overlap it. Returns the first written element.
    /// </summary>
    internal static std.ba* MoveStringsBackward(std.ba* _First, std.ba* _Last, std.ba* _Dest, std.forward_iterator_tag __unnamed003, std._Swap_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        if (_First != _Last)
        {
            do
            {
                _Last = (std.ba*)((byte*)_Last - 28);
                _Dest = (std.ba*)((byte*)_Dest - 28);
                StringSwap(_Dest, _Last);
            }
            while (_Last != _First);
        }
        return _Dest;
    }

    /// <summary>
    /// The count comes from the byte distance shifted right by 2, so 12 bytes give 3 pointers.
    /// memmove_s copes with overlap, and the result is one past the last written slot.
    /// </summary>
    internal static CFOMsg** CopyMsgPtrUninit(CFOMsg** _First, CFOMsg** _Last, CFOMsg** _Dest, std.eg* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        void* destination;
        uint _Count;
        uint num;
        _Count = (uint)((byte*)_Last - (byte*)_First >> 2);
        num = _Count * 4U;
        destination = (void*)((byte*)_Dest + num);
        if (0U < _Count)
        {
            memmove_s((void*)_Dest, num, (void*)_First, num);
        }
        return (CFOMsg**)destination;
    }

    internal static CFOMsg** CheckedBase(CFOMsg*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    /// <summary>
    /// Backward variant: _Dest is the end of the target, so the block lands at _Dest minus the byte
    /// count and that start is returned. For example, 3 pointers start 12 bytes before _Dest.
    /// </summary>
    internal static CFOMsg** CopyMsgPtrBackward(CFOMsg** _First, CFOMsg** _Last, CFOMsg** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int num;
        void* destination;
        int num2;
        num2 = (int)((byte*)_Last - (byte*)_First >> 2);
        num = num2 * 4;
        destination = (void*)((byte*)_Dest - num);
        if (0 < num2)
        {
            memmove_s((void*)destination, (uint)num, (void*)_First, (uint)num);
        }
        return (CFOMsg**)destination;
    }

    /// <summary>
    /// The result is known up front: the record count times 224 bytes before _Dest, so two records
    /// give _Dest minus 448.
    /// </summary>
    internal static NpcInfo* CopyNpcInfoBackward(NpcInfo* _First, NpcInfo* _Last, NpcInfo* _Dest, std.random_access_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        NpcInfo* Dest;
        NpcInfo* Src;
        long offset;
        Dest = (NpcInfo*)((byte*)_Dest - ((byte*)_Last - (byte*)_First) / 224 * 224);
        Src = _Last;
        if (_First != _Last)
        {
            // Source and target keep this fixed distance, so one pointer drives both ranges from
            // the end back to _First.
            offset = (byte*)_Dest - (byte*)_Last;
            do
            {
                Src = (NpcInfo*)((byte*)Src - 224);
                NpcInfoAssign((NpcInfo*)((byte*)Src + offset), Src);
            }
            while (Src != _First);
        }
        return Dest;
    }

    /// <summary>
    /// Same counting as CopyMsgPtrUninit but for ints: 5 ints move 20 bytes and return _Dest plus 20.
    /// </summary>
    internal static int* CopyIntUninit(int* _First, int* _Last, int* _Dest, std.ek* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        void* destination;
        uint _Count;
        uint num;
        _Count = (uint)((byte*)_Last - (byte*)_First >> 2);
        num = _Count * 4U;
        destination = (void*)((byte*)_Dest + num);
        if (0U < _Count)
        {
            memmove_s((void*)_Dest, num, (void*)_First, num);
        }
        return (int*)destination;
    }

    internal static int* CheckedBase(int** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    /// <summary>
    /// Same as CopyMsgPtrBackward but for ints: the block ends at _Dest and its start is returned.
    /// </summary>
    internal static int* CopyIntBackward(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int num;
        void* destination;
        int num2;
        num2 = (int)((byte*)_Last - (byte*)_First >> 2);
        num = num2 * 4;
        destination = (void*)((byte*)_Dest - num);
        if (0 < num2)
        {
            memmove_s((void*)destination, (uint)num, (void*)_First, (uint)num);
        }
        return (int*)destination;
    }

    /// <summary>
    /// Copy-constructs into the storage at _Ptr with StringCtor. A null _Ptr skips construction but still
    /// counts as done.
    /// </summary>
    internal static void ConstructString(std.ba* _Ptr, std.ba* _Val)
    {
        std.ba* Ptr;
        void* place;
        Ptr = _Ptr;
        place = (void*)_Ptr;
        bool constructed;
        constructed = false;
        try
        {
            if (_Ptr != null)
            {
                StringCtor(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            // Reached only if StringCtor throws. This delete overload has an empty body, so the storage
            // stays with its owner.
            if (!constructed)
            {
                delete((void*)Ptr, place);
            }
        }
    }

    internal static void DestroyString(std.ba* _Ptr)
    {
        StringDtor(_Ptr);
    }

    internal static void DestroyDemandResult(CDemandResult* _Ptr)
    {
        StringDtor((std.ba*)((byte*)_Ptr + 8));
    }

    internal static void DestroyDialog(CDialog* _Ptr)
    {
        DialogDtor(_Ptr);
    }

    /// <summary>
    /// Same pattern as ConstructString for 224-byte records, using NpcInfoCopyCtor.
    /// </summary>
    internal static void ConstructNpcInfo(NpcInfo* _Ptr, NpcInfo* _Val)
    {
        NpcInfo* Ptr;
        void* place;
        Ptr = _Ptr;
        place = (void*)_Ptr;
        bool constructed;
        constructed = false;
        try
        {
            if (_Ptr != null)
            {
                NpcInfoCopyCtor(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)Ptr, place);
            }
        }
    }

    internal static void DestroyNpcInfo(NpcInfo* _Ptr)
    {
        NpcInfoDtor(_Ptr);
    }

    /// <summary>
    /// Destroys in place. Bit 0 of flags also frees the memory, and other bits are ignored. The
    /// pointer is returned even when freed, so callers must not use it after that.
    /// </summary>
    internal static void* DeleteString(std.ba* self, uint flags)
    {
        StringDtor(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Only the member at byte 8 is destroyed before the optional free.
    /// </summary>
    internal static void* DeleteDemandResult(CDemandResult* self, uint flags)
    {
        StringDtor((std.ba*)((byte*)self + 8));
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    internal static void* DeleteDialog(CDialog* self, uint flags)
    {
        DialogDtor(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    internal static void* DeleteNpcInfo(NpcInfo* self, uint flags)
    {
        NpcInfoDtor(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    internal static std.ba* GetStringCheckedBase(std.cf* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        return *(std.ba**)((byte*)_It + 4);
    }

    internal static std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* self, CFOMsg*** value)
    {
        return self;
    }

    /// <summary>
    /// Same fill as FillIntN, but for pointers.
    /// </summary>
    internal static void FillMsgPtrN(CFOMsg** _First, uint _Count, CFOMsg** _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004)
    {
        CFOMsg** Current;
        uint _Counta;
        _Counta = _Count;
        Current = _First;
        if (0U < _Count)
        {
            do
            {
                *Current = *_Val;
                _Counta = _Counta - 1U;
                Current = Current + 1;
            }
            while (0U < _Counta);
        }
    }

    internal static std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* self, int** value)
    {
        return self;
    }

    internal static void FillIntN(int* _First, uint _Count, int* _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004)
    {
        int* Current;
        uint _Counta;
        _Counta = _Count;
        Current = _First;
        if (0U < _Count)
        {
            do
            {
                *Current = *_Val;
                _Counta = _Counta - 1U;
                Current = Current + 1;
            }
            while (0U < _Counta);
        }
    }

    internal static void SwapStrings(std.ba* _Left, std.ba* _Right)
    {
        StringSwap(_Left, _Right);
    }

    internal static CFOMsg** CopyMsgPtrUninit(CFOMsg** _First, CFOMsg** _Last, CFOMsg** _Dest, std.eg* _Al)
    {
        void* destination;
        uint _Count;
        uint num;
        _Count = (uint)((byte*)_Last - (byte*)_First >> 2);
        num = _Count * 4U;
        destination = (void*)((byte*)_Dest + num);
        if (0U < _Count)
        {
            memmove_s((void*)_Dest, num, (void*)_First, num);
        }
        return (CFOMsg**)destination;
    }

    internal static NpcInfo* CopyNpcInfoBackward(NpcInfo* _First, NpcInfo* _Last, NpcInfo* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        if (_First != _Last)
        {
            do
            {
                _Last = (NpcInfo*)((byte*)_Last - 224);
                _Dest = (NpcInfo*)((byte*)_Dest - 224);
                NpcInfoAssign(_Dest, _Last);
            }
            while (_Last != _First);
        }
        return _Dest;
    }

    internal static int* CopyIntUninit(int* _First, int* _Last, int* _Dest, std.ek* _Al)
    {
        void* destination;
        uint _Count;
        uint num;
        _Count = (uint)((byte*)_Last - (byte*)_First >> 2);
        num = _Count * 4U;
        destination = (void*)((byte*)_Dest + num);
        if (0U < _Count)
        {
            memmove_s((void*)_Dest, num, (void*)_First, num);
        }
        return (int*)destination;
    }

    internal static std.ba* GetStringPointer(std.cf* self)
    {
        return *(std.ba**)((byte*)self + 4);
    }

    /// <summary>
    /// Overload without the iterator tag. It does the same fill, stepping _First itself.
    /// </summary>
    internal static void FillMsgPtrN(CFOMsg** _First, uint _Count, CFOMsg** _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        if (0U < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1U;
                _First = _First + 1;
            }
            while (0U < _Count);
        }
    }

    internal static void FillIntN(int* _First, uint _Count, int* _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        if (0U < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1U;
                _First = _First + 1;
            }
            while (0U < _Count);
        }
    }

    internal static CFOMsg** CopyMsgPtrUninit(CFOMsg** _First, CFOMsg** _Last, CFOMsg** _Dest, std.eg* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        void* destination;
        uint _Count;
        uint num;
        _Count = (uint)((byte*)_Last - (byte*)_First >> 2);
        num = _Count * 4U;
        destination = (void*)((byte*)_Dest + num);
        if (0U < _Count)
        {
            memmove_s((void*)_Dest, num, (void*)_First, num);
        }
        return (CFOMsg**)destination;
    }

    internal static int* CopyIntUninit(int* _First, int* _Last, int* _Dest, std.ek* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        void* destination;
        uint _Count;
        uint num;
        _Count = (uint)((byte*)_Last - (byte*)_First >> 2);
        num = _Count * 4U;
        destination = (void*)((byte*)_Dest + num);
        if (0U < _Count)
        {
            memmove_s((void*)_Dest, num, (void*)_First, num);
        }
        return (int*)destination;
    }

    /// <summary>
    /// Pairs with placement new: nothing was allocated, so nothing is released.
    /// </summary>
    internal static void delete(void* self, void* place)
    {
    }

    /// <summary>
    /// Placement new hands back the given storage unchanged and ignores the size.
    /// </summary>
    internal static void* @new(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    internal static sbyte* LogicErrorWhat(std.logic_error* self)
    {
        return StringCStr((std.ba*)((byte*)self + 12));
    }

    /// <summary>
    /// Clears only the owner word and leaves the rest of the iterator as it is.
    /// </summary>
    internal static std._Iterator_base* InitIteratorBase(std._Iterator_base* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// True when the byte at offset 4 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SentryOk(std.cr.sentry* self)
    {
        return *((byte*)self + 4) != 0;
    }

    /// <summary>
    /// Releases the handles at 16 and 20 and clears the counters at 24, 28 and 32. Each handle is
    /// zeroed after release, so a repeat call skips free rather than passing the same value twice.
    /// </summary>
    internal static void UnloadAll(CFileMngr* self)
    {
        uint i;
        uint _Count;
        _Count = *(uint*)((byte*)self + 16);
        if (_Count != 0U)
        {
            free((void*)_Count);
        }
        *(uint*)((byte*)self + 16) = 0;
        i = *(uint*)((byte*)self + 20);
        if (i != 0U)
        {
            free((void*)i);
        }
        *(uint*)((byte*)self + 20) = 0;
        *(int*)((byte*)self + 24) = 0;
        *(int*)((byte*)self + 32) = 0;
        *(int*)((byte*)self + 28) = 0;
    }

    /// <summary>
    /// Releases only the handle at offset 16. The handle at 20 and the counters stay.
    /// </summary>
    internal static void UnloadFile(CFileMngr* self)
    {
        uint _Count;
        _Count = *(uint*)((byte*)self + 16);
        if (_Count != 0U)
        {
            free((void*)_Count);
        }
        *(uint*)((byte*)self + 16) = 0;
    }

    /// <summary>
    /// Absolute seek, accepted only when pos is below the size at offset 8. With size 100, 99 is
    /// taken and 100 is ignored. A rejected seek changes nothing and reports nothing.
    /// </summary>
    internal static void SetCurPos(CFileMngr* self, uint pos)
    {
        if (pos < *(uint*)((byte*)self + 8))
        {
            *(uint*)((byte*)self + 12) = pos;
        }
    }

    /// <summary>
    /// Relative seek with the same bound as SetCurPos. A move that would reach the size leaves the
    /// position unchanged.
    /// </summary>
    internal static void GoForward(CFileMngr* self, uint offs)
    {
        uint newPos;
        newPos = *(uint*)((byte*)self + 12) + offs;
        if (newPos < *(uint*)((byte*)self + 8))
        {
            *(uint*)((byte*)self + 12) = newPos;
        }
    }

    /// <summary>
    /// Like UnloadAll, but only for the handle at offset 20 and the three counters.
    /// </summary>
    internal static void ClearOutBuf(CFileMngr* self)
    {
        uint _Count;
        _Count = *(uint*)((byte*)self + 20);
        if (_Count != 0U)
        {
            free((void*)_Count);
        }
        *(uint*)((byte*)self + 20) = 0;
        *(int*)((byte*)self + 24) = 0;
        *(int*)((byte*)self + 32) = 0;
        *(int*)((byte*)self + 28) = 0;
    }

    /// <summary>
    /// GrowOutBuf must raise the value at offset 32 on each call, or this loop never ends.
    /// </summary>
    internal static void SetPosOutBuf(CFileMngr* self, uint pos)
    {
        while (pos >= *(uint*)((byte*)self + 32))
        {
            GrowOutBuf(self);
        }
        *(uint*)((byte*)self + 24) = pos;
    }

    /// <summary>
    /// Both iterators must share the same non-null owner; otherwise _invalid_parameter_noinfo is
    /// called before the node pointers at offset 4 are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IntIteratorNotEquals(std.fj* self, std.fj* _Right)
    {
        void* owner = *(void**)self;
        if (owner == null || owner != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((byte*)self + 4) != *(void**)((byte*)_Right + 4);
    }

    /// <summary>
    /// Same owner check as IntIteratorNotEquals, then tests for equality.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IntIteratorEquals(std.fj* self, std.fj* _Right)
    {
        void* owner = *(void**)self;
        if (owner == null || owner != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((byte*)self + 4) == *(void**)((byte*)_Right + 4);
    }

    /// <summary>
    /// Forward copy of ints through memmove_s that returns _Dest plus the count. A non-positive
    /// count copies nothing.
    /// </summary>
    internal static int* CopyInt(int* _First, int* _Last, int* _Dest)
    {
        int num;
        void* destination;
        int num2;
        num2 = (int)((byte*)_Last - (byte*)_First >> 2);
        num = num2 * 4;
        destination = (void*)((byte*)_Dest + num);
        if (0 < num2)
        {
            memmove_s((void*)_Dest, (uint)num, (void*)_First, (uint)num);
        }
        return (int*)destination;
    }

    internal static int* CopyInt(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int num;
        void* destination;
        int num2;
        num2 = (int)((byte*)_Last - (byte*)_First >> 2);
        num = num2 * 4;
        destination = (void*)((byte*)_Dest + num);
        if (0 < num2)
        {
            memmove_s((void*)_Dest, (uint)num, (void*)_First, (uint)num);
        }
        return (int*)destination;
    }

    /// <summary>
    /// Calls the ANSI Win32 function, so lpFileName is a narrow string. A nonzero result means
    /// success.
    /// </summary>
    internal static int DeleteFile(sbyte* lpFileName)
    {
        return DeleteFileA(lpFileName);
    }

    /// <summary>
    /// Builds the 256-entry CRC-32 table from the reflected polynomial into the first 1024 bytes,
    /// so entry 0 stays 0. The running value at offset 1024 sits just past the table.
    /// </summary>
    internal static CCrypt* CryptCtor(CCrypt* self)
    {
        uint i;
        uint num;
        i = 0U;
        do
        {
            num = i;
            uint num2;
            uint num3 = 8U;
            // Eight shift steps per entry, one per bit of the index.
            do
            {
                if ((num & 1U) != 0U)
                {
                    num2 = num >> 1 ^ 3988292384U;
                }
                else
                {
                    num2 = num >> 1;
                }
                num = num2;
                num3 = num3 - 1U;
            }
            while (num3 != 0U);
            *(uint*)((byte*)self + i * 4U) = num;
            i = i + 1U;
        }
        while (i < 256U);
        return self;
    }

    /// <summary>
    /// Resets the value at 1024 to 0 and runs the table over the data; len 0 returns 0. It starts
    /// from 0 and xors a fixed constant after every byte, so results match only code taking the
    /// same steps.
    /// </summary>
    internal static uint Crc32(CCrypt* self, byte* data, uint len)
    {
        *(uint*)((byte*)self + 1024) = 0;
        if (0U < len)
        {
            do
            {
                len = len - 1U;
                uint crc;
                crc = *(uint*)((byte*)self + 1024);
                *(uint*)((byte*)self + 1024) = *(uint*)((byte*)self + ((byte)crc ^ *data) * 4) ^ crc >> 8;
                data = data + 1;
                *(uint*)((byte*)self + 1024) = *(uint*)((byte*)self + 1024) ^ 3523407757U;
            }
            while (len > 0);
        }
        return *(uint*)((byte*)self + 1024);
    }

    /// <summary>
    /// Continues a caller-held value in *crc without touching offset 1024, so data can be fed in
    /// chunks. The caller chooses the seed.
    /// </summary>
    internal static void Crc32(CCrypt* self, byte* data, uint len, uint* crc)
    {
        if (0U < len)
        {
            do
            {
                len = len - 1U;
                uint previous;
                previous = *crc;
                *crc = *(uint*)((byte*)self + ((byte)previous ^ *data) * 4) ^ previous >> 8;
                data = data + 1;
                *crc = *crc ^ 3523407757U;
            }
            while (len > 0);
        }
    }

    /// <summary>
    /// Plain sum of unsigned bytes, wrapping at 2^32. Bytes 1, 2 and 250 give 253.
    /// </summary>
    internal static uint CheckSum(CCrypt* self, byte* data, uint len)
    {
        *(uint*)((byte*)self + 1024) = 0;
        if (0U < len)
        {
            do
            {
                len = len - 1U;
                *(uint*)((byte*)self + 1024) = *(uint*)((byte*)self + 1024) + *data;
                data = data + 1;
            }
            while (len > 0);
        }
        return *(uint*)((byte*)self + 1024);
    }

    /// <summary>
    /// Repeating-key xor in place, so running it twice with the same key restores the data. With 5
    /// bytes and a 2-byte key, the key indices go 0, 1, 0, 1, 0.
    /// </summary>
    internal static void XorCrypt(CCrypt* self, sbyte* data, uint len, sbyte* xor, uint xor_len)
    {
        uint num3;
        uint num4;
        num3 = 0U;
        num4 = 0U;
        if (0U < len)
        {
            do
            {
                if (num4 >= xor_len)
                {
                    num4 = 0U;
                }
                data[num3] = (sbyte)(xor[num4] ^ data[num3]);
                num3 = num3 + 1U;
                num4 = num4 + 1U;
            }
            while (num3 < len);
        }
    }

    /// <summary>
    /// Byte i first loses (i + 5) * i * 5, kept to 8 bits, and is then xored with the cycling key.
    /// Byte 0 loses 0, byte 1 loses 30 and byte 2 loses 70.
    /// </summary>
    internal static void XorDecryptText(CCrypt* self, sbyte* data, uint len, sbyte* xor, uint xor_len)
    {
        sbyte* current;
        uint keyIndex;
        sbyte decoded;
        uint i = 0U;
        keyIndex = 0U;
        if (0U < len)
        {
            current = data;
            do
            {
                if (keyIndex >= xor_len)
                {
                    keyIndex = 0U;
                }
                decoded = (sbyte)((*current - (int)((i + 5U) * i * 5U)) ^ xor[keyIndex]);
                // The result is stored only if it is printable ASCII 32 to 126 or signed -64 to
                // -1, which is bytes 0xC0 to 0xFF. Any other result leaves the byte as it was.
                if ((decoded >= 32 && decoded <= 126) || (byte)(decoded + 64) <= 63)
                {
                    *current = decoded;
                }
                // The key index advances even for a skipped byte, so later bytes keep their
                // alignment.
                i = i + 1U;
                current = current + 1;
                keyIndex = keyIndex + 1U;
            }
            while (i < len);
        }
    }

    internal static void DestroyStringTreeValue(std.de* self)
    {
        StringDtor((std.ba*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidTime(CDialogMngr* self, int time)
    {
        // The unsigned cast turns negatives into huge values, so only 0 to 1,000,000 pass.
        return (uint)time <= 1000000U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCompareOperator(CDialogMngr* self, DR_TYPE type, sbyte ch)
    {
        // Status and message entries take no operator at all.
        if (type == DR_TYPE.STATUS_DR || type == DR_TYPE.MESSAGE_DR)
        {
            return false;
        }
        // Accepts the comparison characters '>', '<' and '='.
        return ch == 62 || ch == 60 || ch == 61;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAssignOperator(CDialogMngr* self, DR_TYPE type, sbyte ch)
    {
        if (type == DR_TYPE.STATUS_DR || type == DR_TYPE.MESSAGE_DR)
        {
            return false;
        }
        // Accepts the arithmetic characters '+', '-', '*', '/' and '='.
        return ch == 43 || ch == 45 || ch == 42 || ch == 47 || ch == 61;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidWho(CDialogMngr* self, DR_TYPE type, sbyte who)
    {
        if (type == DR_TYPE.STATUS_DR || type == DR_TYPE.MESSAGE_DR)
        {
            return false;
        }
        // These two types accept only 'p'. All remaining types also accept 'n'.
        if (type == DR_TYPE.NPC_DR || type == DR_TYPE.SELECT_DR)
        {
            return who == 112;
        }
        return who == 112 || who == 110;
    }

    internal static uint StringTreeSize(std.ct* self)
    {
        return *(uint*)((byte*)self + 8);
    }

    /// <summary>
    /// Sets up an empty vector with first, last and end of storage all null.
    /// </summary>
    internal static std.cv* DemandResultVectorCtor(std.cv* self)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        return self;
    }

    internal static std.cx* AnswerVectorCtor(std.cx* self)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        return self;
    }

    internal static std.bm* DialogVectorCtor(std.bm* self)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        return self;
    }

    internal static std.db* MsgPtrVectorCtor(std.db* self)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Builds an iterator owned by self at the node pointer stored at offset 4 of self.
    /// </summary>
    internal static std.ji.iterator* DialogPackMapEnd(std.ji* self, std.ji.iterator* result)
    {
        *(void**)((byte*)result + 4) = *(void**)((byte*)self + 4);
        *(std.ji**)result = self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DialogPackMapIteratorEquals(std.ji.const_iterator* self, std.ji.const_iterator* _Right)
    {
        void* owner = *(void**)self;
        if (owner == null || owner != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((byte*)self + 4) == *(void**)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DialogPackMapIteratorNotEquals(std.ji.const_iterator* self, std.ji.const_iterator* _Right)
    {
        void* owner = *(void**)self;
        if (owner == null || owner != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((byte*)self + 4) != *(void**)((byte*)_Right + 4);
    }

    internal static std.jp* DialogPackPairCtor(std.jp* self, uint* _Val1, DialogPack** _Val2)
    {
        *(uint*)self = *_Val1;
        *(DialogPack**)((byte*)self + 4) = *_Val2;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Less(std.jm* self, std.ba* _Left, std.ba* _Right)
    {
        return StringLess(_Left, _Right);
    }

    internal static std.ba* StringTreeNodeKey(std.es._Node* _Pnode)
    {
        // The value starts 12 bytes into each node, after the three links.
        return (std.ba*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Sets up the head node. Byte 45 set to 1 marks it as the sentinel, and links 0, 4 and 8 point
    /// back at it. The size at offset 8 starts at 0.
    /// </summary>
    internal static std.ct* StringTreeCtor(std.ct* self, std.jm* _Parg, std.jq* _Al)
    {
        std.es._Node* Node;
        Node = StringTreeBuyNode(self);
        *(std.es._Node**)((byte*)self + 4) = Node;
        *((sbyte*)Node + 45) = 1;
        *(std.es._Node**)((byte*)Node + 4) = Node;
        *(std.es._Node**)Node = Node;
        *(std.es._Node**)((byte*)Node + 8) = Node;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// The owner is stored after the null check, so a null self is reported but still stored.
    /// </summary>
    internal static std.ct.iterator* StringTreeLowerBound(std.ct* self, std.ct.iterator* result, std.ba* _Keyval)
    {
        std.es._Node* Node = StringTreeLowerBoundNode(self, _Keyval);
        *(void**)result = null;
        *(std.es._Node**)((byte*)result + 4) = Node;
        if (self == null)
        {
            _invalid_parameter_noinfo();
        }
        *(std.ct**)result = self;
        return result;
    }

    /// <summary>
    /// Frees a subtree by recursing on the link at 8 and looping along the link at 0. It destroys
    /// the value at 12 before freeing each node. It stops at any node whose byte 45 is nonzero,
    /// such as the head.
    /// </summary>
    internal static void StringTreeEraseSubtree(std.ct* self, std.es._Node* _Rootnode)
    {
        std.es._Node* _Left;
        _Left = _Rootnode;
        if (*((sbyte*)_Rootnode + 45) == 0)
        {
            do
            {
                StringTreeEraseSubtree(self, *(std.es._Node**)((byte*)_Left + 8));
                _Left = *(std.es._Node**)_Left;
                // Uses _Rootnode, which still holds the node being freed while _Left has already
                // moved on.
                std.de* value = (std.de*)((byte*)_Rootnode + 12);
                StringDtor((std.ba*)value);
                delete((void*)_Rootnode);
                _Rootnode = _Left;
            }
            while (*((sbyte*)_Left + 45) == 0);
        }
    }

    internal static std.es._Node** StringTreeRightmost(std.ct* self)
    {
        return (std.es._Node**)(*(byte**)((byte*)self + 4) + 8);
    }

    internal static std.es._Node** StringTreeRoot(std.ct* self)
    {
        return (std.es._Node**)(*(byte**)((byte*)self + 4) + 4);
    }

    internal static std.ba* StringTreeValueKey(std.de* _Val)
    {
        return (std.ba*)_Val;
    }

    internal static std.jq* StringTreeAllocatorCtor(std.jq* self)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 44-byte elements, taken from end of storage minus first, so 88 bytes give 2. A
    /// null first gives 0.
    /// </summary>
    internal static uint DemandResultVectorCapacity(std.cv* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 12) - (int)first) / 44);
    }

    /// <summary>
    /// Size rather than capacity: uses the last pointer at offset 8.
    /// </summary>
    internal static uint DemandResultVectorSize(std.cv* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 8) - (int)first) / 44);
    }

    /// <summary>
    /// Earlier pointers are overwritten, not freed, so call this only on an empty vector. A zero
    /// capacity returns false without allocating.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DemandResultVectorBuy(std.cv* self, uint _Capacity)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        if (_Capacity == 0U)
        {
            return false;
        }
        // 97612893 is the largest count whose 44-byte total fits in 32 bits: 97612893 * 44 =
        // 4294967292.
        if (97612893U < _Capacity)
        {
            DemandResultVectorLengthError();
        }
        // First and last both start at the buffer, so the size is 0 and the capacity is _Capacity.
        CDemandResult* buffer = DemandResultAllocatorAllocate((std.dy*)self, _Capacity);
        *(CDemandResult**)((byte*)self + 4) = buffer;
        *(CDemandResult**)((byte*)self + 8) = buffer;
        *(CDemandResult**)((byte*)self + 12) = (CDemandResult*)((byte*)buffer + _Capacity * 44U);
        return true;
    }

    internal static std.eu* DemandResultVectorValCtor(std.eu* self, std.dy* _Al)
    {
        return self;
    }

    internal static std.dy* DemandResultAllocatorCtor(std.dy* self)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 40-byte elements.
    /// </summary>
    internal static uint AnswerVectorCapacity(std.cx* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 12) - (int)first) / 40);
    }

    /// <summary>
    /// Size in 40-byte elements.
    /// </summary>
    internal static uint AnswerVectorSize(std.cx* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 8) - (int)first) / 40);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AnswerVectorBuy(std.cx* self, uint _Capacity)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        if (_Capacity == 0U)
        {
            return false;
        }
        // 107374182 * 40 = 4294967280, the largest count that fits in 32 bits.
        if (107374182U < _Capacity)
        {
            AnswerVectorLengthError();
        }
        CAnswer* buffer = AnswerAllocatorAllocate((std.ea*)self, _Capacity);
        *(CAnswer**)((byte*)self + 4) = buffer;
        *(CAnswer**)((byte*)self + 8) = buffer;
        *(CAnswer**)((byte*)self + 12) = (CAnswer*)((byte*)buffer + _Capacity * 40U);
        return true;
    }

    internal static std.ev* AnswerVectorValCtor(std.ev* self, std.ea* _Al)
    {
        return self;
    }

    internal static std.ea* AnswerAllocatorCtor(std.ea* self)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 56-byte elements.
    /// </summary>
    internal static uint DialogVectorCapacity(std.bm* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 12) - (int)first) / 56);
    }

    /// <summary>
    /// Size in 56-byte elements.
    /// </summary>
    internal static uint DialogVectorSize(std.bm* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 8) - (int)first) / 56);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DialogVectorBuy(std.bm* self, uint _Capacity)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        if (_Capacity == 0U)
        {
            return false;
        }
        // 76695844 * 56 = 4294967264, the largest count that fits in 32 bits.
        if (76695844U < _Capacity)
        {
            DialogVectorLengthError();
        }
        CDialog* buffer = DialogAllocatorAllocate((std.ec*)self, _Capacity);
        *(CDialog**)((byte*)self + 4) = buffer;
        *(CDialog**)((byte*)self + 8) = buffer;
        *(CDialog**)((byte*)self + 12) = (CDialog*)((byte*)buffer + _Capacity * 56U);
        return true;
    }

    internal static std.ew* DialogVectorValCtor(std.ew* self, std.ec* _Al)
    {
        return self;
    }

    internal static std.ec* DialogAllocatorCtor(std.ec* self)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MsgPtrVectorBuy(std.db* self, uint _Capacity)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        if (_Capacity == 0U)
        {
            return false;
        }
        // 1073741823 * 4 = 4294967292, the largest pointer count that fits in 32 bits.
        if (1073741823U < _Capacity)
        {
            MsgPtrVectorLengthError();
        }
        CFOMsg** buffer = MsgPtrAllocatorAllocate((std.eg*)self, _Capacity);
        *(CFOMsg***)((byte*)self + 4) = buffer;
        *(CFOMsg***)((byte*)self + 8) = buffer;
        *(CFOMsg***)((byte*)self + 12) = (CFOMsg**)((byte*)buffer + _Capacity * 4U);
        return true;
    }

    internal static std.ey* MsgPtrVectorValCtor(std.ey* self, std.eg* _Al)
    {
        return self;
    }

    internal static std.eg* MsgPtrAllocatorCtor(std.eg* self)
    {
        return self;
    }
}
