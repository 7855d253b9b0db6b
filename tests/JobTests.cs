/*
 * Exercises the library's Module1 functions on memory laid out by hand at fixed byte offsets, then
 * checks the bytes each call leaves behind. Setup follows the order the library needs: lists are
 * resized before iterators are taken or elements addressed, a worksheet is constructed before it
 * is copied, and a guard is initialised before items are appended through it. Pointers are kept
 * and compared as 32-bit ints, which hold an address whole only in a 32-bit process.
 */
using System;
using Xunit;
using static Layout;

// One test for each job of ../shared/jobs.md, through the library's own functions.
public unsafe class JobTests
{
    [Fact]
    public void J1_LittleEndianFieldsInABufferAndAByteList()
    {
        // Every call here passes 0 as the last argument, which the rule tests show means the
        // type's full width.
        sbyte* buffer = stackalloc sbyte[16];
        Module1.WriteUInt16(buffer, 0x1234, 0, 0);
        Module1.WriteInt32(buffer, -2, 2, 0);
        ushort u16;
        int i32;
        uint u32;
        Module1.ReadUInt16(buffer, &u16, 0, 0);
        Module1.ReadInt32(buffer, &i32, 2, 0);
        // ReadULong reads the same four bytes as ReadInt32 at offset 2, so -2 comes back unsigned
        // as 0xFFFFFFFE.
        Module1.ReadULong(buffer, &u32, 2, 0);
        // Little-endian order: the low byte 0x34 of 0x1234 is stored first, at offset 0.
        Assert.Equal(0x34, buffer[0]);
        Assert.Equal((ushort)0x1234, u16);
        Assert.Equal(-2, i32);
        Assert.Equal(0xFFFFFFFEu, u32);

        var list = ByteList(16);
        // The Int64 at 4 fills bytes 4 to 11 and the UInt16 at 12 fills bytes 12 and 13, so
        // neither write disturbs the other.
        Module1.WriteInt64(list, 0x0102030405060708, 4, 0);
        Module1.WriteUInt16(list, 0xBEEF, 12, 0);
        long i64;
        Module1.ReadInt64(list, &i64, 4, 0);
        Module1.ReadUInt16(list, &u16, 12, 0);
        Assert.Equal(0x0102030405060708, i64);
        Assert.Equal((ushort)0xBEEF, u16);
        // Byte 4 holds 0x08, the lowest byte of the Int64, so the byte list is little-endian too.
        Assert.Equal(0x08, *At(list, 4, 1));
        // TidyCharVector leaves the list's first word, its data pointer, at 0.
        Module1.TidyCharVector(list);
        Assert.Equal(0, *(int*)list);
    }

    [Fact]
    public void J2_CellFormatAgainstXFRecordsAndFonts()
    {
        // The int at offset 8 is the font index and the int at 12 the format index, as
        // GetFontIndex and GetFormatIndex return below.
        var format = Zero(32);
        *(int*)(format + 8) = 6;
        *(int*)(format + 12) = 164;
        format[16] = 1; format[17] = 2; format[18] = 3;
        *(int*)(format + 20) = 0x11223344;
        *(int*)(format + 24) = -5;
        *(ushort*)(format + 28) = 0x8001;
        var xf = (YExcel.Workbook.XF*)Zero(64);
        Module1.CopyToXF((ExcelFormat.CellFormat*)format, xf);
        Assert.True(Module1.MatchesXF((ExcelFormat.CellFormat*)format, xf));
        format[18] = 0xFF; // stacked text rotation, negative as a signed byte
        // Copying again after that change must still match, so CopyToXF and MatchesXF must read
        // byte 18 the same way.
        Module1.CopyToXF((ExcelFormat.CellFormat*)format, xf);
        Assert.True(Module1.MatchesXF((ExcelFormat.CellFormat*)format, xf));
        Assert.Equal(6, Module1.GetFontIndex((ExcelFormat.CellFormat*)format));
        Assert.Equal(164, Module1.GetFormatIndex((ExcelFormat.CellFormat*)format));

        // GetFont reads the workbook address from the manager's first word and the font list at
        // workbook offset 120; font index 6 lands on slot 5 of the 68-byte fonts, because indices
        // above 4 are lowered by one.
        var workbook = Zero(132);
        std._Value_init_tag tag;
        Module1.ResizeFontVector((std.FontVector*)(workbook + 120), 6, &tag);
        var manager = Zero(4);
        *(int*)manager = (int)workbook;
        var font = Module1.GetFont((ExcelFormat.XLSFormatManager*)manager, (ExcelFormat.CellFormat*)format);
        Assert.Equal((int)At(workbook + 120, 5, 68), (int)font);
    }

