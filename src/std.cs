using System.Runtime.InteropServices;

namespace std;

/// <summary>
/// The 28-byte string object; only the MSVCP71 stand-in reads its bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct basic_string
{
}

/// <summary>
/// The exception base object (vtable, message, ownership flag).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct exception
{
}

/// <summary>
/// A logic error: the exception base with its message string at 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct logic_error
{
}

/// <summary>
/// Stream base; the code only passes its address to MSVCP71.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ios_base
{
}

/// <summary>
/// Output stream; the code only passes its address to MSVCP71.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct cr
{
    /// <summary>
    /// The stream's sentry; its ok flag is the byte at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct sentry
    {
    }
}

/// <summary>
/// Stream with a buffer; the code only passes its address to MSVCP71.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct en
{
}

/// <summary>
/// Stream buffer; the code only passes its address to MSVCP71.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct bj
{
}

/// <summary>
/// Input stream; the code only passes its address to MSVCP71.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct he
{
}

/// <summary>
/// String stream buffer; the code only passes its address to MSVCP71.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct strstreambuf
{
}

/// <summary>
/// String stream; the code only passes its address to MSVCP71.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct bc
{
}

/// <summary>
/// String stream; the code only passes its address to MSVCP71.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct au
{
}

/// <summary>
/// The container base at the start of each vector, before its first pointer at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _Container_base
{
}

/// <summary>
/// Iterator base: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Iterator_base
{
}

/// <summary>
/// Vector of strings (28 bytes): first, last and end of storage at 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct StringVector
{
}

/// <summary>
/// Vector of CFOMsg pointers: first, last and end of storage at 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct MsgPtrVector
{
}

/// <summary>
/// Vector of NpcInfo records (224 bytes): first, last and end of storage at 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct NpcInfoVector
{
}

/// <summary>
/// Vector of ints: first, last and end of storage at 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct IntVector
{
}

/// <summary>
/// Vector of CDemandResult (44 bytes): first, last and end of storage at 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct DemandResultVector
{
}

/// <summary>
/// Vector of CAnswer (40 bytes): first, last and end of storage at 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AnswerVector
{
}

/// <summary>
/// Vector of CDialog (56 bytes): first, last and end of storage at 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct DialogVector
{
}

/// <summary>
/// Vector of uints: first, last and end of storage at 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct mh
{
}

/// <summary>
/// Vector of char pointers: first, last and end of storage at 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct mi
{
}

/// <summary>
/// Const iterator of std.StringVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct StringVectorConstIterator
{
}

/// <summary>
/// Iterator of std.StringVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct StringVectorIterator
{
}

/// <summary>
/// Iterator of std.MsgPtrVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MsgPtrVectorIterator
{
}

/// <summary>
/// Const iterator of std.MsgPtrVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MsgPtrVectorConstIterator
{
}

/// <summary>
/// Iterator of std.NpcInfoVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NpcInfoVectorIterator
{
}

/// <summary>
/// Const iterator of std.NpcInfoVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NpcInfoVectorConstIterator
{
}

/// <summary>
/// Iterator of std.IntVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IntVectorIterator
{
}

/// <summary>
/// Const iterator of std.IntVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IntVectorConstIterator
{
}

/// <summary>
/// Iterator of std.DemandResultVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DemandResultVectorIterator
{
}

/// <summary>
/// Const iterator of std.DemandResultVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DemandResultVectorConstIterator
{
}

/// <summary>
/// Iterator of std.AnswerVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnswerVectorIterator
{
}

/// <summary>
/// Const iterator of std.AnswerVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnswerVectorConstIterator
{
}

/// <summary>
/// Iterator of std.DialogVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DialogVectorIterator
{
}

/// <summary>
/// Const iterator of std.DialogVector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DialogVectorConstIterator
{
}

/// <summary>
/// Iterator of std.mh: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct mf
{
}

/// <summary>
/// Iterator of std.mh: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct mu
{
}

/// <summary>
/// Iterator of std.mi: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct mg
{
}

/// <summary>
/// Iterator of std.mi: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct mv
{
}

/// <summary>
/// Iterator of a tree: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct lv
{
}

/// <summary>
/// Iterator of std.mh: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct mw
{
}

/// <summary>
/// Iterator of std.mi: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct mx
{
}

/// <summary>
/// Iterator of a vector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fk
{
}

/// <summary>
/// Iterator of a vector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fl
{
}

/// <summary>
/// Iterator of a vector: owner at 0, position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fm
{
}

