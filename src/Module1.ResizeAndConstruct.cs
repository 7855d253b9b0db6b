/*
 * Helpers for a family of contiguous element lists used by the YExcel types, plus a little-endian
 * integer reader. Each list header holds three 4-byte pointers: the first element, one past the
 * last element, and the end of capacity. The Resize methods get the list size and capacity from
 * that header and a fixed byte stride. They either release the tail, fill new slots at the old
 * end, or hand the whole job to the matching Grow helper. The Construct methods build one element
 * in an existing slot by calling PlacementNew with the element size and then an Init helper. The
 * Pair initializers set up the allocator part first and then the data pointers, both at the same
 * address. The Move, Forward, Unfancy and AddressOf helpers return their pointer argument
 * unchanged.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Builds a little-endian value from consecutive bytes starting at buffer[pos]. Byte e is
    /// shifted left by 8*e and ORed into *retVal, which is zeroed first. A count of zero means four
    /// bytes. Example: the bytes 0x34 and 0x12 with bytes = 2 give 0x1234.
    /// </summary>
    internal unsafe static void ReadULong(sbyte* buffer, uint* retVal, uint pos, int bytes)
    {
        *(int*)retVal = 0;
        if (bytes == 0)
        {
            bytes = 4;
        }
        int e = 0;
        // The cast to byte comes before the widening to int, so a negative sbyte such as -1
        // contributes 0xFF rather than a sign-extended run of ones in the higher bytes.
        while (e < bytes)
        {
            *(int*)retVal |= (int)((byte)buffer[(int)pos + e]) << e * 8;
            e++;
        }
    }

    /// <summary>
    /// Returns the pointer that GetNarrowStringIteratorPointer produces for _It. The pointer is
    /// passed through as it is.
    /// </summary>
    internal unsafe static sbyte* UnwrapNarrowStringIterator(std.NarrowStringIterator* _It)
    {
        sbyte* result = GetNarrowStringIteratorPointer(_It);
        return result;
    }

    /// <summary>
    /// Resizes a list of 56-byte cells to _Newsize. If it shrinks, the tail is released. If it
    /// grows within capacity, new slots are value-initialized in place. If it grows past capacity,
    /// the work goes to GrowCellVectorForResize. An equal size changes nothing.
    /// </summary>
    internal unsafe static void ResizeCellVector(std.CellVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.BasicExcelCell** ptr = null;
        YExcel.BasicExcelCell* ptr2 = null;
        uint num = 0U;
        YExcel.BasicExcelCell** ptr3 = null;

        // The header is read as three 4-byte pointers: offset 0 is the first cell, offset 4 is one
        // past the last cell, and offset 8 is the end of capacity. ptr aliases the offset-4 slot,
        // so writing *ptr moves the end of the list.
        std.CellVectorData* ptr4 = (std.CellVectorData*)_Vector;
        ptr3 = (YExcel.BasicExcelCell**)ptr4;
        ptr = (YExcel.BasicExcelCell**)((nint)ptr4 + 4);
        // The size is the byte span from start to end divided by the 56-byte stride. For example,
        // start 1000 and end 1168 give 168 / 56 = 3 cells.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 56);
        if (_Newsize < num)
        {
            // The new end is start plus _Newsize * 56. Shrinking 3 cells to 1 from start 1000 puts
            // it at 1056, and the cells in [1056, 1168) are released.
            ptr2 = (YExcel.BasicExcelCell*)((nint)(*ptr3) + (int)(_Newsize * 56U));
            // Orphaning runs before destruction, and the end pointer is written only after both.
            // This way, both helpers receive the range [ptr2, old end) while the list still
            // reports its old size.
            OrphanCellRange(_Vector, ptr2, *ptr);
            DestroyCells(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity is computed only on the grow path. It uses the offset-8 pointer and the
                // same 56-byte stride, so start 1000 and capacity end 1280 give room for 5 cells.
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 56);
                if (_Newsize > num2)
                {
                    // When the new size exceeds capacity, the call is handed entirely to
                    // GrowCellVectorForResize with the same arguments, and this method does
                    // nothing more afterwards.
                    GrowCellVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // With enough room, _Newsize - num cells are built starting at the old end.
                    // The subtraction cannot wrap because _Newsize > num here. The fill helper
                    // returns the new end, which becomes the list end. Example: size 3 and
                    // capacity 5, resized to 5, fills 2 cells.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillCellsInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    // The old end is passed as both bounds, so this call receives an empty range.
                    OrphanCellRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// The first argument goes to ForwardCellAllocator before the object itself is set up through InitEmptyVectorData. The object is
    /// returned.
    /// </summary>
    internal unsafe static std.CellVectorPair* InitCellVectorPairWithAllocator(std.CellVectorPair* _Pair, std._One_then_variadic_args_t _Tag, std.CellAllocator* _Val1)
    {
        // The value returned by ForwardCellAllocator is not kept, so this method copies nothing
        // from _Val1 into _Pair.
        ForwardCellAllocator(_Val1);
        // The cast uses _Pair's own address with no offset, so the three vector pointers start at
        // offset 0 of the pair.
        InitEmptyVectorData((std.CellVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Same resize scheme for a list of 12-byte std.CellVector elements, the three-pointer list type that
    /// ResizeCellVector resizes. This is a list of cell lists. New slots are filled from the list at _Val rather
    /// than value-initialized.
    /// </summary>
    internal unsafe static void ResizeCellVectorVector(std.CellVectorVector* _Vector, uint _Newsize, std.CellVector* _Val)
    {
        std.CellVector** ptr = null;
        std.CellVector* ptr2 = null;
        uint num = 0U;
        std.CellVector** ptr3 = null;

        std.CellVectorVectorData* ptr4 = (std.CellVectorVectorData*)_Vector;
        ptr3 = (std.CellVector**)ptr4;
        ptr = (std.CellVector**)((nint)ptr4 + 4);
        // Each element is a 12-byte header of three 4-byte pointers. A span of 36 bytes therefore
        // holds 3 inner lists.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 12);
        if (_Newsize < num)
        {
            // Shrinking 3 inner lists to 1 from start 2000 cuts at 2012, and [2012, 2036) goes to
            // orphaning and then destruction.
            ptr2 = (std.CellVector*)((nint)(*ptr3) + (int)(_Newsize * 12U));
            OrphanCellVectorRange(_Vector, ptr2, *ptr);
            DestroyCellVectors(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 12);
                if (_Newsize > num2)
                {
                    // _Val is passed on as a pointer to the source list, both here and in the fill
                    // call below. The tag-based resizes dereference their _Val before filling
                    // instead.
                    GrowCellVectorVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Each new slot from the old end onward is filled from the list at _Val. The
                    // count is _Newsize - num, and the returned pointer becomes the new end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillCellVectorsInVector(_Vector, ptr2, _Newsize - num, _Val);
                    OrphanCellVectorRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Runs InitCellVectorAllocator and then InitCellVectorVectorData on the same object and returns it, so the call can be used as an
    /// initializer expression.
    /// </summary>
    internal unsafe static std.CellVectorVectorPair* InitCellVectorVectorPair(std.CellVectorVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitCellVectorAllocator((std.CellVectorAllocator*)_Pair);
        // Both casts use the pair's own address, so the allocator part adds no bytes in front of
        // the three data pointers.
        InitCellVectorVectorData((std.CellVectorVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Returns _Val unchanged. The caller gets the same address, not a copy of the data.
    /// </summary>
    internal unsafe static std.RefCountEntryVectorData* AddressOfRefCountEntryVectorData(std.RefCountEntryVectorData* _Val)
    {
        std.RefCountEntryVectorData* result = _Val;
        return result;
    }

    /// <summary>
    /// The entry pointer is already a raw pointer, so it is returned as given.
    /// </summary>
    internal unsafe static RefCount.Entry* UnfancyRefCountEntry(RefCount.Entry* _Ptr)
    {
        RefCount.Entry* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Passes zero as the second argument of DeleteRefCountEntry for the element at _Ptr.
    /// </summary>
    internal unsafe static void DestroyRefCountEntry(std.RefCountEntryAllocator* _Allocator, RefCount.Entry* _Ptr)
    {
        // _Allocator is never read. Destruction depends only on the entry pointer.
        DeleteRefCountEntry(_Ptr, 0U);
    }

    /// <summary>
    /// Returns _Arg unchanged. Nothing is moved or cleared by this call.
    /// </summary>
    internal unsafe static RefCount.Entry* MoveRefCountEntry(RefCount.Entry* _Arg)
    {
        RefCount.Entry* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged, so ConstructRefCountEntry passes the caller's entry address straight
    /// through.
    /// </summary>
    internal unsafe static RefCount.Entry* ForwardRefCountEntry(RefCount.Entry* _Arg)
    {
        RefCount.Entry* result = _Arg;
        return result;
    }

    /// <summary>
    /// Builds an entry in the existing slot at _Ptr. PlacementNew is given the 4-byte size and the
    /// slot address, and ShareRefCountEntry then initializes the result from _Arg. _Allocator is
    /// not read.
    /// </summary>
    internal unsafe static void ConstructRefCountEntry(std.RefCountEntryAllocator* _Allocator, RefCount.Entry* _Ptr, RefCount.Entry* _Arg)
    {
        var _NewPtr = (RefCount.Entry*)PlacementNew(4U, VoidifyRefCountEntry(_Ptr));
        ShareRefCountEntry(_NewPtr, ForwardRefCountEntry(_Arg));
    }

    /// <summary>
    /// Runs the allocator initializer first and then the data initializer, both on _Pair's address.
    /// It returns _Pair so the call can serve as an initializer expression.
    /// </summary>
    internal unsafe static std.RefCountEntryVectorPair* InitRefCountEntryVectorPair(std.RefCountEntryVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitRefCountEntryAllocator((std.RefCountEntryAllocator*)_Pair);
        InitRefCountEntryVectorData((std.RefCountEntryVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Returns _Val unchanged. No copy of the worksheet list data is made.
    /// </summary>
    internal unsafe static std.WorksheetVectorData* AddressOfWorksheetVectorData(std.WorksheetVectorData* _Val)
    {
        std.WorksheetVectorData* result = _Val;
        return result;
    }

    /// <summary>
    /// Assigns each worksheet in [_First, _Last) to the matching slot starting at _Dest, front to
    /// back, and returns the slot after the last one written. An empty range returns _Dest
    /// unchanged. Example: two worksheets at 5000 to 5712 written to 9000 return 9712.
    /// </summary>
    internal unsafe static YExcel.Worksheet* MoveAssignWorksheets(YExcel.Worksheet* _First, YExcel.Worksheet* _Last, YExcel.Worksheet* _Dest)
    {
        // The loop ends only on exact equality, so _Last must be _First plus a whole multiple of
        // 356 bytes.
        while (_First != _Last)
        {
            // MoveWorksheet returns _First as it is, so CopyWorksheet receives the source address
            // directly.
            CopyWorksheet(_Dest, MoveWorksheet(_First));
            // Both cursors step by the worksheet size of 356 bytes. This stride must match the one
            // used by ResizeWorksheetVector and MoveConstructWorksheet.
            _Dest = (YExcel.Worksheet*)((nint)_Dest + 356);
            _First = (YExcel.Worksheet*)((nint)_First + 356);
        }
        YExcel.Worksheet* result = _Dest;
        return result;
    }

    /// <summary>
    /// Returns the worksheet pointer as given.
    /// </summary>
    internal unsafe static YExcel.Worksheet* UnfancyWorksheet(YExcel.Worksheet* _Ptr)
    {
        YExcel.Worksheet* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Passes zero as the second argument of DeleteWorksheet for the worksheet at _Ptr.
    /// </summary>
    internal unsafe static void DestroyWorksheet(std.WorksheetAllocator* _Allocator, YExcel.Worksheet* _Ptr)
    {
        // _Allocator is not read. Only the worksheet address reaches DeleteWorksheet.
        DeleteWorksheet(_Ptr, 0U);
    }

    /// <summary>
    /// Resizes the worksheet list using the same shrink, in-place grow and reallocate paths as ResizeCellVector.
    /// The element stride is 356 bytes.
    /// </summary>
    internal unsafe static void ResizeWorksheetVector(std.WorksheetVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Worksheet** ptr = null;
        YExcel.Worksheet* ptr2 = null;
        uint num = 0U;
        YExcel.Worksheet** ptr3 = null;

        // This uses the same three-pointer header as the cell list, read at offsets 0, 4 and 8.
        std.WorksheetVectorData* ptr4 = (std.WorksheetVectorData*)_Vector;
        ptr3 = (YExcel.Worksheet**)ptr4;
        ptr = (YExcel.Worksheet**)((nint)ptr4 + 4);
        // Example: start 4000 and end 5068 give 1068 / 356 = 3 worksheets.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 356);
        if (_Newsize < num)
        {
            // Shrinking 3 worksheets to 2 from start 4000 cuts at 4712, and the worksheet in
            // [4712, 5068) is orphaned and then destroyed before the end moves.
            ptr2 = (YExcel.Worksheet*)((nint)(*ptr3) + (int)(_Newsize * 356U));
            OrphanWorksheetRange(_Vector, ptr2, *ptr);
            DestroyWorksheets(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity uses the offset-8 pointer and is measured only when growing.
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 356);
                if (_Newsize > num2)
                {
                    GrowWorksheetVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Example: growing from 3 to 4 with room for 4 builds one worksheet at the old
                    // end. The fill helper's return value becomes the new end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillWorksheetsInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanWorksheetRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged. MoveAssignWorksheets relies on this to hand the source address to
    /// CopyWorksheet.
    /// </summary>
    internal unsafe static YExcel.Worksheet* MoveWorksheet(YExcel.Worksheet* _Arg)
    {
        YExcel.Worksheet* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged for InitWorksheet in MoveConstructWorksheet.
    /// </summary>
    internal unsafe static YExcel.Worksheet* ForwardWorksheetForMove(YExcel.Worksheet* _Arg)
    {
        YExcel.Worksheet* result = _Arg;
        return result;
    }

    /// <summary>
    /// Copy-constructs the worksheet _Arg into the slot at _Ptr. The 356 passed must equal the
    /// stride in MoveAssignWorksheets and ResizeWorksheetVector.
    /// </summary>
    internal unsafe static void MoveConstructWorksheet(std.WorksheetAllocator* _Allocator, YExcel.Worksheet* _Ptr, YExcel.Worksheet* _Arg)
    {
        {
            // _Allocator is not read. PlacementNew receives the slot address, and InitWorksheet
            // fills the returned slot from _Arg.
            var _NewPtr = (YExcel.Worksheet*)PlacementNew(356U, VoidifyWorksheet(_Ptr));
            InitWorksheet(_NewPtr, ForwardWorksheetForMove(_Arg));
        }
    }

    /// <summary>
    /// Initializes the allocator part and then the data pointers on _Pair's address, and returns
    /// _Pair.
    /// </summary>
    internal unsafe static std.WorksheetVectorPair* InitWorksheetVectorPair(std.WorksheetVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitWorksheetAllocator((std.WorksheetAllocator*)_Pair);
        InitWorksheetVectorData((std.WorksheetVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Returns _Arg unchanged, so InitMergedCellCopy reads the caller's merged cell.
    /// </summary>
    internal unsafe static YExcel.Worksheet.MergedCells.MergedCell* ForwardMergedCellForCopy(YExcel.Worksheet.MergedCells.MergedCell* _Arg)
    {
        YExcel.Worksheet.MergedCells.MergedCell* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the merged-cell pointer as given.
    /// </summary>
    internal unsafe static YExcel.Worksheet.MergedCells.MergedCell* UnfancyMergedCell(YExcel.Worksheet.MergedCells.MergedCell* _Ptr)
    {
        YExcel.Worksheet.MergedCells.MergedCell* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Places a 12-byte merged-cell record in the slot at _Ptr and copies _Arg into it with
    /// InitMergedCellCopy. _Allocator is not read.
    /// </summary>
    internal unsafe static void CopyConstructMergedCell(std.MergedCellAllocator* _Allocator, YExcel.Worksheet.MergedCells.MergedCell* _Ptr, YExcel.Worksheet.MergedCells.MergedCell* _Arg)
    {
        
        var _NewPtr = (YExcel.Worksheet.MergedCells.MergedCell*)PlacementNew(12U, VoidifyMergedCell(_Ptr));
        InitMergedCellCopy(_NewPtr, ForwardMergedCellForCopy(_Arg));
       
    }

    /// <summary>
    /// Allocator part first, then the data pointers, both at _Pair's address. The method returns
    /// _Pair.
    /// </summary>
    internal unsafe static std.MergedCellVectorPair* InitMergedCellVectorPair(std.MergedCellVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitMergedCellAllocator((std.MergedCellAllocator*)_Pair);
        InitMergedCellVectorData((std.MergedCellVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Resizes the row-block list at an 80-byte stride, following the same three paths as ResizeCellVector.
    /// </summary>
    internal unsafe static void ResizeRowBlockVector(std.RowBlockVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Worksheet.CellTable.RowBlock** ptr = null;
        YExcel.Worksheet.CellTable.RowBlock* ptr2 = null;
        uint num = 0U;
        YExcel.Worksheet.CellTable.RowBlock** ptr3 = null;


        // Header pointers at offsets 0, 4 and 8 give the start, end and capacity end of the
        // row-block list.
        std.RowBlockVectorData* ptr4 = (std.RowBlockVectorData*)_Vector;
        ptr3 = (YExcel.Worksheet.CellTable.RowBlock**)ptr4;
        ptr = (YExcel.Worksheet.CellTable.RowBlock**)((nint)ptr4 + 4);
        // Example: start 8000 and end 8240 give 240 / 80 = 3 row blocks.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 80);
        if (_Newsize < num)
        {
            // Shrinking 3 blocks to 1 from start 8000 cuts at 8080, so [8080, 8240) is orphaned
            // and destroyed.
            ptr2 = (YExcel.Worksheet.CellTable.RowBlock*)((nint)(*ptr3) + (int)(_Newsize * 80U));
            OrphanRowBlockRange(_Vector, ptr2, *ptr);
            DestroyRowBlocks(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity in blocks is read only when growing. The same 80-byte stride applies.
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 80);
                if (_Newsize > num2)
                {
                    // If the new size is past capacity, GrowRowBlockVectorForResize handles the
                    // whole resize.
                    GrowRowBlockVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Within capacity, _Newsize - num blocks are filled at the old end, and the
                    // returned pointer becomes the list end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillRowBlocksInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanRowBlockRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged for InitRowBlockCopy.
    /// </summary>
    internal unsafe static YExcel.Worksheet.CellTable.RowBlock* ForwardRowBlock(YExcel.Worksheet.CellTable.RowBlock* _Arg)
    {
        YExcel.Worksheet.CellTable.RowBlock* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the row-block pointer as given.
    /// </summary>
    internal unsafe static YExcel.Worksheet.CellTable.RowBlock* UnfancyRowBlock(YExcel.Worksheet.CellTable.RowBlock* _Ptr)
    {
        YExcel.Worksheet.CellTable.RowBlock* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a row block into its 80-byte slot. This matches the stride in ResizeRowBlockVector.
    /// </summary>
    internal unsafe static void ConstructRowBlock(std.RowBlockAllocator* _Allocator, YExcel.Worksheet.CellTable.RowBlock* _Ptr, YExcel.Worksheet.CellTable.RowBlock* _Arg)
    {
        
        // PlacementNew returns the slot address, and InitRowBlockCopy fills it from the source
        // that ForwardRowBlock passes through unchanged.
        var _NewPtr = (YExcel.Worksheet.CellTable.RowBlock*)PlacementNew(80U, VoidifyRowBlock(_Ptr));
        InitRowBlockCopy(_NewPtr, ForwardRowBlock(_Arg));

    }

    /// <summary>
    /// Initializes the allocator part and then the data pointers on the same address, and returns
    /// _Pair.
    /// </summary>
    internal unsafe static std.RowBlockVectorPair* InitRowBlockVectorPair(std.RowBlockVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitRowBlockAllocator((std.RowBlockAllocator*)_Pair);
        InitRowBlockVectorData((std.RowBlockVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal unsafe static RefCount.Item* MoveRefCountItem(RefCount.Item* _Arg)
    {
        RefCount.Item* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged, so ShareRefCountItem reads the caller's item.
    /// </summary>
    internal unsafe static RefCount.Item* ForwardRefCountItem(RefCount.Item* _Arg)
    {
        RefCount.Item* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the item pointer as given.
    /// </summary>
    internal unsafe static RefCount.Item* UnfancyRefCountItem(RefCount.Item* _Ptr)
    {
        RefCount.Item* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Builds an item in the existing 4-byte slot at _Ptr and initializes it from _Arg through
    /// ShareRefCountItem. _Allocator is not read.
    /// </summary>
    internal unsafe static void ConstructRefCountItem(std.RefCountItemAllocator* _Allocator, RefCount.Item* _Ptr, RefCount.Item* _Arg)
    {
        {
            var ptr = (RefCount.Item*)PlacementNew(4U, VoidifyRefCountItem(_Ptr));
            ShareRefCountItem(ptr, ForwardRefCountItem(_Arg));
        }
    }

    /// <summary>
    /// Allocator part first, then the data pointers, both at _Pair's address. The method returns
    /// _Pair.
    /// </summary>
    internal unsafe static std.RefCountItemVectorPair* InitRefCountItemVectorPair(std.RefCountItemVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitRefCountItemAllocator((std.RefCountItemAllocator*)_Pair);
        InitRefCountItemVectorData((std.RefCountItemVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Returns _Arg unchanged for InitRowCopy.
    /// </summary>
    internal unsafe static YExcel.Worksheet.CellTable.RowBlock.Row* ForwardRow(YExcel.Worksheet.CellTable.RowBlock.Row* _Arg)
    {
        YExcel.Worksheet.CellTable.RowBlock.Row* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the row pointer as given.
    /// </summary>
    internal unsafe static YExcel.Worksheet.CellTable.RowBlock.Row* UnfancyRow(YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr)
    {
        YExcel.Worksheet.CellTable.RowBlock.Row* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Places a 56-byte row in the slot at _Ptr and copies _Arg into it with InitRowCopy.
    /// _Allocator is not read.
    /// </summary>
    internal unsafe static void ConstructRow(std.RowAllocator* _Allocator, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, YExcel.Worksheet.CellTable.RowBlock.Row* _Arg)
    {
        
        var ptr = (YExcel.Worksheet.CellTable.RowBlock.Row*)PlacementNew(56U, VoidifyRow(_Ptr));
        InitRowCopy(ptr, ForwardRow(_Arg));

    }

    /// <summary>
    /// Initializes the allocator part and then the data pointers, and returns _Pair.
    /// </summary>
    internal unsafe static std.RowVectorPair* InitRowVectorPair(std.RowVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitRowAllocator((std.RowAllocator*)_Pair);
        InitRowVectorData((std.RowVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Resizes the XFRK list, whose elements are 8 bytes. It uses the same shrink, in-place grow
    /// and reallocate paths as ResizeCellVector, with shifts in place of division.
    /// </summary>
    internal unsafe static void ResizeXfrkVector(std.XfrkVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK** ptr = null;
        YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* ptr2 = null;
        uint num = 0U;
        YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK** ptr3 = null;


        std.XfrkVectorData* ptr4 = (std.XfrkVectorData*)_Vector;
        ptr3 = (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)ptr4;
        ptr = (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)ptr4 + 4);
        // Shifting right by 3 divides the byte span by 8. For example, start 100 and end 140 give
        // 5 elements.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 3);
        if (_Newsize < num)
        {
            // Shrinking 5 elements to 2 from start 100 cuts at 116, and [116, 140) is orphaned and
            // then destroyed.
            ptr2 = (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)((nint)(*ptr3) + (int)(_Newsize * 8U));
            OrphanXfrkRange(_Vector, ptr2, *ptr);
            DestroyXfrks(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity uses the same shift on the offset-8 pointer, so a capacity end of 164
                // from start 100 gives room for 8.
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 3);
                if (_Newsize > num2)
                {
                    GrowXfrkVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Within capacity, _Newsize - num elements are filled at the old end using the
                    // dereferenced tag, and the returned pointer becomes the new end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillXfrksInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanXfrkRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Allocator part first, then the data pointers on _Pair's address. The method returns _Pair.
    /// </summary>
    internal unsafe static std.XfrkVectorPair* InitXfrkVectorPair(std.XfrkVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitXfrkAllocator((std.XfrkAllocator*)_Pair);
        InitXfrkVectorData((std.XfrkVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.ColInfoVector* AddressOfColInfoVector(std.ColInfoVector* _Val)
    {
        std.ColInfoVector* result = _Val;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged for InitColInfoCopy.
    /// </summary>
    internal unsafe static YExcel.Worksheet.ColInfo* ForwardColInfo(YExcel.Worksheet.ColInfo* _Arg)
    {
        YExcel.Worksheet.ColInfo* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the column-info pointer as given.
    /// </summary>
    internal unsafe static YExcel.Worksheet.ColInfo* UnfancyColInfo(YExcel.Worksheet.ColInfo* _Ptr)
    {
        YExcel.Worksheet.ColInfo* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Places a 52-byte column-info record in the slot at _Ptr and copies _Arg into it. _Allocator
    /// is not read.
    /// </summary>
    internal unsafe static void ConstructColInfo(std.ColInfoAllocator* _Allocator, YExcel.Worksheet.ColInfo* _Ptr, YExcel.Worksheet.ColInfo* _Arg)
    {
        
        var _NewPtr = (YExcel.Worksheet.ColInfo*)PlacementNew(52U, VoidifyColInfo(_Ptr));
        InitColInfoCopy(_NewPtr, ForwardColInfo(_Arg));
      
    }

    /// <summary>
    /// Initializes the allocator part and then the data pointers on _Pair's address, and returns
    /// _Pair.
    /// </summary>
    internal unsafe static std.ColInfoVectorPair* InitColInfoVectorPair(std.ColInfoVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitColInfoAllocator((std.ColInfoAllocator*)_Pair);
        InitColInfoVectorData((std.ColInfoVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.BoundSheetVectorData* AddressOfBoundSheetVectorData(std.BoundSheetVectorData* _Val)
    {
        std.BoundSheetVectorData* result = _Val;
        return result;
    }

    /// <summary>
    /// Assigns each bound sheet in [_First, _Last) front to back onto the slots from _Dest, 60
    /// bytes apart, and returns the slot after the last one written. For example, three sheets
    /// written to 7000 return 7180, and an empty range returns _Dest.
    /// </summary>
    internal unsafe static YExcel.Workbook.BoundSheet* MoveAssignBoundSheets(YExcel.Workbook.BoundSheet* _First, YExcel.Workbook.BoundSheet* _Last, YExcel.Workbook.BoundSheet* _Dest)
    {
        // The loop stops only on exact equality, so the range length must be a whole multiple of
        // 60 bytes.
        while (_First != _Last)
        {
            // MoveBoundSheet returns _First unchanged, so CopyBoundSheet receives the source
            // address.
            CopyBoundSheet(_Dest, MoveBoundSheet(_First));
            _Dest = (YExcel.Workbook.BoundSheet*)((nint)_Dest + 60);
            _First = (YExcel.Workbook.BoundSheet*)((nint)_First + 60);
        }
        YExcel.Workbook.BoundSheet* result = _Dest;
        return result;
    }

    /// <summary>
    /// Returns the bound-sheet pointer as given.
    /// </summary>
    internal unsafe static YExcel.Workbook.BoundSheet* UnfancyBoundSheet(YExcel.Workbook.BoundSheet* _Ptr)
    {
        YExcel.Workbook.BoundSheet* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Resizes the bound-sheet list at a 60-byte stride, following the same three paths as ResizeCellVector.
    /// </summary>
    internal unsafe static void ResizeBoundSheetVector(std.BoundSheetVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Workbook.BoundSheet** ptr = null;
        YExcel.Workbook.BoundSheet* ptr2 = null;
        uint num = 0U;
        YExcel.Workbook.BoundSheet** ptr3 = null;

        // The header is read as start, end and capacity end at offsets 0, 4 and 8.
        std.BoundSheetVectorData* ptr4 = (std.BoundSheetVectorData*)_Vector;
        ptr3 = (YExcel.Workbook.BoundSheet**)ptr4;
        ptr = (YExcel.Workbook.BoundSheet**)((nint)ptr4 + 4);
        // Example: start 3000 and end 3240 give 240 / 60 = 4 bound sheets.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 60);
        if (_Newsize < num)
        {
            // Shrinking 4 sheets to 1 from start 3000 cuts at 3060, so [3060, 3240) is orphaned
            // and destroyed before the end is moved.
            ptr2 = (YExcel.Workbook.BoundSheet*)((nint)(*ptr3) + (int)(_Newsize * 60U));
            OrphanBoundSheetRange(_Vector, ptr2, *ptr);
            DestroyBoundSheets(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity in sheets is computed only on the grow path.
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 60);
                if (_Newsize > num2)
                {
                    GrowBoundSheetVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Within capacity, the missing _Newsize - num sheets are filled at the old
                    // end, and the fill helper's result becomes the end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillBoundSheetsInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanBoundSheetRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged for MoveAssignBoundSheets.
    /// </summary>
    internal unsafe static YExcel.Workbook.BoundSheet* MoveBoundSheet(YExcel.Workbook.BoundSheet* _Arg)
    {
        YExcel.Workbook.BoundSheet* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged for InitBoundSheet.
    /// </summary>
    internal unsafe static YExcel.Workbook.BoundSheet* ForwardBoundSheetForMove(YExcel.Workbook.BoundSheet* _Arg)
    {
        YExcel.Workbook.BoundSheet* result = _Arg;
        return result;
    }

    /// <summary>
    /// Copy-constructs a bound sheet into its slot. The 60 bytes match the stride in MoveAssignBoundSheets and ResizeBoundSheetVector.
    /// </summary>
    internal unsafe static void MoveConstructBoundSheet(std.BoundSheetAllocator* _Allocator, YExcel.Workbook.BoundSheet* _Ptr, YExcel.Workbook.BoundSheet* _Arg)
    {
        
        // _Allocator is not read. The returned slot is initialized from _Arg by InitBoundSheet.
        var _NewPtr = (YExcel.Workbook.BoundSheet*)PlacementNew(60U, VoidifyBoundSheet(_Ptr));
        InitBoundSheet(_NewPtr, ForwardBoundSheetForMove(_Arg));

    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.BoundSheetVector* AddressOfBoundSheetVector(std.BoundSheetVector* _Val)
    {
        std.BoundSheetVector* result = _Val;
        return result;
    }

    /// <summary>
    /// Allocator part first, then the data pointers, both on _Pair's address. The method returns
    /// _Pair.
    /// </summary>
    internal unsafe static std.BoundSheetVectorPair* InitBoundSheetVectorPair(std.BoundSheetVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitBoundSheetAllocator((std.BoundSheetAllocator*)_Pair);
        InitBoundSheetVectorData((std.BoundSheetVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal unsafe static YExcel.Workbook.Format* MoveFormat(YExcel.Workbook.Format* _Arg)
    {
        YExcel.Workbook.Format* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged, so InitFormatCopy reads the caller's format.
    /// </summary>
    internal unsafe static YExcel.Workbook.Format* ForwardFormatForMove(YExcel.Workbook.Format* _Arg)
    {
        YExcel.Workbook.Format* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the format pointer as given.
    /// </summary>
    internal unsafe static YExcel.Workbook.Format* UnfancyFormat(YExcel.Workbook.Format* _Ptr)
    {
        YExcel.Workbook.Format* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Places a 76-byte format record in the slot at _Ptr and fills it with InitFormatCopy from
    /// _Arg. _Allocator is not read.
    /// </summary>
    internal unsafe static void MoveConstructFormat(std.FormatAllocator* _Allocator, YExcel.Workbook.Format* _Ptr, YExcel.Workbook.Format* _Arg)
    {
        
        var _NewPtr = (YExcel.Workbook.Format*)PlacementNew(76U, VoidifyFormat(_Ptr));
        InitFormatCopy(_NewPtr, ForwardFormatForMove(_Arg));
     
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.FormatVector* AddressOfFormatVector(std.FormatVector* _Val)
    {
        std.FormatVector* result = _Val;
        return result;
    }

    /// <summary>
    /// Initializes the allocator part and then the data pointers, and returns _Pair.
    /// </summary>
    internal unsafe static std.FormatVectorPair* InitFormatVectorPair(std.FormatVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitFormatAllocator((std.FormatAllocator*)_Pair);
        InitFormatVectorData((std.FormatVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Resizes the style list at a 76-byte stride, following the same three paths as ResizeCellVector.
    /// </summary>
    internal unsafe static void ResizeStyleVector(std.StyleVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Workbook.Style** ptr = null;
        YExcel.Workbook.Style* ptr2 = null;
        uint num = 0U;
        YExcel.Workbook.Style** ptr3 = null;

        // Start, end and capacity end are read from offsets 0, 4 and 8 of the style list header.
        std.StyleVectorData* ptr4 = (std.StyleVectorData*)_Vector;
        ptr3 = (YExcel.Workbook.Style**)ptr4;
        ptr = (YExcel.Workbook.Style**)((nint)ptr4 + 4);
        // Example: start 6000 and end 6228 give 228 / 76 = 3 styles.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 76);
        if (_Newsize < num)
        {
            // Shrinking 3 styles to 2 from start 6000 cuts at 6152, and [6152, 6228) is orphaned
            // and destroyed.
            ptr2 = (YExcel.Workbook.Style*)((nint)(*ptr3) + (int)(_Newsize * 76U));
            OrphanStyleRange(_Vector, ptr2, *ptr);
            DestroyStyles(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity uses the same 76-byte stride and is read only when growing.
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 76);
                if (_Newsize > num2)
                {
                    GrowStyleVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Within capacity, _Newsize - num styles are filled at the old end, and the
                    // returned pointer becomes the new end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillStylesInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanStyleRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal unsafe static YExcel.Workbook.Style* MoveStyle(YExcel.Workbook.Style* _Arg)
    {
        YExcel.Workbook.Style* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged for InitStyle.
    /// </summary>
    internal unsafe static YExcel.Workbook.Style* ForwardStyleForMove(YExcel.Workbook.Style* _Arg)
    {
        YExcel.Workbook.Style* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the style pointer as given.
    /// </summary>
    internal unsafe static YExcel.Workbook.Style* UnfancyStyle(YExcel.Workbook.Style* _Ptr)
    {
        YExcel.Workbook.Style* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a style into its slot. The 76 bytes match the stride in ResizeStyleVector.
    /// </summary>
    internal unsafe static void MoveConstructStyle(std.StyleAllocator* _Allocator, YExcel.Workbook.Style* _Ptr, YExcel.Workbook.Style* _Arg)
    {
        
        // _Allocator is not read. PlacementNew returns the slot address, and InitStyle fills it
        // from _Arg.
        var _NewPtr = (YExcel.Workbook.Style*)PlacementNew(76U, VoidifyStyle(_Ptr));
        InitStyle(_NewPtr, ForwardStyleForMove(_Arg));
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.StyleVector* AddressOfStyleVector(std.StyleVector* _Val)
    {
        std.StyleVector* result = _Val;
        return result;
    }

    /// <summary>
    /// Allocator part first, then the data pointers on _Pair's address. The method returns _Pair.
    /// </summary>
    internal unsafe static std.StyleVectorPair* InitStyleVectorPair(std.StyleVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitStyleAllocator((std.StyleAllocator*)_Pair);
        InitStyleVectorData((std.StyleVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Resizes the XF list, whose elements are 64 bytes. It follows the same shrink, in-place grow
    /// and reallocate paths as ResizeCellVector, with shifts in place of division.
    /// </summary>
    internal unsafe static void ResizeXFVector(std.XFVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Workbook.XF** ptr = null;
        YExcel.Workbook.XF* ptr2 = null;
        uint num = 0U;
        YExcel.Workbook.XF** ptr3 = null;


        std.XFVectorData* ptr4 = (std.XFVectorData*)_Vector;
        ptr3 = (YExcel.Workbook.XF**)ptr4;
        ptr = (YExcel.Workbook.XF**)((nint)ptr4 + 4);
        // Shifting right by 6 divides by 64. For example, start 2000 and end 2192 give 3 entries.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 6);
        if (_Newsize < num)
        {
            // Shrinking 3 entries to 1 from start 2000 cuts at 2064, so [2064, 2192) is orphaned
            // and destroyed.
            ptr2 = (YExcel.Workbook.XF*)((nint)(*ptr3) + (int)(_Newsize * 64U));
            OrphanXFRange(_Vector, ptr2, *ptr);
            DestroyXfs(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity in entries is computed with the same shift, and only when growing.
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 6);
                if (_Newsize > num2)
                {
                    GrowXFVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Within capacity, _Newsize - num entries are filled at the old end, and the
                    // fill helper's result becomes the end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillXFsInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanXFRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal unsafe static YExcel.Workbook.XF* MoveXF(YExcel.Workbook.XF* _Arg)
    {
        YExcel.Workbook.XF* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged for InitXF.
    /// </summary>
    internal unsafe static YExcel.Workbook.XF* ForwardXFForMove(YExcel.Workbook.XF* _Arg)
    {
        YExcel.Workbook.XF* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the XF pointer as given.
    /// </summary>
    internal unsafe static YExcel.Workbook.XF* UnfancyXF(YExcel.Workbook.XF* _Ptr)
    {
        YExcel.Workbook.XF* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs an XF entry into its slot. The 64 bytes match the shift by 6 in ResizeXFVector.
    /// </summary>
    internal unsafe static void MoveConstructXF(std.XFAllocator* _Allocator, YExcel.Workbook.XF* _Ptr, YExcel.Workbook.XF* _Arg)
    {
        
        // _Allocator is not read. The slot PlacementNew returns is initialized from _Arg by
        // InitXF.
        var _NewPtr = (YExcel.Workbook.XF*)PlacementNew(64U, VoidifyXF(_Ptr));
        InitXF(_NewPtr, ForwardXFForMove(_Arg));
    
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.XFVector* AddressOfXFVector(std.XFVector* _Val)
    {
        std.XFVector* result = _Val;
        return result;
    }

    /// <summary>
    /// Initializes the allocator part and then the data pointers, and returns _Pair.
    /// </summary>
    internal unsafe static std.XFVectorPair* InitXFVectorPair(std.XFVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitXFAllocator((std.XFAllocator*)_Pair);
        InitXFVectorData((std.XFVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Resizes the font list at a 68-byte stride, following the same three paths as ResizeCellVector.
    /// </summary>
    internal unsafe static void ResizeFontVector(std.FontVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Workbook.Font** ptr = null;
        YExcel.Workbook.Font* ptr2 = null;
        uint num = 0U;
        YExcel.Workbook.Font** ptr3 = null;

        // Offsets 0, 4 and 8 of the header hold the start, end and capacity end of the font list.
        std.FontVectorData* ptr4 = (std.FontVectorData*)_Vector;
        ptr3 = (YExcel.Workbook.Font**)ptr4;
        ptr = (YExcel.Workbook.Font**)((nint)ptr4 + 4);
        // Example: start 5000 and end 5204 give 204 / 68 = 3 fonts.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 68);
        if (_Newsize < num)
        {
            // Shrinking 3 fonts to 1 from start 5000 cuts at 5068, and [5068, 5204) is orphaned
            // and then destroyed.
            ptr2 = (YExcel.Workbook.Font*)((nint)(*ptr3) + (int)(_Newsize * 68U));
            OrphanFontRange(_Vector, ptr2, *ptr);
            DestroyFonts(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity in fonts is computed only on the grow path, with the same stride.
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 68);
                if (_Newsize > num2)
                {
                    GrowFontVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Within capacity, _Newsize - num fonts are filled at the old end, and the
                    // returned pointer becomes the new end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillFontsInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanFontRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal unsafe static YExcel.Workbook.Font* MoveFont(YExcel.Workbook.Font* _Arg)
    {
        YExcel.Workbook.Font* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged for InitFont.
    /// </summary>
    internal unsafe static YExcel.Workbook.Font* ForwardFontForMove(YExcel.Workbook.Font* _Arg)
    {
        YExcel.Workbook.Font* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the font pointer as given.
    /// </summary>
    internal unsafe static YExcel.Workbook.Font* UnfancyFont(YExcel.Workbook.Font* _Ptr)
    {
        YExcel.Workbook.Font* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a font into its slot. The 68 bytes match the stride in ResizeFontVector.
    /// </summary>
    internal unsafe static void MoveConstructFont(std.FontAllocator* _Allocator, YExcel.Workbook.Font* _Ptr, YExcel.Workbook.Font* _Arg)
    {
        
        // _Allocator is not read. InitFont fills the slot returned by PlacementNew from _Arg.
        var _NewPtr = (YExcel.Workbook.Font*)PlacementNew(68U, VoidifyFont(_Ptr));
        InitFont(_NewPtr, ForwardFontForMove(_Arg));
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.FontVector* AddressOfFontVector(std.FontVector* _Val)
    {
        std.FontVector* result = _Val;
        return result;
    }

    /// <summary>
    /// Allocator part first, then the data pointers on _Pair's address. The method returns _Pair.
    /// </summary>
    internal unsafe static std.FontVectorPair* InitFontVectorPair(std.FontVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitFontAllocator((std.FontAllocator*)_Pair);
        InitFontVectorData((std.FontVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Resizes a list of 16-bit values with the same three paths as ResizeCellVector. New values
    /// come from the dereferenced tag.
    /// </summary>
    internal unsafe static void ResizeUInt16Vector(std.UInt16Vector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        ushort** ptr = null;
        ushort* ptr2 = null;
        uint num = 0U;
        ushort** ptr3 = null;

        std.UInt16VectorData* ptr4 = (std.UInt16VectorData*)_Vector;
        ptr3 = (ushort**)ptr4;
        ptr = (ushort**)((nint)ptr4 + 4);
        // Shifting right by 1 halves the byte span, so a span of 10 bytes holds 5 values.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 1);
        if (_Newsize < num)
        {
            // Shrinking 5 values to 2 from start 400 cuts at 404, and [404, 410) is orphaned and
            // destroyed.
            ptr2 = (ushort*)((nint)(*ptr3) + (int)(_Newsize * 2U));
            OrphanUInt16Range(_Vector, ptr2, *ptr);
            DestroyUInt16s(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity in values is read from the offset-8 pointer only when growing.
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 1);
                if (_Newsize > num2)
                {
                    GrowUInt16VectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Within capacity, _Newsize - num values are filled at the old end, and the
                    // fill result becomes the end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillUInt16sInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanUInt16Range(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal unsafe static ushort* MoveUInt16(ushort* _Arg)
    {
        ushort* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged, so MoveConstructUInt16 reads the caller's value.
    /// </summary>
    internal unsafe static ushort* ForwardUInt16ForMove(ushort* _Arg)
    {
        ushort* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the value pointer as given.
    /// </summary>
    internal unsafe static ushort* UnfancyUInt16(ushort* _Ptr)
    {
        ushort* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Writes a copy of the 16-bit value at _Arg into the slot at _Ptr. The source is only read,
    /// and _Allocator is not used.
    /// </summary>
    internal unsafe static void MoveConstructUInt16(std.UInt16Allocator* _Allocator, ushort* _Ptr, ushort* _Arg)
    {
        
        // The size requested matches the 2-byte stride that ResizeUInt16Vector uses.
        var ptr = (ushort*)PlacementNew(2U, VoidifyUInt16(_Ptr));
        *ptr = *ForwardUInt16ForMove(_Arg);

    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.UInt16Vector* AddressOfUInt16Vector(std.UInt16Vector* _Val)
    {
        std.UInt16Vector* result = _Val;
        return result;
    }

    /// <summary>
    /// Like InitUInt16VectorPair, except that the first step takes the supplied _Val1 instead of running on the
    /// object itself.
    /// </summary>
    internal unsafe static std.UInt16VectorPair* InitUInt16VectorPairWithAllocator(std.UInt16VectorPair* _Pair, std._One_then_variadic_args_t _Tag, std.UInt16Allocator* _Val1)
    {
        // ForwardUInt16Allocator's result is discarded, so this method stores nothing from _Val1
        // in _Pair.
        ForwardUInt16Allocator(_Val1);
        InitUInt16VectorData((std.UInt16VectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Initializes through InitUInt16Allocator, then InitUInt16VectorData, and returns the same object.
    /// </summary>
    internal unsafe static std.UInt16VectorPair* InitUInt16VectorPair(std.UInt16VectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitUInt16Allocator((std.UInt16Allocator*)_Pair);
        InitUInt16VectorData((std.UInt16VectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Resizes the large-string list, whose elements are 32 bytes, with the same three paths as
    /// ResizeCellVector.
    /// </summary>
    internal unsafe static void ResizeLargeStringVector(std.LargeStringVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.LargeString** ptr = null;
        YExcel.LargeString* ptr2 = null;
        uint num = 0U;
        YExcel.LargeString** ptr3 = null;

        std.LargeStringVectorData* ptr4 = (std.LargeStringVectorData*)_Vector;
        ptr3 = (YExcel.LargeString**)ptr4;
        ptr = (YExcel.LargeString**)((nint)ptr4 + 4);
        // Shifting right by 5 divides by 32. For example, start 1200 and end 1296 give 3 strings.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 5);
        if (_Newsize < num)
        {
            // Shrinking 3 strings to 1 from start 1200 cuts at 1232, and [1232, 1296) is orphaned
            // and then destroyed.
            ptr2 = (YExcel.LargeString*)((nint)(*ptr3) + (int)(_Newsize * 32U));
            OrphanLargeStringRange(_Vector, ptr2, *ptr);
            DestroyLargeStrings(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity in strings uses the same shift and is read only when growing.
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 5);
                if (_Newsize > num2)
                {
                    GrowLargeStringVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Within capacity, _Newsize - num strings are filled at the old end, and the
                    // returned pointer becomes the list end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillLargeStringsInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanLargeStringRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged for InitLargeString.
    /// </summary>
    internal unsafe static YExcel.LargeString* ForwardLargeString(YExcel.LargeString* _Arg)
    {
        YExcel.LargeString* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the string pointer as given.
    /// </summary>
    internal unsafe static YExcel.LargeString* UnfancyLargeString(YExcel.LargeString* _Ptr)
    {
        YExcel.LargeString* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a large string into its slot. The 32 bytes match the shift by 5 in ResizeLargeStringVector.
    /// </summary>
    internal unsafe static void ConstructLargeString(std.LargeStringAllocator* _Allocator, YExcel.LargeString* _Ptr, YExcel.LargeString* _Arg)
    {
        
        // _Allocator is not read. The slot PlacementNew returns is filled from _Arg by
        // InitLargeString.
        var _NewPtr = (YExcel.LargeString*)PlacementNew(32U, VoidifyLargeString(_Ptr));
        InitLargeString(_NewPtr, ForwardLargeString(_Arg));

    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.LargeStringVector* AddressOfLargeStringVector(std.LargeStringVector* _Val)
    {
        std.LargeStringVector* result = _Val;
        return result;
    }

    /// <summary>
    /// Initializes the allocator part and then the data pointers, and returns _Pair.
    /// </summary>
    internal unsafe static std.LargeStringVectorPair* InitLargeStringVectorPair(std.LargeStringVectorPair* _Pair, std._Zero_then_variadic_args_t _Tag)
    {
        InitLargeStringAllocator((std.LargeStringAllocator*)_Pair);
        InitLargeStringVectorData((std.LargeStringVectorData*)_Pair);
        return _Pair;
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.WideCharVectorData* AddressOfWideCharVectorData(std.WideCharVectorData* _Val)
    {
        std.WideCharVectorData* result = _Val;
        return result;
    }

    /// <summary>
    /// Returns _Val unchanged, exactly like AddressOfWideCharVectorData.
    /// </summary>
    internal unsafe static std.WideCharVectorData* AddressOfConstWideCharVectorData(std.WideCharVectorData* _Val)
    {
        std.WideCharVectorData* result = _Val;
        return result;
    }

    /// <summary>
    /// Returns the char pointer as given.
    /// </summary>
    internal unsafe static char* UnfancyWideChar(char* _Ptr)
    {
        char* result = _Ptr;
        return result;
    }

    /// <summary>
    /// The body is empty. A char holds nothing to release, so neither argument is used.
    /// </summary>
    internal unsafe static void DestroyWideChar(std.WideCharAllocator* _Allocator, char* _Ptr)
    {
    }

    /// <summary>
    /// Resizes a list of 2-byte chars with the same three paths as ResizeCellVector. New chars are
    /// taken from _Val, which is passed on as a pointer to both the growth and the fill helpers.
    /// </summary>
    internal unsafe static void ResizeWideCharVectorWithValue(std.WideCharVector* _Vector, uint _Newsize, char* _Val)
    {
        char** ptr = null;
        char* ptr2 = null;
        uint num = 0U;
        char** ptr3 = null;



        var ptr4 = (std.WideCharVectorData*)_Vector;
        ptr3 = (char**)ptr4;
        ptr = (char**)((nint)ptr4 + 4);
        // Shifting right by 1 halves the byte span, so start 600 and end 620 give 10 chars.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 1);
        if (_Newsize < num)
        {
            // Shrinking 10 chars to 4 from start 600 cuts at 608, and [608, 620) is orphaned and
            // destroyed.
            ptr2 = (char*)((nint)(*ptr3) + (int)(_Newsize * 2U));
            OrphanWideCharRange(_Vector, ptr2, *ptr);
            DestroyWideChars(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                // Capacity in chars is read from the offset-8 pointer only when growing.
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 1);
                if (_Newsize > num2)
                {
                    GrowWideCharVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    // Within capacity, _Newsize - num chars are filled at the old end from the
                    // char at _Val, and the returned pointer becomes the new end.
                    ptr2 = *ptr;
                    *ptr = UninitializedFillWideCharsInVector(_Vector, ptr2, _Newsize - num, _Val);
                    OrphanWideCharRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Matches ResizeWideCharVectorWithValue, except that new chars are value-initialized through the tag instead of copied
    /// from a given char.
    /// </summary>
    internal unsafe static void ResizeWideCharVector(std.WideCharVector* _Vector, uint _Newsize, std._Value_init_tag* _Val)
    {
        char** ptr = null;
        char* ptr2 = null;
        uint num = 0U;
        char** ptr3 = null;



        var ptr4 = (std.WideCharVectorData*)_Vector;
        ptr3 = (char**)ptr4;
        ptr = (char**)((nint)ptr4 + 4);
        // The count uses the same 2-byte stride and shift as ResizeWideCharVectorWithValue.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 1);
        if (_Newsize < num)
        {
            ptr2 = (char*)((nint)(*ptr3) + (int)(_Newsize * 2U));
            OrphanWideCharRange(_Vector, ptr2, *ptr);
            DestroyWideChars(_Vector, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            if (_Newsize > num)
            {
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 1);
                if (_Newsize > num2)
                {
                    // The tag pointer itself goes to the growth helper, while the in-place fill
                    // below receives the dereferenced tag.
                    GrowWideCharVectorForResize(_Vector, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = UninitializedFillWideCharsInVector(_Vector, ptr2, _Newsize - num, *_Val);
                    OrphanWideCharRange(_Vector, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal unsafe static std.WideCharVector* AddressOfWideCharVector(std.WideCharVector* _Val)
    {
        std.WideCharVector* result = _Val;
        return result;
    }

    /// <summary>
    /// Returns _Val unchanged, exactly like AddressOfWideCharVector.
    /// </summary>
    internal unsafe static std.WideCharVector* AddressOfConstWideCharVector(std.WideCharVector* _Val)
    {
        std.WideCharVector* result = _Val;
        return result;
    }

    /// <summary>
    /// Hands _Val1 to MoveWideCharAllocator, then sets up the char list pointers through InitWideCharVectorData.
    /// </summary>
    internal unsafe static std.WideCharVectorPair* InitWideCharVectorPairWithAllocator(std.WideCharVectorPair* _Pair, std._One_then_variadic_args_t _Tag, std.WideCharAllocator* _Val1)
    {
        // The value MoveWideCharAllocator returns is not stored, so _Pair receives nothing from
        // _Val1 in this method.
        MoveWideCharAllocator(_Val1);
        InitWideCharVectorData((std.WideCharVectorData*)_Pair);
        return _Pair;
    }
}