    [Fact]
    public void J3_WalkingTheXFAndFontLists()
    {
        var xfs = Zero(12);
        var fonts = Zero(12);
        std._Value_init_tag tag;
        // Iterators are taken only after the resizes, because they point into the storage those
        // calls create; XF elements are 64 bytes and fonts 68.
        Module1.ResizeXFVector((std.XFVector*)xfs, 3, &tag);
        Module1.ResizeFontVector((std.FontVector*)fonts, 3, &tag);
        std.XFIterator xf, xfEnd;
        std.FontIterator font, fontEnd;
        Module1.XFVectorBegin((std.XFVector*)xfs, &xf);
        Module1.XFVectorEnd((std.XFVector*)xfs, &xfEnd);
        Module1.FontVectorBegin((std.FontVector*)fonts, &font);
        Module1.FontVectorEnd((std.FontVector*)fonts, &fontEnd);
        int n = 0;
        // The XF loop stops on XFIteratorsDiffer and the font loop on the negation of
        // FontIteratorsEqual; at each step the iterator must point at element n.
        for (; Module1.XFIteratorsDiffer((std.XFConstIterator*)&xf, (std.XFConstIterator*)&xfEnd); Module1.NextXF((std.XFConstIterator*)&xf), n++)
            Assert.Equal((int)At(xfs, n, 64), (int)Module1.CurrentXF((std.XFConstIterator*)&xf));
        Assert.Equal(3, n);
        for (n = 0; !Module1.FontIteratorsEqual((std.FontConstIterator*)&font, (std.FontConstIterator*)&fontEnd); Module1.NextFont((std.FontConstIterator*)&font), n++)
            Assert.Equal((int)At(fonts, n, 68), (int)Module1.CurrentFont((std.FontConstIterator*)&font));
        Assert.Equal(3, n);
    }

    [Fact]
    public void J4_FormatMapsFindWalkAndDestroy()
    {
        var map = IntMap((14, "d/m/yy"), (164, "0.000"), (170, "#,##0.00_);(#,##0.00)"));
        int key = 164;
        std.IntMapConstIterator found, it, end;
        // The found entry starts with the int key, and its string follows at offset 4.
        Module1.FindInIntMap((std.IntMapTree*)map, &found, &key);
        Assert.Equal(164, *(int*)Module1.IntMapEntry(&found));
        Assert.Equal("0.000", Text((byte*)Module1.IntMapEntry(&found) + 4));
        *(int*)&end = *(int*)map;
        var keys = "";
        // The end iterator set just above is the tree's head pointer, which is the map's first
        // word; the walk yields the keys in ascending order.
        for (Module1.IntMapBegin((std.IntMapTree*)map, &it); Module1.IntMapIteratorsDiffer(&it, &end); Module1.NextIntMapEntry(&it))
            keys += *(int*)Module1.IntMapEntry(&it) + " ";
        Assert.Equal("14 164 170 ", keys);
        Module1.DestroyIntMap((std.IntMap*)map);
        Assert.Equal(0L, *(long*)map);

        var formats = StringMap(("0.00", 2), ("General", 0), ("mm:ss", 45));
        std.StringMapIterator hit;
        Module1.FindInStringMap((std.StringMapTree*)formats, &hit, Wide("mm:ss"));
        // The int value lies 24 bytes into the string map entry, after the wide string key.
        Assert.Equal(45, *(int*)((byte*)Module1.StringMapEntry((std.StringMapConstIterator*)&hit) + 24));
        Module1.DestroyStringMap((std.StringMap*)formats);
        Assert.Equal(0L, *(long*)formats);
    }

    [Fact]
    public void J5_WideStringsCopyMoveAndCompare()
    {
        var source = Wide("Number formats");
        var copy = Wide("x");
        // Fourteen characters exceed the small limit of 7, so the copy goes large and gets its own
        // buffer, seen as a first word that differs from the source's.
        Module1.MoveAssignStringByCopy(copy, source, default);
        Assert.Equal("Number formats", Text(copy));
        Assert.True(Module1.WideStringIsLarge((std.WideStringData*)copy));
        Assert.NotEqual(*(int*)copy, *(int*)source);
        Assert.False(Module1.StringsDiffer(copy, source));

        var taken = Wide("y");
        // Taking the contents leaves the source empty, so the two strings now differ.
        Module1.MoveAssignStringByTakingContents(taken, source, default);
        Assert.Equal("Number formats", Text(taken));
        Assert.Equal("", Text(source));
        Assert.True(Module1.StringsDiffer(taken, source));

        char* chars = stackalloc char[8];
        Module1.AssignWideChar(chars, 3, 'z');
        chars[3] = '\0';
        Assert.Equal(3u, Module1.WideCharLength(chars));
        // The source and target ranges overlap; because all three chars are 'z', the compared
        // pairs are equal either way.
        Module1.MoveWideChars(chars + 1, chars, 2);
        Assert.Equal(0, Module1.wmemcmp(chars, chars + 1, 2));
    }

