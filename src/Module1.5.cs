using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The list keeps its end pointer at offset 4 and its allocator at offset 8. A copy of _Val is
	/// built in place at the end, and only then does the end advance by one 356-byte Worksheet, so
	/// the end always marks the first unbuilt slot.
	/// </summary>
	internal static unsafe void eje(std.WorksheetBackoutGuard* _Args_0, YExcel.Worksheet* _Val)
	{
		ConstructWorksheet((std.WorksheetAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyWorksheet((YExcel.Worksheet*)*(int*)((nint)_Args_0 + 4)), ForwardWorksheet(_Val));
		*(int*)((nint)_Args_0 + 4) += 356;
	}

	/// <summary>
	/// Appends a default-built Worksheet. The step of 356 must match the size passed to the
	/// placement new in enf, or later elements will overlap.
	/// </summary>
	internal static unsafe void ejf(std.WorksheetBackoutGuard* _Args_0)
	{
		enf(*(std.WorksheetAllocator**)((nint)_Args_0 + 8), UnfancyWorksheet((YExcel.Worksheet*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 356;
	}

	internal static unsafe std.MergedCellAllocator* ejg(std.MergedCellAllocator* _Arg) => _Arg;

	internal static unsafe YExcel.Worksheet.MergedCells.MergedCell** ejh(YExcel.Worksheet.MergedCells.MergedCell** _Arg) => _Arg;

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock* eji(YExcel.Worksheet.CellTable.RowBlock* _Arg) => _Arg;

	/// <summary>
	/// Appends a copy of a RowBlock. The 80-byte step matches the 80 bytes allocated in enh.
	/// </summary>
	internal static unsafe void ejj(std.RowBlockBackoutGuard* _Args_0, YExcel.Worksheet.CellTable.RowBlock* _Val)
	{
		enh(*(std.RowBlockAllocator**)((nint)_Args_0 + 8), UnfancyRowBlock((YExcel.Worksheet.CellTable.RowBlock*)*(int*)((nint)_Args_0 + 4)), eng(_Val));
		*(int*)((nint)_Args_0 + 4) += 80;
	}

	internal static unsafe void ejk(std.RowBlockBackoutGuard* _Args_0)
	{
		eni(*(int*)((nint)_Args_0 + 8), UnfancyRowBlock((YExcel.Worksheet.CellTable.RowBlock*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 80;
	}

	internal static unsafe std.RowBlockAllocator* ejl(std.RowBlockAllocator* _Arg) => _Arg;

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock** ejm(YExcel.Worksheet.CellTable.RowBlock** _Arg) => _Arg;

	internal static unsafe void ejn(std.RefCountItemBackoutGuard* _Args_0, RefCount.Item* _Val)
	{
		ConstructRefCountItem((std.RefCountItemAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyRefCountItem((RefCount.Item*)*(int*)((nint)_Args_0 + 4)), ForwardRefCountItem(_Val));
		*(int*)((nint)_Args_0 + 4) += 4;
	}

	internal static unsafe std.RefCountItemAllocator* ejo(std.RefCountItemAllocator* _Arg) => _Arg;

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* ejp(YExcel.Worksheet.CellTable.RowBlock.Row* _Arg) => _Arg;

	/// <summary>
	/// Appends a copy of a Row. The 56-byte step matches enk and eoj.
	/// </summary>
	internal static unsafe void ejq(std.RowBackoutGuard* _Args_0, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
	{
		enk(*(std.RowAllocator**)((nint)_Args_0 + 8), UnfancyRow((YExcel.Worksheet.CellTable.RowBlock.Row*)*(int*)((nint)_Args_0 + 4)), enj(_Val));
		*(int*)((nint)_Args_0 + 4) += 56;
	}

	internal static unsafe std.RowAllocator* ejr(std.RowAllocator* _Arg) => _Arg;

	/// <summary>
	/// The end slot is read as an XFRK pointer and advanced by 8, the size built in enm.
	/// </summary>
	internal static unsafe void ejs(std.XfrkBackoutGuard* _Args_0)
	{
		enm(*(std.XfrkAllocator**)((nint)_Args_0 + 8), enl(*(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 8;
	}

	internal static unsafe YExcel.Worksheet.ColInfo* ejt(YExcel.Worksheet.ColInfo* _Arg) => _Arg;

	/// <summary>
	/// Appends a copy of a ColInfo. The 52-byte step matches eno and eol.
	/// </summary>
	internal static unsafe void eju(std.ColInfoBackoutGuard* _Args_0, YExcel.Worksheet.ColInfo* _Val)
	{
		eno(*(std.ColInfoAllocator**)((nint)_Args_0 + 8), UnfancyColInfo((YExcel.Worksheet.ColInfo*)*(int*)((nint)_Args_0 + 4)), enn(_Val));
		*(int*)((nint)_Args_0 + 4) += 52;
	}

	internal static unsafe std.ColInfoAllocator* ejv(std.ColInfoAllocator* _Arg) => _Arg;

	internal static unsafe YExcel.Worksheet.ColInfo** ejw(YExcel.Worksheet.ColInfo** _Arg) => _Arg;

	internal static unsafe void ejx(std.BoundSheetBackoutGuard* _Args_0, YExcel.Workbook.BoundSheet* _Val)
	{
		ConstructBoundSheet((std.BoundSheetAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyBoundSheet((YExcel.Workbook.BoundSheet*)*(int*)((nint)_Args_0 + 4)), ForwardBoundSheet(_Val));
		*(int*)((nint)_Args_0 + 4) += 60;
	}

	internal static unsafe void ejy(std.BoundSheetBackoutGuard* _Args_0)
	{
		enp(*(std.BoundSheetAllocator**)((nint)_Args_0 + 8), UnfancyBoundSheet((YExcel.Workbook.BoundSheet*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 60;
	}

	internal static unsafe void ejz(std.FormatBackoutGuard* _Args_0, YExcel.Workbook.Format* _Val)
	{
		ConstructFormat((std.FormatAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyFormat((YExcel.Workbook.Format*)*(int*)((nint)_Args_0 + 4)), ForwardFormat(_Val));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void eka(std.StyleBackoutGuard* _Args_0, YExcel.Workbook.Style* _Val)
	{
		ConstructStyle((std.StyleAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyStyle((YExcel.Workbook.Style*)*(int*)((nint)_Args_0 + 4)), ForwardStyle(_Val));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void ekb(std.StyleBackoutGuard* _Args_0)
	{
		enq(*(std.StyleAllocator**)((nint)_Args_0 + 8), UnfancyStyle((YExcel.Workbook.Style*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void ekc(std.XFBackoutGuard* _Args_0, YExcel.Workbook.XF* _Val)
	{
		ConstructXF((std.XFAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyXF((YExcel.Workbook.XF*)*(int*)((nint)_Args_0 + 4)), ForwardXF(_Val));
		*(int*)((nint)_Args_0 + 4) += 64;
	}

	internal static unsafe void ekd(std.XFBackoutGuard* _Args_0)
	{
		enr(*(std.XFAllocator**)((nint)_Args_0 + 8), UnfancyXF((YExcel.Workbook.XF*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 64;
	}

	internal static unsafe void eke(std.FontBackoutGuard* _Args_0, YExcel.Workbook.Font* _Val)
	{
		ConstructFont((std.FontAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyFont((YExcel.Workbook.Font*)*(int*)((nint)_Args_0 + 4)), ForwardFont(_Val));
		*(int*)((nint)_Args_0 + 4) += 68;
	}

	internal static unsafe void ekf(std.FontBackoutGuard* _Args_0)
	{
		ens(*(std.FontAllocator**)((nint)_Args_0 + 8), UnfancyFont((YExcel.Workbook.Font*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 68;
	}

	internal static unsafe ushort* ekh(ushort** _Val) => *_Val;

	/// <summary>
	/// Appends one 16-bit value and advances the end by 2 bytes.
	/// </summary>
	internal static unsafe void eki(std.UInt16BackoutGuard* _Args_0, ushort* _Val)
	{
		ConstructUInt16Copy((std.UInt16Allocator*)*(int*)((nint)_Args_0 + 8), UnfancyUInt16((ushort*)*(int*)((nint)_Args_0 + 4)), ForwardUInt16Copy(_Val));
		*(int*)((nint)_Args_0 + 4) += 2;
	}

	internal static unsafe void ekk(std.UInt16BackoutGuard* _Args_0)
	{
		ent(*(int*)((nint)_Args_0 + 8), UnfancyUInt16((ushort*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 2;
	}

	internal static unsafe std.UInt16Allocator* ekl(std.UInt16Allocator* _Arg) => _Arg;

	internal static unsafe YExcel.LargeString* ekn(YExcel.LargeString* _Arg) => _Arg;

	internal static unsafe void eko(std.LargeStringBackoutGuard* _Args_0, YExcel.LargeString* _Val)
	{
		enw(*(std.LargeStringAllocator**)((nint)_Args_0 + 8), UnfancyLargeString((YExcel.LargeString*)*(int*)((nint)_Args_0 + 4)), env(_Val));
		*(int*)((nint)_Args_0 + 4) += 32;
	}

	internal static unsafe void ekp(std.LargeStringBackoutGuard* _Args_0)
	{
		enx(*(std.LargeStringAllocator**)((nint)_Args_0 + 8), UnfancyLargeString((YExcel.LargeString*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 32;
	}

	internal static unsafe void ekr(std.WideCharBackoutGuard* _Args_0)
	{
		eny(*(int*)((nint)_Args_0 + 8), UnfancyWideChar((char*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 2;
	}

	internal static unsafe void eku(std.WideCharBackoutGuard* _Args_0, char* _Val)
	{
		eoa(*(std.WideCharAllocator**)((nint)_Args_0 + 8), UnfancyWideChar((char*)*(int*)((nint)_Args_0 + 4)), enz(_Val));
		*(int*)((nint)_Args_0 + 4) += 2;
	}

	internal static unsafe uint* ekv(uint* _Arg) => _Arg;

	internal static unsafe void ekw(std.UInt32BackoutGuard* _Args_0, uint* _Val)
	{
		eoc(*(std.UInt32Allocator**)((nint)_Args_0 + 8), UnfancyUInt32((uint*)*(int*)((nint)_Args_0 + 4)), eob(_Val));
		*(int*)((nint)_Args_0 + 4) += 4;
	}

	internal static unsafe void eky(std.UInt32BackoutGuard* _Args_0)
	{
		eod(*(int*)((nint)_Args_0 + 8), UnfancyUInt32((uint*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 4;
	}

	internal static unsafe std.UInt32Allocator* ekz(std.UInt32Allocator* _Arg) => _Arg;

	internal static unsafe uint** ela(uint** _Arg) => _Arg;

	/// <summary>
	/// Appends a single byte, so the end advances by 1.
	/// </summary>
	internal static unsafe void eld(std.CharBackoutGuard* _Args_0)
	{
		eof(*(int*)((nint)_Args_0 + 8), UnfancyChar((sbyte*)*(int*)((nint)_Args_0 + 4)));
		*(int*)((nint)_Args_0 + 4) += 1;
	}

	internal static unsafe void elf(std.CharBackoutGuard* _Args_0, sbyte* _Val)
	{
		ConstructCharCopy((std.CharAllocator*)*(int*)((nint)_Args_0 + 8), UnfancyChar((sbyte*)*(int*)((nint)_Args_0 + 4)), emw(_Val));
		*(int*)((nint)_Args_0 + 4) += 1;
	}

	internal static unsafe void elg(std.WorksheetBackoutGuard* _Args_0, YExcel.Worksheet* _Val)
	{
		eoh(*(std.WorksheetAllocator**)((nint)_Args_0 + 8), UnfancyWorksheet((YExcel.Worksheet*)*(int*)((nint)_Args_0 + 4)), eog(_Val));
		*(int*)((nint)_Args_0 + 4) += 356;
	}

	internal static unsafe void elh(std.RowBackoutGuard* _Args_0, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
	{
		eoj(*(std.RowAllocator**)((nint)_Args_0 + 8), UnfancyRow((YExcel.Worksheet.CellTable.RowBlock.Row*)*(int*)((nint)_Args_0 + 4)), eoi(_Val));
		*(int*)((nint)_Args_0 + 4) += 56;
	}

	internal static unsafe void eli(std.ColInfoBackoutGuard* _Args_0, YExcel.Worksheet.ColInfo* _Val)
	{
		eol(*(std.ColInfoAllocator**)((nint)_Args_0 + 8), UnfancyColInfo((YExcel.Worksheet.ColInfo*)*(int*)((nint)_Args_0 + 4)), eok(_Val));
		*(int*)((nint)_Args_0 + 4) += 52;
	}

	internal static unsafe void elj(std.BoundSheetBackoutGuard* _Args_0, YExcel.Workbook.BoundSheet* _Val)
	{
		eon(*(std.BoundSheetAllocator**)((nint)_Args_0 + 8), UnfancyBoundSheet((YExcel.Workbook.BoundSheet*)*(int*)((nint)_Args_0 + 4)), eom(_Val));
		*(int*)((nint)_Args_0 + 4) += 60;
	}

	internal static unsafe void elk(std.FormatBackoutGuard* _Args_0, YExcel.Workbook.Format* _Val)
	{
		eop(*(std.FormatAllocator**)((nint)_Args_0 + 8), UnfancyFormat((YExcel.Workbook.Format*)*(int*)((nint)_Args_0 + 4)), eoo(_Val));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void ell(std.StyleBackoutGuard* _Args_0, YExcel.Workbook.Style* _Val)
	{
		eor(*(std.StyleAllocator**)((nint)_Args_0 + 8), UnfancyStyle((YExcel.Workbook.Style*)*(int*)((nint)_Args_0 + 4)), eoq(_Val));
		*(int*)((nint)_Args_0 + 4) += 76;
	}

	internal static unsafe void elm(std.XFBackoutGuard* _Args_0, YExcel.Workbook.XF* _Val)
	{
		eot(*(std.XFAllocator**)((nint)_Args_0 + 8), UnfancyXF((YExcel.Workbook.XF*)*(int*)((nint)_Args_0 + 4)), eos(_Val));
		*(int*)((nint)_Args_0 + 4) += 64;
	}

	internal static unsafe void eln(std.FontBackoutGuard* _Args_0, YExcel.Workbook.Font* _Val)
	{
		eov(*(std.FontAllocator**)((nint)_Args_0 + 8), UnfancyFont((YExcel.Workbook.Font*)*(int*)((nint)_Args_0 + 4)), eou(_Val));
		*(int*)((nint)_Args_0 + 4) += 68;
	}

	internal static unsafe void elo(std.LargeStringBackoutGuard* _Args_0, YExcel.LargeString* _Val)
	{
		eox(*(std.LargeStringAllocator**)((nint)_Args_0 + 8), UnfancyLargeString((YExcel.LargeString*)*(int*)((nint)_Args_0 + 4)), eow(_Val));
		*(int*)((nint)_Args_0 + 4) += 32;
	}

	/// <summary>
	/// Compares the two ranges start to end. eme reads the start at offset 0 and emd reads the end
	/// at offset 4. Two empty ranges are passed as start equal to end.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool elp(std.WideCharVector* _Left, std.WideCharVector* _Right)
	{
		bool result = eoy(eme(_Left), emd(_Left), eme(_Right), emd(_Right));
		return result;
	}

	/// <summary>
	/// Same comparison for byte ranges, using emg for the start and emf for the end.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool elq(std.CharVector* _Left, std.CharVector* _Right)
	{
		bool result = eoz(emg(_Left), emf(_Left), emg(_Right), emf(_Right));
		return result;
	}

	/// <summary>
	/// Rejects counts above 536870911 before multiplying by 8, because 536870911 * 8 = 4294967288
	/// still fits in 32 bits while 536870912 * 8 = 4294967296 wraps to 0 and would request a
	/// zero-byte block.
	/// </summary>
	internal static uint elr(uint _Count)
	{
		uint result;
		if (_Count > 536870911u)
		{
			bmy();
		}
		// Byte size for _Count 8-byte elements, for example 100 elements give 800 bytes.
		result = _Count * 8u;
		return result;
	}

	internal static unsafe YExcel.BasicExcelCell* elu(YExcel.BasicExcelCell** _It) => *_It;

	internal static unsafe std.CellVector* elw(std.CellVector** _It) => *_It;

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* ely(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK** _It) => *_It;

	/// <summary>
	/// Copies the Record base first, then the six 16-bit fields at offsets 40 to 50, which together
	/// fill the 52-byte ColInfo. Returns _This so assignments can be chained.
	/// </summary>
	internal static unsafe YExcel.Worksheet.ColInfo* emc(YExcel.Worksheet.ColInfo* _This, YExcel.Worksheet.ColInfo* _Right)
	{
		bzm((YExcel.Record*)_This, (YExcel.Record*)_Right);
		*(ushort*)((nint)_This + 40) = *(ushort*)((nint)_Right + 40);
		*(ushort*)((nint)_This + 42) = *(ushort*)((nint)_Right + 42);
		*(ushort*)((nint)_This + 44) = *(ushort*)((nint)_Right + 44);
		*(ushort*)((nint)_This + 46) = *(ushort*)((nint)_Right + 46);
		*(ushort*)((nint)_This + 48) = *(ushort*)((nint)_Right + 48);
		*(ushort*)((nint)_This + 50) = *(ushort*)((nint)_Right + 50);
		return _This;
	}

	internal static unsafe char* emd(std.WideCharVector* _This) => *(char**)((nint)_This + 4);

	internal static unsafe char* eme(std.WideCharVector* _This) => *(char**)_This;

	internal static unsafe sbyte* emf(std.CharVector* _This) => *(sbyte**)((nint)_This + 4);

	internal static unsafe sbyte* emg(std.CharVector* _This) => *(sbyte**)_This;

	internal static unsafe std._Facet_base** emh(std._Facet_base** _Arg) => _Arg;

	/// <summary>
	/// The pointer is updated through a 32-bit int, which assumes 4-byte pointers. The offsets 4
	/// and 8 used throughout this class rely on the same layout.
	/// </summary>
	internal static unsafe void emi(sbyte** _Where, int _Off)
	{
		*(int*)_Where += _Off;
	}

	internal static unsafe sbyte* emk(sbyte** _It) => *_It;

	/// <summary>
	/// The base part is set up first, and then the stored value is taken from _This_arg.
	/// </summary>
	internal static unsafe std.WideCharVectorRefTuple* emm(std.WideCharVectorRefTuple* _This, std._Exact_args_t _Unused, std.WideCharVector* _This_arg)
	{
		std._Exact_args_t _Tag = default;
		InitExactPair((std.EmptyTuple*)_This, _Tag);
		ConstructWideCharVectorRefTuple((std.WideCharVectorRefTupleValue*)_This, (std.WideCharVector*)dtx(_This_arg));
		return _This;
	}

	internal static unsafe void* emn(std.WideCharVectorHolder* _It) => _It;

	internal static unsafe std.hu** emp(std.hu** _Arg) => _Arg;

	internal static unsafe std.CharVectorRefTuple* emq(std.CharVectorRefTuple* _This, std._Exact_args_t _Unused, std.CharVector* _This_arg)
	{
		std._Exact_args_t _Tag = default;
		InitExactPair((std.EmptyTuple*)_This, _Tag);
		ConstructCharVectorRefTuple((std.CharVectorRefTupleValue*)_This, (std.CharVector*)duh(_This_arg));
		return _This;
	}

	internal static unsafe void* emr(std.CharVectorHolder* _It) => _It;

	internal static unsafe std.hw** emt(std.hw** _Arg) => _Arg;

	internal static unsafe char* emu(char* _Arg) => _Arg;

	/// <summary>
	/// Copies one 2-byte char into uninitialized storage at _Ptr. The allocator argument is not
	/// used.
	/// </summary>
	internal static unsafe void emv(std.WideCharAllocator* _Al, char* _Ptr, char* _Val)
	{
		*(ushort*)PlacementNew(2u, VoidifyChar(_Ptr)) = *(ushort*)emu(_Val);
	}

	internal static unsafe sbyte* emw(sbyte* _Arg) => _Arg;

	/// <summary>
	/// Copies one byte into the slot at _Ptr.
	/// </summary>
	internal static unsafe void emx(std.CharAllocator* _Al, sbyte* _Ptr, sbyte* _Val)
	{
		*(sbyte*)PlacementNew(1u, ehw(_Ptr)) = *emw(_Val);
	}

	/// <summary>
	/// _Off counts whole ColInfo elements, so an offset of 3 moves the pointer 156 bytes.
	/// </summary>
	internal static unsafe void emy(YExcel.Worksheet.ColInfo** _Where, int _Off)
	{
		*(int*)_Where += _Off * 52;
	}

	/// <summary>
	/// _Off counts chars, so an offset of 5 moves the pointer 10 bytes.
	/// </summary>
	internal static unsafe void emz(char** _Where, int _Off)
	{
		*(int*)_Where += _Off * 2;
	}

	/// <summary>
	/// _Off counts 4-byte values, so an offset of 5 moves the pointer 20 bytes.
	/// </summary>
	internal static unsafe void ena(uint** _Where, int _Off)
	{
		*(int*)_Where += _Off * 4;
	}

	internal static unsafe void enb(sbyte** _Where, int _Off)
	{
		*(int*)_Where += _Off;
	}

	/// <summary>
	/// Builds a default BasicExcelCell in 56 bytes of existing storage. No memory is allocated
	/// here.
	/// </summary>
	internal static unsafe void enc(std.CellAllocator* _Al, YExcel.BasicExcelCell* _Ptr)
	{
		cbi((YExcel.BasicExcelCell*)PlacementNew(56u, VoidifyCell(_Ptr)));
	}

	internal static unsafe std.CellVector* end(std.CellVector* _Arg) => _Arg;

	internal static unsafe void ene(std.CellVectorAllocator* _Al, std.CellVector* _Ptr, std.CellVector* _Val)
	{
		ccf((std.CellVector*)PlacementNew(12u, VoidifyCellVector(_Ptr)), end(_Val));
	}

	/// <summary>
	/// Default-builds a Worksheet in place. eoh is the copying form.
	/// </summary>
	internal static unsafe void enf(std.WorksheetAllocator* _Al, YExcel.Worksheet* _Ptr)
	{
		bsx((YExcel.Worksheet*)PlacementNew(356u, duw(_Ptr)));
	}

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock* eng(YExcel.Worksheet.CellTable.RowBlock* _Arg) => _Arg;

	internal static unsafe void enh(std.RowBlockAllocator* _Al, YExcel.Worksheet.CellTable.RowBlock* _Ptr, YExcel.Worksheet.CellTable.RowBlock* _Val)
	{
		byk((YExcel.Worksheet.CellTable.RowBlock*)PlacementNew(80u, duz(_Ptr)), eng(_Val));
	}

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* enj(YExcel.Worksheet.CellTable.RowBlock.Row* _Arg) => _Arg;

	internal static unsafe void enk(std.RowAllocator* _Al, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
	{
		bxj((YExcel.Worksheet.CellTable.RowBlock.Row*)PlacementNew(56u, dvb(_Ptr)), enj(_Val));
	}

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* enl(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Ptr) => _Ptr;

	internal static unsafe void enm(std.XfrkAllocator* _Al, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Ptr)
	{
		bva((YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)PlacementNew(8u, VoidifyXfrk(_Ptr)));
	}

	internal static unsafe YExcel.Worksheet.ColInfo* enn(YExcel.Worksheet.ColInfo* _Arg) => _Arg;

	internal static unsafe void eno(std.ColInfoAllocator* _Al, YExcel.Worksheet.ColInfo* _Ptr, YExcel.Worksheet.ColInfo* _Val)
	{
		bts((YExcel.Worksheet.ColInfo*)PlacementNew(52u, dvd(_Ptr)), enn(_Val));
	}

	internal static unsafe void enp(std.BoundSheetAllocator* _Al, YExcel.Workbook.BoundSheet* _Ptr)
	{
		bsf((YExcel.Workbook.BoundSheet*)PlacementNew(60u, dvi(_Ptr)));
	}

	internal static unsafe void enq(std.StyleAllocator* _Al, YExcel.Workbook.Style* _Ptr)
	{
		brz((YExcel.Workbook.Style*)PlacementNew(76u, dvl(_Ptr)));
	}

	internal static unsafe void enr(std.XFAllocator* _Al, YExcel.Workbook.XF* _Ptr)
	{
		brv((YExcel.Workbook.XF*)PlacementNew(64u, dvn(_Ptr)));
	}

	internal static unsafe void ens(std.FontAllocator* _Al, YExcel.Workbook.Font* _Ptr)
	{
		brj((YExcel.Workbook.Font*)PlacementNew(68u, dvp(_Ptr)));
	}

	internal static unsafe void enu(std.UInt16BackoutGuard* _This, ushort* _Val)
	{
		ConstructUShort((std.UInt16Allocator*)*(int*)((nint)_This + 8), UnfancyUInt16((ushort*)*(int*)((nint)_This + 4)), ForwardUShort(_Val));
		*(int*)((nint)_This + 4) += 2;
	}

	internal static unsafe YExcel.LargeString* env(YExcel.LargeString* _Arg) => _Arg;

	internal static unsafe void enw(std.LargeStringAllocator* _Al, YExcel.LargeString* _Ptr, YExcel.LargeString* _Val)
	{
		bqj((YExcel.LargeString*)PlacementNew(32u, dvu(_Ptr)), env(_Val));
	}

	/// <summary>
	/// Default-builds a LargeString in the 32-byte slot. enw and eox copy from an existing value
	/// instead.
	/// </summary>
	internal static unsafe void enx(std.LargeStringAllocator* _Al, YExcel.LargeString* _Ptr)
	{
		bqj((YExcel.LargeString*)PlacementNew(32u, dvu(_Ptr)));
	}

	internal static unsafe char* enz(char* _Arg) => _Arg;

	internal static unsafe void eoa(std.WideCharAllocator* _Al, char* _Ptr, char* _Val)
	{
		*(ushort*)PlacementNew(2u, VoidifyChar(_Ptr)) = *(ushort*)enz(_Val);
	}

	internal static unsafe uint* eob(uint* _Arg) => _Arg;

	/// <summary>
	/// Stores the 32-bit value bit for bit in a 4-byte slot.
	/// </summary>
	internal static unsafe void eoc(std.UInt32Allocator* _Al, uint* _Ptr, uint* _Val)
	{
		*(int*)PlacementNew(4u, dwc(_Ptr)) = *(int*)eob(_Val);
	}

	internal static unsafe void eoe(std.UInt32BackoutGuard* _This, uint* _Val)
	{
		ConstructUInt((std.UInt32Allocator*)*(int*)((nint)_This + 8), UnfancyUInt32((uint*)*(int*)((nint)_This + 4)), ForwardUInt(_Val));
		*(int*)((nint)_This + 4) += 4;
	}

	internal static unsafe YExcel.Worksheet* eog(YExcel.Worksheet* _Arg) => _Arg;

	internal static unsafe void eoh(std.WorksheetAllocator* _Al, YExcel.Worksheet* _Ptr, YExcel.Worksheet* _Val)
	{
		bsx((YExcel.Worksheet*)PlacementNew(356u, duw(_Ptr)), eog(_Val));
	}

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* eoi(YExcel.Worksheet.CellTable.RowBlock.Row* _Arg) => _Arg;

	internal static unsafe void eoj(std.RowAllocator* _Al, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
	{
		bxj((YExcel.Worksheet.CellTable.RowBlock.Row*)PlacementNew(56u, dvb(_Ptr)), eoi(_Val));
	}

	internal static unsafe YExcel.Worksheet.ColInfo* eok(YExcel.Worksheet.ColInfo* _Arg) => _Arg;

	internal static unsafe void eol(std.ColInfoAllocator* _Al, YExcel.Worksheet.ColInfo* _Ptr, YExcel.Worksheet.ColInfo* _Val)
	{
		bts((YExcel.Worksheet.ColInfo*)PlacementNew(52u, dvd(_Ptr)), eok(_Val));
	}

	internal static unsafe YExcel.Workbook.BoundSheet* eom(YExcel.Workbook.BoundSheet* _Arg) => _Arg;

	internal static unsafe void eon(std.BoundSheetAllocator* _Al, YExcel.Workbook.BoundSheet* _Ptr, YExcel.Workbook.BoundSheet* _Val)
	{
		bsf((YExcel.Workbook.BoundSheet*)PlacementNew(60u, dvi(_Ptr)), eom(_Val));
	}

	internal static unsafe YExcel.Workbook.Format* eoo(YExcel.Workbook.Format* _Arg) => _Arg;

	internal static unsafe void eop(std.FormatAllocator* _Al, YExcel.Workbook.Format* _Ptr, YExcel.Workbook.Format* _Val)
	{
		brp((YExcel.Workbook.Format*)PlacementNew(76u, dvj(_Ptr)), eoo(_Val));
	}

	internal static unsafe YExcel.Workbook.Style* eoq(YExcel.Workbook.Style* _Arg) => _Arg;

	internal static unsafe void eor(std.StyleAllocator* _Al, YExcel.Workbook.Style* _Ptr, YExcel.Workbook.Style* _Val)
	{
		brz((YExcel.Workbook.Style*)PlacementNew(76u, dvl(_Ptr)), eoq(_Val));
	}

	internal static unsafe YExcel.Workbook.XF* eos(YExcel.Workbook.XF* _Arg) => _Arg;

	internal static unsafe void eot(std.XFAllocator* _Al, YExcel.Workbook.XF* _Ptr, YExcel.Workbook.XF* _Val)
	{
		brv((YExcel.Workbook.XF*)PlacementNew(64u, dvn(_Ptr)), eos(_Val));
	}

	internal static unsafe YExcel.Workbook.Font* eou(YExcel.Workbook.Font* _Arg) => _Arg;

	internal static unsafe void eov(std.FontAllocator* _Al, YExcel.Workbook.Font* _Ptr, YExcel.Workbook.Font* _Val)
	{
		brj((YExcel.Workbook.Font*)PlacementNew(68u, dvp(_Ptr)), eou(_Val));
	}

	internal static unsafe YExcel.LargeString* eow(YExcel.LargeString* _Arg) => _Arg;

	internal static unsafe void eox(std.LargeStringAllocator* _Al, YExcel.LargeString* _Ptr, YExcel.LargeString* _Val)
	{
		bqj((YExcel.LargeString*)PlacementNew(32u, dvu(_Ptr)), eow(_Val));
	}

	internal static unsafe void epa(std.CharBackoutGuard* _This, sbyte* _Val)
	{
		ConstructCharForBackout((std.CharAllocator*)*(int*)((nint)_This + 8), UnfancyChar((sbyte*)*(int*)((nint)_This + 4)), emw(_Val));
		*(int*)((nint)_This + 4) += 1;
	}

	internal static unsafe void epb(std.CellBackoutGuard* _This, YExcel.BasicExcelCell* _Val)
	{
		ConstructCell((std.CellAllocator*)*(int*)((nint)_This + 8), UnfancyCell((YExcel.BasicExcelCell*)*(int*)((nint)_This + 4)), ForwardCell(_Val));
		*(int*)((nint)_This + 4) += 56;
	}

	internal static unsafe std.CellVector* epc(std.CellVector* _Arg) => _Arg;

	internal static unsafe void epd(std.CellVectorBackoutGuard* _This, std.CellVector* _Val)
	{
		ConstructCellVector((std.CellVectorAllocator*)*(int*)((nint)_This + 8), UnfancyCellVector((std.CellVector*)*(int*)((nint)_This + 4)), ForwardCellVector(_Val));
		*(int*)((nint)_This + 4) += 12;
	}

	internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* epe(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Arg) => _Arg;

	internal static unsafe void epf(std.XfrkBackoutGuard* _This, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Val)
	{
		eqs(*(int*)((nint)_This + 8), enl(*(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)_This + 4)), ForwardXfrk(_Val));
		*(int*)((nint)_This + 4) += 8;
	}

	internal static unsafe char* epg(char* _Arg) => _Arg;

	internal static unsafe void eph(std.WideCharBackoutGuard* _This, char* _Val)
	{
		ConstructChar((std.WideCharAllocator*)*(int*)((nint)_This + 8), UnfancyWideChar((char*)*(int*)((nint)_This + 4)), ForwardChar(_Val));
		*(int*)((nint)_This + 4) += 2;
	}

	/// <summary>
	/// Assignment delegates the whole body to dls on the underlying container and returns _This for
	/// chaining.
	/// </summary>
	[SpecialName]
	internal static unsafe YExcel.Worksheet.CellTable* bsz(YExcel.Worksheet.CellTable* _This, YExcel.Worksheet.CellTable* _Right)
	{
		dls((std.RowBlockVector*)_This, (std.RowBlockVector*)_Right);
		return _This;
	}

	/// <summary>
	/// Assignment delegates to dlm on the underlying container.
	/// </summary>
	[SpecialName]
	internal static unsafe YExcel.Worksheet.MergedCells* bta(YExcel.Worksheet.MergedCells* _This, YExcel.Worksheet.MergedCells* _Right)
	{
		dlm((std.MergedCellVector*)_This, (std.MergedCellVector*)_Right);
		return _This;
	}

	/// <summary>
	/// A zero handle means nothing is held, so the release call only runs when a handle is present.
	/// </summary>
	internal static unsafe void epi(std.ColInfoVectorTidyGuard* _This)
	{
		if (*(int*)_This != 0)
		{
			cph(*(int*)_This);
		}
	}

	/// <summary>
	/// Releases only a non-zero handle.
	/// </summary>
	internal static unsafe void epj(std.RowBlockVectorTidyGuard* _This)
	{
		if (*(int*)_This != 0)
		{
			cop(*(int*)_This);
		}
	}

	/// <summary>
	/// Releases only a non-zero handle.
	/// </summary>
	internal static unsafe void epk(std.MergedCellVectorTidyGuard* _This)
	{
		if (*(int*)_This != 0)
		{
			coh(*(int*)_This);
		}
	}

	/// <summary>
	/// The allocator argument is ignored, and the object is returned unchanged.
	/// </summary>
	internal static unsafe std.CellAllocator* epl(std.CellAllocator* _This, std.CellAllocator* _Al)
	{
		std.CellAllocator* result = _This;
		return result;
	}

	/// <summary>
	/// Points first and last at the new block, so the list holds no elements afterwards. Any
	/// existing elements are neither moved nor released here.
	/// </summary>
	internal static unsafe void epm(std.MergedCellVector* _This, uint _Newcapacity)
	{
		YExcel.Worksheet.MergedCells.MergedCell* _Ptr;
		std.MergedCellVectorData* _Vec = (std.MergedCellVectorData*)_This;
		YExcel.Worksheet.MergedCells.MergedCell** _Memory;
		YExcel.Worksheet.MergedCells.MergedCell** last;
		YExcel.Worksheet.MergedCells.MergedCell** _First = (YExcel.Worksheet.MergedCells.MergedCell**)_Vec;
		last = (YExcel.Worksheet.MergedCells.MergedCell**)((nint)_Vec + 4);
		_Memory = (YExcel.Worksheet.MergedCells.MergedCell**)((nint)_Vec + 8);
		_Ptr = ctv(coe(_This), _Newcapacity);
		*_First = _Ptr;
		*last = _Ptr;
		*_Memory = (YExcel.Worksheet.MergedCells.MergedCell*)((nint)_Ptr + (int)_Newcapacity * 12);
	}

	internal static unsafe std.MergedCellAllocator* epn(std.MergedCellAllocator* _This, std.MergedCellAllocator* _Al) => _This;
}