/// <summary>
/// The map keyed by string: head node at 4, size at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct kv
{
    /// <summary>
    /// Iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct iterator
    {
    }

    /// <summary>
    /// Const iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct const_iterator
    {
    }
}

/// <summary>
/// The map keyed by string, as its owner names it: head node at 4, size at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct StringMap
{
}

/// <summary>
/// The string set: head node at 4, size at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct cs
{
    /// <summary>
    /// Iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct iterator
    {
    }

    /// <summary>
    /// Const iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct const_iterator
    {
    }
}

/// <summary>
/// The string set, as its owner names it: head node at 4, size at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct StringSet
{
}

/// <summary>
/// The string tree: head node at 4, size at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct StringTree
{
    /// <summary>
    /// Iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct iterator
    {
    }

    /// <summary>
    /// Const iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct const_iterator
    {
    }
}

/// <summary>
/// The number-to-string map inside CFOMsg: head node at 4, size at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct MsgMapTree
{
    /// <summary>
    /// Iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct iterator
    {
    }

    /// <summary>
    /// Const iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct const_iterator
    {
    }
}

/// <summary>
/// The message map of CFOMsg, at its offset 4: head node at 4, size at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct MsgMap
{
}

/// <summary>
/// The number-to-DialogPack map: head node at 4, size at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct DialogPackMapTree
{
    /// <summary>
    /// Iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct iterator
    {
    }

    /// <summary>
    /// Const iterator: owner tree at 0, node at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct const_iterator
    {
    }
}

/// <summary>
/// The map's comparator and node allocator bytes, before its head at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct la
{
    /// <summary>
    /// Tree node: links at 0, 4 and 8, value from 12, colour byte at 44 (black 1, red 0), nil byte at 45.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct _Node
    {
    }
}

/// <summary>
/// The set's comparator and node allocator bytes, before its head at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct er
{
    /// <summary>
    /// Tree node: links at 0, 4 and 8, value from 12, colour byte at 44 (black 1, red 0), nil byte at 45.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct _Node
    {
    }
}

/// <summary>
/// The string tree's comparator and node allocator bytes, before its head at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct StringTreeNodes
{
    /// <summary>
    /// Tree node: links at 0, 4 and 8, value from 12, colour byte at 44 (black 1, red 0), nil byte at 45.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct _Node
    {
    }
}

/// <summary>
/// The message map's comparator and node allocator bytes, before its head at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MsgMapNodes
{
    /// <summary>
    /// Tree node: links at 0, 4 and 8, value from 12, colour byte at 44 (black 1, red 0), nil byte at 45.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct _Node
    {
    }
}

/// <summary>
/// A value of the string-keyed map: the key string at 0.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct StringMapValue
{
}

/// <summary>
/// A value of the string set: the string.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct StringSetValue
{
}

/// <summary>
/// A value of the string tree: the string.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct StringTreeValue
{
}

/// <summary>
/// A value of the message map: the number at 0, the string at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct MsgMapValue
{
}

/// <summary>
/// A pair of a number and a DialogPack pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DialogPackPair
{
}

/// <summary>
/// Empty key comparator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct UintLess
{
}

/// <summary>
/// Empty key comparator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct StringLess
{
}

/// <summary>
/// Empty key comparator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct StringMapTraits
{
}

/// <summary>
/// Empty key comparator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct StringSetTraits
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct MsgMapAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ds
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct DemandResultAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AnswerAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct DialogAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct StringAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct MsgPtrAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct NpcInfoAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct IntAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct StringTreeAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct lb
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct li
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct lq
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct StringMapNodePtrAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct lt
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct StringSetNodePtrAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct mj
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct mo
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct MsgMapNodeAllocator
{
}

/// <summary>
/// Empty allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct MsgMapNodePtrAllocator
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct cu
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct MsgMapTreeVal
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct StringVectorVal
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct NpcInfoVectorVal
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct IntVectorVal
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct DemandResultVectorVal
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AnswerVectorVal
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct DialogVectorVal
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct MsgPtrVectorVal
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ms
{
}

/// <summary>
/// Empty container part holding only an allocator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct mt
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct forward_iterator_tag
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct bidirectional_iterator_tag
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct random_access_iterator_tag
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Nonscalar_ptr_iterator_tag
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Scalar_ptr_iterator_tag
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Range_checked_iterator_tag
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Swap_move_tag
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Undefined_move_tag
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Unchanged_checked_iterator_base_type_tag
{
}

/// <summary>
/// Empty tag that picks an overload.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Different_checked_iterator_base_type_tag
{
}
