/*
 * Probes each limit behind the jobs by setting raw memory at fixed offsets and calling a Module1
 * function just inside and just past the limit, or with a single input changed, then asserting on
 * the results or bytes. Limits are reached by poking words directly, such as a count, a capacity,
 * or a stale value left in vacated storage, so each call meets exactly the case the test names.
 * Exceptions are asserted on the first input that crosses a limit.
 */
using System;
using Xunit;
using static Layout;

// The rules, branches and error paths that the jobs rest on.
public unsafe class RuleTests
{
    [Fact]
    public void J1_WidthZeroMeansTheTypesFullWidth()
    {
        sbyte* buffer = stackalloc sbyte[8];
        // Filling every byte with 0x55 exposes any byte that a write touches past its width.
        for (int i = 0; i < 8; i++) buffer[i] = 0x55;
        // With width 0, a UInt16 writes 2 bytes, a UInt32 4 and an SByte 1, so bytes 2, 6 and 7
        // keep 0x55.
        Module1.WriteUInt16(buffer, 0xA1B2, 0, 0);
        Assert.Equal(0x55, buffer[2]);
        Module1.WriteUInt32(buffer, 0xA1B2C3D4, 2, 0);
        Assert.Equal(0x55, buffer[6]);
        Module1.WriteSByte(buffer, -1, 6, 0);
        Assert.Equal(0x55, buffer[7]);
        int value;
        Module1.ReadLong(buffer, &value, 2, 0);
        Assert.Equal(unchecked((int)0xA1B2C3D4), value);
        // A nonzero width overrides the type: an Int32 read with width 2 at offset 0 takes only
        // the bytes 0xB2 and 0xA1, giving 0xA1B2 with the upper half zero.
        Module1.ReadInt32(buffer, &value, 0, 2);
        Assert.Equal(0xA1B2, value);

        var list = ByteList(10);
        Module1.WriteInt64(list, 0x1122334455667788, 0, 0);
        // The Int64 fills bytes 0 to 7 of the 10-byte list, so byte 8 stays 0, and ReadULong below
        // takes only the low four bytes, 0x55667788.
        Assert.Equal(0, *At(list, 8, 1));
        long wide;
        Module1.ReadInt64(list, &wide, 0, 0);
        Assert.Equal(0x1122334455667788, wide);
        uint word;
        Module1.ReadULong(list, &word, 0, 0);
        Assert.Equal(0x55667788u, word);
    }

    [Fact]
    public void J1_NegativeValuesRoundTripThroughTheByteList()
    {
        var list = ByteList(12);
        Module1.WriteInt64(list, -2, 0, 0);
        Module1.WriteInt16(list, -300, 8, 0);
        Module1.WriteSByte(list, -7, 10, 0);
        // -2 stores 0xFE first and 0xFF up through byte 7, the two's-complement pattern in
        // little-endian order.
        Assert.Equal(0xFE, *At(list, 0, 1));
        Assert.Equal(0xFF, *At(list, 7, 1));
        long i64;
        short i16;
        sbyte i8;
        Module1.ReadInt64(list, &i64, 0, 0);
        Module1.ReadInt16(list, &i16, 8, 0);
        Module1.ReadSByte(list, &i8, 10, 0);
        Assert.Equal(-2L, i64);
        Assert.Equal((short)-300, i16);
        Assert.Equal((sbyte)-7, i8);
    }

    [Fact]
    public void J1_ByteRunsAndRawWritesSeenThroughTheByteList()
    {
        var list = ByteList(8);
        // The list's first word is its data pointer, so writes through raw show up in reads
        // through the list.
        var raw = *(sbyte**)list;
        sbyte* run = stackalloc sbyte[] { 1, 2, -3 };
        // With 0 as the last argument both run writes change nothing, since all eight bytes stay
        // zero; a run needs an explicit length.
        Module1.WriteSBytes(raw, run, 0, 0);
        Module1.WriteBytes(list, (byte*)run, 0, 0);
        Assert.Equal(0L, *(long*)raw);

        // Three bytes at offset 1 fill bytes 1 to 3, which leaves offset 4 free for the UInt32.
        Module1.WriteSBytes(raw, run, 1, 3);
        Module1.WriteUInt32(raw, 0xCAFEF00D, 4, 0);
        byte* bytes = stackalloc byte[3];
        sbyte* signed = stackalloc sbyte[3];
        Module1.ReadBytes(list, bytes, 1, 3);
        Module1.ReadSBytes(list, signed, 1, 3);
        // The one stored byte -3 reads back as 253 unsigned and -3 signed.
        Assert.Equal(253, bytes[2]);
        Assert.Equal(-3, signed[2]);
        uint word;
        byte first;
        Module1.ReadUInt32(list, &word, 4, 0);
        Module1.ReadByte(list, &first, 1, 0);
        Assert.Equal(0xCAFEF00Du, word);
        Assert.Equal(1, first);
    }

