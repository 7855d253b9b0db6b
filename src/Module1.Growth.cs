/*
 * Grows, clears and fills the element arrays of vector-like structs for cells, worksheets, row
 * blocks, sheet records, styles, fonts, strings and plain integer or character values. Each vector
 * is three 32-bit addresses: the first element at offset 0, one past the last element at offset 4,
 * and one past the end of the block at offset 8. Each Grow...ForResize function checks the
 * requested count against a per-type limit and asks GrowVectorCapacity for a capacity. It then
 * allocates, constructs the new tail through an UninitializedFill helper, carries the old elements
 * over, releases the old block and rewrites the three addresses. The ClearAndReserve functions
 * free everything and leave an empty vector on a fresh block. The remaining helpers are
 * per-element construction loops, byte-wise copy and zeroing over pointer ranges, and pointer
 * arithmetic with fixed element sizes.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Grows a vector of 56-byte cells past its capacity (the other Grow...VectorForResize functions work the same way): the new
    /// slots are filled in the new block first, then the old elements are copied over and the old
    /// block is destroyed and freed.
    /// </summary>
    internal static unsafe void GrowCellVectorForResize(std.CellVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 76695844 is the largest element count this vector accepts. It is passed again as the
        // ceiling to GrowVectorCapacity, so the chosen capacity can't exceed it either. At that
        // count the byte size 76695844 × 56 = 4294967264 still fits in a uint.
        if (_Newsize > 76695844u)
        {
            // Called before any field is read or anything is allocated, so the vector's fields are
            // untouched at this point.
            ThrowAllocationTooLarge();
        }
        // The fields hold raw addresses, so element counts come from dividing their byte
        // differences by the 56-byte cell size.
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        int end = *(int*)((byte*)self + 8);
        // Example: first = 1000, last = 1560 and end = 1840 give oldSize 10 and a current capacity
        // of 15.
        uint oldSize = (uint)((last - first) / 56);
        // With capacity 15 and _Newsize 12, GrowVectorCapacity returns 22 (15 + 15/2 rounded
        // down). With _Newsize 30 it returns 30.
        uint newCapacity = GrowVectorCapacity((uint)((end - first) / 56), _Newsize, 76695844u);
        // GetCellBlockSize turns the element count into a byte size. The new block is separate
        // from the old one, so both stay live until the old one is freed below.
        YExcel.BasicExcelCell* storage = (YExcel.BasicExcelCell*)AllocateBytes(GetCellBlockSize(newCapacity));
        // Slots oldSize through _Newsize - 1 of the new block are default-constructed. With
        // oldSize 10 and _Newsize 12 that is 2 cells starting 560 bytes in. _Newsize must be at
        // least oldSize, because the count is an unsigned difference and would wrap otherwise.
        UninitializedFillCellsInVector(self, (YExcel.BasicExcelCell*)((byte*)storage + oldSize * 56u), _Newsize - oldSize, *_Val);
        // The old cells go to the front of the new block in their original order, directly before
        // the tail just filled.
        UninitializedCopyCells(self, (YExcel.BasicExcelCell*)first, (YExcel.BasicExcelCell*)last, storage);
        // A vector that never allocated has first = 0 and owns no block, so there is nothing to
        // destroy or free.
        if (first != 0)
        {
            // Old cells are destroyed only after their copies exist, since the copies were made
            // from them.
            DestroyCells(self, (YExcel.BasicExcelCell*)first, (YExcel.BasicExcelCell*)last);
            // DeallocateBytes takes the byte size of the whole old block, end - first, which
            // includes unused capacity past last.
            DeallocateBytes((void*)first, (uint)(end - first));
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 56u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 56u);
    }

    /// <summary>
    /// Grows a vector whose 12-byte elements are themselves CellVectors. Here _Val is a real
    /// element that every new slot copies, not a tag. The old elements are rebuilt one at a time
    /// with ConstructCellVector, using the allocator that MapAllocatorFromBase derives from self.
    /// </summary>
    internal static unsafe void GrowCellVectorVectorForResize(std.CellVectorVector* self, uint _Newsize, std.CellVector* _Val)
    {
        // 357913941 caps both the request and, through GrowVectorCapacity, the new capacity;
        // 357913941 × 12 = 4294967292.
        if (_Newsize > 357913941u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        int end = *(int*)((byte*)self + 8);
        // 12 bytes is one CellVector, the same three-address layout this function edits on self.
        uint oldSize = (uint)((last - first) / 12);
        uint newCapacity = GrowVectorCapacity((uint)((end - first) / 12), _Newsize, 357913941u);
        // Get12ByteBlockSize gives the allocation size for newCapacity elements of 12 bytes.
        std.CellVector* storage = (std.CellVector*)AllocateBytes(Get12ByteBlockSize(newCapacity));
        // Fill before the old block is touched: _Val may be one of its elements.
        UninitializedFillCellVectorsInVector(self, (std.CellVector*)((byte*)storage + oldSize * 12u), _Newsize - oldSize, _Val);
        // dest walks the new block in step with src over the old one, both advancing 12 bytes per
        // element.
        byte* dest = (byte*)storage;
        // The loop stops when src reaches last, so an empty old vector (first == last) constructs
        // nothing here.
        for (int src = first; src != last; src += 12, dest += 12)
        {
            // Each new slot is built from the old element at the same index before any old element
            // is destroyed.
            ConstructCellVector(MapAllocatorFromBase((std.CellVectorVectorPair*)self), (std.CellVector*)dest, (std.CellVector*)src);
        }
        if (first != 0)
        {
            // All old elements are destroyed together, now that each has its counterpart in the
            // new block.
            DestroyCellVectors(self, (std.CellVector*)first, (std.CellVector*)last);
            DeallocateBytes((void*)first, (uint)(end - first));
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 12u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 12u);
    }

    /// <summary>
    /// Grows a vector of 356-byte worksheets. The tail is default-constructed, and the old
    /// worksheets are copy-constructed one by one through CopyConstructWorksheet, with self cast to
    /// the allocator type that function takes.
    /// </summary>
    internal static unsafe void GrowWorksheetVectorForResize(std.WorksheetVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 12064514 × 356 = 4294966984, the byte size of a full block at this limit.
        if (_Newsize > 12064514u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        int end = *(int*)((byte*)self + 8);
        // Example: three worksheets give last - first = 1068 and oldSize 3.
        uint oldSize = (uint)((last - first) / 356);
        uint newCapacity = GrowVectorCapacity((uint)((end - first) / 356), _Newsize, 12064514u);
        YExcel.Worksheet* storage = (YExcel.Worksheet*)AllocateBytes(GetWorksheetBlockSize(newCapacity));
        // Default worksheets start at byte offset oldSize × 356 in the new block, which is 1068
        // for oldSize 3.
        UninitializedFillWorksheetsInVector(self, (YExcel.Worksheet*)((byte*)storage + oldSize * 356u), _Newsize - oldSize, *_Val);
        byte* dest = (byte*)storage;
        for (int src = first; src != last; src += 356, dest += 356)
        {
            // The old worksheet stays intact after being copied; it is destroyed only when
            // DestroyWorksheets runs over the whole old range.
            CopyConstructWorksheet((std.WorksheetAllocator*)self, (YExcel.Worksheet*)dest, (YExcel.Worksheet*)src);
        }
        if (first != 0)
        {
            // Destruction covers first up to last, the live elements only; the spare capacity past
            // last holds no constructed worksheets.
            DestroyWorksheets(self, (YExcel.Worksheet*)first, (YExcel.Worksheet*)last);
            DeallocateBytes((void*)first, (uint)(end - first));
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 356u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 356u);
    }

    /// <summary>
    /// Grows a vector of 80-byte row blocks. Allocation goes through AllocateRowBlocks with the
    /// allocator from RowBlockAllocatorFromVector, while the old block is released with
    /// DeallocateBytes and a byte count.
    /// </summary>
    internal static unsafe void GrowRowBlockVectorForResize(std.RowBlockVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 53687091 × 80 = 4294967280, the block size at this limit.
        if (_Newsize > 53687091u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        int end = *(int*)((byte*)self + 8);
        // Example: a 400-byte span between first and last holds 5 row blocks.
        uint oldSize = (uint)((last - first) / 80);
        uint newCapacity = GrowVectorCapacity((uint)((end - first) / 80), _Newsize, 53687091u);
        // AllocateRowBlocks sizes the block with Get80ByteBlockSize(newCapacity).
        YExcel.Worksheet.CellTable.RowBlock* storage = AllocateRowBlocks(RowBlockAllocatorFromVector(self), newCapacity);
        UninitializedFillRowBlocksInVector(self, (YExcel.Worksheet.CellTable.RowBlock*)((byte*)storage + oldSize * 80u), _Newsize - oldSize, *_Val);
        // UninitializedCopyRowBlocks copies the old range into the front of the new block, ahead
        // of the default-constructed tail.
        UninitializedCopyRowBlocks(self, (YExcel.Worksheet.CellTable.RowBlock*)first, (YExcel.Worksheet.CellTable.RowBlock*)last, storage);
        if (first != 0)
        {
            DestroyRowBlocks(self, (YExcel.Worksheet.CellTable.RowBlock*)first, (YExcel.Worksheet.CellTable.RowBlock*)last);
            // The byte count end - first covers the full old capacity, for example 800 bytes for a
            // capacity of 10.
            DeallocateBytes((void*)first, (uint)(end - first));
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 80u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 80u);
    }

    /// <summary>
    /// Grows a vector of 8-byte XFRK entries. The old capacity is kept in its own variable because
    /// DeallocateXfrks later needs it as an element count rather than a byte size.
    /// </summary>
    internal static unsafe void GrowXfrkVectorForResize(std.XfrkVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 536870911 × 8 = 4294967288, the block size at this limit.
        if (_Newsize > 536870911u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        uint oldSize = (uint)((last - first) / 8);
        // Capacity in elements: a 64-byte block between first and end holds 8 entries.
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 8);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 536870911u);
        YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* storage = (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)AllocateBytes(GetXfrkBlockSize(newCapacity));
        // The tail starts oldSize × 8 bytes into the new block.
        UninitializedFillXfrksInVector(self, (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)((byte*)storage + oldSize * 8u), _Newsize - oldSize, *_Val);
        // An XFRK is 8 plain bytes, so the old elements move as one block.
        memmove(storage, (void*)first, (uint)(last - first));
        if (first != 0)
        {
            // The old range is still passed to DestroyXfrks after the memmove, in the same
            // sequence as the other vectors.
            DestroyXfrks(self, (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)first, (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)last);
            // DeallocateXfrks receives capacity, the old block's element count, rather than a byte
            // size.
            DeallocateXfrks(XfrkAllocatorFromVector(self), (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 8u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 8u);
    }

    /// <summary>
    /// Grows a vector of 60-byte BoundSheet records. Old records are copy-constructed one by one,
    /// and the old block goes back through DeallocateBoundSheets with an element count.
    /// </summary>
    internal static unsafe void GrowBoundSheetVectorForResize(std.BoundSheetVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 71582788 × 60 = 4294967280, the block size at this limit.
        if (_Newsize > 71582788u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        // Example: 180 bytes between first and last is 3 records.
        uint oldSize = (uint)((last - first) / 60);
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 60);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 71582788u);
        YExcel.Workbook.BoundSheet* storage = (YExcel.Workbook.BoundSheet*)AllocateBytes(GetBoundSheetBlockSize(newCapacity));
        UninitializedFillBoundSheetsInVector(self, (YExcel.Workbook.BoundSheet*)((byte*)storage + oldSize * 60u), _Newsize - oldSize, *_Val);
        byte* dest = (byte*)storage;
        for (int src = first; src != last; src += 60, dest += 60)
        {
            // The allocator is looked up from self on each call. self's fields still describe the
            // old block here, since they are rewritten only at the end.
            CopyConstructBoundSheet(BoundSheetAllocatorFromVector(self), (YExcel.Workbook.BoundSheet*)dest, (YExcel.Workbook.BoundSheet*)src);
        }
        if (first != 0)
        {
            DestroyBoundSheets(self, (YExcel.Workbook.BoundSheet*)first, (YExcel.Workbook.BoundSheet*)last);
            // capacity is the element count computed from the old fields before anything changed.
            DeallocateBoundSheets(BoundSheetAllocatorFromVector(self), (YExcel.Workbook.BoundSheet*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 60u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 60u);
    }

    /// <summary>
    /// Grows a vector of 76-byte Style records, with the tail default-constructed and the old
    /// records copy-constructed in order.
    /// </summary>
    internal static unsafe void GrowStyleVectorForResize(std.StyleVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 56512727 × 76 = 4294967252, the block size at this limit.
        if (_Newsize > 56512727u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        // Example: 228 bytes between first and last is 3 styles.
        uint oldSize = (uint)((last - first) / 76);
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 76);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 56512727u);
        YExcel.Workbook.Style* storage = (YExcel.Workbook.Style*)AllocateBytes(GetStyleBlockSize(newCapacity));
        UninitializedFillStylesInVector(self, (YExcel.Workbook.Style*)((byte*)storage + oldSize * 76u), _Newsize - oldSize, *_Val);
        byte* dest = (byte*)storage;
        for (int src = first; src != last; src += 76, dest += 76)
        {
            // Copy construction leaves the old style intact until DestroyStyles runs over the old
            // range.
            CopyConstructStyle(StyleAllocatorFromVector(self), (YExcel.Workbook.Style*)dest, (YExcel.Workbook.Style*)src);
        }
        if (first != 0)
        {
            DestroyStyles(self, (YExcel.Workbook.Style*)first, (YExcel.Workbook.Style*)last);
            // Released with an element count, not bytes.
            DeallocateStyles(StyleAllocatorFromVector(self), (YExcel.Workbook.Style*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 76u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 76u);
    }

    /// <summary>
    /// Grows a vector of 64-byte XF records, with the same sequence and a per-element copy
    /// constructor.
    /// </summary>
    internal static unsafe void GrowXFVectorForResize(std.XFVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 67108863 × 64 = 4294967232, the block size at this limit.
        if (_Newsize > 67108863u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        // Example: 192 bytes between first and last is 3 XF records.
        uint oldSize = (uint)((last - first) / 64);
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 64);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 67108863u);
        YExcel.Workbook.XF* storage = (YExcel.Workbook.XF*)AllocateBytes(GetXFBlockSize(newCapacity));
        UninitializedFillXFsInVector(self, (YExcel.Workbook.XF*)((byte*)storage + oldSize * 64u), _Newsize - oldSize, *_Val);
        byte* dest = (byte*)storage;
        for (int src = first; src != last; src += 64, dest += 64)
        {
            // Each XF is copy-constructed into the slot at the same index in the new block.
            CopyConstructXF(XFAllocatorFromVector(self), (YExcel.Workbook.XF*)dest, (YExcel.Workbook.XF*)src);
        }
        if (first != 0)
        {
            DestroyXfs(self, (YExcel.Workbook.XF*)first, (YExcel.Workbook.XF*)last);
            // Released with the old capacity in elements.
            DeallocateXfs(XFAllocatorFromVector(self), (YExcel.Workbook.XF*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 64u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 64u);
    }

    /// <summary>
    /// Grows a vector of 68-byte Font records, with the tail default-constructed and the old fonts
    /// copy-constructed in order.
    /// </summary>
    internal static unsafe void GrowFontVectorForResize(std.FontVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 63161283 × 68 = 4294967244, the block size at this limit.
        if (_Newsize > 63161283u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        // Example: 204 bytes between first and last is 3 fonts.
        uint oldSize = (uint)((last - first) / 68);
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 68);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 63161283u);
        YExcel.Workbook.Font* storage = (YExcel.Workbook.Font*)AllocateBytes(GetFontBlockSize(newCapacity));
        UninitializedFillFontsInVector(self, (YExcel.Workbook.Font*)((byte*)storage + oldSize * 68u), _Newsize - oldSize, *_Val);
        byte* dest = (byte*)storage;
        for (int src = first; src != last; src += 68, dest += 68)
        {
            // The old font stays intact until DestroyFonts runs over the old range.
            CopyConstructFont(FontAllocatorFromVector(self), (YExcel.Workbook.Font*)dest, (YExcel.Workbook.Font*)src);
        }
        if (first != 0)
        {
            DestroyFonts(self, (YExcel.Workbook.Font*)first, (YExcel.Workbook.Font*)last);
            DeallocateFonts(FontAllocatorFromVector(self), (YExcel.Workbook.Font*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 68u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 68u);
    }

    /// <summary>
    /// Grows a vector of 2-byte unsigned values. Because the element type is a real ushort pointer,
    /// offsets are scaled by the language rather than by hand.
    /// </summary>
    internal static unsafe void GrowUInt16VectorForResize(std.UInt16Vector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 2147483647 × 2 = 4294967294, the block size at this limit.
        if (_Newsize > 2147483647u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        // The fields are byte addresses, so dividing by 2 gives the element count.
        uint oldSize = (uint)((last - first) / 2);
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 2);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 2147483647u);
        ushort* storage = (ushort*)AllocateBytes(Get2ByteBlockSize(newCapacity));
        // storage + oldSize is ushort pointer arithmetic, so it already advances 2 × oldSize
        // bytes.
        UninitializedFillUInt16sInVector(self, storage + oldSize, _Newsize - oldSize, *_Val);
        // The old values are copied into the front of the new block.
        UninitializedCopyUInt16s(self, (ushort*)first, (ushort*)last, storage);
        if (first != 0)
        {
            DestroyUInt16s(self, (ushort*)first, (ushort*)last);
            // Released with the old capacity in elements.
            DeallocateUInt16s(UInt16AllocatorFromVector(self), (ushort*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)(storage + _Newsize);
        *(int*)((byte*)self + 8) = (int)(storage + newCapacity);
    }

    /// <summary>
    /// Grows a vector of 32-byte LargeString objects. Old strings are moved with
    /// MoveConstructLargeString instead of copied, using the allocator that
    /// LargeStringAllocatorFromBase derives from self.
    /// </summary>
    internal static unsafe void GrowLargeStringVectorForResize(std.LargeStringVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 134217727 × 32 = 4294967264, the block size at this limit.
        if (_Newsize > 134217727u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        uint oldSize = (uint)((last - first) / 32);
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 32);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 134217727u);
        YExcel.LargeString* storage = (YExcel.LargeString*)AllocateBytes(GetLargeStringBlockSize(newCapacity));
        UninitializedFillLargeStringsInVector(self, (YExcel.LargeString*)((byte*)storage + oldSize * 32u), _Newsize - oldSize, *_Val);
        byte* dest = (byte*)storage;
        for (int src = first; src != last; src += 32, dest += 32)
        {
            // Move construction leaves a moved-from string in the old slot, which
            // DestroyLargeStrings still tears down afterwards.
            MoveConstructLargeString(LargeStringAllocatorFromBase((std.LargeStringVectorPair*)self), (YExcel.LargeString*)dest, (YExcel.LargeString*)src);
        }
        if (first != 0)
        {
            DestroyLargeStrings(self, (YExcel.LargeString*)first, (YExcel.LargeString*)last);
            // Released with the old capacity in elements.
            DeallocateLargeStrings(LargeStringAllocatorFromBase((std.LargeStringVectorPair*)self), (YExcel.LargeString*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage + (int)(_Newsize * 32u);
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 32u);
    }

    /// <summary>
    /// Fills the new tail of a 2-byte character vector with copies of the character *_Val, then
    /// moves the old characters across.
    /// </summary>
    internal static unsafe void GrowWideCharVectorForResize(std.WideCharVector* self, uint _Newsize, char* _Val)
    {
        // 2147483647 × 2 = 4294967294, the block size at this limit.
        if (_Newsize > 2147483647u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        uint oldSize = (uint)((last - first) / 2);
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 2);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 2147483647u);
        // AllocateWideChars takes an element count, not a byte size.
        char* storage = AllocateWideChars(WideCharAllocatorFromVector(self), newCapacity);
        // Fill before the old block is touched: _Val may point into it.
        UninitializedFillWideCharsInVector(self, storage + oldSize, _Newsize - oldSize, _Val);
        // UninitializedMoveWideChars carries the old characters into the front of the new block.
        UninitializedMoveWideChars(self, (char*)first, (char*)last, storage);
        if (first != 0)
        {
            DestroyWideChars(self, (char*)first, (char*)last);
            DeallocateWideChars(WideCharAllocatorFromVector(self), (char*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)(storage + _Newsize);
        *(int*)((byte*)self + 8) = (int)(storage + newCapacity);
    }

    /// <summary>
    /// Same growth as the overload above, but the tail is value-constructed through
    /// UninitializedValueConstructWideChars rather than filled from a given character.
    /// </summary>
    internal static unsafe void GrowWideCharVectorForResize(std.WideCharVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        if (_Newsize > 2147483647u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        uint oldSize = (uint)((last - first) / 2);
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 2);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 2147483647u);
        char* storage = AllocateWideChars(WideCharAllocatorFromVector(self), newCapacity);
        // The tag overload of UninitializedFillWideCharsInVector is chosen here.
        UninitializedFillWideCharsInVector(self, storage + oldSize, _Newsize - oldSize, *_Val);
        UninitializedMoveWideChars(self, (char*)first, (char*)last, storage);
        if (first != 0)
        {
            DestroyWideChars(self, (char*)first, (char*)last);
            DeallocateWideChars(WideCharAllocatorFromVector(self), (char*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)(storage + _Newsize);
        *(int*)((byte*)self + 8) = (int)(storage + newCapacity);
    }

    /// <summary>
    /// Grows a vector of 4-byte unsigned values in the same sequence.
    /// </summary>
    internal static unsafe void GrowUInt32VectorForResize(std.UInt32Vector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        // 1073741823 × 4 = 4294967292, the block size at this limit.
        if (_Newsize > 1073741823u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        // Example: 16 bytes between first and last is 4 values.
        uint oldSize = (uint)((last - first) / 4);
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 4);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 1073741823u);
        uint* storage = (uint*)AllocateBytes(Get4ByteBlockSize(newCapacity));
        // uint pointer arithmetic scales oldSize by 4 bytes.
        UninitializedFillUInt32sInVector(self, storage + oldSize, _Newsize - oldSize, *_Val);
        UninitializedCopyUInt32s(self, (uint*)first, (uint*)last, storage);
        if (first != 0)
        {
            DestroyUInt32s(self, (uint*)first, (uint*)last);
            // Released with the old capacity in elements.
            DeallocateUInt32s(UInt32AllocatorFromVector(self), (uint*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)(storage + _Newsize);
        *(int*)((byte*)self + 8) = (int)(storage + newCapacity);
    }

    /// <summary>
    /// Grows a 1-byte character vector and fills the tail with copies of *_Val. The limit is
    /// 2147483647, the same as for the 2-byte element vectors.
    /// </summary>
    internal static unsafe void GrowCharVectorForResize(std.CharVector* self, uint _Newsize, sbyte* _Val)
    {
        if (_Newsize > 2147483647u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        // With a 1-byte element, the byte difference last - first is already the count.
        uint oldSize = (uint)(last - first);
        uint capacity = (uint)(*(int*)((byte*)self + 8) - first);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 2147483647u);
        // AllocateChars takes the element count, which here equals the byte count.
        sbyte* storage = AllocateChars(CharAllocatorFromVector(self), newCapacity);
        // Fill before the old block is touched: _Val may point into it.
        UninitializedFillCharsInVector(self, storage + oldSize, _Newsize - oldSize, _Val);
        // The old characters move to the front of the new block.
        UninitializedMoveChars(self, (sbyte*)first, (sbyte*)last, storage);
        if (first != 0)
        {
            DestroyChars(self, (sbyte*)first, (sbyte*)last);
            DeallocateChars(CharAllocatorFromVector(self), (sbyte*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)(storage + _Newsize);
        *(int*)((byte*)self + 8) = (int)(storage + newCapacity);
    }

    /// <summary>
    /// Same growth as the overload above, but the tail is value-constructed through the tag
    /// overload rather than filled from a given character.
    /// </summary>
    internal static unsafe void GrowCharVectorForResize(std.CharVector* self, uint _Newsize, std._Value_init_tag* _Val)
    {
        if (_Newsize > 2147483647u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        int last = *(int*)((byte*)self + 4);
        uint oldSize = (uint)(last - first);
        uint capacity = (uint)(*(int*)((byte*)self + 8) - first);
        uint newCapacity = GrowVectorCapacity(capacity, _Newsize, 2147483647u);
        sbyte* storage = AllocateChars(CharAllocatorFromVector(self), newCapacity);
        // The tag overload of UninitializedFillCharsInVector is chosen here.
        UninitializedFillCharsInVector(self, storage + oldSize, _Newsize - oldSize, *_Val);
        UninitializedMoveChars(self, (sbyte*)first, (sbyte*)last, storage);
        if (first != 0)
        {
            DestroyChars(self, (sbyte*)first, (sbyte*)last);
            DeallocateChars(CharAllocatorFromVector(self), (sbyte*)first, capacity);
        }
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)(storage + _Newsize);
        *(int*)((byte*)self + 8) = (int)(storage + newCapacity);
    }

    /// <summary>
    /// Releases the elements and storage, then allocates room for at least _Count ColInfos and
    /// leaves the vector empty on it (the other ClearAndReserve functions work the same way).
    /// </summary>
    internal static unsafe void ClearAndReserveColInfoVector(std.ColInfoVector* self, uint _Count)
    {
        // 82595524 × 52 = 4294967248, the block size at this limit for 52-byte ColInfo records.
        if (_Count > 82595524u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        // Capacity is read before the block is released, because it sizes the release and feeds
        // GrowVectorCapacity.
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 52);
        // The new capacity also grows from the old one, not only from _Count: an old capacity of
        // 10 and a _Count of 4 give 15.
        uint newCapacity = GrowVectorCapacity(capacity, _Count, 82595524u);
        if (first != 0)
        {
            // The ColInfos are destroyed first; the range end is read straight from the field at
            // offset 4.
            DestroyColInfos(self, (YExcel.Worksheet.ColInfo*)first, (YExcel.Worksheet.ColInfo*)*(int*)((byte*)self + 4));
            DeallocateColInfos(ColInfoAllocatorFromVector(self), (YExcel.Worksheet.ColInfo*)first, capacity);
            // InitEmptyVectorData runs on the fields right after the release and before the next
            // allocation. The cast relies on the shared layout of three addresses at offsets 0, 4
            // and 8.
            InitEmptyVectorData((std.CellVectorData*)self);
        }
        // Allocated even when first was 0, so a vector that never had storage also gets
        // newCapacity slots.
        YExcel.Worksheet.ColInfo* storage = (YExcel.Worksheet.ColInfo*)AllocateBytes(GetColInfoBlockSize(newCapacity));
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage;
        *(int*)((byte*)self + 8) = (int)storage + (int)(newCapacity * 52u);
    }

    /// <summary>
    /// Unlike the ColInfo version, no Destroy call runs before the block of 2-byte characters is
    /// released.
    /// </summary>
    internal static unsafe void ClearAndReserveWideCharVector(std.WideCharVector* self, uint _Count)
    {
        if (_Count > 2147483647u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 2);
        // Example: an old capacity of 8 and a _Count of 20 give 20, since 8 + 4 = 12 is smaller.
        uint newCapacity = GrowVectorCapacity(capacity, _Count, 2147483647u);
        if (first != 0)
        {
            DeallocateWideChars(WideCharAllocatorFromVector(self), (char*)first, capacity);
            InitEmptyVectorData((std.CellVectorData*)self);
        }
        // The new block is taken through the same allocator that released the old one.
        char* storage = AllocateWideChars(WideCharAllocatorFromVector(self), newCapacity);
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage;
        *(int*)((byte*)self + 8) = (int)(storage + newCapacity);
    }

    /// <summary>
    /// Same clear-and-reserve for 4-byte values, with no per-element destroy step.
    /// </summary>
    internal static unsafe void ClearAndReserveUInt32Vector(std.UInt32Vector* self, uint _Count)
    {
        if (_Count > 1073741823u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        uint capacity = (uint)((*(int*)((byte*)self + 8) - first) / 4);
        // Example: an old capacity of 0 and a _Count of 5 give 5.
        uint newCapacity = GrowVectorCapacity(capacity, _Count, 1073741823u);
        if (first != 0)
        {
            DeallocateUInt32s(UInt32AllocatorFromVector(self), (uint*)first, capacity);
            InitEmptyVectorData((std.CellVectorData*)self);
        }
        // Get4ByteBlockSize turns newCapacity into a byte size.
        uint* storage = (uint*)AllocateBytes(Get4ByteBlockSize(newCapacity));
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage;
        *(int*)((byte*)self + 8) = (int)(storage + newCapacity);
    }

    /// <summary>
    /// Same clear-and-reserve for 1-byte characters, where capacity is the raw byte span.
    /// </summary>
    internal static unsafe void ClearAndReserveCharVector(std.CharVector* self, uint _Count)
    {
        if (_Count > 2147483647u)
        {
            ThrowAllocationTooLarge();
        }
        int first = *(int*)self;
        uint capacity = (uint)(*(int*)((byte*)self + 8) - first);
        uint newCapacity = GrowVectorCapacity(capacity, _Count, 2147483647u);
        if (first != 0)
        {
            DeallocateChars(CharAllocatorFromVector(self), (sbyte*)first, capacity);
            InitEmptyVectorData((std.CellVectorData*)self);
        }
        // AllocateChars takes the element count, which equals the byte count here.
        sbyte* storage = AllocateChars(CharAllocatorFromVector(self), newCapacity);
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage;
        *(int*)((byte*)self + 8) = (int)(storage + newCapacity);
    }

    /// <summary>
    /// Default-constructs _Count cells from _Dest onward, 56 bytes apart, fetching the allocator
    /// from the vector for each one. Returns the address just past the last cell built, or _Dest
    /// when _Count is 0. _Val only selects this overload.
    /// </summary>
    internal static unsafe YExcel.BasicExcelCell* UninitializedFillCellsInVector(std.CellVector* self, YExcel.BasicExcelCell* _Dest, uint _Count, std._Value_init_tag _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 56)
        {
            ConstructDefaultCell(CellAllocatorFromVector(self), (YExcel.BasicExcelCell*)slot);
        }
        return (YExcel.BasicExcelCell*)slot;
    }

    /// <summary>
    /// Copies *_Val into each of the _Count slots; _Val itself is only read.
    /// </summary>
    internal static unsafe std.CellVector* UninitializedFillCellVectorsInVector(std.CellVectorVector* self, std.CellVector* _Dest, uint _Count, std.CellVector* _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 12)
        {
            // Each slot gets its own copy of the same *_Val, through the allocator that
            // MapAllocatorFromBase derives from self.
            CopyConstructCellVector(MapAllocatorFromBase((std.CellVectorVectorPair*)self), (std.CellVector*)slot, _Val);
        }
        return (std.CellVector*)slot;
    }

    /// <summary>
    /// Default-constructs _Count worksheets 356 bytes apart and returns the address past the last
    /// one.
    /// </summary>
    internal static unsafe YExcel.Worksheet* UninitializedFillWorksheetsInVector(std.WorksheetVector* self, YExcel.Worksheet* _Dest, uint _Count, std._Value_init_tag _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 356)
        {
            ConstructDefaultWorksheet((std.WorksheetAllocator*)self, (YExcel.Worksheet*)slot);
        }
        return (YExcel.Worksheet*)slot;
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock* UninitializedFillRowBlocksInVector(std.RowBlockVector* self, YExcel.Worksheet.CellTable.RowBlock* _Dest, uint _Count, std._Value_init_tag _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 80)
        {
            // The allocator pointer is passed cast to int, the parameter type
            // ConstructDefaultRowBlock takes.
            ConstructDefaultRowBlock((int)RowBlockAllocatorFromVector(self), (YExcel.Worksheet.CellTable.RowBlock*)slot);
        }
        return (YExcel.Worksheet.CellTable.RowBlock*)slot;
    }

    /// <summary>
    /// Default-constructs _Count 8-byte XFRK entries and returns the address past the last one.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* UninitializedFillXfrksInVector(std.XfrkVector* self, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Dest, uint _Count, std._Value_init_tag _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 8)
        {
            ConstructDefaultXfrk(XfrkAllocatorFromVector(self), (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)slot);
        }
        return (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)slot;
    }

    /// <summary>
    /// Default-constructs _Count 60-byte BoundSheet records and returns the address past the last
    /// one.
    /// </summary>
    internal static unsafe YExcel.Workbook.BoundSheet* UninitializedFillBoundSheetsInVector(std.BoundSheetVector* self, YExcel.Workbook.BoundSheet* _Dest, uint _Count, std._Value_init_tag _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 60)
        {
            ConstructDefaultBoundSheet(BoundSheetAllocatorFromVector(self), (YExcel.Workbook.BoundSheet*)slot);
        }
        return (YExcel.Workbook.BoundSheet*)slot;
    }

    /// <summary>
    /// Default-constructs _Count 76-byte Style records and returns the address past the last one.
    /// </summary>
    internal static unsafe YExcel.Workbook.Style* UninitializedFillStylesInVector(std.StyleVector* self, YExcel.Workbook.Style* _Dest, uint _Count, std._Value_init_tag _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 76)
        {
            ConstructDefaultStyle(StyleAllocatorFromVector(self), (YExcel.Workbook.Style*)slot);
        }
        return (YExcel.Workbook.Style*)slot;
    }

    /// <summary>
    /// Default-constructs _Count 64-byte XF records and returns the address past the last one.
    /// </summary>
    internal static unsafe YExcel.Workbook.XF* UninitializedFillXFsInVector(std.XFVector* self, YExcel.Workbook.XF* _Dest, uint _Count, std._Value_init_tag _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 64)
        {
            ConstructDefaultXF(XFAllocatorFromVector(self), (YExcel.Workbook.XF*)slot);
        }
        return (YExcel.Workbook.XF*)slot;
    }

    /// <summary>
    /// Default-constructs _Count 68-byte Font records and returns the address past the last one.
    /// </summary>
    internal static unsafe YExcel.Workbook.Font* UninitializedFillFontsInVector(std.FontVector* self, YExcel.Workbook.Font* _Dest, uint _Count, std._Value_init_tag _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 68)
        {
            ConstructDefaultFont(FontAllocatorFromVector(self), (YExcel.Workbook.Font*)slot);
        }
        return (YExcel.Workbook.Font*)slot;
    }

    /// <summary>
    /// Hands the whole range to UninitializedValueConstructUInt16s together with the vector's
    /// allocator.
    /// </summary>
    internal static unsafe ushort* UninitializedFillUInt16sInVector(std.UInt16Vector* self, ushort* _Dest, uint _Count, std._Value_init_tag _Val) => UninitializedValueConstructUInt16s(_Dest, _Count, UInt16AllocatorFromVector(self));

    /// <summary>
    /// Default-constructs _Count 32-byte LargeString objects, using the allocator derived from
    /// self, and returns the address past the last one.
    /// </summary>
    internal static unsafe YExcel.LargeString* UninitializedFillLargeStringsInVector(std.LargeStringVector* self, YExcel.LargeString* _Dest, uint _Count, std._Value_init_tag _Val)
    {
        byte* slot = (byte*)_Dest;
        for (; _Count > 0u; _Count--, slot += 32)
        {
            ConstructDefaultLargeString(LargeStringAllocatorFromBase((std.LargeStringVectorPair*)self), (YExcel.LargeString*)slot);
        }
        return (YExcel.LargeString*)slot;
    }

    /// <summary>
    /// The character *_Val is read once at the call and written into all _Count slots. The result
    /// is _Dest + _Count, which is _Dest when _Count is 0.
    /// </summary>
    internal static unsafe char* UninitializedFillWideCharsInVector(std.WideCharVector* self, char* _Dest, uint _Count, char* _Val)
    {
        AssignWideChar(_Dest, _Count, *_Val);
        return _Dest + _Count;
    }

    /// <summary>
    /// Value-constructs the range through UninitializedValueConstructWideChars with the vector's
    /// allocator.
    /// </summary>
    internal static unsafe char* UninitializedFillWideCharsInVector(std.WideCharVector* self, char* _Dest, uint _Count, std._Value_init_tag _Val) => UninitializedValueConstructWideChars(_Dest, _Count, WideCharAllocatorFromVector(self));

    /// <summary>
    /// Value-constructs the range through UninitializedValueConstructUInt32s with the vector's
    /// allocator.
    /// </summary>
    internal static unsafe uint* UninitializedFillUInt32sInVector(std.UInt32Vector* self, uint* _Dest, uint _Count, std._Value_init_tag _Val) => UninitializedValueConstructUInt32s(_Dest, _Count, UInt32AllocatorFromVector(self));

    /// <summary>
    /// Fills the range with *_Val through UninitializedFillChars.
    /// </summary>
    internal static unsafe sbyte* UninitializedFillCharsInVector(std.CharVector* self, sbyte* _Dest, uint _Count, sbyte* _Val) => UninitializedFillChars(_Dest, _Count, _Val, CharAllocatorFromVector(self));

    /// <summary>
    /// Value-constructs the range through UninitializedValueConstructChars.
    /// </summary>
    internal static unsafe sbyte* UninitializedFillCharsInVector(std.CharVector* self, sbyte* _Dest, uint _Count, std._Value_init_tag _Val) => UninitializedValueConstructChars(_Dest, _Count, CharAllocatorFromVector(self));

    /// <summary>
    /// Constructs a 4-byte entry at each destination slot from the matching source entry, using
    /// _Al. Returns the address past the last slot written, or _Dest for an empty range.
    /// </summary>
    internal static unsafe RefCount.Entry* UninitializedCopyRefCountEntriesWithAllocator(RefCount.Entry* _First, RefCount.Entry* _Last, RefCount.Entry* _Dest, std.RefCountEntryAllocator* _Al)
    {
        byte* dest = (byte*)_Dest;
        for (byte* src = (byte*)_First; src != (byte*)_Last; src += 4, dest += 4)
        {
            ConstructRefCountEntry(_Al, (RefCount.Entry*)dest, (RefCount.Entry*)src);
        }
        return (RefCount.Entry*)dest;
    }

    /// <summary>
    /// Same loop for 80-byte row blocks, built with ConstructRowBlock.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock* UninitializedCopyRowBlocksWithAllocator(YExcel.Worksheet.CellTable.RowBlock* _First, YExcel.Worksheet.CellTable.RowBlock* _Last, YExcel.Worksheet.CellTable.RowBlock* _Dest, std.RowBlockAllocator* _Al)
    {
        byte* dest = (byte*)_Dest;
        for (byte* src = (byte*)_First; src != (byte*)_Last; src += 80, dest += 80)
        {
            ConstructRowBlock(_Al, (YExcel.Worksheet.CellTable.RowBlock*)dest, (YExcel.Worksheet.CellTable.RowBlock*)src);
        }
        return (YExcel.Worksheet.CellTable.RowBlock*)dest;
    }

    /// <summary>
    /// Same loop for 4-byte RefCount items, built with ConstructRefCountItem.
    /// </summary>
    internal static unsafe RefCount.Item* UninitializedCopyRefCountItemsWithAllocator(RefCount.Item* _First, RefCount.Item* _Last, RefCount.Item* _Dest, std.RefCountItemAllocator* _Al)
    {
        byte* dest = (byte*)_Dest;
        for (byte* src = (byte*)_First; src != (byte*)_Last; src += 4, dest += 4)
        {
            ConstructRefCountItem(_Al, (RefCount.Item*)dest, (RefCount.Item*)src);
        }
        return (RefCount.Item*)dest;
    }

    /// <summary>
    /// Same loop for 56-byte rows, built with CopyConstructRow.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* UninitializedCopyRowsWithAllocator(YExcel.Worksheet.CellTable.RowBlock.Row* _First, YExcel.Worksheet.CellTable.RowBlock.Row* _Last, YExcel.Worksheet.CellTable.RowBlock.Row* _Dest, std.RowAllocator* _Al)
    {
        byte* dest = (byte*)_Dest;
        for (byte* src = (byte*)_First; src != (byte*)_Last; src += 56, dest += 56)
        {
            CopyConstructRow(_Al, (YExcel.Worksheet.CellTable.RowBlock.Row*)dest, (YExcel.Worksheet.CellTable.RowBlock.Row*)src);
        }
        return (YExcel.Worksheet.CellTable.RowBlock.Row*)dest;
    }

    /// <summary>
    /// Same loop for 56-byte cells, built with ConstructCell.
    /// </summary>
    internal static unsafe YExcel.BasicExcelCell* UninitializedCopyCellsWithAllocator(YExcel.BasicExcelCell* _First, YExcel.BasicExcelCell* _Last, YExcel.BasicExcelCell* _Dest, std.CellAllocator* _Al)
    {
        byte* dest = (byte*)_Dest;
        for (byte* src = (byte*)_First; src != (byte*)_Last; src += 56, dest += 56)
        {
            ConstructCell(_Al, (YExcel.BasicExcelCell*)dest, (YExcel.BasicExcelCell*)src);
        }
        return (YExcel.BasicExcelCell*)dest;
    }

    /// <summary>
    /// Same loop for 12-byte merged-cell records.
    /// </summary>
    internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* UninitializedCopyMergedCellsWithAllocator(YExcel.Worksheet.MergedCells.MergedCell* _First, YExcel.Worksheet.MergedCells.MergedCell* _Last, YExcel.Worksheet.MergedCells.MergedCell* _Dest, std.MergedCellAllocator* _Al)
    {
        byte* dest = (byte*)_Dest;
        for (byte* src = (byte*)_First; src != (byte*)_Last; src += 12, dest += 12)
        {
            ConstructMergedCell(_Al, (YExcel.Worksheet.MergedCells.MergedCell*)dest, (YExcel.Worksheet.MergedCells.MergedCell*)src);
        }
        return (YExcel.Worksheet.MergedCells.MergedCell*)dest;
    }

    /// <summary>
    /// Same loop for 52-byte ColInfo records, with the allocator fetched from the vector on each
    /// call.
    /// </summary>
    internal static unsafe YExcel.Worksheet.ColInfo* UninitializedCopyColInfos(std.ColInfoVector* self, YExcel.Worksheet.ColInfo* _First, YExcel.Worksheet.ColInfo* _Last, YExcel.Worksheet.ColInfo* _Dest)
    {
        byte* dest = (byte*)_Dest;
        for (byte* src = (byte*)_First; src != (byte*)_Last; src += 52, dest += 52)
        {
            CopyConstructColInfo(ColInfoAllocatorFromVector(self), (YExcel.Worksheet.ColInfo*)dest, (YExcel.Worksheet.ColInfo*)src);
        }
        return (YExcel.Worksheet.ColInfo*)dest;
    }

    /// <summary>
    /// Sized as 12-byte elements, the same step that UninitializedCopyMergedCellsWithAllocator uses
    /// for MergedCell.
    /// </summary>
    internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* AllocateMergedCells(std.MergedCellAllocator* self, uint _Count) => (YExcel.Worksheet.MergedCells.MergedCell*)AllocateBytes(Get12ByteBlockSize(_Count));

    /// <summary>
    /// Sized as 80-byte elements, matching the row-block step used throughout.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock* AllocateRowBlocks(std.RowBlockAllocator* self, uint _Count) => (YExcel.Worksheet.CellTable.RowBlock*)AllocateBytes(Get80ByteBlockSize(_Count));

    /// <summary>
    /// Byte difference divided by 52: two records 104 bytes apart give 2. A _Last before _First
    /// gives a negative count.
    /// </summary>
    internal static unsafe int DistanceInColInfos(YExcel.Worksheet.ColInfo* _First, YExcel.Worksheet.ColInfo* _Last) => ((int)_Last - (int)_First) / 52;

    /// <summary>
    /// Moves _Off × 52 bytes; a negative _Off steps backward.
    /// </summary>
    internal static unsafe YExcel.Worksheet.ColInfo* AdvanceColInfoPointer(YExcel.Worksheet.ColInfo* _First, int _Off) => (YExcel.Worksheet.ColInfo*)((byte*)_First + _Off * 52);

    /// <summary>
    /// Unlike UninitializedCopyColInfos, which calls CopyConstructColInfo with an allocator, this
    /// loop calls CopyColInfo per record with no allocator. It returns the address past the last
    /// destination record.
    /// </summary>
    internal static unsafe YExcel.Worksheet.ColInfo* CopyColInfoRange(YExcel.Worksheet.ColInfo* _First, YExcel.Worksheet.ColInfo* _Last, YExcel.Worksheet.ColInfo* _Dest)
    {
        byte* dest = (byte*)_Dest;
        for (byte* src = (byte*)_First; src != (byte*)_Last; src += 52, dest += 52)
        {
            CopyColInfo((YExcel.Worksheet.ColInfo*)dest, (YExcel.Worksheet.ColInfo*)src);
        }
        return (YExcel.Worksheet.ColInfo*)dest;
    }

    /// <summary>
    /// Byte difference divided by the 2-byte element size.
    /// </summary>
    internal static unsafe int DistanceInWideChars(char* _First, char* _Last) => ((int)_Last - (int)_First) / 2;

    /// <summary>
    /// Byte difference divided by the 4-byte element size.
    /// </summary>
    internal static unsafe int DistanceInUInt32s(uint* _First, uint* _Last) => ((int)_Last - (int)_First) / 4;

    /// <summary>
    /// Reuses the byte copier, because the range's byte length is the same whatever the element
    /// type.
    /// </summary>
    internal static unsafe uint* CopyUInt32sByMemmove(uint* _First, uint* _Last, uint* _Dest) => (uint*)CopyCharsByMemmove((sbyte*)_First, (sbyte*)_Last, (sbyte*)_Dest);

    /// <summary>
    /// With 1-byte elements the byte difference is already the count.
    /// </summary>
    internal static unsafe int DistanceInChars(sbyte* _First, sbyte* _Last) => (int)_Last - (int)_First;

    internal static unsafe sbyte* CopyCharsByMemmove(sbyte* _First, sbyte* _Last, sbyte* _Dest)
    {
        // Byte length of the source range; for 3 uint values cast to sbyte* this is 12.
        uint bytes = (uint)((byte*)_Last - (byte*)_First);
        // memmove copies correctly even when the source and destination overlap.
        memmove(_Dest, _First, bytes);
        // Returns the destination end, which for 12 bytes is _Dest + 12 bytes, the same as _Dest +
        // 3 as a uint*.
        return (sbyte*)((byte*)_Dest + bytes);
    }

    /// <summary>
    /// Copies 2-byte characters as raw bytes through the same memmove helper.
    /// </summary>
    internal static unsafe char* CopyWideCharsByMemmove(char* _First, char* _Last, char* _Dest) => (char*)CopyCharsByMemmove((sbyte*)_First, (sbyte*)_Last, (sbyte*)_Dest);

    /// <summary>
    /// Zeroes the ushort range as raw bytes.
    /// </summary>
    internal static unsafe ushort* ZeroUInt16Range(ushort* _First, ushort* _Last) => (ushort*)ZeroCharRange((sbyte*)_First, (sbyte*)_Last);

    /// <summary>
    /// Copies the 2-byte values through CopyCharsByMemmove; _Al is not involved in the copy.
    /// </summary>
    internal static unsafe ushort* UninitializedCopyUInt16sWithAllocator(ushort* _First, ushort* _Last, ushort* _Dest, std.UInt16Allocator* _Al) => (ushort*)CopyCharsByMemmove((sbyte*)_First, (sbyte*)_Last, (sbyte*)_Dest);

    /// <summary>
    /// Zeroes the character range as raw bytes.
    /// </summary>
    internal static unsafe char* ZeroWideCharRange(char* _First, char* _Last) => (char*)ZeroCharRange((sbyte*)_First, (sbyte*)_Last);

    /// <summary>
    /// Zeroes the uint range as raw bytes.
    /// </summary>
    internal static unsafe uint* ZeroUInt32Range(uint* _First, uint* _Last) => (uint*)ZeroCharRange((sbyte*)_First, (sbyte*)_Last);

    /// <summary>
    /// Copies the 4-byte values through CopyUInt32sByMemmove; _Al is not involved in the copy.
    /// </summary>
    internal static unsafe uint* UninitializedCopyUInt32sWithAllocator(uint* _First, uint* _Last, uint* _Dest, std.UInt32Allocator* _Al) => CopyUInt32sByMemmove(_First, _Last, _Dest);

    internal static unsafe sbyte* ZeroCharRange(sbyte* _First, sbyte* _Last)
    {
        // Sets every byte from _First up to _Last to zero.
        memset(_First, 0, (uint)((byte*)_Last - (byte*)_First));
        // Returns the end of the range, not its start.
        return _Last;
    }

    /// <summary>
    /// Byte-wise copy of 2-byte characters; the allocator argument plays no part.
    /// </summary>
    internal static unsafe char* UninitializedCopyWideCharsWithAllocator(char* _First, char* _Last, char* _Dest, std.WideCharAllocator* _Al) => CopyWideCharsByMemmove(_First, _Last, _Dest);

    /// <summary>
    /// Byte-wise copy of 1-byte characters; the allocator argument plays no part.
    /// </summary>
    internal static unsafe sbyte* UninitializedCopyCharsWithAllocator(sbyte* _First, sbyte* _Last, sbyte* _Dest, std.CharAllocator* _Al) => CopyCharsByMemmove(_First, _Last, _Dest);

    /// <summary>
    /// The new capacity for at least newSize elements: half as much again as oldCapacity, or
    /// newSize when that is more, but never past maxSize.
    /// </summary>
    internal static uint GrowVectorCapacity(uint oldCapacity, uint newSize, uint maxSize)
    {
        // This test is the same as oldCapacity + oldCapacity / 2 > maxSize, but it never forms the
        // sum, so it can't wrap. Example with maxSize 100: oldCapacity 70 gives 70 > 100 - 35, so
        // the result is 100.
        if (oldCapacity > maxSize - oldCapacity / 2)
        {
            return maxSize;
        }
        // Halving rounds down: 0 stays 0, 1 stays 1, and 10 becomes 15.
        uint grown = oldCapacity + oldCapacity / 2;
        // A vector with no capacity yet gets exactly newSize; otherwise it gets the larger of the
        // grown value and newSize. The callers in this document check newSize against the same
        // maxSize first, so capping to maxSize still leaves room for newSize.
        return grown < newSize ? newSize : grown;
    }
}
