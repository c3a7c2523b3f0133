/*
 * Low-level helpers that work on raw memory through fixed byte offsets. They cover copy, fill and
 * move loops over ints, message pointers, 28-byte strings and 224-byte NpcInfo records, plus
 * construction and teardown hooks, and vector and string-tree bookkeeping where the first, last
 * and end pointers sit at bytes 4, 8 and 12. The file-manager helpers treat a CFileMngr as a size
 * at byte 8, a read position at 12, two heap buffers at 16 and 20, an output position at 24, a
 * counter at 28 and an output bound at 32. CCrypt holds a 256-entry table in its first 1024 bytes,
 * which CryptCtor builds and both Crc32 overloads read, and a running value at byte 1024 that
 * Crc32 and CheckSum overwrite. The dialog rule checks classify single characters by dialog-record
 * type.
 */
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
                // 224 is the byte size declared for NpcInfo, so both pointers advance one record
                // per pass; copying runs from low to high addresses, so the destination must not
                // start inside the source range above _First.
                _Dest = (NpcInfo*)((byte*)_Dest + 224);
                _First = (NpcInfo*)((byte*)_First + 224);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive ints starting at _First: for _Count 3 it sets
    /// _First[0], [1] and [2], and for 0 it writes nothing. The value is reread through the pointer
    /// on every pass.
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
    /// Walks both ranges from their ends toward the front in 28-byte steps and swaps each pair, so
    /// the source slots end up holding the former destination contents rather than copies. _Dest is
    /// the exclusive end of the target: two strings land in the 56 bytes below _Dest, and that
    /// start is returned. The back-to-front order lets the target overlap the upper part of the
    /// source.
    /// </summary>
    internal static std.basic_string* MoveStringsBackward(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest, std.forward_iterator_tag __unnamed003, std._Swap_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        if (_First != _Last)
        {
            do
            {
                _Last = (std.basic_string*)((byte*)_Last - 28);
                _Dest = (std.basic_string*)((byte*)_Dest - 28);
                StringSwap(_Dest, _Last);
            }
            while (_Last != _First);
        }
        return _Dest;
    }

    /// <summary>
    /// Treats both ranges as 4-byte pointers: the byte distance shifted right by 2 gives the count,
    /// so 12 bytes give 3 pointers. memmove_s gets exactly that many bytes as its destination size,
    /// tolerates overlap and is skipped for an empty range; the returned pointer is one past the
    /// last written slot.
    /// </summary>
    internal static CFOMsg** CopyMsgPtrUninit(CFOMsg** _First, CFOMsg** _Last, CFOMsg** _Dest, std.MsgPtrAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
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

    /// <summary>
    /// Returns the raw element pointer held in the iterator variable, with no check.
    /// </summary>
    internal static CFOMsg** CheckedBase(CFOMsg*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    /// <summary>
    /// _Dest marks the end of the target block: 3 pointers span 12 bytes, so they are written
    /// starting at _Dest minus 12, which is also the returned value.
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
    /// Computes the start of the target block first, as _Dest minus the whole number of 224-byte
    /// records in the source, then copies each record from last to first at a fixed distance. Two
    /// records (448 bytes) put the block at _Dest minus 448, and the first pass copies _Last minus
    /// 224 to _Dest minus 224. The back-to-front order keeps moves toward higher addresses from
    /// overwriting records not yet copied.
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
            // The distance between a source record and its target is the same for every pair, so
            // one subtraction here replaces stepping a second pointer.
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
    internal static int* CopyIntUninit(int* _First, int* _Last, int* _Dest, std.IntAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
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
    /// int overload of CheckedBase: returns the stored pointer unchanged.
    /// </summary>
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
    internal static void ConstructString(std.basic_string* _Ptr, std.basic_string* _Val)
    {
        std.basic_string* Ptr;
        void* place;
        Ptr = _Ptr;
        // Ptr and place hold the same address; both go to the placement delete if construction
        // throws.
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

    /// <summary>
    /// Runs the string destructor in place; the storage itself is not freed here.
    /// </summary>
    internal static void DestroyString(std.basic_string* _Ptr)
    {
        StringDtor(_Ptr);
    }

    /// <summary>
    /// Destroys only the string member that starts 8 bytes into the record; the record's storage is
    /// not released.
    /// </summary>
    internal static void DestroyDemandResult(CDemandResult* _Ptr)
    {
        StringDtor((std.basic_string*)((byte*)_Ptr + 8));
    }

    /// <summary>
    /// Runs DialogDtor in place without freeing the CDialog storage.
    /// </summary>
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

    /// <summary>
    /// Runs NpcInfoDtor in place; freeing the record is left to the caller.
    /// </summary>
    internal static void DestroyNpcInfo(NpcInfo* _Ptr)
    {
        NpcInfoDtor(_Ptr);
    }

    /// <summary>
    /// The destructor always runs, and bit 0 of flags alone decides whether the storage is freed
    /// afterwards. self is returned in both cases, so after a call with bit 0 set the returned
    /// pointer no longer refers to live memory.
    /// </summary>
    internal static void* DeleteString(std.basic_string* self, uint flags)
    {
        StringDtor(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Same flag rule as DeleteString, destroying the string 8 bytes in before the optional free.
    /// </summary>
    internal static void* DeleteDemandResult(CDemandResult* self, uint flags)
    {
        StringDtor((std.basic_string*)((byte*)self + 8));
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Same flag rule as DeleteString, with DialogDtor as the teardown step.
    /// </summary>
    internal static void* DeleteDialog(CDialog* self, uint flags)
    {
        DialogDtor(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Same flag rule as DeleteString, with NpcInfoDtor as the teardown step.
    /// </summary>
    internal static void* DeleteNpcInfo(NpcInfo* self, uint flags)
    {
        NpcInfoDtor(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// The iterator keeps its owner in the first word, as the equality helpers read it, and the
    /// element pointer at byte 4; this returns that element pointer.
    /// </summary>
    internal static std.basic_string* GetStringCheckedBase(std.StringVectorConstIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        return *(std.basic_string**)((byte*)_It + 4);
    }

    /// <summary>
    /// Returns self untouched; the second argument only selects this overload by its pointer type.
    /// </summary>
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

    /// <summary>
    /// Same as the CFOMsg** overload: returns self, and the argument only picks the overload.
    /// </summary>
    internal static std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* self, int** value)
    {
        return self;
    }

    /// <summary>
    /// Same loop as the three-argument FillIntN; the tag arguments are not read.
    /// </summary>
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

    internal static void SwapStrings(std.basic_string* _Left, std.basic_string* _Right)
    {
        StringSwap(_Left, _Right);
    }

    /// <summary>
    /// Same copy as the first CopyMsgPtrUninit; the allocator argument is not read.
    /// </summary>
    internal static CFOMsg** CopyMsgPtrUninit(CFOMsg** _First, CFOMsg** _Last, CFOMsg** _Dest, std.MsgPtrAllocator* _Al)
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

    /// <summary>
    /// Steps both end pointers back one 224-byte record before each NpcInfoAssign, so _Last and
    /// _Dest are exclusive ends and the result is the start of the written block; for 3 records it
    /// is _Dest minus 672. Unlike the random-access overload, it moves the pointers themselves
    /// instead of using a fixed offset.
    /// </summary>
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

    /// <summary>
    /// Same copy as the first CopyIntUninit; the allocator argument is not read.
    /// </summary>
    internal static int* CopyIntUninit(int* _First, int* _Last, int* _Dest, std.IntAllocator* _Al)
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
    /// Reads the element pointer at byte 4, the same field GetStringCheckedBase returns.
    /// </summary>
    internal static std.basic_string* GetStringPointer(std.StringVectorConstIterator* self)
    {
        return *(std.basic_string**)((byte*)self + 4);
    }

    /// <summary>
    /// Same fill as FillMsgPtrN above, but it advances _First and _Count directly instead of
    /// working on copies of them.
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

    /// <summary>
    /// Same fill as FillIntN above, advancing _First and _Count directly.
    /// </summary>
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

    /// <summary>
    /// Same copy as the other CopyMsgPtrUninit overloads; the allocator and tag arguments are not
    /// read.
    /// </summary>
    internal static CFOMsg** CopyMsgPtrUninit(CFOMsg** _First, CFOMsg** _Last, CFOMsg** _Dest, std.MsgPtrAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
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

    /// <summary>
    /// Same copy as the other CopyIntUninit overloads; the allocator and tag arguments are not
    /// read.
    /// </summary>
    internal static int* CopyIntUninit(int* _First, int* _Last, int* _Dest, std.IntAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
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

    internal static void delete(void* self, void* place)
    {
    }

    /// <summary>
    /// Placement new: ignores the size argument and returns the caller's storage unchanged, so no
    /// memory is obtained.
    /// </summary>
    internal static void* @new(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// The message string sits 12 bytes into the error object; its C-string pointer is returned.
    /// </summary>
    internal static sbyte* LogicErrorWhat(std.logic_error* self)
    {
        return StringCStr((std.basic_string*)((byte*)self + 12));
    }

    /// <summary>
    /// Zeroes the first 4-byte word and returns self for chaining.
    /// </summary>
    internal static std._Iterator_base* InitIteratorBase(std._Iterator_base* self)
    {
        *(int*)self = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SentryOk(std.cr.sentry* self)
    {
        return *((byte*)self + 4) != 0;
    }

    /// <summary>
    /// Releases the buffers at 16 and 20 and clears the counters at 24, 28 and 32. Each buffer is
    /// zeroed after release, so a repeat call skips free rather than passing the same value twice.
    /// </summary>
    internal static void UnloadAll(CFileMngr* self)
    {
        uint outBuffer;
        uint fileBuffer;
        fileBuffer = *(uint*)((byte*)self + 16);
        if (fileBuffer != 0U)
        {
            free((void*)fileBuffer);
        }
        *(uint*)((byte*)self + 16) = 0;
        outBuffer = *(uint*)((byte*)self + 20);
        if (outBuffer != 0U)
        {
            free((void*)outBuffer);
        }
        *(uint*)((byte*)self + 20) = 0;
        *(int*)((byte*)self + 24) = 0;
        *(int*)((byte*)self + 32) = 0;
        *(int*)((byte*)self + 28) = 0;
    }

    /// <summary>
    /// Releases only the buffer at offset 16. The buffer at 20 and the counters stay.
    /// </summary>
    internal static void UnloadFile(CFileMngr* self)
    {
        uint fileBuffer;
        fileBuffer = *(uint*)((byte*)self + 16);
        if (fileBuffer != 0U)
        {
            free((void*)fileBuffer);
        }
        *(uint*)((byte*)self + 16) = 0;
    }

    /// <summary>
    /// Absolute seek bounded by the size at byte 8. With size 100, pos 99 is stored, while pos 100
    /// or more is ignored with no error signal.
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
        // Example: with position 90 and size 100, offs 5 gives 95, which is stored; offs 10 gives
        // 100, which is dropped.
        newPos = *(uint*)((byte*)self + 12) + offs;
        if (newPos < *(uint*)((byte*)self + 8))
        {
            *(uint*)((byte*)self + 12) = newPos;
        }
    }

    /// <summary>
    /// Like UnloadAll, but only for the buffer at offset 20 and the three counters.
    /// </summary>
    internal static void ClearOutBuf(CFileMngr* self)
    {
        uint outBuffer;
        outBuffer = *(uint*)((byte*)self + 20);
        if (outBuffer != 0U)
        {
            free((void*)outBuffer);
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
        // With pos 10 and a bound of 8 at byte 32, GrowOutBuf is called until the bound exceeds
        // 10; only then is 10 stored as the position at byte 24.
        while (pos >= *(uint*)((byte*)self + 32))
        {
            GrowOutBuf(self);
        }
        *(uint*)((byte*)self + 24) = pos;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IntIteratorNotEquals(std.IntVectorConstIterator* self, std.IntVectorConstIterator* _Right)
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
    internal static bool IntIteratorEquals(std.IntVectorConstIterator* self, std.IntVectorConstIterator* _Right)
    {
        void* owner = *(void**)self;
        if (owner == null || owner != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((byte*)self + 4) == *(void**)((byte*)_Right + 4);
    }

    /// <summary>
    /// Forward block copy of ints. The destination starts at _Dest and the returned pointer is one
    /// past the last written int, so 4 ints give _Dest plus 16 bytes. memmove_s permits overlap.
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

    /// <summary>
    /// Same as the three-argument CopyInt; the tags are not read.
    /// </summary>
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
    /// Passes the narrow-character path to DeleteFileA and returns its result unchanged: nonzero on
    /// success, zero on failure.
    /// </summary>
    internal static int DeleteFile(sbyte* lpFileName)
    {
        return DeleteFileA(lpFileName);
    }

    /// <summary>
    /// Fills the 256 four-byte slots at the start of the object. Each entry starts from its index
    /// and goes through eight steps that shift right by one and XOR in the constant when the bit
    /// shifted out was 1; entry 0 stays 0. The table must be built before either Crc32 overload
    /// reads it.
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
    /// Starts from 0 at byte 1024. For each byte it looks up the table entry indexed by the low 8
    /// bits of the running value XORed with the data byte, XORs that with the value shifted right
    /// by 8, and then XORs in a second constant. The value lives in the object, so calls on one
    /// CCrypt share it, and an empty input returns 0.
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
    /// Same per-byte step as the other Crc32, but it continues from *crc and leaves byte 1024
    /// alone, so data can be fed in pieces. Starting *crc at 0 and feeding A then B gives the same
    /// value the other overload returns for A followed by B.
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
    /// Adds each byte as an unsigned value to the running total at byte 1024, wrapping modulo 2^32;
    /// bytes 1, 2 and 255 give 258. Byte order does not affect the result, and an empty input gives
    /// 0.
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
    /// XORs each data byte in place with the key byte at the same position modulo the key length;
    /// with a 3-byte key the index runs 0, 1, 2, 0, 1 and so on. Applying it twice with the same
    /// key restores the input.
    /// </summary>
    internal static void XorCrypt(CCrypt* self, sbyte* data, uint len, sbyte* xor, uint xor_len)
    {
        uint i;
        uint keyIndex;
        i = 0U;
        keyIndex = 0U;
        if (0U < len)
        {
            do
            {
                if (keyIndex >= xor_len)
                {
                    keyIndex = 0U;
                }
                data[i] = (sbyte)(xor[keyIndex] ^ data[i]);
                i = i + 1U;
                keyIndex = keyIndex + 1U;
            }
            while (i < len);
        }
    }

    /// <summary>
    /// Undoes a position-dependent offset and then the repeating key. Byte i has (i + 5) * i * 5
    /// subtracted, wrapping to 8 bits, before the XOR: for i = 2 the offset is 70, and for i = 0 it
    /// is 0, so the first byte is only XORed.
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
                // The decoded byte is stored only if it is printable ASCII (32 to 126) or lies in
                // -64 to -1, which is unsigned 192 to 255, because adding 64 then lands in 0 to
                // 63. Any other result leaves the input byte unchanged.
                if ((decoded >= 32 && decoded <= 126) || (byte)(decoded + 64) <= 63)
                {
                    *current = decoded;
                }
                i = i + 1U;
                current = current + 1;
                keyIndex = keyIndex + 1U;
            }
            while (i < len);
        }
    }

    /// <summary>
    /// The stored value begins with its string key, so destroying it means destroying that string
    /// in place.
    /// </summary>
    internal static void DestroyStringTreeValue(std.StringTreeValue* self)
    {
        StringDtor((std.basic_string*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidTime(CDialogMngr* self, int time)
    {
        return (uint)time <= 1000000U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCompareOperator(CDialogMngr* self, DR_TYPE type, sbyte ch)
    {
        if (type == DR_TYPE.STATUS_DR || type == DR_TYPE.MESSAGE_DR)
        {
            return false;
        }
        return ch == 62 || ch == 60 || ch == 61;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAssignOperator(CDialogMngr* self, DR_TYPE type, sbyte ch)
    {
        if (type == DR_TYPE.STATUS_DR || type == DR_TYPE.MESSAGE_DR)
        {
            return false;
        }
        return ch == 43 || ch == 45 || ch == 42 || ch == 47 || ch == 61;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidWho(CDialogMngr* self, DR_TYPE type, sbyte who)
    {
        if (type == DR_TYPE.STATUS_DR || type == DR_TYPE.MESSAGE_DR)
        {
            return false;
        }
        if (type == DR_TYPE.NPC_DR || type == DR_TYPE.SELECT_DR)
        {
            return who == 112;
        }
        return who == 112 || who == 110;
    }

    /// <summary>
    /// The element count is kept at byte 8 of the tree, next to the head-node pointer at byte 4.
    /// </summary>
    internal static uint StringTreeSize(std.StringTree* self)
    {
        return *(uint*)((byte*)self + 8);
    }

    /// <summary>
    /// Clears the first, last and end pointers at bytes 4, 8 and 12. Byte 0 is not touched, and the
    /// Buy helpers pass the vector's own address as its allocator.
    /// </summary>
    internal static std.DemandResultVector* DemandResultVectorCtor(std.DemandResultVector* self)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Same three-pointer reset as DemandResultVectorCtor.
    /// </summary>
    internal static std.AnswerVector* AnswerVectorCtor(std.AnswerVector* self)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Same three-pointer reset as DemandResultVectorCtor.
    /// </summary>
    internal static std.DialogVector* DialogVectorCtor(std.DialogVector* self)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Same three-pointer reset as DemandResultVectorCtor.
    /// </summary>
    internal static std.MsgPtrVector* MsgPtrVectorCtor(std.MsgPtrVector* self)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Builds the end iterator: the owner is the tree itself and the position is the head node
    /// pointer stored at byte 4.
    /// </summary>
    internal static std.DialogPackMapTree.iterator* DialogPackMapEnd(std.DialogPackMapTree* self, std.DialogPackMapTree.iterator* result)
    {
        *(void**)((byte*)result + 4) = *(void**)((byte*)self + 4);
        *(std.DialogPackMapTree**)result = self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DialogPackMapIteratorEquals(std.DialogPackMapTree.const_iterator* self, std.DialogPackMapTree.const_iterator* _Right)
    {
        void* owner = *(void**)self;
        if (owner == null || owner != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((byte*)self + 4) == *(void**)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DialogPackMapIteratorNotEquals(std.DialogPackMapTree.const_iterator* self, std.DialogPackMapTree.const_iterator* _Right)
    {
        void* owner = *(void**)self;
        if (owner == null || owner != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((byte*)self + 4) != *(void**)((byte*)_Right + 4);
    }

    /// <summary>
    /// Stores the key in the first word and the DialogPack pointer in the second.
    /// </summary>
    internal static std.DialogPackPair* DialogPackPairCtor(std.DialogPackPair* self, uint* _Val1, DialogPack** _Val2)
    {
        *(uint*)self = *_Val1;
        *(DialogPack**)((byte*)self + 4) = *_Val2;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Less(std.StringLess* self, std.basic_string* _Left, std.basic_string* _Right)
    {
        return StringLess(_Left, _Right);
    }

    /// <summary>
    /// The key string starts 12 bytes into a node, after the three link words at 0, 4 and 8.
    /// </summary>
    internal static std.basic_string* StringTreeNodeKey(std.StringTreeNodes._Node* _Pnode)
    {
        return (std.basic_string*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Allocates the head node and makes it the empty state. Flag byte 45 set to 1 marks it as the
    /// head, and its links at 0, 4 and 8 all point back to itself, so the root and rightmost links
    /// read by StringTreeRoot and StringTreeRightmost start as the head; the count at byte 8 starts
    /// at 0.
    /// </summary>
    internal static std.StringTree* StringTreeCtor(std.StringTree* self, std.StringLess* _Parg, std.StringTreeAllocator* _Al)
    {
        std.StringTreeNodes._Node* Node;
        Node = StringTreeBuyNode(self);
        *(std.StringTreeNodes._Node**)((byte*)self + 4) = Node;
        *((sbyte*)Node + 45) = 1;
        *(std.StringTreeNodes._Node**)((byte*)Node + 4) = Node;
        *(std.StringTreeNodes._Node**)Node = Node;
        *(std.StringTreeNodes._Node**)((byte*)Node + 8) = Node;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Finds the node with StringTreeLowerBoundNode and builds an iterator whose owner is this tree
    /// and whose position is that node; result is filled in place and also returned.
    /// </summary>
    internal static std.StringTree.iterator* StringTreeLowerBound(std.StringTree* self, std.StringTree.iterator* result, std.basic_string* _Keyval)
    {
        std.StringTreeNodes._Node* Node = StringTreeLowerBoundNode(self, _Keyval);
        *(void**)result = null;
        *(std.StringTreeNodes._Node**)((byte*)result + 4) = Node;
        if (self == null)
        {
            _invalid_parameter_noinfo();
        }
        *(std.StringTree**)result = self;
        return result;
    }

    /// <summary>
    /// For each node down the left chain (link at byte 0), first recurses into the right child
    /// (link at byte 8), then destroys the string at byte 12 and frees the node. It stops at any
    /// node whose byte 45 is nonzero, so passing the head erases nothing and never frees it.
    /// Recursion depth follows right links only.
    /// </summary>
    internal static void StringTreeEraseSubtree(std.StringTree* self, std.StringTreeNodes._Node* _Rootnode)
    {
        std.StringTreeNodes._Node* _Left;
        _Left = _Rootnode;
        if (*((sbyte*)_Rootnode + 45) == 0)
        {
            do
            {
                StringTreeEraseSubtree(self, *(std.StringTreeNodes._Node**)((byte*)_Left + 8));
                // The left link is read before the node is freed, because it cannot be read
                // afterwards.
                _Left = *(std.StringTreeNodes._Node**)_Left;
                std.StringTreeValue* value = (std.StringTreeValue*)((byte*)_Rootnode + 12);
                StringDtor((std.basic_string*)value);
                delete((void*)_Rootnode);
                _Rootnode = _Left;
            }
            while (*((sbyte*)_Left + 45) == 0);
        }
    }

    /// <summary>
    /// Rightmost is kept in the head node's link at byte 8; this returns the address of that link
    /// so callers can update it in place.
    /// </summary>
    internal static std.StringTreeNodes._Node** StringTreeRightmost(std.StringTree* self)
    {
        return (std.StringTreeNodes._Node**)(*(byte**)((byte*)self + 4) + 8);
    }

    /// <summary>
    /// The root is the head node's link at byte 4; its address is returned so it can be updated in
    /// place.
    /// </summary>
    internal static std.StringTreeNodes._Node** StringTreeRoot(std.StringTree* self)
    {
        return (std.StringTreeNodes._Node**)(*(byte**)((byte*)self + 4) + 4);
    }

    internal static std.basic_string* StringTreeValueKey(std.StringTreeValue* _Val)
    {
        return (std.basic_string*)_Val;
    }

    internal static std.StringTreeAllocator* StringTreeAllocatorCtor(std.StringTreeAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Capacity is (end - first) divided by 44 bytes per CDemandResult, so 440 bytes give 10. A
    /// null first means nothing was bought and gives 0.
    /// </summary>
    internal static uint DemandResultVectorCapacity(std.DemandResultVector* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 12) - (int)first) / 44);
    }

    /// <summary>
    /// Size uses the last pointer at byte 8 instead of end, with the same 44-byte divisor.
    /// </summary>
    internal static uint DemandResultVectorSize(std.DemandResultVector* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 8) - (int)first) / 44);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DemandResultVectorBuy(std.DemandResultVector* self, uint _Capacity)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        if (_Capacity == 0U)
        {
            return false;
        }
        // 97612893 times 44 is 4294967292, the largest such product below 2^32, so the byte size
        // computed below cannot wrap; larger requests go to DemandResultVectorLengthError.
        if (97612893U < _Capacity)
        {
            DemandResultVectorLengthError();
        }
        // The vector's own address serves as its allocator. last starts equal to first, so the
        // vector is empty with room for _Capacity records.
        CDemandResult* buffer = DemandResultAllocatorAllocate((std.DemandResultAllocator*)self, _Capacity);
        *(CDemandResult**)((byte*)self + 4) = buffer;
        *(CDemandResult**)((byte*)self + 8) = buffer;
        *(CDemandResult**)((byte*)self + 12) = (CDemandResult*)((byte*)buffer + _Capacity * 44U);
        return true;
    }

    /// <summary>
    /// The value and allocator constructors in this file hold no state and just return self.
    /// </summary>
    internal static std.DemandResultVectorVal* DemandResultVectorValCtor(std.DemandResultVectorVal* self, std.DemandResultAllocator* _Al)
    {
        return self;
    }

    internal static std.DemandResultAllocator* DemandResultAllocatorCtor(std.DemandResultAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Same capacity rule as DemandResultVectorCapacity, with 40-byte CAnswer records.
    /// </summary>
    internal static uint AnswerVectorCapacity(std.AnswerVector* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 12) - (int)first) / 40);
    }

    /// <summary>
    /// Same size rule with 40-byte records.
    /// </summary>
    internal static uint AnswerVectorSize(std.AnswerVector* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 8) - (int)first) / 40);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AnswerVectorBuy(std.AnswerVector* self, uint _Capacity)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        if (_Capacity == 0U)
        {
            return false;
        }
        // 107374182 times 40 is 4294967280, which keeps the end-pointer computation within 32
        // bits.
        if (107374182U < _Capacity)
        {
            AnswerVectorLengthError();
        }
        CAnswer* buffer = AnswerAllocatorAllocate((std.AnswerAllocator*)self, _Capacity);
        *(CAnswer**)((byte*)self + 4) = buffer;
        *(CAnswer**)((byte*)self + 8) = buffer;
        *(CAnswer**)((byte*)self + 12) = (CAnswer*)((byte*)buffer + _Capacity * 40U);
        return true;
    }

    internal static std.AnswerVectorVal* AnswerVectorValCtor(std.AnswerVectorVal* self, std.AnswerAllocator* _Al)
    {
        return self;
    }

    internal static std.AnswerAllocator* AnswerAllocatorCtor(std.AnswerAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Same capacity rule with 56-byte CDialog records.
    /// </summary>
    internal static uint DialogVectorCapacity(std.DialogVector* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 12) - (int)first) / 56);
    }

    /// <summary>
    /// Same size rule with 56-byte records.
    /// </summary>
    internal static uint DialogVectorSize(std.DialogVector* self)
    {
        uint first;
        first = *(uint*)((byte*)self + 4);
        return first == 0U ? 0U : (uint)((*(int*)((byte*)self + 8) - (int)first) / 56);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DialogVectorBuy(std.DialogVector* self, uint _Capacity)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        if (_Capacity == 0U)
        {
            return false;
        }
        // 76695844 times 56 is 4294967264, the same 32-bit bound.
        if (76695844U < _Capacity)
        {
            DialogVectorLengthError();
        }
        CDialog* buffer = DialogAllocatorAllocate((std.DialogAllocator*)self, _Capacity);
        *(CDialog**)((byte*)self + 4) = buffer;
        *(CDialog**)((byte*)self + 8) = buffer;
        *(CDialog**)((byte*)self + 12) = (CDialog*)((byte*)buffer + _Capacity * 56U);
        return true;
    }

    internal static std.DialogVectorVal* DialogVectorValCtor(std.DialogVectorVal* self, std.DialogAllocator* _Al)
    {
        return self;
    }

    internal static std.DialogAllocator* DialogAllocatorCtor(std.DialogAllocator* self)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MsgPtrVectorBuy(std.MsgPtrVector* self, uint _Capacity)
    {
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        *(uint*)((byte*)self + 12) = 0;
        if (_Capacity == 0U)
        {
            return false;
        }
        // 1073741823 pointers of 4 bytes span 4294967292 bytes, the same bound for the pointer
        // vector.
        if (1073741823U < _Capacity)
        {
            MsgPtrVectorLengthError();
        }
        CFOMsg** buffer = MsgPtrAllocatorAllocate((std.MsgPtrAllocator*)self, _Capacity);
        *(CFOMsg***)((byte*)self + 4) = buffer;
        *(CFOMsg***)((byte*)self + 8) = buffer;
        *(CFOMsg***)((byte*)self + 12) = (CFOMsg**)((byte*)buffer + _Capacity * 4U);
        return true;
    }

    internal static std.MsgPtrVectorVal* MsgPtrVectorValCtor(std.MsgPtrVectorVal* self, std.MsgPtrAllocator* _Al)
    {
        return self;
    }

    internal static std.MsgPtrAllocator* MsgPtrAllocatorCtor(std.MsgPtrAllocator* self)
    {
        return self;
    }
}