    [Fact]
    public void J2_OneDifferingFieldDoesNotMatch()
    {
        var format = Zero(32);
        var xf = Zero(64);
        Module1.CopyToXF((ExcelFormat.CellFormat*)format, (YExcel.Workbook.XF*)xf);
        // Flipping the low bit of any one of these XF bytes breaks the match, and flipping it back
        // restores it, so MatchesXF compares a field at each offset.
        foreach (int offset in new[] { 40, 42, 46, 47, 48, 52, 56, 60 })
        {
            xf[offset] ^= 1;
            Assert.False(Module1.MatchesXF((ExcelFormat.CellFormat*)format, (YExcel.Workbook.XF*)xf));
            xf[offset] ^= 1;
        }
        Assert.True(Module1.MatchesXF((ExcelFormat.CellFormat*)format, (YExcel.Workbook.XF*)xf));
        *(int*)(format + 8) = 0x10000;
        // Even straight after CopyToXF, a font index of 0x10000 does not match.
        Module1.CopyToXF((ExcelFormat.CellFormat*)format, (YExcel.Workbook.XF*)xf);
        Assert.False(Module1.MatchesXF((ExcelFormat.CellFormat*)format, (YExcel.Workbook.XF*)xf));
    }

    [Fact]
    public void J2_GetFontLowersIndicesAboveFourAndFallsBackToFontZero()
    {
        var workbook = Zero(132);
        std._Value_init_tag tag;
        Module1.ResizeFontVector((std.FontVector*)(workbook + 120), 6, &tag);
        var manager = Zero(4);
        *(int*)manager = (int)workbook;
        var format = Zero(32);
        // Each pair is an index and its expected slot: 3 and 4 are kept, while 5 and 6 drop to 4
        // and 5. 7 drops to 6, which is past slots 0 to 5, so it falls back to 0, and -1 falls
        // back to 0 as well.
        foreach (var (index, slot) in new[] { (3, 3), (4, 4), (5, 4), (6, 5), (7, 0), (-1, 0) })
        {
            *(int*)(format + 8) = index;
            var font = Module1.GetFont((ExcelFormat.XLSFormatManager*)manager, (ExcelFormat.CellFormat*)format);
            Assert.Equal((int)At(workbook + 120, slot, 68), (int)font);
        }
    }

    [Fact]
    public void J3_AnEmptyListsBeginEqualsItsEnd()
    {
        // One zeroed 12-byte header serves as both an empty XF list and an empty font list, and
        // begin equals end in both views.
        var list = Zero(12);
        std.XFIterator xf, xfEnd;
        std.FontIterator font, fontEnd;
        Module1.XFVectorBegin((std.XFVector*)list, &xf);
        Module1.XFVectorEnd((std.XFVector*)list, &xfEnd);
        Module1.FontVectorBegin((std.FontVector*)list, &font);
        Module1.FontVectorEnd((std.FontVector*)list, &fontEnd);
        // These use the comparison of each pair that JobTests leaves out, so all four iterator
        // comparisons get run.
        Assert.True(Module1.XFIteratorsEqual((std.XFConstIterator*)&xf, (std.XFConstIterator*)&xfEnd));
        Assert.False(Module1.FontIteratorsDiffer((std.FontConstIterator*)&font, (std.FontConstIterator*)&fontEnd));
    }

