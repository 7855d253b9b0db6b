/*
 * Gives the spreadsheet model's fixed-size records their construct, copy and destroy steps as raw
 * byte work sized per type. Most default constructors zero a set byte count with memset, most
 * copies are one memcpy, and several destructors are empty. Vectors are headers of three Int32
 * addresses, first, last and end, at +0, +4 and +8. Copy-constructors size a fresh block from the
 * source's element count and fill it with an uninitialized copy. Assignments keep the old block
 * when its capacity is enough, and the Tidy routines destroy elements where needed, free the block
 * and reset the header. A Worksheet owns four of these vectors, so it is zeroed before a copy and
 * freed member by member.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Copy-assigns a 12-byte SmallString by value and returns target so calls can be chained.
    /// </summary>
    internal static unsafe YExcel.SmallString* CopySmallString(YExcel.SmallString* target, YExcel.SmallString* source)
    {
        // When target and source are the same address there is nothing to copy, so self-assignment
        // does nothing.
        if (target != source)
        {
            memcpy(target, source, 12);
        }
        return target;
    }

    /// <summary>
    /// Default-constructs a LargeString by zeroing all 32 of its bytes.
    /// </summary>
    internal static unsafe YExcel.LargeString* InitLargeString(YExcel.LargeString* self)
    {
        memset(self, 0, 32);
        return self;
    }

    /// <summary>
    /// Copy-constructs a LargeString as a bitwise copy of its 32 bytes.
    /// </summary>
    internal static unsafe YExcel.LargeString* InitLargeString(YExcel.LargeString* self, YExcel.LargeString* source)
    {
        memcpy(self, source, 32);
        return self;
    }

    /// <summary>
    /// Has nothing to run, so ending a LargeString's life changes none of its bytes.
    /// </summary>
    internal static unsafe void LargeStringDestructor(YExcel.LargeString* self) { }

    /// <summary>
    /// Default-constructs a Font by zeroing its 68 bytes; 68 is also the stride FontVectorAt and
    /// FontVectorSize use.
    /// </summary>
    internal static unsafe YExcel.Workbook.Font* InitFont(YExcel.Workbook.Font* self)
    {
        memset(self, 0, 68);
        return self;
    }

    /// <summary>
    /// Copy-constructs a Font as a bitwise copy of its 68 bytes.
    /// </summary>
    internal static unsafe YExcel.Workbook.Font* InitFont(YExcel.Workbook.Font* self, YExcel.Workbook.Font* source)
    {
        memcpy(self, source, 68);
        return self;
    }

    /// <summary>
    /// Copy-constructs a 76-byte Format with one memcpy.
    /// </summary>
    internal static unsafe YExcel.Workbook.Format* InitFormatCopy(YExcel.Workbook.Format* self, YExcel.Workbook.Format* source)
    {
        memcpy(self, source, 76);
        return self;
    }

    /// <summary>
    /// Default-constructs an XF by zeroing its 64 bytes.
    /// </summary>
    internal static unsafe YExcel.Workbook.XF* InitXF(YExcel.Workbook.XF* self)
    {
        memset(self, 0, 64);
        return self;
    }

    /// <summary>
    /// Copy-constructs an XF as a bitwise copy of its 64 bytes.
    /// </summary>
    internal static unsafe YExcel.Workbook.XF* InitXF(YExcel.Workbook.XF* self, YExcel.Workbook.XF* source)
    {
        memcpy(self, source, 64);
        return self;
    }

    /// <summary>
    /// Default-constructs a Style by zeroing its 76 bytes.
    /// </summary>
    internal static unsafe YExcel.Workbook.Style* InitStyle(YExcel.Workbook.Style* self)
    {
        memset(self, 0, 76);
        return self;
    }

    /// <summary>
    /// Copy-constructs a Style as a bitwise copy of its 76 bytes.
    /// </summary>
    internal static unsafe YExcel.Workbook.Style* InitStyle(YExcel.Workbook.Style* self, YExcel.Workbook.Style* source)
    {
        memcpy(self, source, 76);
        return self;
    }

    /// <summary>
    /// Default-constructs a BoundSheet by zeroing its 60 bytes.
    /// </summary>
    internal static unsafe YExcel.Workbook.BoundSheet* InitBoundSheet(YExcel.Workbook.BoundSheet* self)
    {
        memset(self, 0, 60);
        return self;
    }

    /// <summary>
    /// Copy-constructs a BoundSheet as a bitwise copy of its 60 bytes.
    /// </summary>
    internal static unsafe YExcel.Workbook.BoundSheet* InitBoundSheet(YExcel.Workbook.BoundSheet* self, YExcel.Workbook.BoundSheet* source)
    {
        memcpy(self, source, 60);
        return self;
    }

    /// <summary>
    /// Default-constructs a Worksheet by zeroing all 356 bytes, the same size the copy-constructor
    /// clears.
    /// </summary>
    internal static unsafe YExcel.Worksheet* InitWorksheet(YExcel.Worksheet* self)
    {
        // All four vectors start empty.
        memset(self, 0, 356);
        return self;
    }

    /// <summary>
    /// Copy-constructs a Worksheet into raw memory by first making it a valid empty worksheet and
    /// then assigning the source onto it.
    /// </summary>
    internal static unsafe YExcel.Worksheet* InitWorksheet(YExcel.Worksheet* self, YExcel.Worksheet* source)
    {
        // Assigning onto empty vectors gives the copy its own storage.
        memset(self, 0, 356);
        // The zeroing before this call matters because vector assignments such as
        // AssignMergedCellVector read the target's first and end addresses to decide whether to
        // free or reuse a block; leftover bytes there would be taken for a real block.
        CopyWorksheet(self, source);
        return self;
    }

    /// <summary>
    /// Copy-constructs a 52-byte ColInfo with one memcpy; 52 is also the stride TidyColInfoVector
    /// divides by.
    /// </summary>
    internal static unsafe YExcel.Worksheet.ColInfo* InitColInfoCopy(YExcel.Worksheet.ColInfo* self, YExcel.Worksheet.ColInfo* source)
    {
        memcpy(self, source, 52);
        return self;
    }

    /// <summary>
    /// Default-constructs an 8-byte XFRK as all zeros.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* InitXfrk(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* self)
    {
        memset(self, 0, 8);
        return self;
    }

    /// <summary>
    /// Copy-constructs a 56-byte Row with one memcpy.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* InitRowCopy(YExcel.Worksheet.CellTable.RowBlock.Row* self, YExcel.Worksheet.CellTable.RowBlock.Row* source)
    {
        memcpy(self, source, 56);
        return self;
    }

    /// <summary>
    /// Copy-constructs an 80-byte RowBlock with one memcpy; 80 is the stride every RowBlock vector
    /// routine here divides by.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock* InitRowBlockCopy(YExcel.Worksheet.CellTable.RowBlock* self, YExcel.Worksheet.CellTable.RowBlock* source)
    {
        memcpy(self, source, 80);
        return self;
    }

    /// <summary>
    /// Has nothing to run, so destroying a range of row blocks leaves their bytes untouched.
    /// </summary>
    internal static unsafe void RowBlockDestructor(YExcel.Worksheet.CellTable.RowBlock* self) { }

    /// <summary>
    /// Copy-constructs a 12-byte MergedCell; 12 is the stride used by the merged-cell vector copy
    /// and assignment.
    /// </summary>
    internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* InitMergedCellCopy(YExcel.Worksheet.MergedCells.MergedCell* self, YExcel.Worksheet.MergedCells.MergedCell* source)
    {
        memcpy(self, source, 12);
        return self;
    }

    /// <summary>
    /// Copy-assigns a BOF as one 56-byte block rather than through CopyRecordBase.
    /// </summary>
    internal static unsafe YExcel.BOF* CopyBOF(YExcel.BOF* target, YExcel.BOF* source)
    {
        // Self-assignment skips the copy.
        if (target != source)
        {
            memcpy(target, source, 56);
        }
        return target;
    }

    /// <summary>
    /// Copies only the 40-byte Record base; each caller copies its own fields from +40 on.
    /// </summary>
    internal static unsafe YExcel.Record* CopyRecordBase(YExcel.Record* target, YExcel.Record* source)
    {
        // A self-copy is skipped, so a record assigned to itself keeps its bytes as they are.
        if (target != source)
        {
            memcpy(target, source, 40);
        }
        return target;
    }

    /// <summary>
    /// Copies only the 40-byte base through CopyRecordBase, so bytes of a YEOF past +40, if any,
    /// keep what target already held.
    /// </summary>
    internal static unsafe YExcel.YEOF* CopyYEOF(YExcel.YEOF* target, YExcel.YEOF* source)
    {
        CopyRecordBase((YExcel.Record*)target, (YExcel.Record*)source);
        return target;
    }

    /// <summary>
    /// Frees the storage of the four vectors: Index at +112, ColInfos at +164, CellTable at +232
    /// and MergedCells at +304. The other bytes hold nothing to release.
    /// </summary>
    internal static unsafe void WorksheetDestructor(YExcel.Worksheet* self)
    {
        // Each vector is passed as its address converted to Int32, so the Worksheet must sit at an
        // address that fits in 32 bits, as every pointer-to-int cast in this file needs.
        TidyUInt32Vector((int)self + 112);
        TidyColInfoVector((int)self + 164);
        TidyRowBlockVector((int)self + 232);
        TidyMergedCellVector((int)self + 304);
    }

    /// <summary>
    /// Default-constructs a 56-byte BasicExcelCell as all zeros.
    /// </summary>
    internal static unsafe YExcel.BasicExcelCell* InitCell(YExcel.BasicExcelCell* self)
    {
        memset(self, 0, 56);
        return self;
    }

    /// <summary>
    /// Copy-constructs a cell as a bitwise copy of its 56 bytes.
    /// </summary>
    internal static unsafe YExcel.BasicExcelCell* InitCell(YExcel.BasicExcelCell* self, YExcel.BasicExcelCell* source)
    {
        memcpy(self, source, 56);
        return self;
    }

    /// <summary>
    /// Releases a cell vector in three steps: destroy the live cells from first to last, free the
    /// whole block from first to end, then reset the header. For a block holding capacity for 3
    /// cells at address 1000, end is 1168 and 168 bytes go to DeallocateBytes.
    /// </summary>
    internal static unsafe void TidyCellVector(std.CellVector* self)
    {
        int first = *(int*)self;
        // A first address of 0 means no block was ever bought, so there is nothing to destroy or
        // free.
        if (first != 0)
        {
            DestroyCells(self, (YExcel.BasicExcelCell*)first, (YExcel.BasicExcelCell*)*(int*)((byte*)self + 4));
            // The byte count is end minus first, the full capacity, not just the live cells;
            // freeing must come after destruction because the cells live in this block.
            DeallocateBytes((void*)first, (uint)(*(int*)((byte*)self + 8) - first));
            InitEmptyVectorData((std.CellVectorData*)self);
        }
    }

    /// <summary>
    /// Copy-constructs a cell vector whose capacity is exactly the source's element count; the
    /// allocator is taken from the source.
    /// </summary>
    internal static unsafe std.CellVector* InitCellVectorCopy(std.CellVector* self, std.CellVector* source)
    {
        InitEmptyCellVectorPair((std.CellVectorPair*)self, default, CellAllocatorFromVector(source));
        // Element count is the live byte span over the 56-byte cell size; source first 1000 and
        // last 1168 give 168 / 56 = 3.
        uint count = (uint)((*(int*)((byte*)source + 4) - *(int*)source) / 56);
        // An empty source leaves self exactly as InitEmptyCellVectorPair set it up, with no block
        // bought.
        if (count != 0)
        {
            YExcel.BasicExcelCell* storage = (YExcel.BasicExcelCell*)AllocateBytes(GetCellBlockSize(count));
            // Sets first and last to the new block and end to count * 56 bytes past it, so 3 cells
            // make end = storage + 168; last is then moved to where the copy stopped.
            SetCellVectorData((std.CellVectorData*)self, storage, storage, (YExcel.BasicExcelCell*)((byte*)storage + (int)count * 56));
            *(int*)((byte*)self + 4) = (int)UninitializedCopyCells(self, (YExcel.BasicExcelCell*)*(int*)source, (YExcel.BasicExcelCell*)*(int*)((byte*)source + 4), storage);
        }
        return self;
    }

    /// <summary>
    /// The handle points at a shared block whose first Int32 counts its holders; the last holder
    /// frees the block.
    /// </summary>
    internal static unsafe void ReleaseRefCountEntry(RefCount.Entry* self)
    {
        // A block of 0 is an empty handle and is left alone; otherwise the holder count is
        // decremented and the block is freed only when it reaches 0.
        int block = *(int*)self;
        if (block != 0 && --*(int*)block == 0)
        {
            // The size of 4 is passed along but delete ignores it and frees through
            // Marshal.FreeHGlobal.
            delete((void*)block, 4);
        }
    }

    /// <summary>
    /// Makes self a further holder of source's block: a count of 1 becomes 2. Whatever block self
    /// held before is overwritten without being released, so self must be empty or already
    /// released.
    /// </summary>
    internal static unsafe RefCount.Entry* ShareRefCountEntry(RefCount.Entry* self, RefCount.Entry* source)
    {
        int block = *(int*)source;
        *(int*)self = block;
        if (block != 0)
        {
            ++*(int*)block;
        }
        return self;
    }

    /// <summary>
    /// Releases a handle exactly as ReleaseRefCountEntry does: decrement the shared count and free
    /// the block when it reaches 0.
    /// </summary>
    internal static unsafe void ReleaseRefCountItem(RefCount.Item* self)
    {
        int block = *(int*)self;
        if (block != 0 && --*(int*)block == 0)
        {
            delete((void*)block, 4);
        }
    }

    /// <summary>
    /// Shares source's block the same way as ShareRefCountEntry, raising the holder count by one
    /// when the block is not 0.
    /// </summary>
    internal static unsafe RefCount.Item* ShareRefCountItem(RefCount.Item* self, RefCount.Item* source)
    {
        int block = *(int*)source;
        *(int*)self = block;
        if (block != 0)
        {
            ++*(int*)block;
        }
        return self;
    }

    /// <summary>
    /// These element destroyers have nothing to run, so tearing down a vector of such elements
    /// reduces to freeing its block.
    /// </summary>
    internal static unsafe void DestroyBoundSheet(std.BoundSheetAllocator* _Al, YExcel.Workbook.BoundSheet* _Ptr) { }

    internal static unsafe void DestroyRow(std.RowAllocator* _Al, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr) { }

    internal static unsafe void DestroyColInfo(std.ColInfoAllocator* _Al, YExcel.Worksheet.ColInfo* _Ptr) { }

    internal static unsafe void DestroyFormat(std.FormatAllocator* _Al, YExcel.Workbook.Format* _Ptr) { }

    internal static unsafe void DestroyStyle(std.StyleAllocator* _Al, YExcel.Workbook.Style* _Ptr) { }

    internal static unsafe void DestroyXF(std.XFAllocator* _Al, YExcel.Workbook.XF* _Ptr) { }

    internal static unsafe void DestroyFont(std.FontAllocator* _Al, YExcel.Workbook.Font* _Ptr) { }

    internal static unsafe void CellDestructor(YExcel.BasicExcelCell* self) { }

    /// <summary>
    /// Placement-constructs a RowBlock at _Ptr by zeroing its 80 bytes in place.
    /// </summary>
    internal static unsafe void ConstructDefaultRowBlock(int _Al, YExcel.Worksheet.CellTable.RowBlock* _Ptr)
    {
        memset(PlacementNew(80u, VoidifyRowBlock(_Ptr)), 0, 80);
    }

    /// <summary>
    /// The scalar default constructors here each write a single zero of the element's width at
    /// _Ptr.
    /// </summary>
    internal static unsafe void ConstructDefaultUInt16(int _Al, ushort* _Ptr)
    {
        *_Ptr = 0;
    }

    internal static unsafe void ConstructDefaultWideChar(int _Al, char* _Ptr)
    {
        *(ushort*)_Ptr = 0;
    }

    internal static unsafe void ConstructDefaultUInt32(int _Al, uint* _Ptr)
    {
        *_Ptr = 0;
    }

    internal static unsafe void ConstructDefaultChar(int _Al, sbyte* _Ptr)
    {
        *_Ptr = 0;
    }

    /// <summary>
    /// Copy-constructs an 8-byte XFRK in place by moving it as one long.
    /// </summary>
    internal static unsafe void ConstructXfrk(int _Al, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Ptr, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Val)
    {
        *(long*)PlacementNew(8u, VoidifyXfrk(_Ptr)) = *(long*)ForwardXfrk(_Val);
    }

    /// <summary>
    /// Copy-assigns a ColInfo vector by handing the source's first and last addresses to
    /// AssignColInfoRange; a self-assignment is skipped.
    /// </summary>
    internal static unsafe std.ColInfoVector* AssignColInfoVector(std.ColInfoVector* target, std.ColInfoVector* source)
    {
        if (target != source)
        {
            AssignColInfoRange(target, (YExcel.Worksheet.ColInfo*)*(int*)source, (YExcel.Worksheet.ColInfo*)*(int*)((byte*)source + 4), default);
        }
        return target;
    }

    /// <summary>
    /// Copy-assigns a UInt32 vector through AssignUInt32Range in the same way; a self-assignment is
    /// skipped.
    /// </summary>
    internal static unsafe std.UInt32Vector* AssignUInt32Vector(std.UInt32Vector* target, std.UInt32Vector* source)
    {
        if (target != source)
        {
            AssignUInt32Range(target, (uint*)*(int*)source, (uint*)*(int*)((byte*)source + 4), default);
        }
        return target;
    }

    /// <summary>
    /// Copy-constructs a merged-cell vector with capacity for exactly the source's count, using the
    /// source's allocator.
    /// </summary>
    internal static unsafe std.MergedCellVector* InitMergedCellVectorCopy(std.MergedCellVector* self, std.MergedCellVector* source)
    {
        InitMergedCellVectorPair((std.MergedCellVectorPair*)self, default, MergedCellAllocatorFromVector(source));
        // 12 bytes per MergedCell
        uint count = (uint)((*(int*)((byte*)source + 4) - *(int*)source) / 12);
        // With a count of 0 no block is bought and self stays empty.
        if (count != 0)
        {
            // BuyMergedCellStorage sets self's block, so the copy below starts at self's new first
            // address and last is set to where it ended.
            BuyMergedCellStorage(self, count);
            *(int*)((byte*)self + 4) = (int)UninitializedCopyMergedCells(self, (YExcel.Worksheet.MergedCells.MergedCell*)*(int*)source, (YExcel.Worksheet.MergedCells.MergedCell*)*(int*)((byte*)source + 4), (YExcel.Worksheet.MergedCells.MergedCell*)*(int*)self);
        }
        return self;
    }

    /// <summary>
    /// Copy-constructs a row-block vector the same way, with 80-byte elements: a 240-byte source
    /// span gives 3 row blocks.
    /// </summary>
    internal static unsafe std.RowBlockVector* InitRowBlockVectorCopy(std.RowBlockVector* self, std.RowBlockVector* source)
    {
        InitRowBlockVectorPair((std.RowBlockVectorPair*)self, default, RowBlockAllocatorFromVector(source));
        // 80 bytes per RowBlock
        uint count = (uint)((*(int*)((byte*)source + 4) - *(int*)source) / 80);
        if (count != 0)
        {
            BuyRowBlockStorage(self, count);
            *(int*)((byte*)self + 4) = (int)UninitializedCopyRowBlocks(self, (YExcel.Worksheet.CellTable.RowBlock*)*(int*)source, (YExcel.Worksheet.CellTable.RowBlock*)*(int*)((byte*)source + 4), (YExcel.Worksheet.CellTable.RowBlock*)*(int*)self);
        }
        return self;
    }

    /// <summary>
    /// Copy-assigns the merged cells: the old block is kept when it holds them all, else it is
    /// freed and a block of exactly the new count is bought.
    /// </summary>
    internal static unsafe std.MergedCellVector* AssignMergedCellVector(std.MergedCellVector* self, std.MergedCellVector* _Right)
    {
        // Self-assignment returns at once, before any storage of the vector being read could be
        // freed.
        if (self == _Right)
        {
            return self;
        }
        int first = *(int*)self;
        // Source count: a 36-byte span over 12-byte cells is 3.
        uint count = (uint)((*(int*)((byte*)_Right + 4) - *(int*)_Right) / 12);
        // Current capacity is (end - first) / 12, which is 0 when no block exists. Example:
        // capacity 2 and source count 3 means free and buy 3; a source count of 1 keeps the block
        // and last becomes first + 12.
        if (count > (uint)((*(int*)((byte*)self + 8) - first) / 12))
        {
            if (first != 0)
            {
                DeallocateBytes((void*)first, (uint)(*(int*)((byte*)self + 8) - first));
                // The header is cast to CellVectorData only to reuse the same three-address reset,
                // since all these vector headers share the first, last, end layout.
                InitEmptyVectorData((std.CellVectorData*)self);
            }
            BuyMergedCellStorage(self, count);
        }
        *(int*)((byte*)self + 4) = (int)UninitializedCopyMergedCells(self, (YExcel.Worksheet.MergedCells.MergedCell*)*(int*)_Right, (YExcel.Worksheet.MergedCells.MergedCell*)*(int*)((byte*)_Right + 4), (YExcel.Worksheet.MergedCells.MergedCell*)*(int*)self);
        return self;
    }

    /// <summary>
    /// Copy-assigns the row blocks the same way as AssignMergedCellVector, after destroying the old ones.
    /// </summary>
    internal static unsafe std.RowBlockVector* AssignRowBlockVector(std.RowBlockVector* self, std.RowBlockVector* _Right)
    {
        if (self == _Right)
        {
            return self;
        }
        int first = *(int*)self;
        uint count = (uint)((*(int*)((byte*)_Right + 4) - *(int*)_Right) / 80);
        // The old row blocks are destroyed first, so a kept block holds no live elements when the
        // source is copied over it.
        DestroyRowBlockRange((YExcel.Worksheet.CellTable.RowBlock*)first, (YExcel.Worksheet.CellTable.RowBlock*)*(int*)((byte*)self + 4), RowBlockAllocatorFromVector(self));
        // Capacity check with the 80-byte stride: a 160-byte block holds 2, so a source of 3
        // forces a new block.
        if (count > (uint)((*(int*)((byte*)self + 8) - first) / 80))
        {
            if (first != 0)
            {
                DeallocateBytes((void*)first, (uint)(*(int*)((byte*)self + 8) - first));
                InitEmptyVectorData((std.CellVectorData*)self);
            }
            BuyRowBlockStorage(self, count);
        }
        *(int*)((byte*)self + 4) = (int)UninitializedCopyRowBlocks(self, (YExcel.Worksheet.CellTable.RowBlock*)*(int*)_Right, (YExcel.Worksheet.CellTable.RowBlock*)*(int*)((byte*)_Right + 4), (YExcel.Worksheet.CellTable.RowBlock*)*(int*)self);
        return self;
    }

    /// <summary>
    /// Element address is first + _Index * 68, so index 2 lands 136 bytes past first; _Index must
    /// be below FontVectorSize, as it is not checked here.
    /// </summary>
    internal static unsafe YExcel.Workbook.Font* FontVectorAt(int _Vector, uint _Index)
    {
        // 68 bytes per Font
        return (YExcel.Workbook.Font*)(*(int*)_Vector + (int)_Index * 68);
    }

    /// <summary>
    /// Count of live fonts: a 204-byte span from first to last is 3 fonts.
    /// </summary>
    internal static unsafe uint FontVectorSize(int _Vector) => (uint)((*(int*)(_Vector + 4) - *(int*)_Vector) / 68);

    /// <summary>
    /// Chars are one byte each, so position _Pos is simply first + _Pos.
    /// </summary>
    internal static unsafe sbyte* CharVectorAt(std.CharVector* self, uint _Pos) => (sbyte*)(*(int*)self + (int)_Pos);

    internal static unsafe void DestroyWorksheets(std.WorksheetVector* self, YExcel.Worksheet* _First, YExcel.Worksheet* _Last)
    {
        // The vector's own address serves as its allocator.
        DestroyWorksheetRange(_First, _Last, (std.WorksheetAllocator*)self);
    }

    /// <summary>
    /// Same three steps as TidyCellVector, except that capacity goes to DeallocateColInfos as an
    /// element count, (end - first) / 52.
    /// </summary>
    internal static unsafe void TidyColInfoVector(int _Vector)
    {
        int first = *(int*)_Vector;
        if (first != 0)
        {
            DestroyColInfos((std.ColInfoVector*)_Vector, (YExcel.Worksheet.ColInfo*)first, (YExcel.Worksheet.ColInfo*)*(int*)(_Vector + 4));
            DeallocateColInfos(ColInfoAllocatorFromVector((std.ColInfoVector*)_Vector), (YExcel.Worksheet.ColInfo*)first, (uint)((*(int*)(_Vector + 8) - first) / 52));
            InitEmptyVectorData((std.CellVectorData*)_Vector);
        }
    }

    /// <summary>
    /// Destroys the live row blocks, then frees the whole block by its byte capacity and resets the
    /// header.
    /// </summary>
    internal static unsafe void TidyRowBlockVector(int _Vector)
    {
        int first = *(int*)_Vector;
        if (first != 0)
        {
            DestroyRowBlockRange((YExcel.Worksheet.CellTable.RowBlock*)first, (YExcel.Worksheet.CellTable.RowBlock*)*(int*)(_Vector + 4), RowBlockAllocatorFromVector((std.RowBlockVector*)_Vector));
            DeallocateBytes((void*)first, (uint)(*(int*)(_Vector + 8) - first));
            InitEmptyVectorData((std.CellVectorData*)_Vector);
        }
    }

    /// <summary>
    /// Merged cells get no destroy step here: only the block is freed, by its byte capacity.
    /// </summary>
    internal static unsafe void TidyMergedCellVector(int _Vector)
    {
        int first = *(int*)_Vector;
        if (first != 0)
        {
            DeallocateBytes((void*)first, (uint)(*(int*)(_Vector + 8) - first));
            InitEmptyVectorData((std.CellVectorData*)_Vector);
        }
    }

    /// <summary>
    /// Frees the block with its capacity in 2-byte elements, so a 20-byte block is passed as 10; no
    /// element destroy step runs.
    /// </summary>
    internal static unsafe void TidyUInt16Vector(int _Vector)
    {
        int first = *(int*)_Vector;
        if (first != 0)
        {
            DeallocateUInt16s(UInt16AllocatorFromVector((std.UInt16Vector*)_Vector), (ushort*)first, (uint)((*(int*)(_Vector + 8) - first) / 2));
            InitEmptyVectorData((std.CellVectorData*)_Vector);
        }
    }

    /// <summary>
    /// These Destroy wrappers fetch the allocator from the vector itself and pass it with the range
    /// to the matching range destroyer.
    /// </summary>
    internal static unsafe void DestroyUInt16s(std.UInt16Vector* self, ushort* _First, ushort* _Last)
    {
        DestroyUInt16Range(_First, _Last, UInt16AllocatorFromVector(self));
    }

    internal static unsafe void DestroyLargeStrings(std.LargeStringVector* self, YExcel.LargeString* _First, YExcel.LargeString* _Last)
    {
        DestroyLargeStringRange(_First, _Last, LargeStringAllocatorFromBase((std.LargeStringVectorPair*)self));
    }

    internal static unsafe void DestroyWideChars(std.WideCharVector* self, char* _First, char* _Last)
    {
        DestroyWideCharRange(_First, _Last, WideCharAllocatorFromVector(self));
    }

    /// <summary>
    /// Frees the block with its capacity in 4-byte elements, so a 40-byte block is passed as 10.
    /// </summary>
    internal static unsafe void TidyUInt32Vector(int _Vector)
    {
        int first = *(int*)_Vector;
        if (first != 0)
        {
            DeallocateUInt32s(UInt32AllocatorFromVector((std.UInt32Vector*)_Vector), (uint*)first, (uint)((*(int*)(_Vector + 8) - first) / 4));
            InitEmptyVectorData((std.CellVectorData*)_Vector);
        }
    }

    internal static unsafe void DestroyUInt32s(std.UInt32Vector* self, uint* _First, uint* _Last)
    {
        DestroyUInt32Range(_First, _Last, UInt32AllocatorFromVector(self));
    }

    internal static unsafe void DestroyChars(std.CharVector* self, sbyte* _First, sbyte* _Last)
    {
        DestroyCharRange(_First, _Last, CharAllocatorFromVector(self));
    }

    internal static unsafe void DestroyCells(std.CellVector* self, YExcel.BasicExcelCell* _First, YExcel.BasicExcelCell* _Last)
    {
        DestroyCellRange(_First, _Last, CellAllocatorFromVector(self));
    }

    internal static unsafe void DestroyCellVectors(std.CellVectorVector* self, std.CellVector* _First, std.CellVector* _Last)
    {
        DestroyCellVectorRange(_First, _Last, MapAllocatorFromBase((std.CellVectorVectorPair*)self));
    }

    internal static unsafe void DestroyRowBlocks(std.RowBlockVector* self, YExcel.Worksheet.CellTable.RowBlock* _First, YExcel.Worksheet.CellTable.RowBlock* _Last)
    {
        DestroyRowBlockRange(_First, _Last, RowBlockAllocatorFromVector(self));
    }

    /// <summary>
    /// Frees the storage of the vector at _Vector. Its element type is not shown, so no element is
    /// destroyed.
    /// </summary>
    internal static unsafe void TidyUntypedVector(int _Vector)
    {
        int first = *(int*)_Vector;
        if (first != 0)
        {
            DeallocateBytes((void*)first, (uint)(*(int*)(_Vector + 8) - first));
            InitEmptyVectorData((std.CellVectorData*)_Vector);
        }
    }

    /// <summary>
    /// Destroys the live chars, then frees the block with its capacity counted in 2-byte chars.
    /// </summary>
    internal static unsafe void TidyWideCharVector(std.WideCharVector* self)
    {
        int first = *(int*)self;
        if (first != 0)
        {
            DestroyWideChars(self, (char*)first, (char*)*(int*)((byte*)self + 4));
            DeallocateWideChars(WideCharAllocatorFromVector(self), (char*)first, (uint)((*(int*)((byte*)self + 8) - first) / 2));
            InitEmptyVectorData((std.CellVectorData*)self);
        }
    }

    /// <summary>
    /// Destroys the live chars, then frees the block; capacity in bytes and in elements is the same
    /// here.
    /// </summary>
    internal static unsafe void TidyCharVector(std.CharVector* self)
    {
        int first = *(int*)self;
        if (first != 0)
        {
            DestroyChars(self, (sbyte*)first, (sbyte*)*(int*)((byte*)self + 4));
            DeallocateChars(CharAllocatorFromVector(self), (sbyte*)first, (uint)(*(int*)((byte*)self + 8) - first));
            InitEmptyVectorData((std.CellVectorData*)self);
        }
    }

    /// <summary>
    /// Destroys a range of XFRKs with the allocator taken from their vector.
    /// </summary>
    internal static unsafe void DestroyXfrks(std.XfrkVector* self, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _First, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Last)
    {
        DestroyXfrkRange(_First, _Last, XfrkAllocatorFromVector(self));
    }
}
