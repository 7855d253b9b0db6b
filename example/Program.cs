/*
 * Runs eight demonstrations, J1 to J8, each of which fills zeroed raw memory in the layout the
 * library reads, calls Module1 methods on it and prints one line. The offsets and sizes written
 * here must match the ones Module1 steps by: 356 bytes per Worksheet, 68 per Font and 64 per XF
 * record. Pointers are stored as 32-bit ints. A layout change in Module1 needs the same change
 * here.
 */
using System;
using static Layout;

// Calls each job of the library once and prints what came back, one line per job.
internal static unsafe class Program
{
    static void Main()
    {
        // One tag value is passed by address to every resize call below, and Main never sets or
        // reads it.
        std._Value_init_tag tag;

        // J1: little-endian fields in a byte list.
        var list = ByteList(12);
        // Writes -2 at byte offset 0. As a little-endian two's complement value its first byte is
        // 0xFE, which the J1 line prints as the first byte.
        Module1.WriteInt64(list, -2, 0, 0);
        // Offset 8 plus 4 bytes ends exactly at the list's 12 bytes.
        Module1.WriteUInt32(list, 0xCAFEF00D, 8, 0);
        long i64;
        uint u32;
        Module1.ReadInt64(list, &i64, 0, 0);
        Module1.ReadUInt32(list, &u32, 8, 0);
        Console.WriteLine($"J1 fields: Int64 {i64}, UInt32 0x{u32:X8}, first byte 0x{*At(list, 0, 1):X2}");

        // J2: a cell format written into an XF record, and its font.
        var format = Zero(32);
        *(int*)(format + 8) = 6;
        *(int*)(format + 12) = 164;
        var xf = (YExcel.Workbook.XF*)Zero(64);
        Module1.CopyToXF((ExcelFormat.CellFormat*)format, xf);
        var workbook = Zero(132);
        // Six fonts are placed in the array whose first word sits at workbook offset 120, giving
        // slots 0 to 5.
        Module1.ResizeFontVector((std.FontVector*)(workbook + 120), 6, &tag);
        var manager = Zero(4);
        *(int*)manager = (int)workbook;
        var font = Module1.GetFont((ExcelFormat.XLSFormatManager*)manager, (ExcelFormat.CellFormat*)format);
        // The slot is the returned font address minus the array start read at workbook offset 120,
        // divided by 68 bytes per Font. For example, an address 340 bytes past the start gives
        // slot 5.
        Console.WriteLine($"J2 XF: matches {Module1.MatchesXF((ExcelFormat.CellFormat*)format, xf)}, font index 6 -> font slot {((int)font - *(int*)(workbook + 120)) / 68}");

        // J3: a walk over three XF records.
        var xfs = Zero(12);
        Module1.ResizeXFVector((std.XFVector*)xfs, 3, &tag);
        std.XFIterator it, end;
        int walked = 0;
        // Each NextXF step adds one to walked until the iterator equals end, so the print shows
        // how many records lie between begin and end.
        for (Module1.XFVectorBegin((std.XFVector*)xfs, &it), Module1.XFVectorEnd((std.XFVector*)xfs, &end); Module1.XFIteratorsDiffer((std.XFConstIterator*)&it, (std.XFConstIterator*)&end); Module1.NextXF((std.XFConstIterator*)&it))
            walked++;
        Console.WriteLine($"J3 walk: {walked} XF records");

        // J4: a map<int,wstring> of number formats: find, walk, destroy.
        var map = IntMap((14, "d/m/yy"), (164, "0.000"), (170, "#,##0.00_);(#,##0.00)"));
        int key = 170;
        std.IntMapConstIterator found, entry, last;
        Module1.FindInIntMap((std.IntMapTree*)map, &found, &key);
        *(int*)&last = *(int*)map;
        var keys = "";
        for (Module1.IntMapBegin((std.IntMapTree*)map, &entry); Module1.IntMapIteratorsDiffer(&entry, &last); Module1.NextIntMapEntry(&entry))
            keys += " " + *(int*)Module1.IntMapEntry(&entry);
        // In an entry the int key comes first and the wide string value starts 4 bytes later.
        var text = Text((byte*)Module1.IntMapEntry(&found) + 4);
        Module1.DestroyIntMap((std.IntMap*)map);
        // The size is read from the map's second word after destroy has run.
        Console.WriteLine($"J4 map: 170 -> \"{text}\", keys{keys}, size after destroy {*(int*)(map + 4)}");

        // J5: a wide string copied and then taken over.
        var source = Wide("Number formats");
        var copy = Wide("");
        Module1.MoveAssignStringByCopy(copy, source, default);
        var taken = Wide("");
        Module1.MoveAssignStringByTakingContents(taken, source, default);
        Console.WriteLine($"J5 strings: copy \"{Text(copy)}\", taken \"{Text(taken)}\", source now \"{Text(source)}\", differ {Module1.StringsDiffer(copy, taken)}");

        // J6: a list of ushort grown past its capacity, then shrunk.
        var values = Zero(12);
        Module1.ResizeUInt16Vector((std.UInt16Vector*)values, 2, &tag);
        *(ushort*)At(values, 0, 2) = 7;
        // Growing from 2 to 5 elements passes the capacity, so the print checks that the first
        // value, 7, is still there afterwards.
        Module1.ResizeUInt16Vector((std.UInt16Vector*)values, 5, &tag);
        int grown = Count(values, 2);
        Module1.ResizeUInt16Vector((std.UInt16Vector*)values, 1, &tag);
        Console.WriteLine($"J6 list: grown to {grown} (first {*(ushort*)At(values, 0, 2)}), shrunk to {Count(values, 2)}, capacity {Capacity(values, 2)}");

        // J7: a worksheet copied; the copy has its own index list.
        var sheet = Zero(356);
        Module1.ConstructDefaultWorksheet(null, (YExcel.Worksheet*)sheet);
        // The index list at worksheet offset 112 holds 4-byte values, and its element 2 is set to
        // 99 before the copy is made.
        Module1.ResizeUInt32Vector((std.UInt32Vector*)(sheet + 112), 3, &tag);
        *(uint*)At(sheet + 112, 2, 4) = 99;
        var sheetCopy = Zero(356);
        Module1.CopyConstructWorksheet(null, (YExcel.Worksheet*)sheetCopy, (YExcel.Worksheet*)sheet);
        *(uint*)At(sheetCopy + 112, 2, 4) = 1;
        Console.WriteLine($"J7 worksheet: copy index [2] = {*(uint*)At(sheetCopy + 112, 2, 4)}, original still {*(uint*)At(sheet + 112, 2, 4)}");
        Module1.DeleteWorksheet((YExcel.Worksheet*)sheetCopy, 1);
        Module1.DeleteWorksheet((YExcel.Worksheet*)sheet, 1);

        // J8: a RefCount handle copied and destroyed.
        var block = (int*)Module1.AllocateBytes(4);
        *block = 1;
        var owner = (RefCount.Item*)Zero(4);
        var holder = (RefCount.Item*)Zero(4);
        *(int*)owner = (int)block;
        // Builds holder from owner. The count is read once now and once after holder is destroyed.
        Module1.ConstructRefCountItem(null, holder, owner);
        int shared = *block;
        Module1.DeleteRefCountItem(holder, 0);
        Console.WriteLine($"J8 handles: count {shared} while shared, {*block} after one destroy");
        Module1.DeleteRefCountItem(owner, 0);
    }
}