    [Fact]
    public void J4_FindMissesReturnEndAndBeginIsTheSmallestKey()
    {
        var map = IntMap((1, "0"), (2, "0.00"), (3, "#,##0"));
        // Key 0 lies below every key and 4 above every key; each miss yields the head pointer, the
        // map's first word, which is end.
        foreach (int key in new[] { 0, 4 })
        {
            int k = key;
            std.IntMapConstIterator found;
            Module1.FindInIntMap((std.IntMapTree*)map, &found, &k);
            Assert.Equal(*(int*)map, *(int*)&found);
        }
        std.IntMapIterator first;
        Module1.IntMapBegin((std.IntMapTree*)map, &first);
        // The begin node's key sits 16 bytes into the node and is 1, the smallest key.
        Assert.Equal(1, *(int*)(*(int*)&first + 16));

        var formats = StringMap(("0", 1), ("0.00", 2), ("General", 0));
        std.StringMapIterator miss, begin;
        // "0.0" is a prefix of a key and "Generals" extends one; both miss, so keys match only
        // whole, and begin below is "0", the smallest key.
        Module1.FindInStringMap((std.StringMapTree*)formats, &miss, Wide("0.0"));
        Assert.Equal(*(int*)formats, *(int*)&miss);
        Module1.FindInStringMap((std.StringMapTree*)formats, &miss, Wide("Generals"));
        Assert.False(Module1.StringMapIteratorsDiffer((std.StringMapConstIterator*)&miss, (std.StringMapConstIterator*)formats));
        Module1.StringMapBegin((std.StringMapTree*)formats, &begin);
        Assert.Equal("0", Text(Module1.StringMapEntry((std.StringMapConstIterator*)&begin)));
    }

    [Fact]
    public void J4_LengthCheckThrowsAtTheMaximumAndAHeadlessMapDestroysToNothing()
    {
        var map = IntMap((1, "a"), (2, "b"), (3, "c"));
        var formats = StringMap(("a", 1), ("b", 2), ("c", 3));
        *(int*)(map + 4) = 97612892;
        *(int*)(formats + 4) = 97612892;
        // The count word at offset 4 was set to the largest value each length check accepts; one
        // more makes both checks throw.
        Module1.CheckIntMapLength((std.IntMapTree*)map);
        Module1.CheckStringMapLength((std.StringMapTree*)formats);
        *(int*)(map + 4) = 97612893;
        *(int*)(formats + 4) = 97612893;
        Assert.ThrowsAny<Exception>(() => Module1.CheckIntMapLength((std.IntMapTree*)map));
        Assert.ThrowsAny<Exception>(() => Module1.CheckStringMapLength((std.StringMapTree*)formats));

        var empty = Zero(8);
        std.IntLess less;
        std._Zero_then_variadic_args_t zero;
        // DestroyIntMap on a map set up only by InitIntMapPair still leaves its eight bytes zero.
        Module1.InitIntMapPair((std.IntMapPair*)empty, default, &less, &zero);
        Module1.DestroyIntMap((std.IntMap*)empty);
        Assert.Equal(0L, *(long*)empty);
    }

    [Fact]
    public void J5_SmallLargeBoundaryAndAssignInPlaceOrGrown()
    {
        // The word at offset 20 is the capacity: a wide string is large from 8 and a narrow one
        // from 16, so 7 and 15 are the last small values.
        var s = Zero(24);
        *(int*)(s + 20) = 7;
        Assert.False(Module1.WideStringIsLarge((std.WideStringData*)s));
        *(int*)(s + 20) = 8;
        Assert.True(Module1.WideStringIsLarge((std.WideStringData*)s));
        *(int*)(s + 20) = 15;
        Assert.False(Module1.NarrowStringIsLarge((std.NarrowStringData*)s));
        *(int*)(s + 20) = 16;
        Assert.True(Module1.NarrowStringIsLarge((std.NarrowStringData*)s));

        var target = Wide("a long target string");
        int buffer = *(int*)target;
        // A shorter value reuses the buffer, seen in the unchanged first word; a value longer than
        // the capacity grows it to at least its 27 characters.
        Module1.MoveAssignStringByCopy(target, Wide("short"), default);
        Assert.Equal("short", Text(target));
        Assert.Equal(buffer, *(int*)target);
        Module1.MoveAssignStringByCopy(target, Wide("a string longer than twenty"), default);
        Assert.Equal("a string longer than twenty", Text(target));
        Assert.True(*(int*)((byte*)target + 20) >= 27);
        var small = Wide("tiny");
        Module1.MoveAssignStringByCopy(small, Wide("12345678"), default);
        Assert.Equal("12345678", Text(small));
        Assert.True(Module1.WideStringIsLarge((std.WideStringData*)small));
    }

