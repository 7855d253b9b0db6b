/*
 * Builds elements in place at the end of growable arrays and keeps each array's end pointer in
 * step with what has been built. Each Append method reads a guard whose word at offset 4 is the
 * end of the built elements and whose word at offset 8 is the allocator. It builds one element
 * there through a construct method and only then adds that element's byte size to the end. The
 * construct methods defined here run PlacementNew with a fixed byte count on caller storage, then
 * an Init routine, and several copy and move forms share one initializer. The remaining methods
 * read begin and end words at offsets 0 and 4, step pointers by element size, guard a size
 * multiplication, assign ColInfo fields one by one, release non-zero tidy handles and point a
 * merged-cell vector at fresh storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The list keeps its end pointer at offset 4 and its allocator at offset 8. A copy of _Val is
	/// built in place at the end, and only then does the end advance by one 356-byte Worksheet, so
	/// the end always marks the first unbuilt slot.
	/// </summary>
	internal static unsafe void AppendMovedWorksheet(std.WorksheetBackoutGuard* _Args_0, YExcel.Worksheet* _Val)
	{
		MoveConstructWorksheet((std.WorksheetAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyWorksheet((YExcel.Worksheet*)*(int*)((nint)_Args_0 + 4)), ForwardWorksheetForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 356;
	}

	/// <summary>
	/// Appends a default-built Worksheet. The step of 356 must match the size passed to the
	/// placement new in ConstructDefaultWorksheet, or later elements will overlap.
	/// </summary>
	internal static unsafe void AppendDefaultWorksheet(std.WorksheetBackoutGuard* _Args_0)
	{
		// Because the end advances only after ConstructDefaultWorksheet returns, a throw from
		// InitWorksheet leaves the slot outside the counted range.
		ConstructDefaultWorksheet(*(std.WorksheetAllocator**)((nint)_Args_0 + 8), UnfancyWorksheet((YExcel.Worksheet*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 356;
	}

	/// <summary>
	/// Returns its argument unchanged, as does every Forward, Move and Pass helper declared in this
	/// class.
	/// </summary>
	internal static unsafe std.MergedCellAllocator* ForwardMergedCellAllocator(std.MergedCellAllocator* _Arg) => _Arg;

	internal static unsafe YExcel.Worksheet.MergedCells.MergedCell** ForwardMergedCellPointer(YExcel.Worksheet.MergedCells.MergedCell** _Arg) => _Arg;

	/// <summary>
	/// Nothing is moved or cleared here, and this call leaves the source RowBlock untouched.
	/// </summary>
	internal static unsafe YExcel.Worksheet.CellTable.RowBlock* MoveRowBlock(YExcel.Worksheet.CellTable.RowBlock* _Arg) => _Arg;

	/// <summary>
	/// Appends a copy of a RowBlock. The 80-byte step matches the 80 bytes allocated in MoveConstructRowBlock.
	/// </summary>
	internal static unsafe void AppendMovedRowBlock(std.RowBlockBackoutGuard* _Args_0, YExcel.Worksheet.CellTable.RowBlock* _Val)
	{
		// MoveConstructRowBlock runs InitRowBlockCopy into the 80-byte slot at the current end.
		MoveConstructRowBlock(*(std.RowBlockAllocator**)((nint)_Args_0 + 8), UnfancyRowBlock((YExcel.Worksheet.CellTable.RowBlock*)*(int*)((nint)_Args_0 + 4)), ForwardRowBlockForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 80;
	}

	internal static unsafe void AppendDefaultRowBlock(std.RowBlockBackoutGuard* _Args_0)
	{
		// The allocator word at offset 8 goes to ConstructDefaultRowBlock as a plain int instead
		// of a typed pointer, but it is the same 32 bits.
		ConstructDefaultRowBlock(*(int*)((nint)_Args_0 + 8), UnfancyRowBlock((YExcel.Worksheet.CellTable.RowBlock*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 80;
	}

	internal static unsafe std.RowBlockAllocator* ForwardRowBlockAllocator(std.RowBlockAllocator* _Arg) => _Arg;

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock** ForwardRowBlockPointer(YExcel.Worksheet.CellTable.RowBlock** _Arg) => _Arg;

	internal static unsafe void AppendMovedRefCountItem(std.RefCountItemBackoutGuard* _Args_0, RefCount.Item* _Val)
	{
		// Moved handles are built with ConstructRefCountItem, the same constructor Program's J8
		// calls, and each handle takes one 4-byte slot.
		ConstructRefCountItem((std.RefCountItemAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyRefCountItem((RefCount.Item*)*(int*)((nint)_Args_0 + 4)), ForwardRefCountItem(_Val));
		*(int*)((nint)_Args_0 + 4) += 4;
	}

	internal static unsafe std.RefCountItemAllocator* PassRefCountItemAllocator(std.RefCountItemAllocator* _Arg) => _Arg;

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* MoveRow(YExcel.Worksheet.CellTable.RowBlock.Row* _Arg) => _Arg;

	/// <summary>
	/// Appends a copy of a Row. The 56-byte step matches MoveConstructRow and CopyConstructRow.
	/// </summary>
	internal static unsafe void AppendMovedRow(std.RowBackoutGuard* _Args_0, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
	{
		// MoveConstructRow and CopyConstructRow both call InitRowCopy, so this method and
		// AppendRow build the same element.
		MoveConstructRow(*(std.RowAllocator**)((nint)_Args_0 + 8), UnfancyRow((YExcel.Worksheet.CellTable.RowBlock.Row*)*(int*)((nint)_Args_0 + 4)), ForwardRowForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 56;
	}

	internal static unsafe std.RowAllocator* PassRowAllocator(std.RowAllocator* _Arg) => _Arg;

	/// <summary>
	/// The end slot is read as an XFRK pointer and advanced by 8, the size built in ConstructDefaultXfrk.
	/// </summary>
	internal static unsafe void AppendDefaultXfrk(std.XfrkBackoutGuard* _Args_0)
	{
		// Unlike most appends, the end word is read directly as an XFRK pointer rather than
		// through an int. The 8-byte step also equals the per-element size in GetXfrkBlockSize.
		ConstructDefaultXfrk(*(std.XfrkAllocator**)((nint)_Args_0 + 8), UnfancyXfrk(*(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 8;
	}

	internal static unsafe YExcel.Worksheet.ColInfo* MoveColInfo(YExcel.Worksheet.ColInfo* _Arg) => _Arg;

	/// <summary>
	/// Appends a copy of a ColInfo. The 52-byte step matches MoveConstructColInfo and CopyConstructColInfo.
	/// </summary>
	internal static unsafe void AppendMovedColInfo(std.ColInfoBackoutGuard* _Args_0, YExcel.Worksheet.ColInfo* _Val)
	{
		// MoveConstructColInfo runs InitColInfoCopy, the same initializer CopyConstructColInfo
		// uses for AppendColInfo.
		MoveConstructColInfo(*(std.ColInfoAllocator**)((nint)_Args_0 + 8), UnfancyColInfo((YExcel.Worksheet.ColInfo*)*(int*)((nint)_Args_0 + 4)), ForwardColInfoForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 52;
	}

	internal static unsafe std.ColInfoAllocator* ForwardColInfoAllocator(std.ColInfoAllocator* _Arg) => _Arg;

	internal static unsafe YExcel.Worksheet.ColInfo** ForwardColInfoPointer(YExcel.Worksheet.ColInfo** _Arg) => _Arg;

	internal static unsafe void AppendMovedBoundSheet(std.BoundSheetBackoutGuard* _Args_0, YExcel.Workbook.BoundSheet* _Val)
	{
		// A BoundSheet takes 60 bytes, the count that ConstructDefaultBoundSheet and
		// CopyConstructBoundSheet pass to PlacementNew.
		MoveConstructBoundSheet((std.BoundSheetAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyBoundSheet((YExcel.Workbook.BoundSheet*)*(int*)((nint)_Args_0 + 4)), ForwardBoundSheetForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 60;
	}

	internal static unsafe void AppendDefaultBoundSheet(std.BoundSheetBackoutGuard* _Args_0)
	{
		// Default BoundSheet append. The end moves only after ConstructDefaultBoundSheet returns,
		// so a throw leaves the count as it was.
		ConstructDefaultBoundSheet(*(std.BoundSheetAllocator**)((nint)_Args_0 + 8), UnfancyBoundSheet((YExcel.Workbook.BoundSheet*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 60;
	}

	internal static unsafe void AppendMovedFormat(std.FormatBackoutGuard* _Args_0, YExcel.Workbook.Format* _Val)
	{
		// Format and Style elements are both 76 bytes. This step must stay equal to the 76 passed
		// in CopyConstructFormat.
		MoveConstructFormat((std.FormatAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyFormat((YExcel.Workbook.Format*)*(int*)((nint)_Args_0 + 4)), ForwardFormatForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void AppendMovedStyle(std.StyleBackoutGuard* _Args_0, YExcel.Workbook.Style* _Val)
	{
		// The 76-byte step matches ConstructDefaultStyle and CopyConstructStyle.
		MoveConstructStyle((std.StyleAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyStyle((YExcel.Workbook.Style*)*(int*)((nint)_Args_0 + 4)), ForwardStyleForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void AppendDefaultStyle(std.StyleBackoutGuard* _Args_0)
	{
		// Builds a default Style through the one-argument InitStyle, then counts it by moving the
		// end 76 bytes.
		ConstructDefaultStyle(*(std.StyleAllocator**)((nint)_Args_0 + 8), UnfancyStyle((YExcel.Workbook.Style*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void AppendMovedXF(std.XFBackoutGuard* _Args_0, YExcel.Workbook.XF* _Val)
	{
		// XF records are 64 bytes, matching ConstructDefaultXF and CopyConstructXF, and Program's
		// J2 sets aside the same 64 bytes for one XF.
		MoveConstructXF((std.XFAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyXF((YExcel.Workbook.XF*)*(int*)((nint)_Args_0 + 4)), ForwardXFForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 64;
	}

	internal static unsafe void AppendDefaultXF(std.XFBackoutGuard* _Args_0)
	{
		// Default XF append. The end moves 64 bytes only once ConstructDefaultXF has returned.
		ConstructDefaultXF(*(std.XFAllocator**)((nint)_Args_0 + 8), UnfancyXF((YExcel.Workbook.XF*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 64;
	}

	internal static unsafe void AppendMovedFont(std.FontBackoutGuard* _Args_0, YExcel.Workbook.Font* _Val)
	{
		// Fonts are 68 bytes, the stride Program's J2 divides by to turn a font address into a
		// slot number.
		MoveConstructFont((std.FontAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyFont((YExcel.Workbook.Font*)*(int*)((nint)_Args_0 + 4)), ForwardFontForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 68;
	}

	internal static unsafe void AppendDefaultFont(std.FontBackoutGuard* _Args_0)
	{
		// Default Font append, 68 bytes per element.
		ConstructDefaultFont(*(std.FontAllocator**)((nint)_Args_0 + 8), UnfancyFont((YExcel.Workbook.Font*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 68;
	}

	/// <summary>
	/// Reads the raw ushort pointer held in the iterator, and the iterator itself is left where it
	/// was.
	/// </summary>
	internal static unsafe ushort* UnwrapUInt16Iterator(ushort** _Val) => *_Val;

	/// <summary>
	/// Appends one 16-bit value and advances the end by 2 bytes.
	/// </summary>
	internal static unsafe void AppendMovedUInt16(std.UInt16BackoutGuard* _Args_0, ushort* _Val)
	{
		MoveConstructUInt16((std.UInt16Allocator*)*(int*)((nint)_Args_0 + 8), UnfancyUInt16((ushort*)*(int*)((nint)_Args_0 + 4)), ForwardUInt16ForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 2;
	}

	internal static unsafe void AppendDefaultUInt16(std.UInt16BackoutGuard* _Args_0)
	{
		// As in the other default appends of scalars, the allocator word goes to
		// ConstructDefaultUInt16 as a plain int.
		ConstructDefaultUInt16(*(int*)((nint)_Args_0 + 8), UnfancyUInt16((ushort*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 2;
	}

	internal static unsafe std.UInt16Allocator* ForwardUInt16Allocator(std.UInt16Allocator* _Arg) => _Arg;

	internal static unsafe YExcel.LargeString* MoveLargeString(YExcel.LargeString* _Arg) => _Arg;

	internal static unsafe void AppendMovedLargeString(std.LargeStringBackoutGuard* _Args_0, YExcel.LargeString* _Val)
	{
		// Each LargeString is 32 bytes, matching every LargeString construct method in this class.
		MoveConstructLargeString(*(std.LargeStringAllocator**)((nint)_Args_0 + 8), UnfancyLargeString((YExcel.LargeString*)*(int*)((nint)_Args_0 + 4)), ForwardLargeStringForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 32;
	}

	internal static unsafe void AppendDefaultLargeString(std.LargeStringBackoutGuard* _Args_0)
	{
		// Default LargeString append, which uses the one-argument InitLargeString.
		ConstructDefaultLargeString(*(std.LargeStringAllocator**)((nint)_Args_0 + 8), UnfancyLargeString((YExcel.LargeString*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 32;
	}

	internal static unsafe void AppendDefaultWideChar(std.WideCharBackoutGuard* _Args_0)
	{
		// The 2-byte step equals the char size that CopyConstructWideChar and
		// MoveConstructWideChar give PlacementNew.
		ConstructDefaultWideChar(*(int*)((nint)_Args_0 + 8), UnfancyWideChar((char*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 2;
	}

	internal static unsafe void AppendMovedWideChar(std.WideCharBackoutGuard* _Args_0, char* _Val)
	{
		// MoveConstructWideChar copies the two bytes of *_Val, so moving a char here is the same
		// as copying it.
		MoveConstructWideChar(*(std.WideCharAllocator**)((nint)_Args_0 + 8), UnfancyWideChar((char*)*(int*)((nint)_Args_0 + 4)), ForwardWideCharForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 2;
	}

	internal static unsafe uint* MoveUInt32(uint* _Arg) => _Arg;

	internal static unsafe void AppendMovedUInt32(std.UInt32BackoutGuard* _Args_0, uint* _Val)
	{
		// MoveConstructUInt32 copies the moved value bit for bit into the 4-byte slot at the end.
		MoveConstructUInt32(*(std.UInt32Allocator**)((nint)_Args_0 + 8), UnfancyUInt32((uint*)*(int*)((nint)_Args_0 + 4)), ForwardUInt32ForMove(_Val));
		*(int*)((nint)_Args_0 + 4) += 4;
	}

	internal static unsafe void AppendDefaultUInt32(std.UInt32BackoutGuard* _Args_0)
	{
		// Default 32-bit append, which steps 4 bytes.
		ConstructDefaultUInt32(*(int*)((nint)_Args_0 + 8), UnfancyUInt32((uint*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 4;
	}

	internal static unsafe std.UInt32Allocator* ForwardUInt32Allocator(std.UInt32Allocator* _Arg) => _Arg;

	internal static unsafe uint** ForwardUInt32Pointer(uint** _Arg) => _Arg;

	/// <summary>
	/// Appends a single byte, so the end advances by 1.
	/// </summary>
	internal static unsafe void AppendDefaultChar(std.CharBackoutGuard* _Args_0)
	{
		ConstructDefaultChar(*(int*)((nint)_Args_0 + 8), UnfancyChar((sbyte*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 1;
	}

	internal static unsafe void AppendMovedChar(std.CharBackoutGuard* _Args_0, sbyte* _Val)
	{
		// The moved byte is built through ConstructCharCopy, and the end moves by 1.
		ConstructCharCopy((std.CharAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyChar((sbyte*)*(int*)((nint)_Args_0 + 4)), ForwardNarrowChar(_Val));
		*(int*)((nint)_Args_0 + 4) += 1;
	}

	internal static unsafe void AppendWorksheet(std.WorksheetBackoutGuard* _Args_0, YExcel.Worksheet* _Val)
	{
		// Copying form of the Worksheet append. It runs the two-argument InitWorksheet and steps
		// the same 356 bytes as the default and moved forms.
		CopyConstructWorksheet(*(std.WorksheetAllocator**)((nint)_Args_0 + 8), UnfancyWorksheet((YExcel.Worksheet*)*(int*)((nint)_Args_0 + 4)), ForwardWorksheetForCopy(_Val));
		*(int*)((nint)_Args_0 + 4) += 356;
	}

	internal static unsafe void AppendRow(std.RowBackoutGuard* _Args_0, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
	{
		// Copying form of AppendMovedRow. Both reach InitRowCopy and step 56 bytes.
		CopyConstructRow(*(std.RowAllocator**)((nint)_Args_0 + 8), UnfancyRow((YExcel.Worksheet.CellTable.RowBlock.Row*)*(int*)((nint)_Args_0 + 4)), ForwardRowForCopy(_Val));
		*(int*)((nint)_Args_0 + 4) += 56;
	}

	internal static unsafe void AppendColInfo(std.ColInfoBackoutGuard* _Args_0, YExcel.Worksheet.ColInfo* _Val)
	{
		// Copying form of AppendMovedColInfo, which steps 52 bytes.
		CopyConstructColInfo(*(std.ColInfoAllocator**)((nint)_Args_0 + 8), UnfancyColInfo((YExcel.Worksheet.ColInfo*)*(int*)((nint)_Args_0 + 4)), ForwardColInfoForCopy(_Val));
		*(int*)((nint)_Args_0 + 4) += 52;
	}

	internal static unsafe void AppendBoundSheet(std.BoundSheetBackoutGuard* _Args_0, YExcel.Workbook.BoundSheet* _Val)
	{
		// Copies _Val into a 60-byte BoundSheet slot.
		CopyConstructBoundSheet(*(std.BoundSheetAllocator**)((nint)_Args_0 + 8), UnfancyBoundSheet((YExcel.Workbook.BoundSheet*)*(int*)((nint)_Args_0 + 4)), ForwardBoundSheetForCopy(_Val));
		*(int*)((nint)_Args_0 + 4) += 60;
	}

	internal static unsafe void AppendFormat(std.FormatBackoutGuard* _Args_0, YExcel.Workbook.Format* _Val)
	{
		// Copies _Val into a 76-byte Format slot through InitFormatCopy.
		CopyConstructFormat(*(std.FormatAllocator**)((nint)_Args_0 + 8), UnfancyFormat((YExcel.Workbook.Format*)*(int*)((nint)_Args_0 + 4)), ForwardFormatForCopy(_Val));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void AppendStyle(std.StyleBackoutGuard* _Args_0, YExcel.Workbook.Style* _Val)
	{
		// Copies _Val into a 76-byte Style slot through the two-argument InitStyle.
		CopyConstructStyle(*(std.StyleAllocator**)((nint)_Args_0 + 8), UnfancyStyle((YExcel.Workbook.Style*)*(int*)((nint)_Args_0 + 4)), ForwardStyleForCopy(_Val));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void AppendXF(std.XFBackoutGuard* _Args_0, YExcel.Workbook.XF* _Val)
	{
		// Copies _Val into a 64-byte XF slot.
		CopyConstructXF(*(std.XFAllocator**)((nint)_Args_0 + 8), UnfancyXF((YExcel.Workbook.XF*)*(int*)((nint)_Args_0 + 4)), ForwardXFForCopy(_Val));
		*(int*)((nint)_Args_0 + 4) += 64;
	}

	internal static unsafe void AppendFont(std.FontBackoutGuard* _Args_0, YExcel.Workbook.Font* _Val)
	{
		// Copies _Val into a 68-byte Font slot.
		CopyConstructFont(*(std.FontAllocator**)((nint)_Args_0 + 8), UnfancyFont((YExcel.Workbook.Font*)*(int*)((nint)_Args_0 + 4)), ForwardFontForCopy(_Val));
		*(int*)((nint)_Args_0 + 4) += 68;
	}

	internal static unsafe void AppendLargeString(std.LargeStringBackoutGuard* _Args_0, YExcel.LargeString* _Val)
	{
		// Copies _Val into a 32-byte LargeString slot.
		CopyConstructLargeString(*(std.LargeStringAllocator**)((nint)_Args_0 + 8), UnfancyLargeString((YExcel.LargeString*)*(int*)((nint)_Args_0 + 4)), ForwardLargeStringForCopy(_Val));
		*(int*)((nint)_Args_0 + 4) += 32;
	}

	/// <summary>
	/// Compares the two ranges start to end. WideCharVectorUncheckedBegin reads the start at offset 0 and WideCharVectorUncheckedEnd reads the end
	/// at offset 4. Two empty ranges are passed as start equal to end.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LessWideCharVector(std.WideCharVector* _Left, std.WideCharVector* _Right)
	{
		// The begin and end words are read exactly as stored, with no check, so each vector must
		// hold a range whose end is not before its begin.
		bool result = LexicographicalLessWideChars(WideCharVectorUncheckedBegin(_Left), WideCharVectorUncheckedEnd(_Left), WideCharVectorUncheckedBegin(_Right), WideCharVectorUncheckedEnd(_Right));
		return result;
	}

	/// <summary>
	/// Same comparison for byte ranges, using CharVectorUncheckedBegin for the start and CharVectorUncheckedEnd for the end.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LessCharVector(std.CharVector* _Left, std.CharVector* _Right)
	{
		// Each CharVector's words at offsets 0 and 4 must likewise form a range whose end is not
		// before its begin.
		bool result = LexicographicalLessChars(CharVectorUncheckedBegin(_Left), CharVectorUncheckedEnd(_Left), CharVectorUncheckedBegin(_Right), CharVectorUncheckedEnd(_Right));
		return result;
	}

	/// <summary>
	/// Rejects counts above 536870911 before multiplying by 8, because 536870911 * 8 = 4294967288
	/// still fits in 32 bits while 536870912 * 8 = 4294967296 wraps to 0 and would request a
	/// zero-byte block.
	/// </summary>
	internal static uint GetXfrkBlockSize(uint _Count)
	{
		uint result;
		if (_Count > 536870911u)
		{
			ThrowAllocationTooLarge();
		}
		// Byte size for _Count 8-byte elements, for example 100 elements give 800 bytes.
		result = _Count * 8u;
		return result;
	}

	internal static unsafe YExcel.BasicExcelCell* UnwrapCellIterator(YExcel.BasicExcelCell** _It) => *_It;

	internal static unsafe std.CellVector* UnwrapCellVectorIterator(std.CellVector** _It) => *_It;

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* UnwrapXfrkIterator(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK** _It) => *_It;

	/// <summary>
	/// Copies the Record base first, then the six 16-bit fields at offsets 40 to 50, which together
	/// fill the 52-byte ColInfo. Returns _This so assignments can be chained.
	/// </summary>
	internal static unsafe YExcel.Worksheet.ColInfo* CopyColInfo(YExcel.Worksheet.ColInfo* _This, YExcel.Worksheet.ColInfo* _Right)
	{
		// CopyRecordBase handles the base. The writes below touch only bytes 40 to 51, the last
		// field ending at the 52-byte ColInfo size.
		CopyRecordBase((YExcel.Record*)_This, (YExcel.Record*)_Right);
		*(ushort*)((nint)_This + 40) = *(ushort*)((nint)_Right + 40);
		*(ushort*)((nint)_This + 42) = *(ushort*)((nint)_Right + 42);
		*(ushort*)((nint)_This + 44) = *(ushort*)((nint)_Right + 44);
		*(ushort*)((nint)_This + 46) = *(ushort*)((nint)_Right + 46);
		*(ushort*)((nint)_This + 48) = *(ushort*)((nint)_Right + 48);
		*(ushort*)((nint)_This + 50) = *(ushort*)((nint)_Right + 50);
		return _This;
	}

	/// <summary>
	/// End minus begin is twice the char count, so a 5-char vector has its end word 10 bytes past
	/// its begin word.
	/// </summary>
	internal static unsafe char* WideCharVectorUncheckedEnd(std.WideCharVector* _This) => *(char**)((nint)_This + 4);

	internal static unsafe char* WideCharVectorUncheckedBegin(std.WideCharVector* _This) => *(char**)_This;

	/// <summary>
	/// Byte vectors use the same two words as wide ones, so end minus begin is the length in bytes.
	/// </summary>
	internal static unsafe sbyte* CharVectorUncheckedEnd(std.CharVector* _This) => *(sbyte**)((nint)_This + 4);

	internal static unsafe sbyte* CharVectorUncheckedBegin(std.CharVector* _This) => *(sbyte**)_This;

	internal static unsafe std._Facet_base** ForwardFacetPointer(std._Facet_base** _Arg) => _Arg;

	/// <summary>
	/// The pointer is updated through a 32-bit int, which assumes 4-byte pointers. The offsets 4
	/// and 8 used throughout this class rely on the same layout.
	/// </summary>
	internal static unsafe void OffsetCharPointer(sbyte** _Where, int _Off)
	{
		*(int*)_Where += _Off;
	}

	/// <summary>
	/// Reads the raw byte pointer held by the iterator without moving it.
	/// </summary>
	internal static unsafe sbyte* UnwrapNarrowCharIterator(sbyte** _It) => *_It;

	/// <summary>
	/// The base part is set up first, and then the stored value is taken from _This_arg.
	/// </summary>
	internal static unsafe std.WideCharVectorRefTuple* InitWideCharVectorRefTuple(std.WideCharVectorRefTuple* _This, std._Exact_args_t _Unused, std.WideCharVector* _This_arg)
	{
		// _Unused is never read. A fresh default tag is built here and passed to InitExactPair
		// instead.
		std._Exact_args_t _Tag = default;
		InitExactPair((std.EmptyTuple*)_This, _Tag);
		ConstructWideCharVectorRefTuple((std.WideCharVectorRefTupleValue*)_This, (std.WideCharVector*)ForwardWideCharVector(_This_arg));
		return _This;
	}

	/// <summary>
	/// Returns the same address, typed as void*.
	/// </summary>
	internal static unsafe void* VoidifyWideCharVectorHolder(std.WideCharVectorHolder* _It) => _It;

	internal static unsafe std.hu** ForwardOpaquePointer(std.hu** _Arg) => _Arg;

	internal static unsafe std.CharVectorRefTuple* InitCharVectorRefTuple(std.CharVectorRefTuple* _This, std._Exact_args_t _Unused, std.CharVector* _This_arg)
	{
		// As in InitWideCharVectorRefTuple, _Unused is ignored and InitExactPair runs on the base
		// before the value is taken from _This_arg.
		std._Exact_args_t _Tag = default;
		InitExactPair((std.EmptyTuple*)_This, _Tag);
		ConstructCharVectorRefTuple((std.CharVectorRefTupleValue*)_This, (std.CharVector*)ForwardCharVector(_This_arg));
		return _This;
	}

	internal static unsafe void* VoidifyCharVectorHolder(std.CharVectorHolder* _It) => _It;

	internal static unsafe std.hw** ForwardOpaquePointer(std.hw** _Arg) => _Arg;

	internal static unsafe char* ForwardWideCharForCopy(char* _Arg) => _Arg;

	/// <summary>
	/// Copies one 2-byte char into uninitialized storage at _Ptr. The allocator argument is not
	/// used.
	/// </summary>
	internal static unsafe void CopyConstructWideChar(std.WideCharAllocator* _Al, char* _Ptr, char* _Val)
	{
		*(ushort*)PlacementNew(2u, VoidifyChar(_Ptr)) = *(ushort*)ForwardWideCharForCopy(_Val);
	}

	internal static unsafe sbyte* ForwardNarrowChar(sbyte* _Arg) => _Arg;

	/// <summary>
	/// Copies one byte into the slot at _Ptr.
	/// </summary>
	internal static unsafe void CopyConstructChar(std.CharAllocator* _Al, sbyte* _Ptr, sbyte* _Val)
	{
		*(sbyte*)PlacementNew(1u, VoidifySByte(_Ptr)) = *ForwardNarrowChar(_Val);
	}

	/// <summary>
	/// _Off counts whole ColInfo elements, so an offset of 3 moves the pointer 156 bytes.
	/// </summary>
	internal static unsafe void AdvanceColInfoPointerInPlace(YExcel.Worksheet.ColInfo** _Where, int _Off)
	{
		*(int*)_Where += _Off * 52;
	}

	/// <summary>
	/// _Off counts chars, so an offset of 5 moves the pointer 10 bytes.
	/// </summary>
	internal static unsafe void AdvanceWideCharPointerInPlace(char** _Where, int _Off)
	{
		*(int*)_Where += _Off * 2;
	}

	/// <summary>
	/// _Off counts 4-byte values, so an offset of 5 moves the pointer 20 bytes.
	/// </summary>
	internal static unsafe void AdvanceUInt32PointerInPlace(uint** _Where, int _Off)
	{
		*(int*)_Where += _Off * 4;
	}

	/// <summary>
	/// _Off counts bytes, so an offset of 5 moves 5 bytes and a negative offset moves back. The
	/// effect equals OffsetCharPointer.
	/// </summary>
	internal static unsafe void AdvanceCharPointerInPlace(sbyte** _Where, int _Off)
	{
		*(int*)_Where += _Off;
	}

	/// <summary>
	/// Builds a default BasicExcelCell in 56 bytes of existing storage. No memory is allocated
	/// here.
	/// </summary>
	internal static unsafe void ConstructDefaultCell(std.CellAllocator* _Al, YExcel.BasicExcelCell* _Ptr)
	{
		InitCell((YExcel.BasicExcelCell*)PlacementNew(56u, VoidifyCell(_Ptr)));
	}

	internal static unsafe std.CellVector* ForwardCellVectorForCopy(std.CellVector* _Arg) => _Arg;

	internal static unsafe void CopyConstructCellVector(std.CellVectorAllocator* _Al, std.CellVector* _Ptr, std.CellVector* _Val)
	{
		// A CellVector occupies 12 bytes, the step AppendCellVector uses, and InitCellVectorCopy
		// fills it from _Val.
		InitCellVectorCopy((std.CellVector*)PlacementNew(12u, VoidifyCellVector(_Ptr)), ForwardCellVectorForCopy(_Val));
	}

	/// <summary>
	/// Default-builds a Worksheet in place. CopyConstructWorksheet is the copying form.
	/// </summary>
	internal static unsafe void ConstructDefaultWorksheet(std.WorksheetAllocator* _Al, YExcel.Worksheet* _Ptr)
	{
		InitWorksheet((YExcel.Worksheet*)PlacementNew(356u, VoidifyWorksheet(_Ptr)));
	}

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock* ForwardRowBlockForMove(YExcel.Worksheet.CellTable.RowBlock* _Arg) => _Arg;

	internal static unsafe void MoveConstructRowBlock(std.RowBlockAllocator* _Al, YExcel.Worksheet.CellTable.RowBlock* _Ptr, YExcel.Worksheet.CellTable.RowBlock* _Val)
	{
		// The move form builds through InitRowBlockCopy, taking its contents from _Val into the
		// 80-byte slot.
		InitRowBlockCopy((YExcel.Worksheet.CellTable.RowBlock*)PlacementNew(80u, VoidifyRowBlock(_Ptr)), ForwardRowBlockForMove(_Val));
	}

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* ForwardRowForMove(YExcel.Worksheet.CellTable.RowBlock.Row* _Arg) => _Arg;

	internal static unsafe void MoveConstructRow(std.RowAllocator* _Al, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
	{
		// Moving a Row uses InitRowCopy, the same initializer as CopyConstructRow, in 56 bytes.
		InitRowCopy((YExcel.Worksheet.CellTable.RowBlock.Row*)PlacementNew(56u, VoidifyRow(_Ptr)), ForwardRowForMove(_Val));
	}

	/// <summary>
	/// Returns the XFRK pointer unchanged, so the end address is used directly as the element
	/// address.
	/// </summary>
	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* UnfancyXfrk(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Ptr) => _Ptr;

	internal static unsafe void ConstructDefaultXfrk(std.XfrkAllocator* _Al, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Ptr)
	{
		// An XFRK is 8 bytes, matching the per-element size in GetXfrkBlockSize and the step in
		// AppendDefaultXfrk and AppendXfrk.
		InitXfrk((YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)PlacementNew(8u, VoidifyXfrk(_Ptr)));
	}

	internal static unsafe YExcel.Worksheet.ColInfo* ForwardColInfoForMove(YExcel.Worksheet.ColInfo* _Arg) => _Arg;

	internal static unsafe void MoveConstructColInfo(std.ColInfoAllocator* _Al, YExcel.Worksheet.ColInfo* _Ptr, YExcel.Worksheet.ColInfo* _Val)
	{
		// ColInfo is 52 bytes, and the move form shares InitColInfoCopy with CopyConstructColInfo.
		InitColInfoCopy((YExcel.Worksheet.ColInfo*)PlacementNew(52u, VoidifyColInfo(_Ptr)), ForwardColInfoForMove(_Val));
	}

	internal static unsafe void ConstructDefaultBoundSheet(std.BoundSheetAllocator* _Al, YExcel.Workbook.BoundSheet* _Ptr)
	{
		// Builds a default BoundSheet in 60 bytes of caller storage, and nothing is allocated.
		InitBoundSheet((YExcel.Workbook.BoundSheet*)PlacementNew(60u, VoidifyBoundSheet(_Ptr)));
	}

	internal static unsafe void ConstructDefaultStyle(std.StyleAllocator* _Al, YExcel.Workbook.Style* _Ptr)
	{
		// The one-argument InitStyle gives the default Style, while CopyConstructStyle uses the
		// two-argument form to copy.
		InitStyle((YExcel.Workbook.Style*)PlacementNew(76u, VoidifyStyle(_Ptr)));
	}

	internal static unsafe void ConstructDefaultXF(std.XFAllocator* _Al, YExcel.Workbook.XF* _Ptr)
	{
		// Builds a default XF in 64 bytes through the one-argument InitXF.
		InitXF((YExcel.Workbook.XF*)PlacementNew(64u, VoidifyXF(_Ptr)));
	}

	internal static unsafe void ConstructDefaultFont(std.FontAllocator* _Al, YExcel.Workbook.Font* _Ptr)
	{
		// Builds a default Font in 68 bytes through the one-argument InitFont.
		InitFont((YExcel.Workbook.Font*)PlacementNew(68u, VoidifyFont(_Ptr)));
	}

	internal static unsafe void AppendUInt16(std.UInt16BackoutGuard* _This, ushort* _Val)
	{
		// Appends one ushort through ConstructUShort, with the same 2-byte step as
		// AppendMovedUInt16.
		ConstructUShort((std.UInt16Allocator*)*(int*)((nint)_This + 8), UnfancyUInt16((ushort*)*(int*)((nint)_This + 4)), ForwardUShort(_Val));
		*(int*)((nint)_This + 4) += 2;
	}

	internal static unsafe YExcel.LargeString* ForwardLargeStringForMove(YExcel.LargeString* _Arg) => _Arg;

	internal static unsafe void MoveConstructLargeString(std.LargeStringAllocator* _Al, YExcel.LargeString* _Ptr, YExcel.LargeString* _Val)
	{
		// Move and copy of a LargeString both call the two-argument InitLargeString, so they build
		// the same result.
		InitLargeString((YExcel.LargeString*)PlacementNew(32u, VoidifyLargeString(_Ptr)), ForwardLargeStringForMove(_Val));
	}

	/// <summary>
	/// Default-builds a LargeString in the 32-byte slot. MoveConstructLargeString and CopyConstructLargeString copy from an existing value
	/// instead.
	/// </summary>
	internal static unsafe void ConstructDefaultLargeString(std.LargeStringAllocator* _Al, YExcel.LargeString* _Ptr)
	{
		InitLargeString((YExcel.LargeString*)PlacementNew(32u, VoidifyLargeString(_Ptr)));
	}

	internal static unsafe char* ForwardWideCharForMove(char* _Arg) => _Arg;

	/// <summary>
	/// Same body as CopyConstructWideChar: two bytes are read from _Val and written to the slot,
	/// and _Val is only read.
	/// </summary>
	internal static unsafe void MoveConstructWideChar(std.WideCharAllocator* _Al, char* _Ptr, char* _Val)
	{
		*(ushort*)PlacementNew(2u, VoidifyChar(_Ptr)) = *(ushort*)ForwardWideCharForMove(_Val);
	}

	internal static unsafe uint* ForwardUInt32ForMove(uint* _Arg) => _Arg;

	/// <summary>
	/// Stores the 32-bit value bit for bit in a 4-byte slot.
	/// </summary>
	internal static unsafe void MoveConstructUInt32(std.UInt32Allocator* _Al, uint* _Ptr, uint* _Val)
	{
		*(int*)PlacementNew(4u, VoidifyUInt32(_Ptr)) = *(int*)ForwardUInt32ForMove(_Val);
	}

	internal static unsafe void AppendUInt32(std.UInt32BackoutGuard* _This, uint* _Val)
	{
		// Appends one uint through ConstructUInt, with the same 4-byte step as AppendMovedUInt32.
		ConstructUInt((std.UInt32Allocator*)*(int*)((nint)_This + 8), UnfancyUInt32((uint*)*(int*)((nint)_This + 4)), ForwardUInt(_Val));
		*(int*)((nint)_This + 4) += 4;
	}

	internal static unsafe YExcel.Worksheet* ForwardWorksheetForCopy(YExcel.Worksheet* _Arg) => _Arg;

	internal static unsafe void CopyConstructWorksheet(std.WorksheetAllocator* _Al, YExcel.Worksheet* _Ptr, YExcel.Worksheet* _Val)
	{
		// The two-argument InitWorksheet builds from _Val. Program's J7 checks that the result
		// keeps its own index list at offset 112.
		InitWorksheet((YExcel.Worksheet*)PlacementNew(356u, VoidifyWorksheet(_Ptr)), ForwardWorksheetForCopy(_Val));
	}

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* ForwardRowForCopy(YExcel.Worksheet.CellTable.RowBlock.Row* _Arg) => _Arg;

	internal static unsafe void CopyConstructRow(std.RowAllocator* _Al, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
	{
		// Uses the same initializer and 56-byte size as MoveConstructRow.
		InitRowCopy((YExcel.Worksheet.CellTable.RowBlock.Row*)PlacementNew(56u, VoidifyRow(_Ptr)), ForwardRowForCopy(_Val));
	}

	internal static unsafe YExcel.Worksheet.ColInfo* ForwardColInfoForCopy(YExcel.Worksheet.ColInfo* _Arg) => _Arg;

	internal static unsafe void CopyConstructColInfo(std.ColInfoAllocator* _Al, YExcel.Worksheet.ColInfo* _Ptr, YExcel.Worksheet.ColInfo* _Val)
	{
		// Uses the same initializer and 52-byte size as MoveConstructColInfo.
		InitColInfoCopy((YExcel.Worksheet.ColInfo*)PlacementNew(52u, VoidifyColInfo(_Ptr)), ForwardColInfoForCopy(_Val));
	}

	internal static unsafe YExcel.Workbook.BoundSheet* ForwardBoundSheetForCopy(YExcel.Workbook.BoundSheet* _Arg) => _Arg;

	internal static unsafe void CopyConstructBoundSheet(std.BoundSheetAllocator* _Al, YExcel.Workbook.BoundSheet* _Ptr, YExcel.Workbook.BoundSheet* _Val)
	{
		// The two-argument InitBoundSheet copies _Val, while ConstructDefaultBoundSheet uses the
		// one-argument form for defaults.
		InitBoundSheet((YExcel.Workbook.BoundSheet*)PlacementNew(60u, VoidifyBoundSheet(_Ptr)), ForwardBoundSheetForCopy(_Val));
	}

	internal static unsafe YExcel.Workbook.Format* ForwardFormatForCopy(YExcel.Workbook.Format* _Arg) => _Arg;

	internal static unsafe void CopyConstructFormat(std.FormatAllocator* _Al, YExcel.Workbook.Format* _Ptr, YExcel.Workbook.Format* _Val)
	{
		// Formats are copied through InitFormatCopy into 76 bytes.
		InitFormatCopy((YExcel.Workbook.Format*)PlacementNew(76u, VoidifyFormat(_Ptr)), ForwardFormatForCopy(_Val));
	}

	internal static unsafe YExcel.Workbook.Style* ForwardStyleForCopy(YExcel.Workbook.Style* _Arg) => _Arg;

	internal static unsafe void CopyConstructStyle(std.StyleAllocator* _Al, YExcel.Workbook.Style* _Ptr, YExcel.Workbook.Style* _Val)
	{
		InitStyle((YExcel.Workbook.Style*)PlacementNew(76u, VoidifyStyle(_Ptr)), ForwardStyleForCopy(_Val));
	}

	internal static unsafe YExcel.Workbook.XF* ForwardXFForCopy(YExcel.Workbook.XF* _Arg) => _Arg;

	internal static unsafe void CopyConstructXF(std.XFAllocator* _Al, YExcel.Workbook.XF* _Ptr, YExcel.Workbook.XF* _Val)
	{
		InitXF((YExcel.Workbook.XF*)PlacementNew(64u, VoidifyXF(_Ptr)), ForwardXFForCopy(_Val));
	}

	internal static unsafe YExcel.Workbook.Font* ForwardFontForCopy(YExcel.Workbook.Font* _Arg) => _Arg;

	internal static unsafe void CopyConstructFont(std.FontAllocator* _Al, YExcel.Workbook.Font* _Ptr, YExcel.Workbook.Font* _Val)
	{
		InitFont((YExcel.Workbook.Font*)PlacementNew(68u, VoidifyFont(_Ptr)), ForwardFontForCopy(_Val));
	}

	internal static unsafe YExcel.LargeString* ForwardLargeStringForCopy(YExcel.LargeString* _Arg) => _Arg;

	internal static unsafe void CopyConstructLargeString(std.LargeStringAllocator* _Al, YExcel.LargeString* _Ptr, YExcel.LargeString* _Val)
	{
		InitLargeString((YExcel.LargeString*)PlacementNew(32u, VoidifyLargeString(_Ptr)), ForwardLargeStringForCopy(_Val));
	}

	internal static unsafe void AppendChar(std.CharBackoutGuard* _This, sbyte* _Val)
	{
		// Appends one byte through ConstructCharForBackout and steps 1.
		ConstructCharForBackout((std.CharAllocator*)*(int*)((nint)_This + 8), UnfancyChar((sbyte*)*(int*)((nint)_This + 4)), ForwardNarrowChar(_Val));
		*(int*)((nint)_This + 4) += 1;
	}

	internal static unsafe void AppendCell(std.CellBackoutGuard* _This, YExcel.BasicExcelCell* _Val)
	{
		// Cells are 56 bytes, matching the PlacementNew size in ConstructDefaultCell.
		ConstructCell((std.CellAllocator*)*(int*)((nint)_This + 8), UnfancyCell((YExcel.BasicExcelCell*)*(int*)((nint)_This + 4)), ForwardCell(_Val));
		*(int*)((nint)_This + 4) += 56;
	}

	internal static unsafe std.CellVector* MoveCellVector(std.CellVector* _Arg) => _Arg;

	internal static unsafe void AppendCellVector(std.CellVectorBackoutGuard* _This, std.CellVector* _Val)
	{
		// The 12-byte step matches the placement size in CopyConstructCellVector.
		ConstructCellVector((std.CellVectorAllocator*)*(int*)((nint)_This + 8), UnfancyCellVector((std.CellVector*)*(int*)((nint)_This + 4)), ForwardCellVector(_Val));
		*(int*)((nint)_This + 4) += 12;
	}

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* MoveXfrk(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Arg) => _Arg;

	internal static unsafe void AppendXfrk(std.XfrkBackoutGuard* _This, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Val)
	{
		// Uses the same 8-byte XFRK step as AppendDefaultXfrk, and here the allocator word is
		// passed as an int.
		ConstructXfrk(*(int*)((nint)_This + 8), UnfancyXfrk(*(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)_This + 4)), ForwardXfrk(_Val));
		*(int*)((nint)_This + 4) += 8;
	}

	internal static unsafe char* MoveWideChar(char* _Arg) => _Arg;

	internal static unsafe void AppendWideChar(std.WideCharBackoutGuard* _This, char* _Val)
	{
		// Appends one wide char through ConstructChar and steps 2 bytes.
		ConstructChar((std.WideCharAllocator*)*(int*)((nint)_This + 8), UnfancyWideChar((char*)*(int*)((nint)_This + 4)), ForwardChar(_Val));
		*(int*)((nint)_This + 4) += 2;
	}

	/// <summary>
	/// Assignment delegates the whole body to AssignRowBlockVector on the underlying container and returns _This for
	/// chaining.
	/// </summary>
	[SpecialName]
	internal static unsafe YExcel.Worksheet.CellTable* CellTableOperatorAssign(YExcel.Worksheet.CellTable* _This, YExcel.Worksheet.CellTable* _Right)
	{
		// The CellTable is read as a RowBlockVector at the same address, so its container must
		// start at offset 0.
		AssignRowBlockVector((std.RowBlockVector*)_This, (std.RowBlockVector*)_Right);
		return _This;
	}

	/// <summary>
	/// Assignment delegates to AssignMergedCellVector on the underlying container.
	/// </summary>
	[SpecialName]
	internal static unsafe YExcel.Worksheet.MergedCells* MergedCellsOperatorAssign(YExcel.Worksheet.MergedCells* _This, YExcel.Worksheet.MergedCells* _Right)
	{
		// MergedCells is likewise read as a MergedCellVector starting at offset 0.
		AssignMergedCellVector((std.MergedCellVector*)_This, (std.MergedCellVector*)_Right);
		return _This;
	}

	/// <summary>
	/// A zero handle means nothing is held, so the release call only runs when a handle is present.
	/// </summary>
	internal static unsafe void ColInfoVectorTidyGuardDispose(std.ColInfoVectorTidyGuard* _This)
	{
		if (*(int*)_This != 0)
		{
			TidyColInfoVector(*(int*)_This);
		}
	}

	/// <summary>
	/// Releases only a non-zero handle.
	/// </summary>
	internal static unsafe void RowBlockVectorTidyGuardDispose(std.RowBlockVectorTidyGuard* _This)
	{
		if (*(int*)_This != 0)
		{
			TidyRowBlockVector(*(int*)_This);
		}
	}

	/// <summary>
	/// Releases only a non-zero handle.
	/// </summary>
	internal static unsafe void MergedCellVectorTidyGuardDispose(std.MergedCellVectorTidyGuard* _This)
	{
		if (*(int*)_This != 0)
		{
			TidyMergedCellVector(*(int*)_This);
		}
	}

	/// <summary>
	/// The allocator argument is ignored, and the object is returned unchanged.
	/// </summary>
	internal static unsafe std.CellAllocator* CopyCellAllocator(std.CellAllocator* _This, std.CellAllocator* _Al)
	{
		std.CellAllocator* result = _This;
		return result;
	}

	/// <summary>
	/// Points first and last at the new block, so the list holds no elements afterwards. Any
	/// existing elements are neither moved nor released here.
	/// </summary>
	internal static unsafe void BuyMergedCellStorage(std.MergedCellVector* _This, uint _Newcapacity)
	{
		YExcel.Worksheet.MergedCells.MergedCell* _Ptr;
		std.MergedCellVectorData* _Vec = (std.MergedCellVectorData*)_This;
		YExcel.Worksheet.MergedCells.MergedCell** _Memory;
		YExcel.Worksheet.MergedCells.MergedCell** last;
		YExcel.Worksheet.MergedCells.MergedCell** _First = (YExcel.Worksheet.MergedCells.MergedCell**)_Vec;
		// The end word is at offset 4 and the capacity end at offset 8, the same layout the guards
		// and begin/end readers use.
		last = (YExcel.Worksheet.MergedCells.MergedCell**)((nint)_Vec + 4);
		_Memory = (YExcel.Worksheet.MergedCells.MergedCell**)((nint)_Vec + 8);
		// With 12-byte elements, a capacity of 10 puts the capacity end 120 bytes past the new
		// block, while first and last both point at its start.
		_Ptr = AllocateMergedCells(MergedCellAllocatorFromVector(_This), _Newcapacity);
		*_First = _Ptr;
		*last = _Ptr;
		*_Memory = (YExcel.Worksheet.MergedCells.MergedCell*)((nint)_Ptr + (int)_Newcapacity * 12);
	}

	/// <summary>
	/// Like CopyCellAllocator, this ignores _Al and returns _This.
	/// </summary>
	internal static unsafe std.MergedCellAllocator* CopyMergedCellAllocator(std.MergedCellAllocator* _This, std.MergedCellAllocator* _Al) => _This;
}
