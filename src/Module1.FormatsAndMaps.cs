/*
 * Provides pointer-level helpers for the containers behind a spreadsheet workbook. These cover
 * vectors of row blocks, cells, merged cells, ref-count items, rows, XF records and fonts, plus
 * tree maps keyed by int and by wide string. Each vector is three 4-byte pointer words: first,
 * last and end. Iterators keep an element or node address in their first word and link to their
 * container through AdoptIteratorParent. Element construction calls PlacementNew, which returns
 * the slot unchanged, so each Construct helper writes its value straight into the slot. The same
 * file also matches and copies cell formats against XF records and resolves a format's font index
 * to a font record.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Gives an empty row-block vector fresh storage for _Newcapacity elements. It sets first and
    /// last to the new block, which makes the size zero, and sets end to the block's start plus 80
    /// bytes per element. For example, a capacity of 3 puts end 240 bytes past first. Any storage
    /// the vector held before is overwritten without being freed here, so callers must release or
    /// hand off old storage first.
    /// </summary>
    internal static unsafe void BuyRowBlockStorage(std.RowBlockVector* vector, uint _Newcapacity)
    {
        std.RowBlockVectorData* data = (std.RowBlockVectorData*)vector;
        YExcel.Worksheet.CellTable.RowBlock** first = (YExcel.Worksheet.CellTable.RowBlock**)data;
        YExcel.Worksheet.CellTable.RowBlock** last = (YExcel.Worksheet.CellTable.RowBlock**)((byte*)data + 4);
        YExcel.Worksheet.CellTable.RowBlock** end = (YExcel.Worksheet.CellTable.RowBlock**)((byte*)data + 8);
        // The allocator is taken from the vector itself, so the block comes from the same
        // allocator that will later free it.
        YExcel.Worksheet.CellTable.RowBlock* storage = AllocateRowBlocks(RowBlockAllocatorFromVector(vector), _Newcapacity);
        *(int*)first = (int)storage;
        *(int*)last = (int)storage;
        *(int*)end = (int)((byte*)storage + (int)_Newcapacity * 80);
    }

    /// <summary>
    /// Returns self unchanged and never reads _Al, so copying this allocator changes nothing.
    /// </summary>
    internal static unsafe std.RowBlockAllocator* CopyRowBlockAllocator(std.RowBlockAllocator* self, std.RowBlockAllocator* _Al)
    {
        return self;
    }

    /// <summary>
    /// Like CopyRowBlockAllocator, this returns self and does not read _Al.
    /// </summary>
    internal static unsafe std.ColInfoAllocator* CopyAllocator(std.ColInfoAllocator* self, std.ColInfoAllocator* _Al)
    {
        return self;
    }

    /// <summary>
    /// Assignment to the placeholder parameter is a no-op that only returns self.
    /// </summary>
    internal static unsafe std._Unused_parameter* AssignUnusedParameter(std._Unused_parameter* self, std.cu* value)
    {
        return self;
    }

    /// <summary>
    /// The tag arguments are ignored. Any sbyte value already lies between -128 and 127, so the
    /// test succeeds for every value _Val can point at.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInSignedByteRange(sbyte* _Val, std.cu lowTag, std.cu highTag, std._Unused_parameter unused, std.cb tag)
    {
        return -128 <= *_Val && *_Val <= 127;
    }

    /// <summary>
    /// The tag only picks this overload. The empty tuple has nothing to initialize.
    /// </summary>
    internal static unsafe std.EmptyTuple* InitExactPair(std.EmptyTuple* self, std._Exact_args_t tag)
    {
        return self;
    }

    /// <summary>
    /// The tuple holds a single 4-byte word, which is the vector address returned by
    /// ForwardWideCharVector. GetWideCharVectorRefTupleFirst reads that same word back.
    /// </summary>
    internal static unsafe std.WideCharVectorRefTupleValue* ConstructWideCharVectorRefTuple(std.WideCharVectorRefTupleValue* self, std.WideCharVector* _Arg)
    {
        *(int*)self = ForwardWideCharVector(_Arg);
        return self;
    }

    /// <summary>
    /// Reads the vector address that ConstructWideCharVectorRefTuple stored in the tuple's first
    /// word.
    /// </summary>
    internal static unsafe std.WideCharVector* GetWideCharVectorRefTupleFirst(std.WideCharVectorRefTuple* _Tuple)
    {
        return (std.WideCharVector*)(*(int*)_Tuple);
    }

    /// <summary>
    /// This is the narrow-char twin of ConstructWideCharVectorRefTuple. The word stored at self is
    /// what GetCharVectorRefTupleFirst returns.
    /// </summary>
    internal static unsafe std.CharVectorRefTupleValue* ConstructCharVectorRefTuple(std.CharVectorRefTupleValue* self, std.CharVector* _Arg)
    {
        *(int*)self = ForwardCharVector(_Arg);
        return self;
    }

    internal static unsafe std.CharVector* GetCharVectorRefTupleFirst(std.CharVectorRefTuple* _Tuple)
    {
        return (std.CharVector*)(*(int*)_Tuple);
    }

    /// <summary>
    /// The Voidify helpers only cast a typed slot pointer to void* so it can be passed to
    /// PlacementNew.
    /// </summary>
    internal static unsafe void* VoidifyChar(char* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* VoidifyCell(YExcel.BasicExcelCell* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* VoidifyCellVector(std.CellVector* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* VoidifyXfrk(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _It)
    {
        return (void*)_It;
    }

    internal static unsafe ushort* ForwardUShort(ushort* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one 16-bit value into the slot at _Ptr. PlacementNew hands back _Ptr itself, so the
    /// write lands directly in the vector's storage. The allocator argument is not consulted.
    /// </summary>
    internal static unsafe void ConstructUShort(std.UInt16Allocator* allocator, ushort* _Ptr, ushort* value)
    {
        *(ushort*)PlacementNew(2u, VoidifyUInt16(_Ptr)) = *ForwardUShort(value);
    }

    internal static unsafe uint* ForwardUInt(uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the 4-byte value at value into the slot at _Ptr, reading and writing it as int. The
    /// bit pattern is the same as the uint.
    /// </summary>
    internal static unsafe void ConstructUInt(std.UInt32Allocator* allocator, uint* _Ptr, uint* value)
    {
        *(int*)PlacementNew(4u, VoidifyUInt32(_Ptr)) = *(int*)ForwardUInt(value);
    }

    /// <summary>
    /// The iterator is a single word holding the char address, and that address is returned as it
    /// is.
    /// </summary>
    internal static unsafe char* UnwrapCharIterator(char** _It)
    {
        return (char*)(*(int*)_It);
    }

    /// <summary>
    /// Both range helpers return self without touching the range or the predicate.
    /// </summary>
    internal static unsafe std.dh* PassCharRange(std.dh* self, char** first, char** last, std.LessComparer* predicate)
    {
        return self;
    }

    internal static unsafe std.dh* PassSByteRange(std.dh* self, sbyte** first, sbyte** last, std.LessComparer* predicate)
    {
        return self;
    }

    internal static unsafe YExcel.BasicExcelCell* ForwardCell(YExcel.BasicExcelCell* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The 56-byte size is passed to PlacementNew, which ignores it. InitCell then builds the cell
    /// in place at _Ptr from the forwarded source cell.
    /// </summary>
    internal static unsafe void ConstructCell(std.CellAllocator* allocator, YExcel.BasicExcelCell* _Ptr, YExcel.BasicExcelCell* value)
    {
        InitCell((YExcel.BasicExcelCell*)PlacementNew(56u, VoidifyCell(_Ptr)), ForwardCell(value));
    }

    internal static unsafe std.CellVector* ForwardCellVector(std.CellVector* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructCellVector(std.CellVectorAllocator* allocator, std.CellVector* _Ptr, std.CellVector* value)
    {
        // A CellVector element takes 12 bytes.
        InitCellVectorCopy((std.CellVector*)PlacementNew(12u, VoidifyCellVector(_Ptr)), ForwardCellVector(value));
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* ForwardXfrk(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char* ForwardChar(char* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one UTF-16 code unit into the slot. It is moved as ushort, so all 16 bits move
    /// unchanged.
    /// </summary>
    internal static unsafe void ConstructChar(std.WideCharAllocator* allocator, char* _Ptr, char* value)
    {
        *(ushort*)PlacementNew(2u, VoidifyChar(_Ptr)) = *(ushort*)ForwardChar(value);
    }

    /// <summary>
    /// The allocator is forwarded but not stored, so the pair's memory is only the vector data that
    /// InitEmptyVectorData sets up.
    /// </summary>
    internal static unsafe std.CellVectorPair* InitEmptyCellVectorPair(std.CellVectorPair* pair, std._One_then_variadic_args_t tag, std.CellAllocator* _Val1)
    {
        ForwardCellAllocator(_Val1);
        InitEmptyVectorData((std.CellVectorData*)pair);
        return pair;
    }

    /// <summary>
    /// The copy target _Dest must be raw storage. The allocator passed on is the one taken from
    /// vector, so the cells are constructed with the vector's own allocator.
    /// </summary>
    internal static unsafe YExcel.BasicExcelCell* UninitializedCopyCells(std.CellVector* vector, YExcel.BasicExcelCell* _First, YExcel.BasicExcelCell* _Last, YExcel.BasicExcelCell* _Dest)
    {
        return UninitializedCopyCellsWithAllocator(_First, _Last, _Dest, CellAllocatorFromVector(vector));
    }

    /// <summary>
    /// Same pattern as InitEmptyCellVectorPair, for merged cells: the allocator is forwarded only,
    /// and the vector words are set by InitMergedCellVectorData.
    /// </summary>
    internal static unsafe std.MergedCellVectorPair* InitMergedCellVectorPair(std.MergedCellVectorPair* pair, std._One_then_variadic_args_t tag, std.MergedCellAllocator* _Val1)
    {
        ForwardMergedCellAllocator(_Val1);
        InitMergedCellVectorData((std.MergedCellVectorData*)pair);
        return pair;
    }

    /// <summary>
    /// Copies merged cells from the range _First to _Last into raw storage at _Dest, using the
    /// allocator of vector. The result comes from UninitializedCopyMergedCellsWithAllocator.
    /// </summary>
    internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* UninitializedCopyMergedCells(std.MergedCellVector* vector, YExcel.Worksheet.MergedCells.MergedCell* _First, YExcel.Worksheet.MergedCells.MergedCell* _Last, YExcel.Worksheet.MergedCells.MergedCell* _Dest)
    {
        return UninitializedCopyMergedCellsWithAllocator(_First, _Last, _Dest, MergedCellAllocatorFromVector(vector));
    }

    /// <summary>
    /// The pair's address doubles as the row-block vector data address. The allocator argument
    /// leaves no trace in the pair.
    /// </summary>
    internal static unsafe std.RowBlockVectorPair* InitRowBlockVectorPair(std.RowBlockVectorPair* pair, std._One_then_variadic_args_t tag, std.RowBlockAllocator* _Val1)
    {
        ForwardRowBlockAllocator(_Val1);
        InitRowBlockVectorData((std.RowBlockVectorData*)pair);
        return pair;
    }

    /// <summary>
    /// Copies row blocks into raw storage with the vector's allocator. This is the row-block
    /// version of UninitializedCopyCells.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock* UninitializedCopyRowBlocks(std.RowBlockVector* vector, YExcel.Worksheet.CellTable.RowBlock* _First, YExcel.Worksheet.CellTable.RowBlock* _Last, YExcel.Worksheet.CellTable.RowBlock* _Dest)
    {
        return UninitializedCopyRowBlocksWithAllocator(_First, _Last, _Dest, RowBlockAllocatorFromVector(vector));
    }

    internal static unsafe std.RefCountItemAllocator* ForwardRefCountItemAllocator(std.RefCountItemAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Replaces the pointer stored at _Val with the one stored at _New_val and returns the previous
    /// pointer. If the two arguments alias, the value read first is the one returned.
    /// </summary>
    internal static unsafe RefCount.Item* ExchangeRefCountItemPointer(RefCount.Item** _Val, void** _New_val)
    {
        RefCount.Item* old = (RefCount.Item*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return old;
    }

    /// <summary>
    /// Reads the three pointer values behind first, last and end and writes them as the vector's
    /// words in that order. The argument order must match SetRefCountItemVectorData.
    /// </summary>
    internal static unsafe std.RefCountItemVectorPair* InitRefCountItemVectorPair(std.RefCountItemVectorPair* pair, std._One_then_variadic_args_t tag, std.RefCountItemAllocator* _Val1, RefCount.Item** first, RefCount.Item** last, RefCount.Item** end)
    {
        PassRefCountItemAllocator(_Val1);
        SetRefCountItemVectorData((std.RefCountItemVectorData*)pair, (RefCount.Item*)(*(int*)ForwardRefCountItemPointer(first)), (RefCount.Item*)(*(int*)ForwardRefCountItemPointer(last)), (RefCount.Item*)(*(int*)ForwardRefCountItemPointer(end)));
        return pair;
    }

    internal static unsafe std.RowAllocator* ForwardRowAllocator(std.RowAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same exchange as ExchangeRefCountItemPointer, for row pointers: read the old address, store
    /// the new one, return the old.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* ExchangeRowPointer(YExcel.Worksheet.CellTable.RowBlock.Row** _Val, void** _New_val)
    {
        YExcel.Worksheet.CellTable.RowBlock.Row* old = (YExcel.Worksheet.CellTable.RowBlock.Row*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return old;
    }

    /// <summary>
    /// Builds a row vector that takes over an existing buffer. first, last and end are read through
    /// the pointers and stored as the three words, and the allocator is only passed through.
    /// </summary>
    internal static unsafe std.RowVectorPair* InitRowVectorPair(std.RowVectorPair* pair, std._One_then_variadic_args_t tag, std.RowAllocator* _Val1, YExcel.Worksheet.CellTable.RowBlock.Row** first, YExcel.Worksheet.CellTable.RowBlock.Row** last, YExcel.Worksheet.CellTable.RowBlock.Row** end)
    {
        PassRowAllocator(_Val1);
        SetRowVectorData((std.RowVectorData*)pair, (YExcel.Worksheet.CellTable.RowBlock.Row*)(*(int*)ForwardRowPointer(first)), (YExcel.Worksheet.CellTable.RowBlock.Row*)(*(int*)ForwardRowPointer(last)), (YExcel.Worksheet.CellTable.RowBlock.Row*)(*(int*)ForwardRowPointer(end)));
        return pair;
    }

    /// <summary>
    /// Column-info vectors start empty. There are no buffer pointers to adopt, so
    /// InitColInfoVectorData sets the words.
    /// </summary>
    internal static unsafe std.ColInfoVectorPair* InitColInfoVectorPair(std.ColInfoVectorPair* pair, std._One_then_variadic_args_t tag, std.ColInfoAllocator* _Val1)
    {
        ForwardColInfoAllocator(_Val1);
        InitColInfoVectorData((std.ColInfoVectorData*)pair);
        return pair;
    }

    /// <summary>
    /// Swaps the ushort buffer pointer at _Val for the one at _New_val and returns the old buffer
    /// address.
    /// </summary>
    internal static unsafe ushort* ExchangeUShortPointer(ushort** _Val, void** _New_val)
    {
        ushort* old = (ushort*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return old;
    }

    /// <summary>
    /// Adopts an existing ushort buffer. The pair's words become the values pointed to by first,
    /// last and end.
    /// </summary>
    internal static unsafe std.UInt16VectorPair* InitUShortVectorPair(std.UInt16VectorPair* pair, std._One_then_variadic_args_t tag, std.UInt16Allocator* _Val1, ushort** first, ushort** last, ushort** end)
    {
        ForwardUInt16Allocator(_Val1);
        SetUShortVectorData((std.UInt16VectorData*)pair, (ushort*)(*(int*)ForwardUShortPointer(first)), (ushort*)(*(int*)ForwardUShortPointer(last)), (ushort*)(*(int*)ForwardUShortPointer(end)));
        return pair;
    }

    /// <summary>
    /// Writes the vector's three words: first at offset 0, last at 4 and end at 8. The element
    /// count is last minus first, and the room left is end minus last.
    /// </summary>
    internal static unsafe std.RefCountItemVectorData* SetRefCountItemVectorData(std.RefCountItemVectorData* data, RefCount.Item* _First, RefCount.Item* _Last, RefCount.Item* _End)
    {
        *(int*)data = (int)_First;
        *(int*)((byte*)data + 4) = (int)_Last;
        *(int*)((byte*)data + 8) = (int)_End;
        return data;
    }

    /// <summary>
    /// Uses the same three-word layout as SetRefCountItemVectorData, here for row pointers.
    /// </summary>
    internal static unsafe std.RowVectorData* SetRowVectorData(std.RowVectorData* data, YExcel.Worksheet.CellTable.RowBlock.Row* _First, YExcel.Worksheet.CellTable.RowBlock.Row* _Last, YExcel.Worksheet.CellTable.RowBlock.Row* _End)
    {
        *(int*)data = (int)_First;
        *(int*)((byte*)data + 4) = (int)_Last;
        *(int*)((byte*)data + 8) = (int)_End;
        return data;
    }

    /// <summary>
    /// Uses the same first, last and end layout for a ushort vector.
    /// </summary>
    internal static unsafe std.UInt16VectorData* SetUShortVectorData(std.UInt16VectorData* data, ushort* _First, ushort* _Last, ushort* _End)
    {
        *(int*)data = (int)_First;
        *(int*)((byte*)data + 4) = (int)_Last;
        *(int*)((byte*)data + 8) = (int)_End;
        return data;
    }

    internal static unsafe std.WideCharVectorRefTuple* ForwardWideCharVectorRefTuple(std.WideCharVectorRefTuple* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.CharVectorRefTuple* ForwardCharVectorRefTuple(std.CharVectorRefTuple* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The comparator is passed and returned by value, so the caller receives a copy.
    /// </summary>
    internal static std.LessComparer PassComparer(std.LessComparer _Val)
    {
        return _Val;
    }

    internal static unsafe std.CellAllocator* ForwardCellAllocator(std.CellAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe RefCount.Item** ForwardRefCountItemPointer(RefCount.Item** _Arg)
    {
        return _Arg;
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row** ForwardRowPointer(YExcel.Worksheet.CellTable.RowBlock.Row** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort** ForwardUShortPointer(ushort** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.CellAllocator* PassCellAllocator(std.CellAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Exchanges the cell buffer pointer stored at _Val and returns the previous one, in the same
    /// way as the other Exchange helpers.
    /// </summary>
    internal static unsafe YExcel.BasicExcelCell* ExchangeCellPointer(YExcel.BasicExcelCell** _Val, void** _New_val)
    {
        YExcel.BasicExcelCell* old = (YExcel.BasicExcelCell*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return old;
    }

    /// <summary>
    /// Takes over an existing cell buffer. The values behind first, last and end become words 0, 4
    /// and 8 of the pair.
    /// </summary>
    internal static unsafe std.CellVectorPair* InitCellVectorPair(std.CellVectorPair* pair, std._One_then_variadic_args_t tag, std.CellAllocator* _Val1, YExcel.BasicExcelCell** first, YExcel.BasicExcelCell** last, YExcel.BasicExcelCell** end)
    {
        ForwardCellAllocator(_Val1);
        SetCellVectorData((std.CellVectorData*)pair, (YExcel.BasicExcelCell*)(*(int*)ForwardCellPointer(first)), (YExcel.BasicExcelCell*)(*(int*)ForwardCellPointer(last)), (YExcel.BasicExcelCell*)(*(int*)ForwardCellPointer(end)));
        return pair;
    }

    /// <summary>
    /// Sets the cell vector's first, last and end words. After first equals last, the vector reads
    /// as empty.
    /// </summary>
    internal static unsafe std.CellVectorData* SetCellVectorData(std.CellVectorData* data, YExcel.BasicExcelCell* _First, YExcel.BasicExcelCell* _Last, YExcel.BasicExcelCell* _End)
    {
        *(int*)data = (int)_First;
        *(int*)((byte*)data + 4) = (int)_Last;
        *(int*)((byte*)data + 8) = (int)_End;
        return data;
    }

    /// <summary>
    /// Compares the two characters as unsigned 16-bit code units, so a unit of 0x8000 or above
    /// sorts after every lower unit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessChar(std.LessComparer* comparer, char* _Left, char* _Right)
    {
        return *(ushort*)_Left < *(ushort*)_Right;
    }

    /// <summary>
    /// Signed comparison, so -1 sorts before 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessSByte(std.LessComparer* comparer, sbyte* _Left, sbyte* _Right)
    {
        return *_Left < *_Right;
    }

    /// <summary>
    /// Builds one merged cell at the guard's current write position and then moves that position
    /// forward by 12 bytes, the size of a merged cell. The position moves only after construction
    /// returns, so the range up to it covers only elements that were fully built.
    /// </summary>
    internal static unsafe void AppendMergedCell(std.MergedCellBackoutGuard* backout, YExcel.Worksheet.MergedCells.MergedCell* cell)
    {
        // The word at offset 8 of the guard is the allocator. The word at offset 4 is the next
        // free slot.
        ConstructMergedCell((std.MergedCellAllocator*)(*(int*)((byte*)backout + 8)), UnfancyMergedCell((YExcel.Worksheet.MergedCells.MergedCell*)*(int*)((byte*)backout + 4)), ForwardMergedCell(cell));
        *(int*)((byte*)backout + 4) = *(int*)((byte*)backout + 4) + 12;
    }

    internal static unsafe YExcel.BasicExcelCell** ForwardCellPointer(YExcel.BasicExcelCell** _Arg)
    {
        return _Arg;
    }

    internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* ForwardMergedCell(YExcel.Worksheet.MergedCells.MergedCell* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// As with the other Construct helpers, PlacementNew returns _Ptr. InitMergedCellCopy then
    /// fills that 12-byte slot from value.
    /// </summary>
    internal static unsafe void ConstructMergedCell(std.MergedCellAllocator* allocator, YExcel.Worksheet.MergedCells.MergedCell* _Ptr, YExcel.Worksheet.MergedCells.MergedCell* value)
    {
        InitMergedCellCopy((YExcel.Worksheet.MergedCells.MergedCell*)PlacementNew(12u, VoidifyMergedCell(_Ptr)), ForwardMergedCell(value));
    }

    /// <summary>
    /// Returns _Where and ignores size, so every Construct helper in this file writes into memory
    /// that the caller has already allocated.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, g.__clr_placement_new_t tag = default(g.__clr_placement_new_t))
    {
        return _Where;
    }

    /// <summary>
    /// Compares _N 16-bit code units in order and stops at the first difference. If _N is zero the
    /// result is 0, and neither pointer is read.
    /// </summary>
    internal static unsafe int wmemcmp(char* _S1, char* _S2, uint _N)
    {
        for (; _N > 0u; _N--)
        {
            ushort left = *(ushort*)_S1;
            ushort right = *(ushort*)_S2;
            if (left != right)
            {
                // The result is the sign of the first difference, never the raw difference. For
                // example, units 5 and 9 at the first mismatch give -1.
                return left < right ? -1 : 1;
            }
            _S1++;
            _S2++;
        }
        return 0;
    }

    /// <summary>
    /// The font index is the int at offset 8 of the format. MatchesXF and CopyToXF read the same
    /// offset directly.
    /// </summary>
    internal static unsafe int GetFontIndex(ExcelFormat.CellFormat* format)
    {
        return *(int*)((byte*)format + 8);
    }

    /// <summary>
    /// The format index is the int at offset 12 of the format.
    /// </summary>
    internal static unsafe int GetFormatIndex(ExcelFormat.CellFormat* format)
    {
        return *(int*)((byte*)format + 12);
    }

    /// <summary>
    /// Checks field by field whether an XF record already holds this format's settings. The offsets
    /// must stay in step with CopyToXF, because a format written by CopyToXF is expected to match
    /// afterwards.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MatchesXF(ExcelFormat.CellFormat* format, YExcel.Workbook.XF* xf)
    {
        byte* record = (byte*)xf;
        byte* source = (byte*)format;
        // The two index fields of the record are ushort, while the format holds int. A match after
        // CopyToXF therefore needs both indexes to lie between 0 and 65535. For example, an index
        // of 70000 is stored as 4464, and the format no longer matches.
        return *(ushort*)(record + 40) == *(int*)(source + 8)
            && *(ushort*)(record + 42) == *(int*)(source + 12)
            && record[46] == (byte)*(sbyte*)(source + 16)
            && record[47] == (byte)*(sbyte*)(source + 17)
            && record[48] == (byte)*(sbyte*)(source + 18)
            && *(int*)(record + 52) == *(int*)(source + 20)
            && *(int*)(record + 56) == *(int*)(source + 24)
            && *(ushort*)(record + 60) == *(ushort*)(source + 28);
    }

    /// <summary>
    /// Writes the format's fields into the XF record at the offsets MatchesXF compares. The font
    /// and format indexes are cut to 16 bits, and the three sbyte fields are stored as raw bytes.
    /// </summary>
    internal static unsafe void CopyToXF(ExcelFormat.CellFormat* format, YExcel.Workbook.XF* xf)
    {
        byte* record = (byte*)xf;
        byte* source = (byte*)format;
        *(short*)(record + 40) = (short)*(int*)(source + 8);
        *(short*)(record + 42) = (short)*(int*)(source + 12);
        record[46] = (byte)*(sbyte*)(source + 16);
        record[47] = (byte)*(sbyte*)(source + 17);
        record[48] = (byte)*(sbyte*)(source + 18);
        *(int*)(record + 52) = *(int*)(source + 20);
        *(int*)(record + 56) = *(int*)(source + 24);
        *(ushort*)(record + 60) = *(ushort*)(source + 28);
    }

    /// <summary>
    /// Frees the int map's nodes through TidyIntMap. The map's own memory is left to the caller.
    /// </summary>
    internal static unsafe void DestroyIntMap(std.IntMap* map)
    {
        TidyIntMap((std.IntMapTree*)map);
    }

    /// <summary>
    /// Frees the string map's nodes through TidyStringMap.
    /// </summary>
    internal static unsafe void DestroyStringMap(std.StringMap* map)
    {
        TidyStringMap((std.StringMapTree*)map);
    }

    /// <summary>
    /// Resolves a format's font index to a font record. Indices 0 to 4 are used as they are;
    /// anything above 4 is lowered by one, so indices 4 and 5 both land on slot 4 and index 9 lands
    /// on slot 8. An index at or past the count from FontVectorSize falls back to font 0, so a bad index never
    /// reads past the list.
    /// </summary>
    internal static unsafe YExcel.Workbook.Font* GetFont(ExcelFormat.XLSFormatManager* manager, ExcelFormat.CellFormat* fmt)
    {
        // The raw index goes through uint, so a negative index becomes a large value. It then
        // fails the size check and falls back to font 0.
        uint fontIndex = (uint)GetFontIndex(fmt);
        if (fontIndex > 4u)
        {
            fontIndex--;
        }
        // The first word of manager is an address, and the font vector sits 120 bytes past it.
        // Size and lookup both use that same vector.
        if (fontIndex >= FontVectorSize(*(int*)manager + 120))
        {
            fontIndex = 0u;
        }
        return FontVectorAt(*(int*)manager + 120, fontIndex);
    }

    /// <summary>
    /// This is the inverse of XFIteratorsEqual. A loop runs while the current iterator differs from
    /// the end iterator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XFIteratorsDiffer(std.XFConstIterator* iterator, std.XFConstIterator* _Right)
    {
        return !XFIteratorsEqual(iterator, _Right);
    }

    /// <summary>
    /// Moves forward by one XF record of 64 bytes. For example, an iterator at address 1000 moves
    /// to 1064.
    /// </summary>
    internal static unsafe std.XFConstIterator* NextXF(std.XFConstIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 64;
        return iterator;
    }

    /// <summary>
    /// The iterator's first word is the address of the current XF record.
    /// </summary>
    internal static unsafe YExcel.Workbook.XF* CurrentXF(std.XFConstIterator* iterator)
    {
        return (YExcel.Workbook.XF*)(*(int*)iterator);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringMapIteratorsDiffer(std.StringMapConstIterator* iterator, std.StringMapConstIterator* _Right)
    {
        return !StringMapIteratorsEqual(iterator, _Right);
    }

    /// <summary>
    /// Gives the key and value of the current node, 16 bytes past the node address. Both Unfancy
    /// and Pass return their argument unchanged.
    /// </summary>
    internal static unsafe std.StringMapValue* StringMapEntry(std.StringMapConstIterator* iterator)
    {
        return UnfancyStringMapEntry(GetStringMapNodeValue(iterator));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FontIteratorsDiffer(std.FontConstIterator* iterator, std.FontConstIterator* _Right)
    {
        return !FontIteratorsEqual(iterator, _Right);
    }

    /// <summary>
    /// Moves forward by one font record of 68 bytes, the stride used by the font vector.
    /// </summary>
    internal static unsafe std.FontConstIterator* NextFont(std.FontConstIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 68;
        return iterator;
    }

    internal static unsafe YExcel.Workbook.Font* CurrentFont(std.FontConstIterator* iterator)
    {
        return (YExcel.Workbook.Font*)(*(int*)iterator);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntMapIteratorsDiffer(std.IntMapConstIterator* iterator, std.IntMapConstIterator* _Right)
    {
        return !IntMapIteratorsEqual(iterator, _Right);
    }

    /// <summary>
    /// Unlike the vector iterators, the map iterator moves by walking the tree in
    /// IncrementIntMapIterator, not by a fixed stride.
    /// </summary>
    internal static unsafe std.IntMapConstIterator* NextIntMapEntry(std.IntMapConstIterator* iterator)
    {
        IncrementIntMapIterator((std.IntMapUncheckedIterator*)iterator);
        return iterator;
    }

    internal static unsafe std.IntMapValue* IntMapEntry(std.IntMapConstIterator* iterator)
    {
        return UnfancyIntMapEntry(GetIntMapNodeValue(iterator));
    }

    /// <summary>
    /// Wraps the node found by FindStringMapNode in an iterator that is linked to this map's data.
    /// </summary>
    internal static unsafe std.StringMapIterator* FindInStringMap(std.StringMapTree* map, std.StringMapIterator* result, std.WideString* _Keyval)
    {
        ConstructStringMapIterator(result, FindStringMapNode(map, _Keyval), GetStringMapData(map));
        return result;
    }

    internal static unsafe std.StringMapIterator* StringMapBegin(std.StringMapTree* map, std.StringMapIterator* result)
    {
        std.StringMapData* data = GetStringMapData(map);
        // The first word of the data is the head node (end); begin is the head's left link.
        ConstructStringMapIterator(result, (std.StringMapNode*)(*(int*)(*(int*)data)), data);
        return result;
    }

    /// <summary>
    /// Hands the tree data and the map's node allocator to FreeStringMapTree. Both come from the
    /// map's own address.
    /// </summary>
    internal static unsafe void TidyStringMap(std.StringMapTree* map)
    {
        std.StringMapData* data = GetStringMapData(map);
        FreeStringMapTree(data, GetStringMapAllocator(map));
    }

    internal static unsafe std.IntMapConstIterator* FindInIntMap(std.IntMapTree* map, std.IntMapConstIterator* result, int* _Keyval)
    {
        ConstructIntMapConstIterator(result, FindIntMapNode(map, _Keyval), GetIntMapData(map));
        return result;
    }

    /// <summary>
    /// Begin is found without a search: two reads from the head word of the data give the first
    /// node, as in the string-map version.
    /// </summary>
    internal static unsafe std.IntMapConstIterator* IntMapBegin(std.IntMapTree* map, std.IntMapConstIterator* result)
    {
        std.IntMapData* data = GetIntMapData(map);
        ConstructIntMapConstIterator(result, (std.IntMapNode*)(*(int*)(*(int*)data)), data);
        return result;
    }

    /// <summary>
    /// This mutable overload reads the same two words as the const IntMapBegin. It differs only in
    /// the iterator type it fills.
    /// </summary>
    internal static unsafe std.IntMapIterator* IntMapBegin(std.IntMapTree* map, std.IntMapIterator* result)
    {
        std.IntMapData* data = GetIntMapDataMutable(map);
        ConstructIntMapIterator(result, (std.IntMapNode*)(*(int*)(*(int*)data)), data);
        return result;
    }

    internal static unsafe void TidyIntMap(std.IntMapTree* map)
    {
        std.IntMapData* data = GetIntMapDataMutable(map);
        FreeIntMapTree(data, GetIntMapAllocator(map));
    }

    /// <summary>
    /// End is built from the last word at offset 4, so it points one past the final XF record.
    /// </summary>
    internal static unsafe std.XFIterator* XFVectorEnd(std.XFVector* vector, std.XFIterator* result)
    {
        std.XFVectorData* data = (std.XFVectorData*)vector;
        ConstructXFIterator(result, (YExcel.Workbook.XF*)(*(int*)((byte*)data + 4)), (std._Container_base0*)PassXFVector(data));
        return result;
    }

    /// <summary>
    /// Begin is built from the first word at offset 0. Begin equals end when the vector is empty.
    /// </summary>
    internal static unsafe std.XFIterator* XFVectorBegin(std.XFVector* vector, std.XFIterator* result)
    {
        std.XFVectorData* data = (std.XFVectorData*)vector;
        ConstructXFIterator(result, (YExcel.Workbook.XF*)(*(int*)data), (std._Container_base0*)PassXFVector(data));
        return result;
    }

    /// <summary>
    /// The font vector uses the same layout as the XF vector: end comes from the last word at
    /// offset 4.
    /// </summary>
    internal static unsafe std.FontIterator* FontVectorEnd(std.FontVector* vector, std.FontIterator* result)
    {
        std.FontVectorData* data = (std.FontVectorData*)vector;
        ConstructFontIterator(result, (YExcel.Workbook.Font*)(*(int*)((byte*)data + 4)), (std._Container_base0*)PassFontVector(data));
        return result;
    }

    /// <summary>
    /// Builds an iterator at the first font record, with the vector recorded as its parent.
    /// </summary>
    internal static unsafe std.FontIterator* FontVectorBegin(std.FontVector* vector, std.FontIterator* result)
    {
        std.FontVectorData* data = (std.FontVectorData*)vector;
        ConstructFontIterator(result, (YExcel.Workbook.Font*)(*(int*)data), (std._Container_base0*)PassFontVector(data));
        return result;
    }

    /// <summary>
    /// The mutable iterator shares the const iterator's layout, so it is built by casting it and
    /// running the const setup.
    /// </summary>
    internal static unsafe std.StringMapIterator* ConstructStringMapIterator(std.StringMapIterator* iterator, std.StringMapNode* node, std.StringMapData* list)
    {
        ConstructStringMapConstIterator((std.StringMapConstIterator*)iterator, node, list);
        return iterator;
    }

    internal static unsafe std.IntMapConstIterator* ConstructIntMapConstIterator(std.IntMapConstIterator* iterator, std.IntMapNode* node, std.IntMapData* list)
    {
        InitIntMapIterator((std.IntMapUncheckedIterator*)iterator, node, list);
        return iterator;
    }

    internal static unsafe std.IntMapIterator* ConstructIntMapIterator(std.IntMapIterator* iterator, std.IntMapNode* node, std.IntMapData* list)
    {
        ConstructIntMapConstIterator((std.IntMapConstIterator*)iterator, node, list);
        return iterator;
    }

    internal static unsafe std.XFIterator* ConstructXFIterator(std.XFIterator* iterator, YExcel.Workbook.XF* item, std._Container_base0* container)
    {
        InitXFIterator((std.XFConstIterator*)iterator, item, container);
        return iterator;
    }

    internal static unsafe std.FontIterator* ConstructFontIterator(std.FontIterator* iterator, YExcel.Workbook.Font* item, std._Container_base0* container)
    {
        InitFontIterator((std.FontConstIterator*)iterator, item, container);
        return iterator;
    }

    internal static unsafe std.StringMapConstIterator* ConstructStringMapConstIterator(std.StringMapConstIterator* iterator, std.StringMapNode* node, std.StringMapData* list)
    {
        InitStringMapIterator((std.StringMapUncheckedIterator*)iterator, node, list);
        return iterator;
    }

    internal static unsafe std.IntMapValue* UnfancyIntMapEntry(std.IntMapValue* _Val)
    {
        return PassIntMapEntry(_Val);
    }

    internal static unsafe std.StringMapValue* UnfancyStringMapEntry(std.StringMapValue* _Val)
    {
        return PassStringMapEntry(_Val);
    }

    /// <summary>
    /// Iterators are equal when their element addresses are equal. CheckXFIteratorsCompatible has
    /// an empty body, so it adds no check.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XFIteratorsEqual(std.XFConstIterator* iterator, std.XFConstIterator* _Right)
    {
        CheckXFIteratorsCompatible(iterator, _Right);
        return *(int*)iterator == *(int*)_Right;
    }

    /// <summary>
    /// Records the element address, then attaches the container through AdoptIteratorParent.
    /// </summary>
    internal static unsafe std.XFConstIterator* InitXFIterator(std.XFConstIterator* iterator, YExcel.Workbook.XF* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        AdoptIteratorParent((std._Iterator_base0*)iterator, (void*)_Pvector);
        return iterator;
    }

    /// <summary>
    /// Only the node addresses are compared, with no container check.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringMapIteratorsEqual(std.StringMapConstIterator* iterator, std.StringMapConstIterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    /// <summary>
    /// A node's stored value starts 16 bytes past the node address, after the node's header words.
    /// </summary>
    internal static unsafe std.StringMapValue* GetStringMapNodeValue(std.StringMapConstIterator* iterator)
    {
        return (std.StringMapValue*)(*(int*)iterator + 16);
    }

    /// <summary>
    /// Stores the node address in the first word, then links the iterator to the tree data as its
    /// parent.
    /// </summary>
    internal static unsafe std.StringMapUncheckedIterator* InitStringMapIterator(std.StringMapUncheckedIterator* iterator, std.StringMapNode* _Pnode, std.StringMapData* _Plist)
    {
        *(int*)iterator = (int)_Pnode;
        AdoptIteratorParent((std._Iterator_base0*)iterator, (void*)_Plist);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FontIteratorsEqual(std.FontConstIterator* iterator, std.FontConstIterator* _Right)
    {
        CheckFontIteratorsCompatible(iterator, _Right);
        return *(int*)iterator == *(int*)_Right;
    }

    internal static unsafe std.FontConstIterator* InitFontIterator(std.FontConstIterator* iterator, YExcel.Workbook.Font* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        AdoptIteratorParent((std._Iterator_base0*)iterator, (void*)_Pvector);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntMapIteratorsEqual(std.IntMapConstIterator* iterator, std.IntMapConstIterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    /// <summary>
    /// The int-map node uses the same 16-byte header as the string map, so its value starts at node
    /// plus 16.
    /// </summary>
    internal static unsafe std.IntMapValue* GetIntMapNodeValue(std.IntMapConstIterator* iterator)
    {
        return (std.IntMapValue*)(*(int*)iterator + 16);
    }

    internal static unsafe std.IntMapUncheckedIterator* InitIntMapIterator(std.IntMapUncheckedIterator* iterator, std.IntMapNode* _Pnode, std.IntMapData* _Plist)
    {
        *(int*)iterator = (int)_Pnode;
        AdoptIteratorParent((std._Iterator_base0*)iterator, (void*)_Plist);
        return iterator;
    }

    /// <summary>
    /// The map's data lives at the map's own address, so the cast needs no offset.
    /// </summary>
    internal static unsafe std.StringMapData* GetStringMapData(std.StringMapTree* map)
    {
        return PassStringMapData((std.StringMapData*)map);
    }

    /// <summary>
    /// The node allocator shares the map's address with the data returned by GetStringMapData.
    /// </summary>
    internal static unsafe std.StringMapNodeAllocator* GetStringMapAllocator(std.StringMapTree* map)
    {
        return GetStringListAllocator((std.StringMapInnerPair*)map);
    }

    internal static unsafe std.IntMapData* GetIntMapData(std.IntMapTree* map)
    {
        return PassIntMapData((std.IntMapData*)map);
    }

    internal static unsafe std.IntMapData* GetIntMapDataMutable(std.IntMapTree* map)
    {
        return PassIntMapDataMutable((std.IntMapData*)map);
    }

    internal static unsafe std.IntMapNodeAllocator* GetIntMapAllocator(std.IntMapTree* map)
    {
        return GetIntListAllocator((std.IntMapInnerPair*)map);
    }

    /// <summary>
    /// Copies _Right's characters into target instead of taking over its buffer. The allocator
    /// check runs first, through KeepWideCharAllocator.
    /// </summary>
    internal static unsafe void MoveAssignStringByCopy(std.WideString* target, std.WideString* _Right, std.cb tag)
    {
        KeepWideCharAllocator(WideStringAllocator(target), WideStringAllocator(_Right));
        // The character count is the word at offset 16 of _Right.
        AssignWideStringChars(target, GetWideStringChars((std.WideStringData*)_Right), (uint)(*(int*)((byte*)_Right + 16)));
    }

    /// <summary>
    /// Empties target first. It then moves the allocator and takes over _Right's contents, in that
    /// order.
    /// </summary>
    internal static unsafe void MoveAssignStringByTakingContents(std.WideString* target, std.WideString* _Right, std._Equal_allocators tag)
    {
        TidyWideString(target);
        PropagateWideCharAllocatorOnMove(WideStringAllocator(target), WideStringAllocator(_Right));
        TakeWideStringContents(target, _Right);
    }

    /// <summary>
    /// Both compatibility checks have empty bodies, so iterator comparison never fails here.
    /// </summary>
    internal static unsafe void CheckXFIteratorsCompatible(std.XFConstIterator* iterator, std.XFConstIterator* _Right)
    {
    }

    internal static unsafe void CheckFontIteratorsCompatible(std.FontConstIterator* iterator, std.FontConstIterator* _Right)
    {
    }

    /// <summary>
    /// The node allocator is the pair's own address, read through a cast.
    /// </summary>
    internal static unsafe std.StringMapNodeAllocator* GetStringListAllocator(std.StringMapInnerPair* pair)
    {
        return (std.StringMapNodeAllocator*)pair;
    }

    internal static unsafe std.IntMapNodeAllocator* GetIntListAllocator(std.IntMapInnerPair* pair)
    {
        return (std.IntMapNodeAllocator*)pair;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringsDiffer(std.WideString* _Left, std.WideString* _Right)
    {
        return !WideStringsEqual(_Left, _Right);
    }

    internal static unsafe int* ForwardInt(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.XFVectorData* PassXFVector(std.XFVectorData* _Val)
    {
        return _Val;
    }

    internal static unsafe std.FontVectorData* PassFontVector(std.FontVectorData* _Val)
    {
        return _Val;
    }

    internal static unsafe std.WideString* ForwardString(std.WideString* _Val)
    {
        return _Val;
    }

    internal static unsafe std.WideString* PassString(std.WideString* _Val)
    {
        return _Val;
    }

    internal static unsafe std.IntMapValue* PassIntMapEntry(std.IntMapValue* _Val)
    {
        return _Val;
    }

    internal static unsafe std.StringMapValue* PassStringMapEntry(std.StringMapValue* _Val)
    {
        return _Val;
    }

    internal static unsafe std.StringMapData* PassStringMapData(std.StringMapData* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The comparator is forwarded but not stored. The inner pair, which holds the allocator and
    /// tree data, is built from rest.
    /// </summary>
    internal static unsafe std.StringMapPair* InitStringMapPair(std.StringMapPair* pair, std._One_then_variadic_args_t tag, std.WideStringLess* _Val1, std._Zero_then_variadic_args_t* rest)
    {
        ForwardWideStringLess(_Val1);
        InitStringMapInnerPair((std.StringMapInnerPair*)pair, *ForwardZeroThenVariadicArgs(rest));
        return pair;
    }

    internal static unsafe std.IntMapData* PassIntMapData(std.IntMapData* _Val)
    {
        return _Val;
    }

    internal static unsafe std.IntMapData* PassIntMapDataMutable(std.IntMapData* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// This is the int-keyed version of InitStringMapPair: the IntLess comparator is forwarded, and
    /// the inner pair is built from rest.
    /// </summary>
    internal static unsafe std.IntMapPair* InitIntMapPair(std.IntMapPair* pair, std._One_then_variadic_args_t tag, std.IntLess* _Val1, std._Zero_then_variadic_args_t* rest)
    {
        ForwardIntLess(_Val1);
        InitIntMapInnerPair((std.IntMapInnerPair*)pair, *ForwardZeroThenVariadicArgs(rest));
        return pair;
    }

    internal static unsafe std.StringMapData* GetStringMapDataMutable(std.StringMapTree* map)
    {
        return PassStringMapData((std.StringMapData*)map);
    }

    /// <summary>
    /// Must run before an insert. The element count at offset 4 of the list data is compared with
    /// the value from StringMapTreeMaxSize, and ThrowMapTooLong is called once the two are equal instead of letting the list
    /// grow.
    /// </summary>
    internal static unsafe void CheckStringMapLength(std.StringMapTree* map)
    {
        if ((int)StringMapTreeMaxSize(map) == *(int*)((byte*)GetStringMapData(map) + 4))
        {
            ThrowMapTooLong();
        }
    }

    /// <summary>
    /// The size per node is worked out by GetMapNodeBlockSize, and the raw block comes from AllocateBytes. The node is not
    /// constructed here.
    /// </summary>
    internal static unsafe std.StringMapNode* AllocateStringMapNodes(std.StringMapNodeAllocator* allocator, uint _Count)
    {
        return (std.StringMapNode*)AllocateBytes(GetMapNodeBlockSize(_Count));
    }

    /// <summary>
    /// Uses the same rule as CheckStringMapLength, with the count at offset 4 of the int map's
    /// data. The throw happens only when the count exactly equals the maximum.
    /// </summary>
    internal static unsafe void CheckIntMapLength(std.IntMapTree* map)
    {
        if ((int)IntMapTreeMaxSize(map) == *(int*)((byte*)GetIntMapDataMutable(map) + 4))
        {
            ThrowMapTooLong();
        }
    }

    /// <summary>
    /// As in AllocateStringMapNodes, the byte count comes from GetMapNodeBlockSize, and the node is
    /// left unconstructed.
    /// </summary>
    internal static unsafe std.IntMapNode* AllocateIntMapNodes(std.IntMapNodeAllocator* allocator, uint _Count)
    {
        return (std.IntMapNode*)AllocateBytes(GetMapNodeBlockSize(_Count));
    }

    /// <summary>
    /// Releasing the guard frees its node only if the guard still holds one.
    /// </summary>
    internal static unsafe void DisposeStringMapNodeGuard(std.StringMapNodeGuard* guard)
    {
        ReleaseStringMapNode((std.StringMapNodeGuardBase*)guard);
    }

    internal static unsafe void DisposeIntMapNodeGuard(std.IntMapNodeGuard* guard)
    {
        ReleaseIntMapNode((std.IntMapNodeGuardBase*)guard);
    }

    /// <summary>
    /// The word at offset 4 is the node held by the guard, and word 0 is the allocator. A zero node
    /// word means there is nothing to free, so one node is deallocated only when that word is
    /// non-zero.
    /// </summary>
    internal static unsafe void ReleaseStringMapNode(std.StringMapNodeGuardBase* guard)
    {
        if (*(int*)((byte*)guard + 4) != 0)
        {
            DeallocateMapNodes(*(int*)guard, *(int*)((byte*)guard + 4), 1u);
        }
    }

    internal static unsafe void ReleaseIntMapNode(std.IntMapNodeGuardBase* guard)
    {
        if (*(int*)((byte*)guard + 4) != 0)
        {
            DeallocateMapNodes(*(int*)guard, *(int*)((byte*)guard + 4), 1u);
        }
    }

    /// <summary>
    /// Returns the same address as GetStringMapAllocator: the map cast to its node allocator.
    /// </summary>
    internal static unsafe std.StringMapNodeAllocator* GetStringMapAllocatorMutable(std.StringMapTree* map)
    {
        return GetStringListAllocator((std.StringMapInnerPair*)map);
    }

    /// <summary>
    /// Returns a fixed count, whatever allocator is passed.
    /// </summary>
    internal static unsafe uint GetStringMapMaxSize(std.StringMapNodeAllocator* allocator)
    {
        return 97612893u;
    }
}
