/*
 * Builds native fixtures in unmanaged memory, with addresses stored as 32-bit ints. Zero supplies
 * a cleared block, and the other builders fill such blocks through Module1 helpers. Count,
 * Capacity, At and Text read them back. IntMap and StringMap create a self-linked head with Head,
 * allocate one node per entry and then join the nodes with LinkThree.
 */
using System.Runtime.InteropServices;

// Builds test data the way the library lays it out: zeroed blocks, byte lists, wide strings and
// the caller's part of a map (its head node and the links between a few nodes).
internal static unsafe class Layout
{
    internal static byte* Zero(int bytes)
    {
        var p = (byte*)Marshal.AllocHGlobal(bytes);
        // AllocHGlobal leaves memory uninitialised, so every byte is cleared to make pointer and
        // size fields start as zero.
        for (int i = 0; i < bytes; i++) p[i] = 0;
        return p;
    }

    internal static std.CharVector* ByteList(uint count)
    {
        // The 12 bytes hold three 32-bit pointers: first, last and end of storage. Count and
        // Capacity read these back.
        var list = (std.CharVector*)Zero(12);
        std._Value_init_tag tag;
        Module1.ResizeCharVector(list, count, &tag);
        return list;
    }

    /// <summary>
    /// For example, with first at 1000, last at 1012 and an element size of 4, the count is 3.
    /// </summary>
    internal static int Count(void* vector, int elementSize) => (*(int*)((byte*)vector + 4) - *(int*)vector) / elementSize;

    internal static int Capacity(void* vector, int elementSize) => (*(int*)((byte*)vector + 8) - *(int*)vector) / elementSize;

    internal static byte* At(void* vector, int index, int elementSize) => (byte*)*(int*)vector + index * elementSize;

    // A wstring: 8 units inline or a heap pointer at +0, size at +16, capacity at +20.
    internal static std.WideString* Wide(byte* s, string text)
    {
        char* p = (char*)s;
        *(int*)(s + 16) = text.Length;
        *(int*)(s + 20) = 7;
        // Up to 7 units plus the terminator fit inline. An 8-unit text gets a heap block of 9
        // units and capacity 8.
        if (text.Length > 7)
        {
            p = Module1.AllocateWideChars(null, (uint)text.Length + 1);
            *(int*)s = (int)p;
            *(int*)(s + 20) = text.Length;
        }
        for (int i = 0; i < text.Length; i++) p[i] = text[i];
        p[text.Length] = '\0';
        return (std.WideString*)s;
    }

    internal static std.WideString* Wide(string text) => Wide(Zero(24), text);

    /// <summary>
    /// The length comes from the stored size at +16 rather than from the terminator.
    /// </summary>
    internal static string Text(void* s) => new string(Module1.GetWideStringChars((std.WideStringData*)s), 0, *(int*)((byte*)s + 16));

    // The head node is end(): its parent is the root, left the smallest node, right the largest.
    internal static int Head(byte* map, bool intMap)
    {
        // All three links of the head point at the head itself, which is the empty-tree state that
        // LinkThree later overwrites.
        int head = intMap
            ? (int)Module1.AllocateIntMapNodes(Module1.GetIntMapAllocator((std.IntMapTree*)map), 1)
            : (int)Module1.AllocateStringMapNodes(Module1.GetStringMapAllocator((std.StringMapTree*)map), 1);
        *(int*)head = *(int*)(head + 4) = *(int*)(head + 8) = head;
        *(byte*)(head + 12) = 1;
        *(byte*)(head + 13) = 1;
        *(int*)map = head;
        return head;
    }

    internal static byte* IntMap(params (int key, string text)[] entries)
    {
        var map = Zero(8);
        std.IntLess less;
        std._Zero_then_variadic_args_t zero;
        Module1.InitIntMapPair((std.IntMapPair*)map, default, &less, &zero);
        Head(map, true);
        var nodes = new int[entries.Length];
        for (int i = 0; i < entries.Length; i++)
        {
            // The node layout has the key at +16 and the 24-byte wstring at +20.
            Module1.CheckIntMapLength((std.IntMapTree*)map);
            nodes[i] = (int)Module1.AllocateIntMapNodes(Module1.GetIntMapAllocator((std.IntMapTree*)map), 1);
            *(int*)(nodes[i] + 16) = entries[i].key;
            Wide((byte*)nodes[i] + 20, entries[i].text);
        }
        // LinkThree reads n[0], n[1] and n[2], so fewer than three entries throws
        // IndexOutOfRangeException. Entries must already be in key order.
        LinkThree(map, nodes);
        return map;
    }

    internal static byte* StringMap(params (string key, int value)[] entries)
    {
        var map = Zero(8);
        std.WideStringLess less;
        std._Zero_then_variadic_args_t zero;
        Module1.InitStringMapPair((std.StringMapPair*)map, default, &less, &zero);
        Head(map, false);
        var nodes = new int[entries.Length];
        for (int i = 0; i < entries.Length; i++)
        {
            Module1.CheckStringMapLength((std.StringMapTree*)map);
            nodes[i] = (int)Module1.AllocateStringMapNodes(Module1.GetStringMapAllocator((std.StringMapTree*)map), 1);
            // The key wstring takes bytes 16 to 39, so the value sits at +40.
            Wide((byte*)nodes[i] + 16, entries[i].key);
            *(int*)(nodes[i] + 40) = entries[i].value;
        }
        LinkThree(map, nodes);
        return map;
    }

    // Three nodes in key order: the middle one is the root, the others its children.
    static void LinkThree(byte* map, int[] n)
    {
        // Node links are left at +0, parent at +4 and right at +8. Every node first becomes a leaf
        // whose children are the head and whose parent is the middle node. The middle node is then
        // made the root, and the size at map+4 is set to 3.
        int head = *(int*)map;
        foreach (int node in n)
        {
            *(int*)node = *(int*)(node + 8) = head;
            *(int*)(node + 4) = n[1];
            *(byte*)(node + 12) = 0;
            *(byte*)(node + 13) = 0;
        }
        *(int*)n[1] = n[0];
        *(int*)(n[1] + 4) = head;
        *(int*)(n[1] + 8) = n[2];
        *(byte*)(n[1] + 12) = 1;
        *(int*)head = n[0];
        *(int*)(head + 4) = n[1];
        *(int*)(head + 8) = n[2];
        *(int*)(map + 4) = 3;
    }
}