    [Fact]
    public void J5_ComparesOrderByUnsignedUnitsAndLength()
    {
        // A changed last char and an extra char each count as a difference; equal large strings do
        // not.
        Assert.True(Module1.StringsDiffer(Wide("abc"), Wide("abd")));
        Assert.True(Module1.StringsDiffer(Wide("abc"), Wide("abcd")));
        Assert.False(Module1.StringsDiffer(Wide("same and large"), Wide("same and large")));
        char* high = stackalloc char[] { 'a', '\uFFFF' };
        char* low = stackalloc char[] { 'a', '\u0001' };
        // wmemcmp orders units unsigned, placing 0xFFFF above 0x0001 and returning exactly 1 or
        // -1; with length 1 only the equal 'a' is compared, giving 0.
        Assert.Equal(1, Module1.wmemcmp(high, low, 2));
        Assert.Equal(-1, Module1.wmemcmp(low, high, 2));
        Assert.Equal(0, Module1.wmemcmp(low, high, 1));
        Assert.False(Module1.LessChar(null, high + 1, low + 1));
        sbyte* minus = stackalloc sbyte[] { -1, 0 };
        // LessChar orders unsigned, so 0xFFFF is not less than 0x0001, while LessSByte is signed,
        // so -1 is less than 0.
        Assert.True(Module1.LessSByte(null, minus, minus + 1));

        var shorter = Zero(12);
        var longer = Zero(12);
        Module1.AssignWideCharRange((std.WideCharVector*)shorter, low, low + 1, default);
        Module1.AssignWideCharRange((std.WideCharVector*)longer, low, low + 2, default);
        // A proper prefix orders first; once the shorter vector holds 0xFFFF, its first unit is
        // larger than 'a', so it is no longer less whatever the lengths.
        Assert.True(Module1.LessWideCharVector((std.WideCharVector*)shorter, (std.WideCharVector*)longer));
        Assert.False(Module1.LessWideCharVector((std.WideCharVector*)longer, (std.WideCharVector*)shorter));
        Module1.AssignWideCharRange((std.WideCharVector*)shorter, high + 1, high + 2, default);
        Assert.False(Module1.LessWideCharVector((std.WideCharVector*)shorter, (std.WideCharVector*)longer));
        var bytes = Zero(12);
        var more = Zero(12);
        Module1.AssignCharRange((std.CharVector*)bytes, minus, minus + 1, default);
        Module1.AssignCharRange((std.CharVector*)more, minus + 1, minus + 2, default);
        // Char vectors compare their bytes signed, so {-1} is less than {0}, matching LessSByte.
        Assert.True(Module1.LessCharVector((std.CharVector*)bytes, (std.CharVector*)more));
    }

    [Fact]
    public void J6_ResizeShrinksGrowsWithinAndGrowsPastCapacity_Worksheets()
    {
        var sheets = Zero(12);
        std._Value_init_tag tag;
        Module1.ResizeWorksheetVector((std.WorksheetVector*)sheets, 1, &tag);
        Module1.ResizeUInt32Vector((std.UInt32Vector*)(At(sheets, 0, 356) + 112), 2, &tag);
        *(uint*)At(At(sheets, 0, 356) + 112, 1, 4) = 42;
        // Growing keeps the first sheet's list with its 42 and builds the second sheet with a uint
        // list pointer of 0.
        Module1.ResizeWorksheetVector((std.WorksheetVector*)sheets, 2, &tag);
        Assert.Equal(2, Count(sheets, 356));
        Assert.Equal(42u, *(uint*)At(At(sheets, 0, 356) + 112, 1, 4));
        Assert.Equal(0, *(int*)(At(sheets, 1, 356) + 112));
        Module1.ResizeWorksheetVector((std.WorksheetVector*)sheets, 1, &tag);
        Assert.Equal(1, Count(sheets, 356));
        *(int*)(At(sheets, 1, 356) + 56) = -1;
        // A stale -1 was poked into the vacated second slot; regrowing within capacity 2 resets it
        // to 0, so the slot is rebuilt rather than reused as it was left.
        Module1.ResizeWorksheetVector((std.WorksheetVector*)sheets, 2, &tag);
        Assert.Equal(2, Capacity(sheets, 356));
        Assert.Equal(0, *(int*)(At(sheets, 1, 356) + 56));
    }

