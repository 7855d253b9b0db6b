/*
 * Provides low-level helpers for a 24-byte wide string and for two ordered binary trees of 44-byte
 * nodes, one keyed by wide strings and one by ints, all by reading raw 32-bit offsets. A string
 * holds its length at offset 16 and its capacity at offset 20. At offset 0 it holds either its
 * characters inline or the address of a separate buffer; the assign code frees that buffer only
 * when capacity is 8 or more. The tree finders search down from the head node's root link and
 * return the head itself as the not-found result. The free routines walk every subtree, tidying
 * the wide string inside each node before releasing its 44 bytes, then release the head and clear
 * the tree's two header words.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the string to its empty inline state. Any heap buffer is released as capacity + 1
    /// characters, counting the terminator slot. Then length 0, capacity 7 and a zero first
    /// character make it read as an empty string stored inline.
    /// </summary>
    internal static unsafe void TidyWideString(std.WideString* self)
    {
        if (WideStringIsLarge((std.WideStringData*)self))
        {
            DeallocateWideChars(WideStringAllocator(self), *(char**)self, (uint)*(int*)((byte*)self + 20) + 1);
        }
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 7;
        *(ushort*)self = 0;
    }

    /// <summary>
    /// Replaces the contents with _Count characters from _Ptr. If they fit the current capacity,
    /// they are moved into the existing storage and terminated. Otherwise a new buffer of
    /// GrowWideStringCapacity characters plus one for the terminator takes over, and length and
    /// capacity are updated to match.
    /// </summary>
    internal static unsafe std.WideString* AssignWideStringChars(std.WideString* self, char* _Ptr, uint _Count)
    {
        uint cap = (uint)*(int*)((byte*)self + 20);
        if (_Count <= cap)
        {
            char* p = GetWideStringChars((std.WideStringData*)self);
            *(int*)((byte*)self + 16) = (int)_Count;
            MoveWideChars(p, _Ptr, _Count);
            *(ushort*)(p + _Count) = 0;
            return self;
        }
        // Counts above 2147483646 are refused before anything is allocated. This is the same
        // ceiling GrowWideStringCapacity clamps to, so newCap + 1 stays within int range.
        if (_Count > 2147483646u)
        {
            ThrowAllocationTooLarge();
        }
        // For example, _Count 20 with capacity 7 gives 20 | 7 = 23 against 7 + 3 = 10. The new
        // capacity is 23, and 24 characters are allocated.
        uint newCap = GrowWideStringCapacity(_Count, cap);
        char* np = AllocateWideChars(WideStringAllocator(self), newCap + 1);
        // Copy before freeing: _Ptr may point into the old buffer.
        MoveWideChars(np, _Ptr, _Count);
        *(ushort*)(np + _Count) = 0;
        // A capacity of 8 or more means the old characters lived in a separate buffer, which is
        // released here. A smaller capacity means they were inline in the string itself, so
        // nothing is freed.
        if (cap >= 8)
        {
            DeallocateWideChars(WideStringAllocator(self), *(char**)self, cap + 1);
        }
        *(char**)self = np;
        *(int*)((byte*)self + 16) = (int)_Count;
        *(int*)((byte*)self + 20) = (int)newCap;
        return self;
    }

    /// <summary>
    /// Hands _Right's contents over to self. Afterwards _Right is set to length 0, capacity 7 and a
    /// zero first character, without releasing any buffer as TidyWideString would.
    /// </summary>
    internal static unsafe void TakeWideStringContents(std.WideString* self, std.WideString* _Right)
    {
        AdoptWideStringProxy(self, _Right);
        CopyWideStringBuffer(self, _Right);
        *(int*)((byte*)_Right + 16) = 0;
        *(int*)((byte*)_Right + 20) = 7;
        *(ushort*)_Right = 0;
    }

    /// <summary>
    /// Returns the start of the characters for either storage mode: the pointer stored at offset 0,
    /// or the string's own bytes when they are inline.
    /// </summary>
    internal static unsafe char* GetWideStringChars(std.WideStringData* self) => WideStringIsLarge(self) ? *(char**)self : (char*)self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideStringsEqual(std.WideString* _Left, std.WideString* _Right)
    {
        uint size = (uint)*(int*)((byte*)_Left + 16);
        return size == (uint)*(int*)((byte*)_Right + 16) && wmemcmp(GetWideStringChars((std.WideStringData*)_Left), GetWideStringChars((std.WideStringData*)_Right), size) == 0;
    }

    /// <summary>
    /// Returns the node whose key equals _Keyval, or the head node when there is none. The walk
    /// leaves bound at the first key not less than _Keyval. The final test checks the reverse
    /// order, and if _Keyval is not less than that key either, the two are equal.
    /// </summary>
    internal static unsafe std.StringMapNode* FindStringMapNode(std.StringMapTree* map, std.WideString* _Keyval)
    {
        // Lower-bound walk from the root (head +4); leaf links point at the head (byte +13 set).
        int head = *(int*)map;
        int bound = head;
        int node = *(int*)(head + 4);
        while (*(byte*)(node + 13) == 0)
        {
            if (CompareWideStrings((std.WideString*)(node + 16), _Keyval) < 0)
            {
                // This key is below the target, so everything in its left subtree is too; the
                // search continues right through offset 8.
                node = *(int*)(node + 8);
            }
            else
            {
                // This key is not below the target, so it becomes the candidate, and the search
                // continues left through offset 0 for a smaller one that still qualifies.
                bound = node;
                node = *(int*)node;
            }
        }
        // bound is still the head when every key was smaller or the tree is empty, and the flag
        // test at byte 13 turns that case into not-found.
        if (*(byte*)(bound + 13) == 0 && CompareWideStrings(_Keyval, (std.WideString*)(bound + 16)) >= 0)
        {
            return (std.StringMapNode*)bound;
        }
        return (std.StringMapNode*)head;
    }

    /// <summary>
    /// Runs the same search as FindStringMapNode on the int at node offset 16. For keys 3, 5 and 9
    /// with target 6, bound ends at 9; since 6 &lt; 9 the head is returned.
    /// </summary>
    internal static unsafe std.IntMapNode* FindIntMapNode(std.IntMapTree* map, int* _Keyval)
    {
        int head = *(int*)map;
        int bound = head;
        int node = *(int*)(head + 4);
        while (*(byte*)(node + 13) == 0)
        {
            if (*(int*)(node + 16) < *_Keyval)
            {
                node = *(int*)(node + 8);
            }
            else
            {
                bound = node;
                node = *(int*)node;
            }
        }
        if (*(byte*)(bound + 13) == 0 && !(*_Keyval < *(int*)(bound + 16)))
        {
            return (std.IntMapNode*)bound;
        }
        return (std.IntMapNode*)head;
    }

    /// <summary>
    /// Moves the iterator to the in-order successor. If the right link at offset 8 reaches a
    /// flagged node, it climbs parent links at offset 4 until it arrives from a left child.
    /// Otherwise it steps right once and then follows left links down to the smallest node in that
    /// subtree.
    /// </summary>
    internal static unsafe std.IntMapUncheckedIterator* IncrementIntMapIterator(std.IntMapUncheckedIterator* self)
    {
        int p = *(int*)self;
        int q = *(int*)(p + 8);
        if (*(byte*)(q + 13) != 0)
        {
            // Climb while p is a right child; from the last node this reaches the head (end).
            while (*(byte*)((q = *(int*)(p + 4)) + 13) == 0 && p == *(int*)(q + 8))
            {
                p = q;
            }
            p = q;
        }
        else
        {
            p = q;
            // Keeps descending while the left link at offset 0 leads to a real node rather than a
            // flagged one.
            while (*(byte*)(*(int*)p + 13) == 0)
            {
                p = *(int*)p;
            }
        }
        *(int*)self = p;
        return self;
    }

    /// <summary>
    /// Frees every node, then the head, and zeroes both header words. A later call then finds head
    /// 0 and returns immediately. Node keys start at offset 16, which is where the string to tidy
    /// lies.
    /// </summary>
    internal static unsafe void FreeStringMapTree(std.StringMapData* _Data, std.StringMapNodeAllocator* _Al)
    {
        int head = *(int*)_Data;
        if (head == 0)
        {
            return;
        }
        FreeMapSubtree(*(int*)(head + 4), 16);
        DeallocateMapNodes((int)_Al, head, 1u);
        *(int*)_Data = 0;
        *(int*)((byte*)_Data + 4) = 0;
    }

    /// <summary>
    /// Tears the tree down like FreeStringMapTree, except that each node's string starts at offset
    /// 20, after the int at 16 that FindIntMapNode compares.
    /// </summary>
    internal static unsafe void FreeIntMapTree(std.IntMapData* _Data, std.IntMapNodeAllocator* _Al)
    {
        int head = *(int*)_Data;
        if (head == 0)
        {
            return;
        }
        FreeMapSubtree(*(int*)(head + 4), 20);
        DeallocateMapNodes((int)_Al, head, 1u);
        *(int*)_Data = 0;
        *(int*)((byte*)_Data + 4) = 0;
    }

    internal static unsafe uint StringMapTreeMaxSize(std.StringMapTree* map) => GetStringMapMaxSize(GetStringMapAllocator(map));

    internal static unsafe uint IntMapTreeMaxSize(std.IntMapTree* map)
    {
        // 0xFFFFFFFF / 44, the same node size as the string map.
        return 97612893u;
    }

    internal static unsafe void DeallocateMapNodes(int _Al, int _Ptr, uint _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * 44);
    }

    /// <summary>
    /// Rejects counts whose byte total would exceed 0xFFFFFFFF before multiplying. At the limit,
    /// 97612893 × 44 = 4294967292, so the product never wraps.
    /// </summary>
    internal static uint GetMapNodeBlockSize(uint _Count)
    {
        if (_Count > 97612893u)
        {
            ThrowAllocationTooLarge();
        }
        return _Count * 44u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LexicographicalLessWideChars(char* _First1, char* _Last1, char* _First2, char* _Last2)
    {
        for (; _First1 != _Last1 && _First2 != _Last2; _First1++, _First2++)
        {
            if (*(ushort*)_First1 < *(ushort*)_First2)
            {
                return true;
            }
            if (*(ushort*)_First2 < *(ushort*)_First1)
            {
                return false;
            }
        }
        return _First1 == _Last1 && _First2 != _Last2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LexicographicalLessChars(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2)
    {
        for (; _First1 != _Last1 && _First2 != _Last2; _First1++, _First2++)
        {
            if (*_First1 < *_First2)
            {
                return true;
            }
            if (*_First2 < *_First1)
            {
                return false;
            }
        }
        return _First1 == _Last1 && _First2 != _Last2;
    }

    /// <summary>
    /// Returns the larger of requested | 7 and 1.5 times the old capacity, clamped to 2147483646.
    /// The overflow test is written as max - old / 2, so old + old / 2 is only computed when it
    /// cannot overflow. For example, requested 30 with old capacity 40 gives max(31, 60) = 60.
    /// </summary>
    internal static uint GrowWideStringCapacity(uint requested, uint oldCapacity)
    {
        const uint max = 2147483646u;
        uint masked = requested | 7u;
        if (masked > max || oldCapacity > max - oldCapacity / 2)
        {
            return max;
        }
        return Math.Max(masked, oldCapacity + oldCapacity / 2);
    }

    /// <summary>
    /// Gives a three-way result. wmemcmp over the shorter length decides first, and on a tie the
    /// shorter string is the smaller one, so "ab" sorts before "abc".
    /// </summary>
    internal static unsafe int CompareWideStrings(std.WideString* left, std.WideString* right)
    {
        uint leftSize = (uint)*(int*)((byte*)left + 16);
        uint rightSize = (uint)*(int*)((byte*)right + 16);
        int c = wmemcmp(GetWideStringChars((std.WideStringData*)left), GetWideStringChars((std.WideStringData*)right), Math.Min(leftSize, rightSize));
        if (c != 0)
        {
            return c;
        }
        return leftSize < rightSize ? -1 : leftSize > rightSize ? 1 : 0;
    }

    /// <summary>
    /// Recurses into each right subtree and loops down left links, so recursion depth grows only
    /// with chains of right links. The left link is saved before the node's string is tidied and
    /// its 44 bytes are released, because the node can no longer be read after that.
    /// </summary>
    internal static unsafe void FreeMapSubtree(int node, int stringOffset)
    {
        while (*(byte*)(node + 13) == 0)
        {
            FreeMapSubtree(*(int*)(node + 8), stringOffset);
            int next = *(int*)node;
            // stringOffset is 16 for the string-keyed tree and 20 for the int-keyed one, matching
            // the two free routines.
            TidyWideString((std.WideString*)(node + stringOffset));
            DeallocateBytes((void*)node, 44);
            node = next;
        }
    }
}
