/*
 * Provides in-place edits on zero-terminated byte strings, a line scanner over the shared
 * Buffer/BufferLen text that finds "name=" entries, readers for fields at fixed byte offsets of
 * CFOMsg and CLangPack, and helpers over objects holding 4-byte elements. Those helpers all read
 * one layout: the word at +4 is the first element, +8 is one past the last, and +12 is the end of
 * storage, with all three zero when nothing is allocated. Iterators built here are two words, the
 * owning container then the element pointer. Range and container checks report through
 * _invalid_parameter_noinfo. The overloads that take tag arguments do the same work as the
 * untagged ones, because the tags carry no data.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

namespace DialogEditor;

internal partial class Module1
{
    /// <summary>
    /// Removes every byte equal to ch from the string in place, shifting the rest left; an empty
    /// string is left untouched.
    /// </summary>
    internal static unsafe void EraseChars(sbyte* str, sbyte ch)
    {
        if (*str != 0)
        {
            do
            {
                // On a match str is not advanced, so the byte shifted into this slot is tested
                // next; this is how runs are fully removed, e.g. erasing 'a' from "aab" gives "b".
                if (*str == ch)
                {
                    // The shift copies the terminator as well, so the string ends up one byte
                    // shorter and stays terminated.
                    for (sbyte* i = str; *i != 0; i = (i + 1))
                    {
                        *i = i[1];
                    }
                }
                else
                {
                    str = str + 1;
                }
            }
            while (*str != 0);
        }
    }

    /// <summary>
    /// Overwrites each byte equal to from with to, without changing the string's length.
    /// </summary>
    internal static unsafe void ReplaceChars(sbyte* str, sbyte from, sbyte to)
    {
        if (*str != 0)
        {
            do
            {
                if (*str == from)
                {
                    *str = to;
                }
                str = (str + 1);
            }
            while (*str != 0);
        }
    }

    /// <summary>
    /// Collapses each two-byte sequence from1,from2 into the single byte to, shortening the string
    /// by one per match. For example, with from1 and from2 both 'a' and to 'Z', "aaab" becomes
    /// "Zab".
    /// </summary>
    internal static unsafe void ReplaceChars(sbyte* str, sbyte from1, sbyte from2, sbyte to)
    {
        if (*str != 0)
        {
            do
            {
                sbyte* j = (str + 1);
                sbyte c = *j;
                // The last byte before the terminator cannot start a pair, so the scan stops
                // there.
                if (c == 0)
                {
                    break;
                }
                if (*str == from1 && c == from2)
                {
                    // The left shift drops from1 and pulls from2 into this slot, and the following
                    // line then overwrites it with to.
                    for (sbyte* i = str; *i != 0; i = (i + 1))
                    {
                        *i = i[1];
                    }
                    *str = to;
                }
                // j was taken before the shift, so it now points just past the written byte; the
                // new byte is never re-read as the start of another pair.
                str = j;
            }
            while (*str != 0);
        }
    }

    /// <summary>
    /// Returns the shared text buffer that GotoEol and GotoKey scan, bounded by BufferLen.
    /// </summary>
    internal static unsafe sbyte* GetBuffer()
    {
        return Buffer;
    }

    /// <summary>
    /// Advances *iter until it rests on the next byte 10 (line feed) or reaches BufferLen; if it
    /// already sits on a line feed, it does not move.
    /// </summary>
    internal static unsafe void GotoEol(uint* iter)
    {
        if (*iter < BufferLen)
        {
            do
            {
                uint pos = *iter;
                if (*(sbyte*)(pos + (nint)Buffer) == 10)
                {
                    break;
                }
                *iter = pos + 1;
            }
            while (*iter < BufferLen);
        }
    }

    /// <summary>
    /// Searches from *iter, line by line, for a line that begins with key_name followed at once by
    /// '='. On success it leaves *iter just past the '=' and returns true. It returns false at the
    /// next line starting with '[' or at BufferLen. *iter must start at a line start, because only
    /// the first byte of each line is compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GotoKey(sbyte* key_name, uint* iter)
    {
        while (*iter < BufferLen)
        {
            uint pos = *iter;
            sbyte ch = *(sbyte*)(pos + (nint)Buffer);
            // Byte 91 is '['. A line starting with it ends the search, which keeps lookups inside
            // the current bracketed block.
            if (ch == 91)
            {
                return false;
            }
            // No whitespace is skipped, so a line with leading spaces never matches.
            if (ch == *key_name)
            {
                uint keyPos = pos + 1;
                *iter = keyPos;
                bool matched = true;
                // Compares the remaining name bytes one by one while *iter follows the match, so a
                // mismatch leaves *iter inside the line for the skip below.
                for (sbyte* ptr = key_name + 1; *ptr != 0; ptr++)
                {
                    // The buffer ran out in the middle of the name, so there is no complete entry.
                    if (keyPos >= BufferLen)
                    {
                        return false;
                    }
                    if (*ptr != *(sbyte*)(keyPos + (nint)Buffer))
                    {
                        matched = false;
                        break;
                    }
                    keyPos++;
                    *iter = keyPos;
                }
                // 0x3d is '='. Requiring it right after the name stops prefixes from matching: key
                // "Lan" fails on the line "Lang=x" because byte 3 is 'g'. With "Lang=x", key
                // "Lang" sets *iter to 5.
                if (matched && *(sbyte*)(keyPos + (nint)Buffer) == 0x3d)
                {
                    *iter = keyPos + 1;
                    return true;
                }
            }
            // Skips to the line feed in the same way as GotoEol; the increment after this loop
            // then steps past it to the next line's first byte.
            if (*iter < BufferLen)
            {
                do
                {
                    pos = *iter;
                    if (*(sbyte*)(pos + (nint)Buffer) == 10)
                    {
                        break;
                    }
                    *iter = pos + 1;
                }
                while (*iter < BufferLen);
            }
            (*iter)++;
        }
        // Reached when BufferLen is passed without a match or a '[' line.
        return false;
    }

    /// <summary>
    /// Forwards to the three-argument overload with a leading 0 and the same key and default.
    /// </summary>
    internal static unsafe int GetInt(sbyte* key_name, int def_val)
    {
        return GetInt(0, key_name, def_val);
    }

    /// <summary>
    /// Forwards to the four-argument overload with a leading 0; the result and ret_buf come from
    /// that overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetStr(sbyte* key_name, sbyte* def_val, sbyte* ret_buf)
    {
        return GetStr(0, key_name, def_val, ret_buf);
    }

    /// <summary>
    /// Converts the string object to its character pointer with StringCStr and hands it to the
    /// pointer-taking overload.
    /// </summary>
    internal static unsafe void AddStr(CFOMsg* c, uint num, basic_string* str)
    {
        AddStr(c, num, StringCStr(str));
    }

    /// <summary>
    /// Reads the int at byte offset 12 and returns one less than it; a stored 0 wraps to 0xFFFFFFFF
    /// in the uint result.
    /// </summary>
    internal static unsafe uint GetSize(CFOMsg* c)
    {
        return ((uint)(*(int*)((nint)c + 12) - 1));
    }

    /// <summary>
    /// Returns the int at offset 0, reinterpreted as uint.
    /// </summary>
    internal static unsafe uint GetId(CFOMsg* c)
    {
        return (uint)(*(int*)c);
    }

    /// <summary>
    /// Returns the address of the embedded map at offset 4, not a copy, so changes through it alter
    /// the object itself.
    /// </summary>
    internal static unsafe MsgMap* GetMap(CFOMsg* c)
    {
        return (MsgMap*)((nint)c + 4);
    }

    /// <summary>
    /// Returns the int at offset 0 as uint.
    /// </summary>
    internal static unsafe uint GetLangName(CLangPack* c)
    {
        return ((uint)(*(int*)c));
    }

    /// <summary>
    /// Returns the characters of the string object embedded at offset 4.
    /// </summary>
    internal static unsafe sbyte* GetLangPath(CLangPack* c)
    {
        return StringCStr((std.basic_string*)((nint)c + 4));
    }

    /// <summary>
    /// Fills the two-word iterator at d with c and the first node whose key is not less than
    /// *_Keyval, as found by MsgMapLowerBoundNode, and returns d.
    /// </summary>
    internal static unsafe std.MsgMapTree.iterator* LowerBound(std.MsgMapTree* c, std.MsgMapTree.iterator* d, uint* _Keyval)
    {
        MsgMapNodes._Node* node = MsgMapLowerBoundNode(c, _Keyval);
        *(int*)d = 0;
        *(int*)((nint)d + 4) = (int)node;
        // The container word stays zero until this null check is passed.
        if (c == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)d = (int)c;
        return d;
    }

    /// <summary>
    /// Clears the first, last and end words; the word at offset 0 is not written.
    /// </summary>
    internal static unsafe std.mh* UintVectorCtor(std.mh* c)
    {
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        *(int*)((nint)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Passes the storage to delete when it is set, then zeroes the three words so that a later
    /// size reads 0.
    /// </summary>
    internal static unsafe void UintVectorDtor(std.mh* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        *(int*)((nint)c + 12) = 0;
    }

    /// <summary>
    /// Counts elements as (last − first) / 4; for example, first 0x1000 and last 0x100C give 3.
    /// Unallocated storage gives 0.
    /// </summary>
    internal static unsafe uint UintVectorSize(std.mh* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if (first == 0)
        {
            return 0;
        }
        return (uint)((*(int*)((nint)c + 8) - (int)first) >> 2);
    }

    /// <summary>
    /// Returns the address of element _Pos; a zero first pointer or a _Pos at or past the size is
    /// reported as an invalid parameter.
    /// </summary>
    internal static unsafe uint* UintVectorAt(std.mh* c, uint _Pos)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if ((first == 0) || ((uint)((*(int*)((nint)c + 8) - (int)first) >> 2) <= _Pos))
        {
            _invalid_parameter_noinfo();
        }
        return (uint*)((_Pos * 4) + *(int*)((nint)c + 4));
    }

    /// <summary>
    /// Moves last back one 4-byte slot when the object holds at least one element; on an empty
    /// object it does nothing.
    /// </summary>
    internal static unsafe void UintVectorPopBack(std.mh* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if ((first != 0) && ((*(int*)((nint)c + 8) - (int)first) >> 2 != 0))
        {
            *(int*)((nint)c + 8) = (*(int*)((nint)c + 8) + -4);
        }
    }

    /// <summary>
    /// Same clearing as UintVectorCtor: the words at +4, +8 and +12 become zero.
    /// </summary>
    internal static unsafe std.mi* StrVectorCtor(std.mi* c)
    {
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        *(int*)((nint)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Frees only the pointer array; the strings the elements point to are not passed to delete
    /// here.
    /// </summary>
    internal static unsafe void StrVectorDtor(std.mi* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        *(int*)((nint)c + 12) = 0;
    }

    /// <summary>
    /// Element count, computed as (last − first) &gt;&gt; 2, or 0 when nothing is allocated.
    /// </summary>
    internal static unsafe uint StrVectorSize(std.mi* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if (first == 0)
        {
            return 0;
        }
        return (uint)((*(int*)((nint)c + 8) - (int)first) >> 2);
    }

    /// <summary>
    /// True when there is no storage or when first equals last.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StrVectorEmpty(std.mi* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        return (((first == 0) || ((*(int*)((nint)c + 8) - (int)first) >> 2 == 0)));
    }

    /// <summary>
    /// Same bounds rule as UintVectorAt; returns the address of the slot that holds the pointer.
    /// </summary>
    internal static unsafe sbyte** StrVectorAt(std.mi* c, uint _Pos)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if ((first == 0) || ((uint)((*(int*)((nint)c + 8) - (int)first) >> 2) <= _Pos))
        {
            _invalid_parameter_noinfo();
        }
        return (sbyte**)((*(int*)((nint)c + 4) + (_Pos * 4)));
    }

    /// <summary>
    /// Drops the last pointer slot without touching the string it points to.
    /// </summary>
    internal static unsafe void StrVectorPopBack(std.mi* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if ((first != 0) && ((*(int*)((nint)c + 8) - (int)first) >> 2 != 0))
        {
            *(int*)((nint)c + 8) = (*(int*)((nint)c + 8) + -4);
        }
    }

    /// <summary>
    /// The allocator keeps no state, so construction simply returns c.
    /// </summary>
    internal static unsafe std.mj* UintAllocatorCtor(std.mj* c)
    {
        return c;
    }

    /// <summary>
    /// The copy form ignores d for the same reason.
    /// </summary>
    [SpecialName]
    internal static unsafe std.mj* UintAllocatorCtor(std.mj* c, std.mj* d)
    {
        return c;
    }

    /// <summary>
    /// Slots allocated, computed as (end − first) &gt;&gt; 2, which may exceed the size.
    /// </summary>
    internal static unsafe uint UintVectorCapacity(std.mh* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if (first == 0)
        {
            return 0;
        }
        return (uint)((*(int*)((nint)c + 12) - (int)first) >> 2);
    }

    /// <summary>
    /// Builds an iterator at d from c and the last pointer; first greater than last is reported
    /// before the container word is set.
    /// </summary>
    internal static unsafe std.mf* UintVectorEnd(std.mh* c, std.mf* d)
    {
        uint* last = (uint*)(*(int*)((nint)c + 8));
        *(int*)d = 0;
        if ((uint)(*(int*)((nint)c + 4)) > (nuint)last)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)d = (int)c;
        *(int*)((nint)d + 4) = (int)last;
        return d;
    }

    /// <summary>
    /// True when there is no storage or when the size is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UintVectorEmpty(std.mh* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        return (((first == 0) || ((*(int*)((nint)c + 8) - (int)first) >> 2 == 0)));
    }

    /// <summary>
    /// Resets the object and allocates room for _Capacity elements while leaving it empty. It
    /// returns false for a zero request, and true after an allocation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UintVectorBuy(std.mh* c, uint _Capacity)
    {
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        *(int*)((nint)c + 12) = 0;
        // For a zero request no allocation happens and all three words stay zero.
        if (_Capacity == 0)
        {
            return false;
        }
        // 1073741823 is the largest count whose byte size fits in 32 bits: 1073741823 × 4 =
        // 4294967292. Larger requests go to UintVectorLengthError before any allocation.
        if (1073741823 < _Capacity)
        {
            UintVectorLengthError();
        }
        // After this, first and last are the new block and end is first + _Capacity × 4; for
        // example, a capacity of 3 at P gives end P + 12.
        uint* first = UintAllocatorAllocate((std.mj*)c, _Capacity);
        *(int*)((nint)c + 4) = (int)first;
        *(int*)((nint)c + 8) = (int)first;
        *(int*)((nint)c + 12) = (int)(_Capacity * 4 + (nint)first);
        return true;
    }

    /// <summary>
    /// Has an empty body, so destroying a range of uint elements changes nothing; memory is
    /// released through Tidy, Dtor or UintAllocatorDeallocate.
    /// </summary>
    internal static unsafe void UintVectorDestroy(std.mh* c, uint* _First, uint* _Last)
    {
    }

    /// <summary>
    /// Has the same effect as UintVectorDtor: it frees the storage if present and zeroes first,
    /// last and end.
    /// </summary>
    internal static unsafe void UintVectorTidy(std.mh* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        *(int*)((nint)c + 12) = 0;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive slots starting at _Ptr. When _Count is 0 nothing is
    /// written.
    /// </summary>
    internal static unsafe uint* UintVectorFill(std.mh* c, uint* _Ptr, uint _Count, uint* _Val)
    {
        uint* dest;
        uint remaining = (_Count);
        dest = (_Ptr);
        if (0 < _Count)
        {
            do
            {
                *(int*)dest = *(int*)_Val;
                remaining = (uint)(remaining - 1);
                dest = (dest + 1);
            }
            while (remaining > 0);
        }
        // Returns one past the last slot written, e.g. _Ptr + 12 bytes for a count of 3, and _Ptr
        // itself for 0.
        return (uint*)(_Count * 4 + (nint)_Ptr);
    }

    /// <summary>
    /// Does no work and returns c unchanged.
    /// </summary>
    internal static unsafe ms* UintVectorValCtor(std.ms* c, std.mj* _Al)
    {
        return c;
    }

    /// <summary>
    /// Allocated slot count, (end − first) &gt;&gt; 2.
    /// </summary>
    internal static unsafe uint StrVectorCapacity(std.mi* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if (first == 0)
        {
            return 0;
        }
        return (uint)((*(int*)((nint)c + 12) - (int)first) >> 2);
    }

    /// <summary>
    /// Same as UintVectorEnd, for pointer elements.
    /// </summary>
    internal static unsafe std.mg* StrVectorEnd(std.mi* c, std.mg* d)
    {
        sbyte** last = (sbyte**)(*(int*)((nint)c + 8));
        *(int*)d = 0;
        if ((uint)(*(int*)((nint)c + 4)) > (nuint)last)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)d = (int)c;
        *(int*)((nint)d + 4) = (int)last;
        return d;
    }

    /// <summary>
    /// Same flow as UintVectorBuy: zero means no allocation and false, a request over 1073741823
    /// goes to StrVectorLengthError, and otherwise first = last and end = first + 4 × _Capacity.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StrVectorBuy(std.mi* c, uint _Capacity)
    {
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        *(int*)((nint)c + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        if (1073741823 < _Capacity)
        {
            StrVectorLengthError();
        }
        sbyte** first = StrAllocatorAllocate((std.mo*)c, _Capacity);
        *(int*)((nint)c + 4) = (int)first;
        *(int*)((nint)c + 8) = (int)first;
        *(int*)((nint)c + 12) = (int)(_Capacity * 4 + (nint)first);
        return true;
    }

    /// <summary>
    /// Empty body; the strings behind the pointers are not released.
    /// </summary>
    internal static unsafe void StrVectorDestroy(std.mi* c, sbyte** _First, sbyte** _Last)
    {
    }

    /// <summary>
    /// Frees the pointer array when set and zeroes all three words.
    /// </summary>
    internal static unsafe void StrVectorTidy(std.mi* c)
    {
        uint first = (uint)(*(int*)((nint)c + 4));
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        *(int*)((nint)c + 12) = 0;
    }

    /// <summary>
    /// Stores the same pointer *_Val into _Count slots, so every slot then refers to one shared
    /// string; it returns _Ptr + 4 × _Count.
    /// </summary>
    internal static unsafe sbyte** StrVectorFill(std.mi* c, sbyte** _Ptr, uint _Count, sbyte** _Val)
    {
        sbyte** dest;
        uint remaining = (_Count);
        dest = (_Ptr);
        if (0 < _Count)
        {
            do
            {
                *(int*)dest = *(int*)_Val;
                remaining = (uint)(remaining - 1);
                dest = (sbyte**)((nint)dest + 4);
            }
            while (remaining > 0);
        }
        return (sbyte**)(_Count * 4 + (nint)_Ptr);
    }

    /// <summary>
    /// Returns c without writing to it.
    /// </summary>
    internal static unsafe std.mt* StrVectorValCtor(std.mt* c, std.mo* _Al)
    {
        return c;
    }

    /// <summary>
    /// Stateless allocator; returns c.
    /// </summary>
    internal static unsafe std.mo* StrAllocatorCtor(std.mo* c)
    {
        return c;
    }

    /// <summary>
    /// The copy form also returns c and ignores d.
    /// </summary>
    [SpecialName]
    internal static unsafe std.mo* StrAllocatorCtor(std.mo* c, std.mo* d)
    {
        return c;
    }

    /// <summary>
    /// _Count is ignored; the whole block goes to delete.
    /// </summary>
    internal static unsafe void UintAllocatorDeallocate(std.mj* c, uint* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Works the same as the non-const LowerBound, filling a const iterator instead.
    /// </summary>
    internal static unsafe std.MsgMapTree.const_iterator* LowerBound(std.MsgMapTree* c, std.MsgMapTree.const_iterator* d, uint* _Keyval)
    {
        MsgMapNodes._Node* node = MsgMapLowerBoundNode(c, _Keyval);
        *(int*)d = 0;
        *(int*)((nint)d + 4) = (int)node;
        if (c == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)d = (int)c;
        return d;
    }

    /// <summary>
    /// Fills d with c and the first node whose key is greater than *_Keyval. Paired with LowerBound
    /// on the same key, this brackets every entry with that key.
    /// </summary>
    internal static unsafe std.MsgMapTree.const_iterator* UpperBound(std.MsgMapTree* c, std.MsgMapTree.const_iterator* d, uint* _Keyval)
    {
        MsgMapNodes._Node* node = MsgMapUpperBoundNode(c, _Keyval);
        *(int*)d = 0;
        *(int*)((nint)d + 4) = (int)node;
        if (c == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)d = (int)c;
        return d;
    }

    /// <summary>
    /// Builds an iterator from c and the first pointer, with the same ordering check as
    /// UintVectorEnd.
    /// </summary>
    internal static unsafe std.mf* UintVectorBegin(std.mh* c, std.mf* d)
    {
        uint* first = (uint*)(*(int*)((nint)c + 4));
        *(int*)d = 0;
        if ((nuint)first > ((uint)(*(int*)((nint)c + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)d = (int)c;
        *(int*)((nint)d + 4) = (int)first;
        return d;
    }

    /// <summary>
    /// Returns the same limit that UintVectorBuy enforces.
    /// </summary>
    internal static unsafe uint UintVectorMaxSize(std.mh* c)
    {
        return 1073741823;
    }

    /// <summary>
    /// Builds a begin iterator for pointer elements from c and the first slot.
    /// </summary>
    internal static unsafe std.mg* StrVectorBegin(std.mi* c, std.mg* d)
    {
        sbyte** first = (sbyte**)(*(int*)((nint)c + 4));
        *(int*)d = 0;
        if ((nuint)first > ((uint)(*(int*)((nint)c + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)d = (int)c;
        *(int*)((nint)d + 4) = (int)first;
        return d;
    }

    /// <summary>
    /// Matches the limit checked in StrVectorBuy.
    /// </summary>
    internal static unsafe uint StrVectorMaxSize(std.mi* c)
    {
        return 1073741823;
    }

    /// <summary>
    /// Releases the whole pointer block; _Count is not used.
    /// </summary>
    internal static unsafe void StrAllocatorDeallocate(std.mo* c, sbyte** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Builds an iterator from its container and _Ptr. _Ptr may range from the first element
    /// through one past the last, so an end position is accepted.
    /// </summary>
    internal static unsafe std.mf* UintIteratorCtor(std.mf* c, uint* _Ptr, _Container_base* _Pvector)
    {
        *(int*)c = 0;
        // A null container, or a pointer below first or above last, is reported before the
        // container word is stored.
        if (_Pvector == null || (((uint)(*(int*)((nint)_Pvector + 4)) > (nuint)_Ptr || ((uint)(*(int*)((nint)_Pvector + 8)) < (nuint)_Ptr))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)c = (int)_Pvector;
        *(int*)((nint)c + 4) = (int)_Ptr;
        return c;
    }

    /// <summary>
    /// Returns the element distance from _Right to this iterator. Both iterators must name the same
    /// non-null container.
    /// </summary>
    internal static unsafe int UintIteratorDiff(std.mf* c, std.mu* _Right)
    {
        uint container = (uint)(*(int*)c);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        // Arithmetic shift of the byte difference: 0x1010 − 0x1004 = 12 gives 3, and the result is
        // negative when this iterator lies before _Right.
        return ((*(int*)((nint)c + 4) - *(int*)((nint)_Right + 4)) >> 2);
    }

    /// <summary>
    /// Same range check as UintIteratorCtor, for slots holding string pointers.
    /// </summary>
    internal static unsafe std.mg* StrIteratorCtor(std.mg* c, sbyte** _Ptr, _Container_base* _Pvector)
    {
        *(int*)c = 0;
        if (_Pvector == null || (((uint)(*(int*)((nint)_Pvector + 4)) > (nuint)_Ptr || ((uint)(*(int*)((nint)_Pvector + 8)) < (nuint)_Ptr))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)c = (int)_Pvector;
        *(int*)((nint)c + 4) = (int)_Ptr;
        return c;
    }

    /// <summary>
    /// Compares a mutable iterator with a const one; they must share a container, and the result
    /// counts pointer slots.
    /// </summary>
    internal static unsafe int StrIteratorDiff(std.mg* c, std.mv* _Right)
    {
        uint container = (uint)(*(int*)c);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return ((*(int*)((nint)c + 4) - *(int*)((nint)_Right + 4)) >> 2);
    }

    /// <summary>
    /// Largest element count, matching the vector limit.
    /// </summary>
    internal static unsafe uint UintAllocatorMaxSize(std.mj* c)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same limit for the pointer allocator.
    /// </summary>
    internal static unsafe uint StrAllocatorMaxSize(std.mo* c)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Const form of UintIteratorCtor with the same first..last bounds.
    /// </summary>
    internal static unsafe std.mu* UintConstIteratorCtor(std.mu* c, uint* _Ptr, _Container_base* _Pvector)
    {
        *(int*)c = 0;
        if (_Pvector == null || (((uint)(*(int*)((nint)_Pvector + 4)) > (nuint)_Ptr || ((uint)(*(int*)((nint)_Pvector + 8)) < (nuint)_Ptr))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)c = (int)_Pvector;
        *(int*)((nint)c + 4) = (int)_Ptr;
        return c;
    }

    /// <summary>
    /// Element distance between two const iterators over one container.
    /// </summary>
    internal static unsafe int UintConstIteratorDiff(std.mu* c, std.mu* _Right)
    {
        uint container = (uint)(*(int*)c);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return ((*(int*)((nint)c + 4) - *(int*)((nint)_Right + 4)) >> 2);
    }

    /// <summary>
    /// Const iterator over pointer slots, checked against first..last of _Pvector.
    /// </summary>
    internal static unsafe std.mv* StrConstIteratorCtor(std.mv* c, sbyte** _Ptr, _Container_base* _Pvector)
    {
        *(int*)c = 0;
        if (_Pvector == null || (((uint)(*(int*)((nint)_Pvector + 4)) > (nuint)_Ptr || ((uint)(*(int*)((nint)_Pvector + 8)) < (nuint)_Ptr))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)c = (int)_Pvector;
        *(int*)((nint)c + 4) = (int)_Ptr;
        return c;
    }

    /// <summary>
    /// Slot distance between two const pointer iterators of one container.
    /// </summary>
    internal static unsafe int StrConstIteratorDiff(std.mv* c, std.mv* _Right)
    {
        uint container = (uint)(*(int*)c);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return ((*(int*)((nint)c + 4) - *(int*)((nint)_Right + 4)) >> 2);
    }

    /// <summary>
    /// Clears the container word at offset 0 and returns c.
    /// </summary>
    internal static unsafe std.mw* InitIteratorBase(std.mw* c)
    {
        *(int*)c = 0;
        return c;
    }

    /// <summary>
    /// Same as the other overload: zeroes offset 0.
    /// </summary>
    internal static unsafe std.mx* InitIteratorBase(std.mx* c)
    {
        *(int*)c = 0;
        return c;
    }

    /// <summary>
    /// Adds a bidirectional tag and forwards to the four-argument MapDistance, which writes through
    /// _Off.
    /// </summary>
    internal static unsafe void MapDistance(std.MsgMapTree.iterator _First, std.MsgMapTree.iterator _Last, uint* _Off)
    {
        bidirectional_iterator_tag tag = new bidirectional_iterator_tag();
        MapDistance(_First, _Last, _Off, tag);
    }

    /// <summary>
    /// Const-iterator form of the same forwarding.
    /// </summary>
    internal static unsafe void MapDistance(std.MsgMapTree.const_iterator _First, std.MsgMapTree.const_iterator _Last, uint* _Off)
    {
        bidirectional_iterator_tag tag = new bidirectional_iterator_tag();
        MapDistance(_First, _Last, _Off, tag);
    }

    /// <summary>
    /// Empty; uint elements are left as they are.
    /// </summary>
    internal static unsafe void DestroyUintRange(uint* _First, uint* _Last, std.mj* _Al)
    {
    }

    /// <summary>
    /// Writes *_Val into _Count slots from _First and returns nothing; the allocator is unused.
    /// </summary>
    internal static unsafe void FillUintN(uint* _First, uint _Count, uint* _Val, std.mj* _Al)
    {
        uint* dest;
        uint remaining = (_Count);
        dest = (_First);
        if (0 < _Count)
        {
            do
            {
                *(int*)dest = *(int*)_Val;
                remaining = (uint)(remaining - 1);
                dest = (dest + 1);
            }
            while (remaining > 0);
        }
    }

    /// <summary>
    /// Empty; the pointed-to strings are not released.
    /// </summary>
    internal static unsafe void DestroyStrRange(sbyte** _First, sbyte** _Last, std.mo* _Al)
    {
    }

    /// <summary>
    /// Writes the same pointer into _Count slots from _First.
    /// </summary>
    internal static unsafe void FillStrN(sbyte** _First, uint _Count, sbyte** _Val, std.mo* _Al)
    {
        sbyte** dest;
        uint remaining = (_Count);
        dest = (_First);
        if (0 < _Count)
        {
            do
            {
                *(int*)dest = *(int*)_Val;
                remaining = (uint)(remaining - 1);
                dest = (sbyte**)((nint)dest + 4);
            }
            while (remaining > 0);
        }
    }

    /// <summary>
    /// Copies [_First, _Last) to _Ptr with memmove_s, so overlapping ranges are handled, and
    /// returns the slot after the last copied one.
    /// </summary>
    internal static unsafe uint* UintVectorCopy(std.mh* c, uint* _First, uint* _Last, uint* _Ptr)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        nint result = bytes + (nint)_Ptr;
        if (count > 0)
        {
            // memmove_s is skipped for an empty range, and the result then equals _Ptr.
            memmove_s(_Ptr, (uint)bytes, _First, (uint)bytes);
        }
        return (uint*)result;
    }

    /// <summary>
    /// Fills every slot of [_First, _Last). The loop tests for inequality, so _Last must be _First
    /// plus a whole number of slots.
    /// </summary>
    internal static unsafe void FillUintRange(uint* _First, uint* _Last, uint* _Val)
    {
        uint* ptr = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                *(int*)ptr = *(int*)_Val;
                ptr = (ptr + 1);
            }
            while ((nint)ptr != (nint)_Last);
        }
    }

    /// <summary>
    /// Copies [_First, _Last) so that the copy ends exactly at _Dest, and returns where it starts.
    /// </summary>
    internal static unsafe uint* CopyUintBackward(uint* _First, uint* _Last, uint* _Dest)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        // With three elements and _Dest at D, the copy occupies D − 12 up to D.
        uint* start = (uint*)((nint)_Dest - bytes);
        if (count > 0)
        {
            memmove_s(start, (uint)bytes, _First, (uint)bytes);
        }
        return start;
    }

    /// <summary>
    /// Pointer-slot version of UintVectorCopy; only the pointers are copied, never the strings.
    /// </summary>
    internal static unsafe sbyte** StrVectorCopy(std.mi* c, sbyte** _First, sbyte** _Last, sbyte** _Ptr)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        nint result = bytes + (nint)_Ptr;
        if (count > 0)
        {
            memmove_s(_Ptr, (uint)bytes, _First, (uint)bytes);
        }
        return (sbyte**)result;
    }

    /// <summary>
    /// Same as FillUintRange, for pointer slots.
    /// </summary>
    internal static unsafe void FillStrRange(sbyte** _First, sbyte** _Last, sbyte** _Val)
    {
        sbyte** ptr = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                *(int*)ptr = *(int*)_Val;
                ptr = (sbyte**)((nint)ptr + 4);
            }
            while ((nint)ptr != (nint)_Last);
        }
    }

    /// <summary>
    /// Copies pointer slots so that they end at _Dest and returns _Dest minus the copied bytes.
    /// </summary>
    internal static unsafe sbyte** CopyStrBackward(sbyte** _First, sbyte** _Last, sbyte** _Dest)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        sbyte** start = (sbyte**)((nint)_Dest - bytes);
        if (count > 0)
        {
            memmove_s(start, (uint)bytes, _First, (uint)bytes);
        }
        return start;
    }

    /// <summary>
    /// Tag helper that returns c; d is unused.
    /// </summary>
    internal static unsafe bidirectional_iterator_tag* IterCategory(bidirectional_iterator_tag* c, std.MsgMapTree.iterator* d)
    {
        return c;
    }

    internal static unsafe bidirectional_iterator_tag* IterCategory(bidirectional_iterator_tag* c, std.MsgMapTree.const_iterator* d)
    {
        return c;
    }

    /// <summary>
    /// Returns a fresh tag; both pointers are ignored.
    /// </summary>
    internal static unsafe _Scalar_ptr_iterator_tag PtrCategory(uint** c, uint** d)
    {
        _Scalar_ptr_iterator_tag tag = new _Scalar_ptr_iterator_tag();
        return tag;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyUintRange(uint* _First, uint* _Last, std.mj* _Al, _Scalar_ptr_iterator_tag _Cat)
    {
    }

    /// <summary>
    /// Tagged form of FillUintN; the tags are unused.
    /// </summary>
    internal static unsafe void FillUintN(uint* _First, uint _Count, uint* _Val, std.mj* _Al, _Scalar_ptr_iterator_tag _Cat, _Range_checked_iterator_tag _Checked)
    {
        uint* dest;
        uint remaining = (_Count);
        dest = (_First);
        if (0 < _Count)
        {
            do
            {
                *(int*)dest = *(int*)_Val;
                remaining = (uint)(remaining - 1);
                dest = (dest + 1);
            }
            while (remaining > 0);
        }
    }

    /// <summary>
    /// Returns a new tag without reading c or d.
    /// </summary>
    internal static unsafe _Scalar_ptr_iterator_tag PtrCategory(sbyte*** c, sbyte*** d)
    {
        _Scalar_ptr_iterator_tag tag = new _Scalar_ptr_iterator_tag();
        return tag;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyStrRange(sbyte** _First, sbyte** _Last, std.mo* _Al, _Scalar_ptr_iterator_tag _Cat)
    {
    }

    /// <summary>
    /// Tagged form of FillStrN, same loop.
    /// </summary>
    internal static unsafe void FillStrN(sbyte** _First, uint _Count, sbyte** _Val, std.mo* _Al, _Scalar_ptr_iterator_tag _Cat, _Range_checked_iterator_tag _Checked)
    {
        sbyte** dest;
        uint remaining = (_Count);
        dest = (_First);
        if (0 < _Count)
        {
            do
            {
                *(int*)dest = *(int*)_Val;
                remaining = (uint)(remaining - 1);
                dest = (sbyte**)((nint)dest + 4);
            }
            while (remaining > 0);
        }
    }

    /// <summary>
    /// Copies into raw storage at _Dest with memmove_s and returns _Dest plus the copied bytes; _Al
    /// is unused.
    /// </summary>
    internal static unsafe uint* CopyUintUninit(uint* _First, uint* _Last, uint* _Dest, std.mj* _Al)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        nint result = bytes + (nint)_Dest;
        if (count > 0)
        {
            memmove_s(_Dest, (uint)bytes, _First, (uint)bytes);
        }
        return (uint*)result;
    }

    /// <summary>
    /// Returns the pointer stored at _It, read as a 32-bit word.
    /// </summary>
    internal static unsafe uint* CheckedBase(uint** _It)
    {
        return (uint*)(*(int*)_It);
    }

    /// <summary>
    /// Same fill as FillUintRange, advancing _First itself.
    /// </summary>
    internal static unsafe void FillUintRangeUnchecked(uint* _First, uint* _Last, uint* _Val)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (_First + 1);
            }
            while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// Returns c; the two pointers are unused.
    /// </summary>
    internal static unsafe random_access_iterator_tag* IterCategory(random_access_iterator_tag* c, uint** d, uint** e)
    {
        return c;
    }

    /// <summary>
    /// Returns a fresh tag.
    /// </summary>
    internal static unsafe _Undefined_move_tag MoveCategory(uint** c)
    {
        _Undefined_move_tag tag = new _Undefined_move_tag();
        return tag;
    }

    /// <summary>
    /// Tagged form of CopyUintBackward with the same result.
    /// </summary>
    internal static unsafe uint* CopyUintBackward(uint* _First, uint* _Last, uint* _Dest, random_access_iterator_tag _First_dest_cat, _Undefined_move_tag _Move, _Range_checked_iterator_tag _Checked)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        uint* start = (uint*)((nint)_Dest - bytes);
        if (count > 0)
        {
            memmove_s(start, (uint)bytes, _First, (uint)bytes);
        }
        return start;
    }

    /// <summary>
    /// Copies pointer slots into raw storage and returns the slot after the last copied one.
    /// </summary>
    internal static unsafe sbyte** CopyStrUninit(sbyte** _First, sbyte** _Last, sbyte** _Dest, std.mo* _Al)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        nint result = bytes + (nint)_Dest;
        if (count > 0)
        {
            memmove_s(_Dest, (uint)bytes, _First, (uint)bytes);
        }
        return (sbyte**)result;
    }

    /// <summary>
    /// Returns the stored pointer as a 32-bit read.
    /// </summary>
    internal static unsafe sbyte** CheckedBase(sbyte*** _It)
    {
        return (sbyte**)(*(int*)_It);
    }

    /// <summary>
    /// Fills [_First, _Last) with *_Val, 4 bytes at a time.
    /// </summary>
    internal static unsafe void FillStrRangeUnchecked(sbyte** _First, sbyte** _Last, sbyte** _Val)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (sbyte**)((nint)_First + 4);
            }
            while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// Returns c unchanged.
    /// </summary>
    internal static unsafe random_access_iterator_tag* IterCategory(random_access_iterator_tag* c, sbyte*** d, sbyte*** e)
    {
        return c;
    }

    /// <summary>
    /// Returns a new tag.
    /// </summary>
    internal static unsafe _Undefined_move_tag MoveCategory(sbyte*** c)
    {
        _Undefined_move_tag tag = new _Undefined_move_tag();
        return tag;
    }

    /// <summary>
    /// Tagged form of CopyStrBackward, returning _Dest minus the copied bytes.
    /// </summary>
    internal static unsafe sbyte** CopyStrBackward(sbyte** _First, sbyte** _Last, sbyte** _Dest, random_access_iterator_tag _First_dest_cat, _Undefined_move_tag _Move, _Range_checked_iterator_tag _Checked)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        sbyte** start = (sbyte**)((nint)_Dest - bytes);
        if (count > 0)
        {
            memmove_s(start, (uint)bytes, _First, (uint)bytes);
        }
        return start;
    }

    /// <summary>
    /// Untagged fill of _Count slots with *_Val; zero writes nothing.
    /// </summary>
    internal static unsafe void FillUintN(uint* _First, uint _Count, uint* _Val)
    {
        uint* dest;
        uint remaining = (_Count);
        dest = (_First);
        if (0 < _Count)
        {
            do
            {
                *(int*)dest = *(int*)_Val;
                remaining = (uint)(remaining - 1);
                dest = (dest + 1);
            }
            while (remaining > 0);
        }
    }

    /// <summary>
    /// Stores *_Val in _Count pointer slots.
    /// </summary>
    internal static unsafe void FillStrN(sbyte** _First, uint _Count, sbyte** _Val)
    {
        sbyte** dest;
        uint remaining = (_Count);
        dest = (_First);
        if (0 < _Count)
        {
            do
            {
                *(int*)dest = *(int*)_Val;
                remaining = (uint)(remaining - 1);
                dest = (sbyte**)((nint)dest + 4);
            }
            while (remaining > 0);
        }
    }

    /// <summary>
    /// Tagged form of CopyUintUninit; when _First equals _Last nothing is copied.
    /// </summary>
    internal static unsafe uint* CopyUintUninit(uint* _First, uint* _Last, uint* _Dest, std.mj* _Al, _Undefined_move_tag _Move, _Range_checked_iterator_tag _Checked)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        nint result = bytes + (nint)_Dest;
        if (count > 0)
        {
            memmove_s(_Dest, (uint)bytes, _First, (uint)bytes);
        }
        return (uint*)result;
    }

    /// <summary>
    /// Reads the pointer held at _It; the tag is ignored.
    /// </summary>
    internal static unsafe uint* CheckedBase(uint** _It, _Unchanged_checked_iterator_base_type_tag _Tag)
    {
        return (uint*)(*(int*)_It);
    }

    /// <summary>
    /// Same backward copy, computing the start as _Dest − 4 × count.
    /// </summary>
    internal static unsafe uint* CopyUintBackward(uint* _First, uint* _Last, uint* _Dest, random_access_iterator_tag _Cat, _Scalar_ptr_iterator_tag _Ptr_cat, _Range_checked_iterator_tag _Checked)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        uint* start = (uint*)((nint)_Dest - bytes);
        if (count > 0)
        {
            memmove_s(start, (uint)bytes, _First, (uint)bytes);
        }
        return start;
    }

    /// <summary>
    /// Tagged form of CopyStrUninit with the same return.
    /// </summary>
    internal static unsafe sbyte** CopyStrUninit(sbyte** _First, sbyte** _Last, sbyte** _Dest, std.mo* _Al, _Undefined_move_tag _Move, _Range_checked_iterator_tag _Checked)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int bytes = count * 4;
        nint result = bytes + (nint)_Dest;
        if (count > 0)
        {
            memmove_s(_Dest, (uint)bytes, _First, (uint)bytes);
        }
        return (sbyte**)result;
    }

    /// <summary>
    /// Returns the pointer stored at _It, ignoring _Tag.
    /// </summary>
    internal static unsafe sbyte** CheckedBase(sbyte*** _It, _Unchanged_checked_iterator_base_type_tag _Tag)
    {
        return (sbyte**)(*(int*)_It);
    }
}