    [Fact]
    public void J6_ResizeShrinksGrowsWithinAndGrowsPastCapacity_UInt16()
    {
        var values = Zero(12);
        std._Value_init_tag tag;
        Module1.ResizeUInt16Vector((std.UInt16Vector*)values, 3, &tag);
        *(ushort*)At(values, 0, 2) = 7;
        *(ushort*)At(values, 1, 2) = 8;
        Module1.ResizeUInt16Vector((std.UInt16Vector*)values, 1, &tag);
        Assert.Equal(1, Count(values, 2));
        // Element 1 comes back 0, not the 8 written before the shrink, because regrown elements
        // are value-initialised.
        Module1.ResizeUInt16Vector((std.UInt16Vector*)values, 2, &tag);
        Assert.Equal(0, *(ushort*)At(values, 1, 2));
        // Growing past capacity 3 to 4 gives a capacity of exactly 4 and keeps element 0.
        Module1.ResizeUInt16Vector((std.UInt16Vector*)values, 4, &tag);
        Assert.Equal(4, Count(values, 2));
        Assert.Equal(4, Capacity(values, 2));
        Assert.Equal(7, *(ushort*)At(values, 0, 2));
    }

    [Fact]
    public void J6_AssigningALongerAndAShorterRange()
    {
        var list = Zero(12);
        sbyte* text = stackalloc sbyte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        Module1.AssignCharRange((std.CharVector*)list, text, text + 3, default);
        Module1.AssignCharRange((std.CharVector*)list, text, text + 9, default);
        Assert.Equal(9, Count(list, 1));
        Assert.Equal(9, *(sbyte*)At(list, 8, 1));
        int block = *(int*)list;
        // The shorter assign keeps the same storage, seen in the unchanged first word, and holds
        // bytes 6 and 7.
        Module1.AssignCharRange((std.CharVector*)list, text + 5, text + 7, default);
        Assert.Equal(2, Count(list, 1));
        Assert.Equal(block, *(int*)list);
        Assert.Equal(7, *(sbyte*)At(list, 1, 1));

        var infos = Zero(12);
        var source = Zero(3 * 52);
        source[2 * 52 + 40] = 5;
        // ColInfo elements are 52 bytes; the 5 at byte 40 of the third source element becomes
        // element 2 after the full assign and element 1 after assigning from the second element
        // on.
        Module1.AssignColInfoRange((std.ColInfoVector*)infos, (YExcel.Worksheet.ColInfo*)source, (YExcel.Worksheet.ColInfo*)(source + 3 * 52), default);
        Assert.Equal(5, At(infos, 2, 52)[40]);
        Module1.AssignColInfoRange((std.ColInfoVector*)infos, (YExcel.Worksheet.ColInfo*)(source + 52), (YExcel.Worksheet.ColInfo*)(source + 3 * 52), default);
        Assert.Equal(2, Count(infos, 52));
        Assert.Equal(5, At(infos, 1, 52)[40]);
    }

    [Fact]
    public void J6_CountsTooLargeFor32BitsAreLengthErrors()
    {
        var sheets = Zero(12);
        std._Value_init_tag value;
        var tag = &value;
        // 12064515 elements of 356 bytes need 4294967340 bytes, past 32 bits, so the resize throws
        // and the data pointer stays 0; likewise 0x40000000 uints need exactly 2^32 bytes.
        Assert.Throws<OutOfMemoryException>(() => Module1.ResizeWorksheetVector((std.WorksheetVector*)sheets, 12064515, tag));
        Assert.Equal(0, *(int*)sheets);
        var values = Zero(12);
        Assert.Throws<OutOfMemoryException>(() => Module1.ResizeUInt32Vector((std.UInt32Vector*)values, 0x40000000, tag));
        Assert.Throws<OutOfMemoryException>(() => Module1.GetCellBlockSize(76695845));
        // 76695844 × 56 is 4294967264, which fits in 32 bits; one more cell gives 4294967320,
        // which does not, so that count throws.
        Assert.Equal(76695844u * 56, Module1.GetCellBlockSize(76695844));
    }

