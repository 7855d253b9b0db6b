using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Allocates fresh storage for _Newcapacity row blocks and points the vector at it. Nothing is
    /// copied or freed here, so the caller must move the old elements and release the old block.
    /// </summary>
    internal static unsafe void BuyRowBlockStorage(std.ex* vector, uint _Newcapacity)
    {
        // The vector holds three 32-bit pointers: first at offset 0, last at 4, end of capacity at
        // 8.
        std.ni* data = (std.ni*)vector;
        YExcel.Worksheet.CellTable.RowBlock** first = (YExcel.Worksheet.CellTable.RowBlock**)data;
        YExcel.Worksheet.CellTable.RowBlock** last = (YExcel.Worksheet.CellTable.RowBlock**)((byte*)data + 4);
        YExcel.Worksheet.CellTable.RowBlock** end = (YExcel.Worksheet.CellTable.RowBlock**)((byte*)data + 8);
        YExcel.Worksheet.CellTable.RowBlock* storage = cuc(com(vector), _Newcapacity);
        *(int*)first = (int)storage;
        *(int*)last = (int)storage;
        *(int*)end = (int)((byte*)storage + (int)_Newcapacity * 80);
    }

    /// <summary>
    /// The allocator holds no state, so copying leaves self unchanged.
    /// </summary>
    internal static unsafe std.iw* CopyRowBlockAllocator(std.iw* self, std.iw* _Al)
    {
        return self;
    }

    internal static unsafe std.iz* CopyAllocator(std.iz* self, std.iz* _Al)
    {
        return self;
    }

    internal static unsafe std._Unused_parameter* AssignUnusedParameter(std._Unused_parameter* self, std.cu* value)
    {
        return self;
    }

    /// <summary>
    /// An sbyte always lies in -128 to 127, so this returns true for every input. The extra
    /// parameters are tags only and are never read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInSignedByteRange(sbyte* _Val, std.cu lowTag, std.cu highTag, std._Unused_parameter unused, std.cb tag)
    {
        return -128 <= *_Val && *_Val <= 127;
    }

    internal static unsafe std.eb* InitExactPair(std.eb* self, std._Exact_args_t tag)
    {
        return self;
    }

    internal static unsafe std.ph* ConstructEoTuple(std.ph* self, std.eo* _Arg)
    {
        *(int*)self = dtx(_Arg);
        return self;
    }

    internal static unsafe std.eo* GetEoTupleFirst(std.od* _Tuple)
    {
        return (std.eo*)(*(int*)_Tuple);
    }

    internal static unsafe std.pi* ConstructEnTuple(std.pi* self, std.en* _Arg)
    {
        *(int*)self = duh(_Arg);
        return self;
    }

    internal static unsafe std.en* GetEnTupleFirst(std.of* _Tuple)
    {
        return (std.en*)(*(int*)_Tuple);
    }

    internal static unsafe void* VoidifyChar(char* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* VoidifyCell(YExcel.BasicExcelCell* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* VoidifyEy(std.ey* _It)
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

    internal static unsafe void ConstructUShort(std.gb* allocator, ushort* _Ptr, ushort* value)
    {
        *(ushort*)PlacementNew(2u, dvr(_Ptr)) = *ForwardUShort(value);
    }

    internal static unsafe uint* ForwardUInt(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructUInt(std.gg* allocator, uint* _Ptr, uint* value)
    {
        *(int*)PlacementNew(4u, dwc(_Ptr)) = *(int*)ForwardUInt(value);
    }

    internal static unsafe char* UnwrapCharIterator(char** _It)
    {
        // Reads the raw character pointer from the iterator's first word.
        return (char*)(*(int*)_It);
    }

    internal static unsafe std.dh* PassCharRange(std.dh* self, char** first, char** last, std.dg* predicate)
    {
        return self;
    }

    internal static unsafe std.dh* PassSByteRange(std.dh* self, sbyte** first, sbyte** last, std.dg* predicate)
    {
        return self;
    }

    internal static unsafe YExcel.BasicExcelCell* ForwardCell(YExcel.BasicExcelCell* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructCell(std.ez* allocator, YExcel.BasicExcelCell* _Ptr, YExcel.BasicExcelCell* value)
    {
        // A cell takes 56 bytes.
        cbi((YExcel.BasicExcelCell*)PlacementNew(56u, VoidifyCell(_Ptr)), ForwardCell(value));
    }

    internal static unsafe std.ey* ForwardEy(std.ey* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructEy(std.jt* allocator, std.ey* _Ptr, std.ey* value)
    {
        // An ey element takes 12 bytes.
        ccf((std.ey*)PlacementNew(12u, VoidifyEy(_Ptr)), ForwardEy(value));
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* ForwardXfrk(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char* ForwardChar(char* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructChar(std.ge* allocator, char* _Ptr, char* value)
    {
        *(ushort*)PlacementNew(2u, VoidifyChar(_Ptr)) = *(ushort*)ForwardChar(value);
    }

    /// <summary>
    /// Gives the vector null data pointers, so it starts with no storage.
    /// </summary>
    internal static unsafe std.lf* InitEmptyCellVectorPair(std.lf* pair, std._One_then_variadic_args_t tag, std.ez* _Val1)
    {
        ForwardCellAllocator(_Val1);
        dke((std.nf*)pair);
        return pair;
    }

    internal static unsafe YExcel.BasicExcelCell* UninitializedCopyCells(std.ey* vector, YExcel.BasicExcelCell* _First, YExcel.BasicExcelCell* _Last, YExcel.BasicExcelCell* _Dest)
    {
        return elt(_First, _Last, _Dest, css(vector));
    }

    internal static unsafe std.jx* InitMergedCellVectorPair(std.jx* pair, std._One_then_variadic_args_t tag, std.iv* _Val1)
    {
        ejg(_Val1);
        dlj((std.nh*)pair);
        return pair;
    }

    internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* UninitializedCopyMergedCells(std.fq* vector, YExcel.Worksheet.MergedCells.MergedCell* _First, YExcel.Worksheet.MergedCells.MergedCell* _Last, YExcel.Worksheet.MergedCells.MergedCell* _Dest)
    {
        return erq(_First, _Last, _Dest, coe(vector));
    }

    internal static unsafe std.jz* InitRowBlockVectorPair(std.jz* pair, std._One_then_variadic_args_t tag, std.iw* _Val1)
    {
        ejl(_Val1);
        dlo((std.ni*)pair);
        return pair;
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock* UninitializedCopyRowBlocks(std.ex* vector, YExcel.Worksheet.CellTable.RowBlock* _First, YExcel.Worksheet.CellTable.RowBlock* _Last, YExcel.Worksheet.CellTable.RowBlock* _Dest)
    {
        return dio(_First, _Last, _Dest, com(vector));
    }

    internal static unsafe std.ix* ForwardFkAllocator(std.ix* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the new pointer and returns the one it replaced. Pointers are held as 32-bit ints, so
    /// this layout assumes a 32-bit process.
    /// </summary>
    internal static unsafe RefCount.fk* ExchangeFkPointer(RefCount.fk** _Val, void** _New_val)
    {
        RefCount.fk* old = (RefCount.fk*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return old;
    }

    /// <summary>
    /// Copies the three given pointers into the vector without checking them. The caller must pass
    /// a consistent first, last and end.
    /// </summary>
    internal static unsafe std.kb* InitFkVectorPair(std.kb* pair, std._One_then_variadic_args_t tag, std.ix* _Val1, RefCount.fk** first, RefCount.fk** last, RefCount.fk** end)
    {
        ejo(_Val1);
        SetFkVectorData((std.nj*)pair, (RefCount.fk*)(*(int*)ForwardFkPointer(first)), (RefCount.fk*)(*(int*)ForwardFkPointer(last)), (RefCount.fk*)(*(int*)ForwardFkPointer(end)));
        return pair;
    }

    internal static unsafe std.iy* ForwardRowPointerAllocator(std.iy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* ExchangeRowPointer(YExcel.Worksheet.CellTable.RowBlock.Row** _Val, void** _New_val)
    {
        YExcel.Worksheet.CellTable.RowBlock.Row* old = (YExcel.Worksheet.CellTable.RowBlock.Row*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return old;
    }

    internal static unsafe std.kd* InitRowPointerVectorPair(std.kd* pair, std._One_then_variadic_args_t tag, std.iy* _Val1, YExcel.Worksheet.CellTable.RowBlock.Row** first, YExcel.Worksheet.CellTable.RowBlock.Row** last, YExcel.Worksheet.CellTable.RowBlock.Row** end)
    {
        ejr(_Val1);
        SetRowPointerVectorData((std.nk*)pair, (YExcel.Worksheet.CellTable.RowBlock.Row*)(*(int*)ForwardRowPointer(first)), (YExcel.Worksheet.CellTable.RowBlock.Row*)(*(int*)ForwardRowPointer(last)), (YExcel.Worksheet.CellTable.RowBlock.Row*)(*(int*)ForwardRowPointer(end)));
        return pair;
    }

    internal static unsafe std.kf* InitKfVectorPair(std.kf* pair, std._One_then_variadic_args_t tag, std.iz* _Val1)
    {
        ejv(_Val1);
        dml((std.nm*)pair);
        return pair;
    }

    internal static unsafe ushort* ExchangeUShortPointer(ushort** _Val, void** _New_val)
    {
        ushort* old = (ushort*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return old;
    }

    internal static unsafe std.kq* InitUShortVectorPair(std.kq* pair, std._One_then_variadic_args_t tag, std.gb* _Val1, ushort** first, ushort** last, ushort** end)
    {
        ekl(_Val1);
        SetUShortVectorData((std.kr*)pair, (ushort*)(*(int*)ForwardUShortPointer(first)), (ushort*)(*(int*)ForwardUShortPointer(last)), (ushort*)(*(int*)ForwardUShortPointer(end)));
        return pair;
    }

    /// <summary>
    /// Sets first, last and end at offsets 0, 4 and 8. Callers must keep first &lt;= last &lt;=
    /// end; last equal to first means the vector is empty.
    /// </summary>
    internal static unsafe std.nj* SetFkVectorData(std.nj* data, RefCount.fk* _First, RefCount.fk* _Last, RefCount.fk* _End)
    {
        *(int*)data = (int)_First;
        *(int*)((byte*)data + 4) = (int)_Last;
        *(int*)((byte*)data + 8) = (int)_End;
        return data;
    }

    internal static unsafe std.nk* SetRowPointerVectorData(std.nk* data, YExcel.Worksheet.CellTable.RowBlock.Row* _First, YExcel.Worksheet.CellTable.RowBlock.Row* _Last, YExcel.Worksheet.CellTable.RowBlock.Row* _End)
    {
        *(int*)data = (int)_First;
        *(int*)((byte*)data + 4) = (int)_Last;
        *(int*)((byte*)data + 8) = (int)_End;
        return data;
    }

    internal static unsafe std.kr* SetUShortVectorData(std.kr* data, ushort* _First, ushort* _Last, ushort* _End)
    {
        *(int*)data = (int)_First;
        *(int*)((byte*)data + 4) = (int)_Last;
        *(int*)((byte*)data + 8) = (int)_End;
        return data;
    }

    internal static unsafe std.od* ForwardOdTuple(std.od* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.of* ForwardOfTuple(std.of* _Arg)
    {
        return _Arg;
    }

    internal static std.dg PassComparer(std.dg _Val)
    {
        return _Val;
    }

    internal static unsafe std.ez* ForwardCellAllocator(std.ez* _Arg)
    {
        return _Arg;
    }

    internal static unsafe RefCount.fk** ForwardFkPointer(RefCount.fk** _Arg)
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

    internal static unsafe std.ez* PassCellAllocator(std.ez* _Arg)
    {
        return _Arg;
    }

    internal static unsafe YExcel.BasicExcelCell* ExchangeCellPointer(YExcel.BasicExcelCell** _Val, void** _New_val)
    {
        YExcel.BasicExcelCell* old = (YExcel.BasicExcelCell*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return old;
    }

    internal static unsafe std.lf* InitCellVectorPair(std.lf* pair, std._One_then_variadic_args_t tag, std.ez* _Val1, YExcel.BasicExcelCell** first, YExcel.BasicExcelCell** last, YExcel.BasicExcelCell** end)
    {
        ForwardCellAllocator(_Val1);
        SetCellVectorData((std.nf*)pair, (YExcel.BasicExcelCell*)(*(int*)ForwardCellPointer(first)), (YExcel.BasicExcelCell*)(*(int*)ForwardCellPointer(last)), (YExcel.BasicExcelCell*)(*(int*)ForwardCellPointer(end)));
        return pair;
    }

    /// <summary>
    /// Same three-pointer layout as the other vector data setters.
    /// </summary>
    internal static unsafe std.nf* SetCellVectorData(std.nf* data, YExcel.BasicExcelCell* _First, YExcel.BasicExcelCell* _Last, YExcel.BasicExcelCell* _End)
    {
        *(int*)data = (int)_First;
        *(int*)((byte*)data + 4) = (int)_Last;
        *(int*)((byte*)data + 8) = (int)_End;
        return data;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessChar(std.dg* comparer, char* _Left, char* _Right)
    {
        // Orders characters by unsigned 16-bit code unit, not by culture.
        return *(ushort*)_Left < *(ushort*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessSByte(std.dg* comparer, sbyte* _Left, sbyte* _Right)
    {
        // Signed order, so -1 sorts before 0.
        return *_Left < *_Right;
    }

    /// <summary>
    /// Builds the merged cell at the guard's current end (offset 4) with the allocator at offset 8,
    /// and only then moves the end on by one 12-byte element. If construction fails, the end still
    /// covers only fully built cells.
    /// </summary>
    internal static unsafe void AppendMergedCell(std.mm* backout, YExcel.Worksheet.MergedCells.MergedCell* cell)
    {
        ConstructMergedCell((std.iv*)(*(int*)((byte*)backout + 8)), dag((YExcel.Worksheet.MergedCells.MergedCell*)*(int*)((byte*)backout + 4)), ForwardMergedCell(cell));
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

    internal static unsafe void ConstructMergedCell(std.iv* allocator, YExcel.Worksheet.MergedCells.MergedCell* _Ptr, YExcel.Worksheet.MergedCells.MergedCell* value)
    {
        // A merged cell takes 12 bytes, which matches the step used in AppendMergedCell.
        byx((YExcel.Worksheet.MergedCells.MergedCell*)PlacementNew(12u, dux(_Ptr)), ForwardMergedCell(value));
    }

    /// <summary>
    /// Builds nothing; it hands back _Where as it is, and size is ignored. The caller writes or
    /// constructs the value at that address.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, g.__clr_placement_new_t tag = default(g.__clr_placement_new_t))
    {
        return _Where;
    }

    /// <summary>
    /// Compares _N 16-bit code units as unsigned values and stops at the first difference. It
    /// returns -1, 0 or 1 rather than the raw difference, and a zero count returns 0 without
    /// reading either buffer. A null unit is compared like any other unit.
    /// </summary>
    internal static unsafe int wmemcmp(char* _S1, char* _S2, uint _N)
    {
        for (; _N > 0u; _N--)
        {
            ushort left = *(ushort*)_S1;
            ushort right = *(ushort*)_S2;
            if (left != right)
            {
                return left < right ? -1 : 1;
            }
            _S1++;
            _S2++;
        }
        return 0;
    }

    /// <summary>
    /// The font index sits at offset 8 of the cell format and the format index at offset 12.
    /// </summary>
    internal static unsafe int GetFontIndex(ExcelFormat.CellFormat* format)
    {
        return *(int*)((byte*)format + 8);
    }

    internal static unsafe int GetFormatIndex(ExcelFormat.CellFormat* format)
    {
        return *(int*)((byte*)format + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MatchesXF(ExcelFormat.CellFormat* format, YExcel.Workbook.XF* xf)
    {
        byte* record = (byte*)xf;
        byte* source = (byte*)format;
        // The XF record keeps the font index (offset 40) and format index (offset 42) as 16-bit
        // values, while the cell format keeps them as 32-bit ints at 8 and 12. The comparison
        // widens the record side, so only indices that fit the record field can match.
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
    /// Writes the same eight fields that MatchesXF compares, at the same offsets. Keep the two
    /// methods in step, or a record just written here will stop matching the format it came from.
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

    internal static unsafe void DestroyIntMap(std.tq* map)
    {
        TidyIntMap((std.ua*)map);
    }

    internal static unsafe void DestroyStringMap(std.tr* map)
    {
        TidyStringMap((std.ty*)map);
    }

    /// <summary>
    /// Resolves a format's font index to a font record. Indices 0 to 4 are used as they are;
    /// anything above 4 is lowered by one, so indices 4 and 5 both land on slot 4 and index 9 lands
    /// on slot 8. An index at or past the count from cio falls back to font 0, so a bad index never
    /// reads past the list.
    /// </summary>
    internal static unsafe YExcel.Workbook.Font* GetFont(ExcelFormat.XLSFormatManager* manager, ExcelFormat.CellFormat* fmt)
    {
        uint fontIndex = (uint)GetFontIndex(fmt);
        if (fontIndex > 4u)
        {
            fontIndex--;
        }
        if (fontIndex >= cio(*(int*)manager + 120))
        {
            fontIndex = 0u;
        }
        return cin(*(int*)manager + 120, fontIndex);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XFIteratorsDiffer(std.ts* iterator, std.ts* _Right)
    {
        return !XFIteratorsEqual(iterator, _Right);
    }

    /// <summary>
    /// XF records lie 64 bytes apart, so stepping moves the address by one record. There is no
    /// bounds check; compare against XFVectorEnd before calling CurrentXF.
    /// </summary>
    internal static unsafe std.ts* NextXF(std.ts* iterator)
    {
        *(int*)iterator = *(int*)iterator + 64;
        return iterator;
    }

    internal static unsafe YExcel.Workbook.XF* CurrentXF(std.ts* iterator)
    {
        return (YExcel.Workbook.XF*)(*(int*)iterator);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringMapIteratorsDiffer(std.tt* iterator, std.tt* _Right)
    {
        return !StringMapIteratorsEqual(iterator, _Right);
    }

    internal static unsafe std.tu* StringMapEntry(std.tt* iterator)
    {
        return UnfancyStringMapEntry(GetStringMapNodeValue(iterator));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FontIteratorsDiffer(std.tv* iterator, std.tv* _Right)
    {
        return !FontIteratorsEqual(iterator, _Right);
    }

    /// <summary>
    /// Font records lie 68 bytes apart.
    /// </summary>
    internal static unsafe std.tv* NextFont(std.tv* iterator)
    {
        *(int*)iterator = *(int*)iterator + 68;
        return iterator;
    }

    internal static unsafe YExcel.Workbook.Font* CurrentFont(std.tv* iterator)
    {
        return (YExcel.Workbook.Font*)(*(int*)iterator);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntMapIteratorsDiffer(std.tw* iterator, std.tw* _Right)
    {
        return !IntMapIteratorsEqual(iterator, _Right);
    }

    internal static unsafe std.tw* NextIntMapEntry(std.tw* iterator)
    {
        euk((std.ul*)iterator);
        return iterator;
    }

    internal static unsafe std.tx* IntMapEntry(std.tw* iterator)
    {
        return UnfancyIntMapEntry(GetIntMapNodeValue(iterator));
    }

    internal static unsafe std.tz* FindInStringMap(std.ty* map, std.tz* result, std.ek* _Keyval)
    {
        ConstructStringMapIterator(result, evd(map, _Keyval), GetStringMapData(map));
        return result;
    }

    internal static unsafe std.tz* StringMapBegin(std.ty* map, std.tz* result)
    {
        std.uf* data = GetStringMapData(map);
        // The first word of the data is the head node (end); begin is the head's left link.
        ConstructStringMapIterator(result, (std.ue*)(*(int*)(*(int*)data)), data);
        return result;
    }

    internal static unsafe void TidyStringMap(std.ty* map)
    {
        std.uf* data = GetStringMapData(map);
        eve(data, GetStringMapAllocator(map));
    }

    internal static unsafe std.tw* FindInIntMap(std.ua* map, std.tw* result, int* _Keyval)
    {
        ConstructIntMapConstIterator(result, evi(map, _Keyval), GetIntMapData(map));
        return result;
    }

    internal static unsafe std.tw* IntMapBegin(std.ua* map, std.tw* result)
    {
        std.uh* data = GetIntMapData(map);
        // Const overload. The mutable overload below builds the same position from the mutable
        // data.
        ConstructIntMapConstIterator(result, (std.ug*)(*(int*)(*(int*)data)), data);
        return result;
    }

    internal static unsafe std.ub* IntMapBegin(std.ua* map, std.ub* result)
    {
        std.uh* data = GetIntMapDataMutable(map);
        ConstructIntMapIterator(result, (std.ug*)(*(int*)(*(int*)data)), data);
        return result;
    }

    internal static unsafe void TidyIntMap(std.ua* map)
    {
        std.uh* data = GetIntMapDataMutable(map);
        evj(data, GetIntMapAllocator(map));
    }

    /// <summary>
    /// The end iterator takes the last pointer at offset 4, one past the final used record.
    /// </summary>
    internal static unsafe std.uc* XFVectorEnd(std.fy* vector, std.uc* result)
    {
        std.kn* data = (std.kn*)vector;
        ConstructXFIterator(result, (YExcel.Workbook.XF*)(*(int*)((byte*)data + 4)), (std._Container_base0*)PassXFVector(data));
        return result;
    }

    /// <summary>
    /// The begin iterator takes the first pointer at offset 0. On an empty vector it equals the end
    /// iterator.
    /// </summary>
    internal static unsafe std.uc* XFVectorBegin(std.fy* vector, std.uc* result)
    {
        std.kn* data = (std.kn*)vector;
        ConstructXFIterator(result, (YExcel.Workbook.XF*)(*(int*)data), (std._Container_base0*)PassXFVector(data));
        return result;
    }

    /// <summary>
    /// Offset 4 holds one past the last used font.
    /// </summary>
    internal static unsafe std.ud* FontVectorEnd(std.fz* vector, std.ud* result)
    {
        std.kp* data = (std.kp*)vector;
        ConstructFontIterator(result, (YExcel.Workbook.Font*)(*(int*)((byte*)data + 4)), (std._Container_base0*)PassFontVector(data));
        return result;
    }

    internal static unsafe std.ud* FontVectorBegin(std.fz* vector, std.ud* result)
    {
        std.kp* data = (std.kp*)vector;
        ConstructFontIterator(result, (YExcel.Workbook.Font*)(*(int*)data), (std._Container_base0*)PassFontVector(data));
        return result;
    }

    internal static unsafe std.tz* ConstructStringMapIterator(std.tz* iterator, std.ue* node, std.uf* list)
    {
        ConstructStringMapConstIterator((std.tt*)iterator, node, list);
        return iterator;
    }

    internal static unsafe std.tw* ConstructIntMapConstIterator(std.tw* iterator, std.ug* node, std.uh* list)
    {
        InitIntMapIterator((std.ul*)iterator, node, list);
        return iterator;
    }

    internal static unsafe std.ub* ConstructIntMapIterator(std.ub* iterator, std.ug* node, std.uh* list)
    {
        ConstructIntMapConstIterator((std.tw*)iterator, node, list);
        return iterator;
    }

    internal static unsafe std.uc* ConstructXFIterator(std.uc* iterator, YExcel.Workbook.XF* item, std._Container_base0* container)
    {
        InitXFIterator((std.ts*)iterator, item, container);
        return iterator;
    }

    internal static unsafe std.ud* ConstructFontIterator(std.ud* iterator, YExcel.Workbook.Font* item, std._Container_base0* container)
    {
        InitFontIterator((std.tv*)iterator, item, container);
        return iterator;
    }

    internal static unsafe std.tt* ConstructStringMapConstIterator(std.tt* iterator, std.ue* node, std.uf* list)
    {
        InitStringMapIterator((std.uk*)iterator, node, list);
        return iterator;
    }

    internal static unsafe std.tx* UnfancyIntMapEntry(std.tx* _Val)
    {
        return PassIntMapEntry(_Val);
    }

    internal static unsafe std.tu* UnfancyStringMapEntry(std.tu* _Val)
    {
        return PassStringMapEntry(_Val);
    }

    /// <summary>
    /// Equality is decided by address alone. The compatibility check is empty, so iterators from
    /// two different vectors are compared without complaint.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XFIteratorsEqual(std.ts* iterator, std.ts* _Right)
    {
        CheckXFIteratorsCompatible(iterator, _Right);
        return *(int*)iterator == *(int*)_Right;
    }

    /// <summary>
    /// Records the element address, then attaches the container through bne.
    /// </summary>
    internal static unsafe std.ts* InitXFIterator(std.ts* iterator, YExcel.Workbook.XF* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        bne((std._Iterator_base0*)iterator, (void*)_Pvector);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringMapIteratorsEqual(std.tt* iterator, std.tt* _Right)
    {
        // No compatibility check is made here; only the node addresses are compared.
        return *(int*)iterator == *(int*)_Right;
    }

    /// <summary>
    /// The stored key and value pair starts 16 bytes into a list node, after the node's own link
    /// fields.
    /// </summary>
    internal static unsafe std.tu* GetStringMapNodeValue(std.tt* iterator)
    {
        return (std.tu*)(*(int*)iterator + 16);
    }

    internal static unsafe std.uk* InitStringMapIterator(std.uk* iterator, std.ue* _Pnode, std.uf* _Plist)
    {
        *(int*)iterator = (int)_Pnode;
        bne((std._Iterator_base0*)iterator, (void*)_Plist);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FontIteratorsEqual(std.tv* iterator, std.tv* _Right)
    {
        CheckFontIteratorsCompatible(iterator, _Right);
        return *(int*)iterator == *(int*)_Right;
    }

    internal static unsafe std.tv* InitFontIterator(std.tv* iterator, YExcel.Workbook.Font* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        bne((std._Iterator_base0*)iterator, (void*)_Pvector);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntMapIteratorsEqual(std.tw* iterator, std.tw* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    /// <summary>
    /// Same 16-byte header as in the string map nodes.
    /// </summary>
    internal static unsafe std.tx* GetIntMapNodeValue(std.tw* iterator)
    {
        return (std.tx*)(*(int*)iterator + 16);
    }

    internal static unsafe std.ul* InitIntMapIterator(std.ul* iterator, std.ug* _Pnode, std.uh* _Plist)
    {
        *(int*)iterator = (int)_Pnode;
        bne((std._Iterator_base0*)iterator, (void*)_Plist);
        return iterator;
    }

    internal static unsafe std.uf* GetStringMapData(std.ty* map)
    {
        return PassStringMapData((std.uf*)map);
    }

    internal static unsafe std.um* GetStringMapAllocator(std.ty* map)
    {
        return GetStringListAllocator((std.uq*)map);
    }

    internal static unsafe std.uh* GetIntMapData(std.ua* map)
    {
        return PassIntMapData((std.uh*)map);
    }

    internal static unsafe std.uh* GetIntMapDataMutable(std.ua* map)
    {
        return PassIntMapDataMutable((std.uh*)map);
    }

    internal static unsafe std.uo* GetIntMapAllocator(std.ua* map)
    {
        return GetIntListAllocator((std.ur*)map);
    }

    /// <summary>
    /// Used when the storage cannot be taken over. The characters are copied, and the length is
    /// read from offset 16 of the source string.
    /// </summary>
    internal static unsafe void MoveAssignStringByCopy(std.ek* target, std.ek* _Right, std.cb tag)
    {
        dgp(WideStringAllocator(target), WideStringAllocator(_Right));
        crp(target, crv((std.ig*)_Right), (uint)(*(int*)((byte*)_Right + 16)));
    }

    /// <summary>
    /// Only for allocators that compare equal, where the target can take the source's storage as it
    /// is. The target is emptied first so its old buffer is not leaked when the contents are taken
    /// over.
    /// </summary>
    internal static unsafe void MoveAssignStringByTakingContents(std.ek* target, std.ek* _Right, std._Equal_allocators tag)
    {
        crm(target);
        dgr(WideStringAllocator(target), WideStringAllocator(_Right));
        crt(target, _Right);
    }

    internal static unsafe void CheckXFIteratorsCompatible(std.ts* iterator, std.ts* _Right)
    {
    }

    internal static unsafe void CheckFontIteratorsCompatible(std.tv* iterator, std.tv* _Right)
    {
    }

    internal static unsafe std.um* GetStringListAllocator(std.uq* pair)
    {
        return (std.um*)pair;
    }

    internal static unsafe std.uo* GetIntListAllocator(std.ur* pair)
    {
        return (std.uo*)pair;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringsDiffer(std.ek* _Left, std.ek* _Right)
    {
        return !ewx(_Left, _Right);
    }

    internal static unsafe int* ForwardInt(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.kn* PassXFVector(std.kn* _Val)
    {
        return _Val;
    }

    internal static unsafe std.kp* PassFontVector(std.kp* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ek* ForwardString(std.ek* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ek* PassString(std.ek* _Val)
    {
        return _Val;
    }

    internal static unsafe std.tx* PassIntMapEntry(std.tx* _Val)
    {
        return _Val;
    }

    internal static unsafe std.tu* PassStringMapEntry(std.tu* _Val)
    {
        return _Val;
    }

    internal static unsafe std.uf* PassStringMapData(std.uf* _Val)
    {
        return _Val;
    }

    internal static unsafe std.uu* InitStringMapPair(std.uu* pair, std._One_then_variadic_args_t tag, std.un* _Val1, std._Zero_then_variadic_args_t* rest)
    {
        ext(_Val1);
        ewv((std.uq*)pair, *dwt(rest));
        return pair;
    }

    internal static unsafe std.uh* PassIntMapData(std.uh* _Val)
    {
        return _Val;
    }

    internal static unsafe std.uh* PassIntMapDataMutable(std.uh* _Val)
    {
        return _Val;
    }

    internal static unsafe std.uv* InitIntMapPair(std.uv* pair, std._One_then_variadic_args_t tag, std.up* _Val1, std._Zero_then_variadic_args_t* rest)
    {
        exu(_Val1);
        eww((std.ur*)pair, *dwt(rest));
        return pair;
    }

    internal static unsafe std.uf* GetStringMapDataMutable(std.ty* map)
    {
        return PassStringMapData((std.uf*)map);
    }

    /// <summary>
    /// Must run before an insert. The element count at offset 4 of the list data is compared with
    /// the value from ewn, and bon is called once the two are equal instead of letting the list
    /// grow.
    /// </summary>
    internal static unsafe void CheckStringMapLength(std.ty* map)
    {
        if ((int)ewn(map) == *(int*)((byte*)GetStringMapData(map) + 4))
        {
            bon();
        }
    }

    /// <summary>
    /// The size per node is worked out by eyg, and the raw block comes from dhq. The node is not
    /// constructed here.
    /// </summary>
    internal static unsafe std.ue* AllocateStringMapNodes(std.um* allocator, uint _Count)
    {
        return (std.ue*)dhq(eyg(_Count));
    }

    internal static unsafe void CheckIntMapLength(std.ua* map)
    {
        if ((int)ewq(map) == *(int*)((byte*)GetIntMapDataMutable(map) + 4))
        {
            bon();
        }
    }

    internal static unsafe std.ug* AllocateIntMapNodes(std.uo* allocator, uint _Count)
    {
        return (std.ug*)dhq(eyg(_Count));
    }

    internal static unsafe void DisposeStringMapNodeGuard(std.va* guard)
    {
        ReleaseStringMapNode((std.ux*)guard);
    }

    internal static unsafe void DisposeIntMapNodeGuard(std.vb* guard)
    {
        ReleaseIntMapNode((std.uz*)guard);
    }

    /// <summary>
    /// The guard holds the allocator at offset 0 and the node at offset 4. A zero node means
    /// ownership has already passed to the list, so nothing is freed. Otherwise exactly one node is
    /// returned.
    /// </summary>
    internal static unsafe void ReleaseStringMapNode(std.ux* guard)
    {
        if (*(int*)((byte*)guard + 4) != 0)
        {
            ewu(*(int*)guard, *(int*)((byte*)guard + 4), 1u);
        }
    }

    /// <summary>
    /// Same layout and rule as the string map guard.
    /// </summary>
    internal static unsafe void ReleaseIntMapNode(std.uz* guard)
    {
        if (*(int*)((byte*)guard + 4) != 0)
        {
            ewu(*(int*)guard, *(int*)((byte*)guard + 4), 1u);
        }
    }

    internal static unsafe std.um* GetStringMapAllocatorMutable(std.ty* map)
    {
        return GetStringListAllocator((std.uq*)map);
    }

    internal static unsafe uint GetStringMapMaxSize(std.um* allocator)
    {
        return 97612893u;
    }
}
