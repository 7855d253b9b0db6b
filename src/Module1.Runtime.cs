/*
 * Supplies the C runtime and container plumbing that the record code calls. Heap blocks come from
 * Marshal.AllocHGlobal and go back through Marshal.FreeHGlobal, byte copy and fill use
 * Buffer.MemoryCopy or plain loops, and runtime failures become .NET exceptions.
 * Iterator-debugging hooks are empty, and the allocator, cast and forwarding helpers return their
 * argument unchanged or as an Int32 address. The Init helpers set up vector headers of three Int32
 * addresses (first, last, end) and tree headers of a head node and a size. Addresses travel as
 * 32-bit integers throughout, so every block must lie below 4 GB.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Turns the runtime's invalid-parameter stop into an InvalidOperationException; control never
    /// returns to the caller.
    /// </summary>
    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new InvalidOperationException();
    }

    /// <summary>
    /// Raised when a requested allocation size cannot be represented; maps to OutOfMemoryException.
    /// </summary>
    internal static void ThrowAllocationTooLarge()
    {
        throw new OutOfMemoryException();
    }

    /// <summary>
    /// Marshal.AllocHGlobal throws OutOfMemoryException when it fails. The address is narrowed to
    /// uint, so it must fit in 32 bits for the later int casts to point at the block.
    /// </summary>
    internal static unsafe uint AllocateHeapBlock(uint bytes) => (uint)Marshal.AllocHGlobal((IntPtr)(long)bytes).ToPointer();

    /// <summary>
    /// The iterator-tracking hooks below do nothing, so containers keep no list of live iterators.
    /// </summary>
    internal static unsafe void OrphanAllIterators(std._Container_base0* self) { }

    internal static unsafe void SwapProxyAndIterators(std._Container_base0* self, std._Container_base0* _Right) { }

    internal static unsafe void AdoptIteratorParent(std._Iterator_base0* self, void* _Parent) { }

    /// <summary>
    /// Raised when a map would exceed its maximum size; surfaces as InvalidOperationException.
    /// </summary>
    internal static void ThrowMapTooLong()
    {
        throw new InvalidOperationException();
    }

    /// <summary>
    /// _Size is ignored; the whole block is returned with Marshal.FreeHGlobal.
    /// </summary>
    internal static unsafe void delete(void* _Block, uint _Size)
    {
        Marshal.FreeHGlobal((IntPtr)_Block);
    }

    internal static unsafe void DeallocateBytes(void* _Ptr, uint _Bytes)
    {
        // Blocks of 4096 bytes and more came from AllocateAlignedBigBlock, which keeps AllocateHeapBlock's address just before them.
        if (_Bytes >= 4096)
        {
            // Example: a 4096-byte block at P is freed through the address stored at P - 4, not
            // through P itself.
            _Ptr = (void*)*(int*)((byte*)_Ptr - 4);
            // The added 35 only changes the size handed to delete, which ignores it.
            _Bytes += 35;
        }
        delete(_Ptr, _Bytes);
    }

    /// <summary>
    /// _Size is passed as both the destination capacity and the count, so Buffer.MemoryCopy never
    /// rejects the copy for size.
    /// </summary>
    internal static unsafe void* memcpy(void* _Dst, void* _Src, uint _Size)
    {
        Buffer.MemoryCopy(_Src, _Dst, _Size, _Size);
        return _Dst;
    }

    /// <summary>
    /// Example: with _Dst = _Src + 1 and _Size 3, bytes are copied at offsets 2, 1, 0, so each
    /// source byte is read before the copy overwrites it.
    /// </summary>
    internal static unsafe void* memmove(void* _Dst, void* _Src, uint _Size)
    {
        // Buffer.MemoryCopy is not overlap-safe on Mono; copy from the top when _Dst is above _Src.
        if (_Dst > _Src)
        {
            for (uint i = _Size; i > 0; i--)
            {
                *((byte*)_Dst + i - 1) = *((byte*)_Src + i - 1);
            }
        }
        else
        {
            for (uint i = 0; i < _Size; i++)
            {
                *((byte*)_Dst + i) = *((byte*)_Src + i);
            }
        }
        return _Dst;
    }

    /// <summary>
    /// Only the low byte of _Val is stored, so 0x1FF fills with 0xFF.
    /// </summary>
    internal static unsafe void* memset(void* _Dst, int _Val, uint _Size)
    {
        for (uint i = 0; i < _Size; i++)
        {
            *((byte*)_Dst + i) = (byte)_Val;
        }
        return _Dst;
    }

    /// <summary>
    /// Counts chars before the first zero char; the string must end with one, as the loop has no
    /// other stop.
    /// </summary>
    internal static unsafe uint wcslen(char* _Str)
    {
        uint n = 0;
        while (_Str[n] != 0)
        {
            n++;
        }
        return n;
    }

    /// <summary>
    /// Fills exactly _Count chars and adds no terminating zero.
    /// </summary>
    internal static unsafe char* wmemset(char* _Dst, char _Val, uint _Count)
    {
        for (uint i = 0; i < _Count; i++)
        {
            _Dst[i] = _Val;
        }
        return _Dst;
    }

    /// <summary>
    /// The Voidify helpers only change the pointer type; the address is unchanged.
    /// </summary>
    internal static unsafe void* VoidifyRefCountEntry(RefCount.Entry* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyWorksheet(YExcel.Worksheet* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyMergedCell(YExcel.Worksheet.MergedCells.MergedCell* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyRowBlock(YExcel.Worksheet.CellTable.RowBlock* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyRefCountItem(RefCount.Item* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyRow(YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyColInfo(YExcel.Worksheet.ColInfo* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyBoundSheet(YExcel.Workbook.BoundSheet* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyFormat(YExcel.Workbook.Format* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyStyle(YExcel.Workbook.Style* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyXF(YExcel.Workbook.XF* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyFont(YExcel.Workbook.Font* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyUInt16(ushort* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyLargeString(YExcel.LargeString* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyUInt32(uint* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifySByte(sbyte* _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyOpaquePointer(std.hu** _Ptr) => (void*)_Ptr;

    internal static unsafe void* VoidifyOpaquePointer(std.hw** _Ptr) => (void*)_Ptr;

    /// <summary>
    /// Hands on the vector's address as an Int32.
    /// </summary>
    internal static unsafe int ForwardWideCharVector(std.WideCharVector* _Arg) => (int)_Arg;

    internal static unsafe int ForwardCharVector(std.CharVector* _Arg) => (int)_Arg;

    /// <summary>
    /// The iterator's first Int32 is the address it points at.
    /// </summary>
    internal static unsafe sbyte* GetNarrowStringIteratorPointer(std.NarrowStringIterator* _It) => (sbyte*)(*(int*)_It);

    internal static unsafe std.WideStringLess* ForwardWideStringLess(std.WideStringLess* _Arg) => _Arg;

    internal static unsafe std.IntLess* ForwardIntLess(std.IntLess* _Arg) => _Arg;

    /// <summary>
    /// Allocators carry no state, so initializing one only returns it.
    /// </summary>
    internal static unsafe std.UInt16Allocator* InitUInt16Allocator(std.UInt16Allocator* self) => self;

    internal static unsafe std.UInt32Allocator* InitUInt32Allocator(std.UInt32Allocator* self) => self;

    internal static unsafe std.WideCharAllocator* InitWideCharAllocator(std.WideCharAllocator* self) => self;

    internal static unsafe std.CharAllocator* InitCharAllocator(std.CharAllocator* self) => self;

    internal static unsafe std.CellVectorAllocator* InitCellVectorAllocator(std.CellVectorAllocator* self) => self;

    internal static unsafe std.RefCountEntryAllocator* InitRefCountEntryAllocator(std.RefCountEntryAllocator* self) => self;

    internal static unsafe std.WorksheetAllocator* InitWorksheetAllocator(std.WorksheetAllocator* self) => self;

    internal static unsafe std.MergedCellAllocator* InitMergedCellAllocator(std.MergedCellAllocator* self) => self;

    internal static unsafe std.RowBlockAllocator* InitRowBlockAllocator(std.RowBlockAllocator* self) => self;

    internal static unsafe std.RefCountItemAllocator* InitRefCountItemAllocator(std.RefCountItemAllocator* self) => self;

    internal static unsafe std.RowAllocator* InitRowAllocator(std.RowAllocator* self) => self;

    internal static unsafe std.XfrkAllocator* InitXfrkAllocator(std.XfrkAllocator* self) => self;

    internal static unsafe std.ColInfoAllocator* InitColInfoAllocator(std.ColInfoAllocator* self) => self;

    internal static unsafe std.BoundSheetAllocator* InitBoundSheetAllocator(std.BoundSheetAllocator* self) => self;

    internal static unsafe std.FormatAllocator* InitFormatAllocator(std.FormatAllocator* self) => self;

    internal static unsafe std.StyleAllocator* InitStyleAllocator(std.StyleAllocator* self) => self;

    internal static unsafe std.XFAllocator* InitXFAllocator(std.XFAllocator* self) => self;

    internal static unsafe std.FontAllocator* InitFontAllocator(std.FontAllocator* self) => self;

    internal static unsafe std.LargeStringAllocator* InitLargeStringAllocator(std.LargeStringAllocator* self) => self;

    /// <summary>
    /// Every vector header shares the first, last, end layout, so each typed initializer reuses the
    /// one for CellVectorData through a cast.
    /// </summary>
    internal static unsafe std.CellVectorVectorData* InitCellVectorVectorData(std.CellVectorVectorData* self) => (std.CellVectorVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.RefCountEntryVectorData* InitRefCountEntryVectorData(std.RefCountEntryVectorData* self) => (std.RefCountEntryVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.WorksheetVectorData* InitWorksheetVectorData(std.WorksheetVectorData* self) => (std.WorksheetVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.MergedCellVectorData* InitMergedCellVectorData(std.MergedCellVectorData* self) => (std.MergedCellVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    /// <summary>
    /// Sets the three addresses directly. Example: 3 merged cells bought at block B with no spare
    /// room give first B, last B + 36, end B + 36.
    /// </summary>
    internal static unsafe std.MergedCellVectorData* InitMergedCellVectorData(std.MergedCellVectorData* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.RowBlockVectorData* InitRowBlockVectorData(std.RowBlockVectorData* self) => (std.RowBlockVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    /// <summary>
    /// Sets a row-block header directly; with 80-byte elements, 2 live blocks in room for 4 at B
    /// give last B + 160 and end B + 320.
    /// </summary>
    internal static unsafe std.RowBlockVectorData* InitRowBlockVectorData(std.RowBlockVectorData* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.RefCountItemVectorData* InitRefCountItemVectorData(std.RefCountItemVectorData* self) => (std.RefCountItemVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.RowVectorData* InitRowVectorData(std.RowVectorData* self) => (std.RowVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.XfrkVectorData* InitXfrkVectorData(std.XfrkVectorData* self) => (std.XfrkVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.ColInfoVectorData* InitColInfoVectorData(std.ColInfoVectorData* self) => (std.ColInfoVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    /// <summary>
    /// Sets a ColInfo header directly; elements are 52 bytes, so last and end are 52-byte steps
    /// past first.
    /// </summary>
    internal static unsafe std.ColInfoVectorData* InitColInfoVectorData(std.ColInfoVectorData* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.BoundSheetVectorData* InitBoundSheetVectorData(std.BoundSheetVectorData* self) => (std.BoundSheetVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.FormatVectorData* InitFormatVectorData(std.FormatVectorData* self) => (std.FormatVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.StyleVectorData* InitStyleVectorData(std.StyleVectorData* self) => (std.StyleVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.XFVectorData* InitXFVectorData(std.XFVectorData* self) => (std.XFVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.FontVectorData* InitFontVectorData(std.FontVectorData* self) => (std.FontVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.UInt16VectorData* InitUInt16VectorData(std.UInt16VectorData* self) => (std.UInt16VectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.LargeStringVectorData* InitLargeStringVectorData(std.LargeStringVectorData* self) => (std.LargeStringVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.WideCharVectorData* InitWideCharVectorData(std.WideCharVectorData* self) => (std.WideCharVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.UInt32VectorData* InitUInt32VectorData(std.UInt32VectorData* self) => (std.UInt32VectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    /// <summary>
    /// Sets a UInt32 header directly; elements are 4 bytes, so room for 10 ends 40 bytes past
    /// first.
    /// </summary>
    internal static unsafe std.UInt32VectorData* InitUInt32VectorData(std.UInt32VectorData* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.CharVectorData* InitCharVectorData(std.CharVectorData* self) => (std.CharVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.WideStringData* InitWideStringData(std.WideStringData* self)
    {
        // Size at +16 and capacity at +20; the buffer is left as it is.
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        return self;
    }

    internal static unsafe std.NarrowStringData* InitNarrowStringData(std.NarrowStringData* self)
    {
        // Size at +16 and capacity at +20; the buffer is left as it is.
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        return self;
    }

    /// <summary>
    /// The pair itself serves as the deleter, so the same address is returned.
    /// </summary>
    internal static unsafe std.UniquePointerPair* GetUniquePointerDeleter(std.UniquePointerPair* self) => self;

    /// <summary>
    /// Frees the pointed-to block through delete, passing a size of 0, which delete ignores.
    /// </summary>
    internal static unsafe void RunDefaultDeleter(std.UniquePointerPair* _Deleter, int _Ptr)
    {
        delete((void*)_Ptr, 0);
    }

    /// <summary>
    /// _Tag only picks this overload; its value is not read.
    /// </summary>
    internal static unsafe std.jr* InitEmptyTreeValue(std.jr* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.js* InitEmptyTreeValue(std.js* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.StringMapInnerPair* InitStringMapInnerPair(std.StringMapInnerPair* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.IntMapInnerPair* InitIntMapInnerPair(std.IntMapInnerPair* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// The range-orphan hooks below do nothing, since no iterators are tracked.
    /// </summary>
    internal static unsafe void OrphanWorksheetRange(std.WorksheetVector* self, YExcel.Worksheet* _First, YExcel.Worksheet* _Last) { }

    internal static unsafe void OrphanRowBlockRange(std.RowBlockVector* self, YExcel.Worksheet.CellTable.RowBlock* _First, YExcel.Worksheet.CellTable.RowBlock* _Last) { }

    internal static unsafe void OrphanBoundSheetRange(std.BoundSheetVector* self, YExcel.Workbook.BoundSheet* _First, YExcel.Workbook.BoundSheet* _Last) { }

    internal static unsafe void OrphanStyleRange(std.StyleVector* self, YExcel.Workbook.Style* _First, YExcel.Workbook.Style* _Last) { }

    internal static unsafe void OrphanXFRange(std.XFVector* self, YExcel.Workbook.XF* _First, YExcel.Workbook.XF* _Last) { }

    internal static unsafe void OrphanFontRange(std.FontVector* self, YExcel.Workbook.Font* _First, YExcel.Workbook.Font* _Last) { }

    internal static unsafe void OrphanUInt16Range(std.UInt16Vector* self, ushort* _First, ushort* _Last) { }

    internal static unsafe void OrphanLargeStringRange(std.LargeStringVector* self, YExcel.LargeString* _First, YExcel.LargeString* _Last) { }

    internal static unsafe void OrphanWideCharRange(std.WideCharVector* self, char* _First, char* _Last) { }

    internal static unsafe void OrphanUInt32Range(std.UInt32Vector* self, uint* _First, uint* _Last) { }

    internal static unsafe void OrphanCharRange(std.CharVector* self, sbyte* _First, sbyte* _Last) { }

    internal static unsafe void OrphanCellVectorRange(std.CellVectorVector* self, std.CellVector* _First, std.CellVector* _Last) { }

    internal static unsafe void OrphanXfrkRange(std.XfrkVector* self, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _First, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Last) { }

    /// <summary>
    /// Each vector is reinterpreted as its allocator-and-data pair, and the allocator is taken from
    /// that pair.
    /// </summary>
    internal static unsafe std.RefCountEntryAllocator* RefCountEntryAllocatorFromVector(std.RefCountEntryVector* self) => RefCountEntryAllocatorFromBase((std.RefCountEntryVectorPair*)self);

    internal static unsafe std.MergedCellAllocator* MergedCellAllocatorFromVector(std.MergedCellVector* self) => MergedCellAllocatorFromBase((std.MergedCellVectorPair*)self);

    internal static unsafe std.RowBlockAllocator* RowBlockAllocatorFromVector(std.RowBlockVector* self) => RowBlockAllocatorFromBase((std.RowBlockVectorPair*)self);

    internal static unsafe std.RefCountItemAllocator* RefCountItemAllocatorFromVector(std.RefCountItemVector* self) => RefCountItemAllocatorFromBase((std.RefCountItemVectorPair*)self);

    internal static unsafe std.RowAllocator* RowAllocatorFromVector(std.RowVector* self) => RowAllocatorFromBase((std.RowVectorPair*)self);

    internal static unsafe std.BoundSheetAllocator* BoundSheetAllocatorFromVector(std.BoundSheetVector* self) => BoundSheetAllocatorFromBase((std.BoundSheetVectorPair*)self);

    internal static unsafe std.FormatAllocator* FormatAllocatorFromVector(std.FormatVector* self) => FormatAllocatorFromBase((std.FormatVectorPair*)self);

    internal static unsafe std.StyleAllocator* StyleAllocatorFromVector(std.StyleVector* self) => StyleAllocatorFromBase((std.StyleVectorPair*)self);

    internal static unsafe std.XFAllocator* XFAllocatorFromVector(std.XFVector* self) => XfAllocatorFromBase((std.XFVectorPair*)self);

    internal static unsafe std.FontAllocator* FontAllocatorFromVector(std.FontVector* self) => FontAllocatorFromBase((std.FontVectorPair*)self);

    internal static unsafe std.UInt16Allocator* UInt16AllocatorFromVector(std.UInt16Vector* self) => UInt16AllocatorFromBase((std.UInt16VectorPair*)self);

    internal static unsafe std.CellAllocator* CellAllocatorFromVector(std.CellVector* self) => ListAllocatorFromBase((std.CellVectorPair*)self);

    internal static unsafe std.WideCharAllocator* WideCharAllocatorFromVector(std.WideCharVector* self) => WideCharAllocatorFromBase((std.WideCharVectorPair*)self);

    internal static unsafe std.CharAllocator* CharAllocatorFromVector(std.CharVector* self) => CharAllocatorFromBase((std.CharVectorPair*)self);
}