    [Fact]
    public void J6_LargeBlocksAreAlignedAndFreedThroughDeallocateBytes()
    {
        var small = Module1.AllocateBytes(4095);
        var large = Module1.AllocateBytes(4096);
        // A 4096-byte block comes back 32-byte aligned, and the word just before it holds the raw
        // allocation's address, 4 to 35 bytes back.
        Assert.Equal(0, (int)large % 32);
        int raw = *(int*)((byte*)large - 4);
        Assert.InRange((int)large - raw, 4, 35);
        Module1.DeallocateBytes(large, 4096);
        Module1.DeallocateBytes(small, 4095);
        Assert.True(Module1.AllocateBytes(0) == null);
    }

    [Fact]
    public void J7_AssignmentIntoAWorksheetThatHeldListsAndDestroyingTheCopy()
    {
        std._Value_init_tag tag;
        var sheet = Zero(356);
        Module1.ConstructDefaultWorksheet(null, (YExcel.Worksheet*)sheet);
        Module1.ResizeUInt32Vector((std.UInt32Vector*)(sheet + 112), 2, &tag);
        *(uint*)At(sheet + 112, 1, 4) = 5;
        var cell = Zero(12);
        var guard = Zero(12);
        // The merged cell list at 304 holds 12-byte cells. The guard's first two words start at
        // the bought storage and the append advances the second word. That word then becomes the
        // list's end, so the sheet counts one cell.
        Module1.BuyMergedCellStorage((std.MergedCellVector*)(sheet + 304), 1);
        *(int*)guard = *(int*)(guard + 4) = *(int*)(sheet + 304);
        cell[8] = 3;
        Module1.AppendMergedCell((std.MergedCellBackoutGuard*)guard, (YExcel.Worksheet.MergedCells.MergedCell*)cell);
        *(int*)(sheet + 304 + 4) = *(int*)(guard + 4);

        var target = Zero(356);
        Module1.ConstructDefaultWorksheet(null, (YExcel.Worksheet*)target);
        Module1.ResizeUInt32Vector((std.UInt32Vector*)(target + 112), 9, &tag);
        Module1.ResizeRowBlockVector((std.RowBlockVector*)(target + 232), 3, &tag);
        // CopyWorksheet replaces the target's lists with the source's: 9 uints become the source's
        // 2, 3 row blocks become 0, and the merged list gets its own storage holding the same
        // cell.
        Module1.CopyWorksheet((YExcel.Worksheet*)target, (YExcel.Worksheet*)sheet);
        Assert.Equal(2, Count(target + 112, 4));
        Assert.Equal(5u, *(uint*)At(target + 112, 1, 4));
        Assert.Equal(0, Count(target + 232, 80));
        Assert.Equal(1, Count(target + 304, 12));
        Assert.Equal(3, At(target + 304, 0, 12)[8]);
        Assert.NotEqual(*(int*)(sheet + 304), *(int*)(target + 304));

        // Deleting the target zeroes its merged list pointer while the source keeps its 5 and its
        // cell, so no storage was shared.
        Module1.DeleteWorksheet((YExcel.Worksheet*)target, 0);
        Assert.Equal(0, *(int*)(target + 304));
        Assert.Equal(5u, *(uint*)At(sheet + 112, 1, 4));
        Assert.Equal(3, At(sheet + 304, 0, 12)[8]);
    }

    [Fact]
    public void J8_CopiesShareTheBlockAndTheLastHolderFreesIt()
    {
        var block = (int*)Module1.AllocateBytes(4);
        *block = 1;
        var first = (RefCount.Entry*)Zero(4);
        var second = (RefCount.Entry*)Zero(4);
        *(int*)first = (int)block;
        // Copying an entry shares the block and raises the count to 2; deleting the copy lowers it
        // to 1, and the first holder is deleted last.
        Module1.ConstructRefCountEntry(null, second, first);
        Assert.Equal((int)block, *(int*)second);
        Assert.Equal(2, *block);
        Module1.DeleteRefCountEntry(second, 0);
        Assert.Equal(1, *block);
        Module1.DeleteRefCountEntry(first, 0);

        var none = (RefCount.Item*)Zero(4);
        var copy = (RefCount.Item*)Zero(4);
        // An item whose block pointer is 0 copies to a 0 pointer, and that copy is still deleted
        // the usual way.
        Module1.ConstructRefCountItem(null, copy, none);
        Assert.Equal(0, *(int*)copy);
        Module1.DeleteRefCountItem(copy, 0);
    }
}