    [Fact]
    public void J6_RecordListsResizeAssignAndHandOver()
    {
        var xfs = Zero(12);
        std._Value_init_tag tag;
        Module1.ResizeXFVector((std.XFVector*)xfs, 2, &tag);
        *At(xfs, 1, 64) = 7;
        // Growing from 2 to 5 keeps the 7 in element 1; shrinking to 1 then lowers the count.
        Module1.ResizeXFVector((std.XFVector*)xfs, 5, &tag);
        Assert.Equal(5, Count(xfs, 64));
        Assert.Equal(7, *At(xfs, 1, 64));
        Module1.ResizeXFVector((std.XFVector*)xfs, 1, &tag);
        Assert.Equal(1, Count(xfs, 64));

        uint* values = stackalloc uint[] { 10, 20, 30 };
        var index = Zero(12);
        Module1.AssignUInt32Range((std.UInt32Vector*)index, values, values + 3, default);
        var other = Zero(12);
        // The move hands over the storage: index's data pointer becomes 0 and other holds 10, 20
        // and 30.
        Module1.MoveUInt32Storage((std.UInt32VectorData*)other, (std.UInt32VectorData*)index);
        Assert.Equal(0, *(int*)index);
        Assert.Equal(3, Count(other, 4));
        Assert.Equal(30u, *(uint*)At(other, 2, 4));
        Module1.TidyUInt32Vector((int)other);
        Assert.Equal(0, *(int*)other);
    }

    [Fact]
    public void J7_WorksheetCopyOwnsItsLists()
    {
        // In the 356-byte worksheet, offset 112 holds a list of uints, 232 a list of 80-byte row
        // blocks, and 176 + 40 a plain int.
        var sheet = (byte*)Zero(356);
        Module1.ConstructDefaultWorksheet(null, (YExcel.Worksheet*)sheet);
        std._Value_init_tag tag;
        Module1.ResizeUInt32Vector((std.UInt32Vector*)(sheet + 112), 3, &tag);
        *(uint*)At(sheet + 112, 2, 4) = 99;
        Module1.ResizeRowBlockVector((std.RowBlockVector*)(sheet + 232), 2, &tag);
        *(int*)(sheet + 176 + 40) = 12;

        var copy = (byte*)Zero(356);
        Module1.CopyConstructWorksheet(null, (YExcel.Worksheet*)copy, (YExcel.Worksheet*)sheet);
        Assert.Equal(12, *(int*)(copy + 176 + 40));
        Assert.Equal(99u, *(uint*)At(copy + 112, 2, 4));
        Assert.Equal(2, Count(copy + 232, 80));
        // The data pointers differ, and the source keeps 99 after the copy's element 2 is
        // overwritten, so the copy owns separate list storage.
        Assert.NotEqual(*(int*)(sheet + 112), *(int*)(copy + 112));
        Assert.NotEqual(*(int*)(sheet + 232), *(int*)(copy + 232));
        *(uint*)At(copy + 112, 2, 4) = 1;
        Assert.Equal(99u, *(uint*)At(sheet + 112, 2, 4));
        // The copy is deleted with 1 as the second argument and the sheet with 0; after the second
        // call the sheet's uint list pointer reads 0.
        Module1.DeleteWorksheet((YExcel.Worksheet*)copy, 1);
        Module1.DeleteWorksheet((YExcel.Worksheet*)sheet, 0);
        Assert.Equal(0, *(int*)(sheet + 112));
    }

    [Fact]
    public void J8_RefCountHandlesShareTheirBlock()
    {
        var block = (int*)Module1.AllocateBytes(4);
        *block = 1;
        var owner = (RefCount.Item*)Zero(4);
        *(int*)owner = (int)block;
        // Each of the two calls through the guard adds one to the shared count, taking it from 1
        // to 3, and the second item also holds the block address.
        var items = Module1.AllocateRefCountItems(null, 2);
        var guard = Zero(12);
        Module1.RefCountItemBackoutGuardInit((std.RefCountItemBackoutGuard*)guard, items, null);
        Module1.AppendMovedRefCountItem((std.RefCountItemBackoutGuard*)guard, owner);
        Module1.EmplaceBackRefCountItem((std.RefCountItemBackoutGuard*)guard, owner);
        Assert.Equal(3, *block);
        Assert.Equal((int)block, *(int*)((byte*)items + 4));
        // Disposing the guard undoes both items and brings the count back to 1; the raw storage
        // for two items is freed separately, and the owner is deleted last.
        Module1.RefCountItemBackoutGuardDispose((std.RefCountItemBackoutGuard*)guard);
        Assert.Equal(1, *block);
        Module1.DeallocateRefCountItems(null, items, 2);
        Module1.DeleteRefCountItem(owner, 0);
    }
}
