#pragma warning disable 108

internal partial class Module1 {
  /// <summary>
  /// Builds one byte at _Ptr with a 1-byte placement new. _0 is not read.
  /// </summary>
  internal static unsafe void dwh(std.CharAllocator* _0, sbyte* _Ptr, sbyte* _P0) {
   *(sbyte*)PlacementNew(1u, ehw(_Ptr)) = *emw(_P0);
  }

  /// <summary>
  /// The allocator pointer is stored at offset 0 before the one-byte construct that uses it.
  /// </summary>
  internal static unsafe std.CharTemporary* dwi(std.CharTemporary* _This, std.CharAllocator* _Al_, sbyte* _Alloc) {
   *(std.CharAllocator**)_This = _Al_;
   dwh(*(std.CharAllocator**)_This, dwj(GetCharTemporaryValue(_This)), emw(_Alloc));
   return _This;
  }

  internal static unsafe sbyte* dwj(sbyte* _Val) {
   sbyte* _Uarg;
   _Uarg = _Val;
   return (_Uarg);
  }

  internal static unsafe sbyte* dwk(sbyte* _Arg) {
   sbyte* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe void dwl(std.CharAllocator* _0, sbyte* _Ptr, sbyte* _P0) {
   *(sbyte*)PlacementNew(1u, ehw(_Ptr)) = *(sbyte*)emw(_P0);
  }

  internal static unsafe sbyte* dwm(sbyte* _First, sbyte* _Last, sbyte* _Dest) {
   sbyte* _Result;
   _Result = egv(_First, _Last, _Dest);
   return (_Result);
  }

  internal static unsafe std.CharAllocator* dwo(std.CharAllocator* _Arg) {
   std.CharAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe sbyte* dwq(sbyte** _It) {
   sbyte* _Result;
   _Result = *_It;
   return (_Result);
  }

  internal static unsafe std.CharAllocator* dwr(std.CharAllocator* _Arg) {
   std.CharAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe std.ip* dws(std.ip* _Arg) {
   std.ip* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe std._Zero_then_variadic_args_t* dwt(std._Zero_then_variadic_args_t* _Arg) {
   std._Zero_then_variadic_args_t* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe std.ir* dwu(std.ir* _Arg) {
   std.ir* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe void dwv(YExcel.Worksheet.ColInfo** _First, YExcel.Worksheet.ColInfo** _Last) {
  }

  /// <summary>
  /// Replaces the contents of a ColInfo vector with [_First, _Last). The vector holds three 4-byte
  /// pointers: first element at +0, end of elements at +4 and end of capacity at +8. Pointers are
  /// read and written as int, so this layout assumes 32-bit pointers.
  /// </summary>
  internal static unsafe void dww(std.ColInfoVector* _This, YExcel.Worksheet.ColInfo* _First, YExcel.Worksheet.ColInfo* _Last, std.forward_iterator_tag _0) {
   YExcel.Worksheet.ColInfo** _Mylast;
   YExcel.Worksheet.ColInfo** _Myfirst;
   std.ColInfoVectorData* _Vec;
   uint _Count;

   _Count = (uint)ConvertSize((uint)eia(_First, _Last));
   _Vec = (std.ColInfoVectorData*)_This;
   _Myfirst = (YExcel.Worksheet.ColInfo**)_Vec;
   _Mylast = (YExcel.Worksheet.ColInfo**)((nint)_Vec + 4);
   YExcel.Worksheet.ColInfo** _Mypair = (YExcel.Worksheet.ColInfo**)((nint)_Vec + 8);

   bnb((std._Container_base0*)_Vec);

   // Size and capacity are byte distances divided by the 52-byte ColInfo size. For example, a
   // 156-byte gap means 3 elements.
   uint _Oldsize = (uint)((*(int*)_Mylast - *(int*)_Myfirst) / 52);

   if (_Count > _Oldsize) {
    uint _Oldcapacity = (uint)((*(int*)_Mypair - *(int*)_Myfirst) / 52);

    // After efh grows the storage, no element in it is live, so _Oldsize drops to 0. Every source
    // item is then handled by the second call on raw memory rather than written over an existing
    // element.
    if (_Count > _Oldcapacity) {
     efh(_This, _Count);
     _Oldsize = 0;
    }

    // The first _Oldsize source items go over live elements starting at *_Myfirst. The rest, from
    // _Newfirst on, go to the current end, and _Mylast takes the end that call returns.
    YExcel.Worksheet.ColInfo* _Newfirst = (YExcel.Worksheet.ColInfo*)eib(_First, (int)_Oldsize);

    eic(_First, _Newfirst, *_Myfirst);
    *_Mylast = (YExcel.Worksheet.ColInfo*)eid(_This, _Newfirst, _Last, *_Mylast);
   } else {
    // When the new count fits in the current size, the split point is first + _Count * 52 bytes.
    // For example, 3 items give first + 156.
    YExcel.Worksheet.ColInfo* _Splitpoint = (YExcel.Worksheet.ColInfo*)(*(int*)_Myfirst + (int)(_Count * 52u));

    eic(_First, _Last, *_Myfirst);

    // DestroyColInfos receives the surplus range [split point, old end) while _Mylast still marks the old end.
    // The end pointer is moved back only afterwards.
    DestroyColInfos(_This, _Splitpoint, *_Mylast);
    *_Mylast = _Splitpoint;
   }
  }

  internal static unsafe std.BoundSheetAllocator* dwx(std.BoundSheetAllocator* _Arg) {
   std.BoundSheetAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe std.FormatAllocator* dwy(std.FormatAllocator* _Arg) {
   std.FormatAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe std.StyleAllocator* dwz(std.StyleAllocator* _Arg) {
   std.StyleAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe std.XFAllocator* dxa(std.XFAllocator* _Arg) {
   std.XFAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe std.FontAllocator* dxb(std.FontAllocator* _Arg) {
   std.FontAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe std.UInt16Allocator* dxc(std.UInt16Allocator* _Arg) {
   std.UInt16Allocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  /// <summary>
  /// Passes 0, so the LargeString is only torn down in place. Its memory is never freed here.
  /// </summary>
  internal static unsafe void dxd(std.LargeStringAllocator* _0, YExcel.LargeString* _Ptr) {
   eca(_Ptr, 0);
  }

  internal static unsafe std.LargeStringAllocator* dxe(std.LargeStringAllocator* _Arg) {
   std.LargeStringAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe void dxf(std.WideCharVector* _This, char* _First, char* _Last, std.forward_iterator_tag _0) {
   std.WideCharVectorData* _Vec;
   char** _Myfirst;
   uint _Count;

   _Count = (uint)ConvertSize((uint)eie(_First, _Last));
   _Vec = (std.WideCharVectorData*)_This;
   _Myfirst = (char**)_Vec;
   char** _Mylast = (char**)((nint)_Vec + 4);
   char** _Mypair = (char**)((nint)_Vec + 8);

   bnb((std._Container_base0*)_Vec);

   uint _Oldsize = (uint)((*(int*)_Mylast - *(int*)_Myfirst) / sizeof(char));
   // Growth happens only when the count exceeds capacity. After that, the whole source range is
   // always written from *_Myfirst, and _Mylast is set from the returned end, so the size becomes
   // exactly the count whether it grew or shrank. The element sizes are 2 bytes here, 4 bytes in
   // dxh and 1 byte in dxj.
   if (_Count > _Oldsize) {
    uint _Oldcapacity = (uint)((*(int*)_Mypair - *(int*)_Myfirst) / sizeof(char));
    if (_Count > _Oldcapacity) {
     efm(_This, _Count);
    }
   }
   *(int*)_Mylast = (int)RefancyWideChar(eht(_First, _Last, UnfancyWideChar(*_Myfirst)));
  }

  internal static unsafe void dxg(uint** _First, uint** _Last) {
  }

  internal static unsafe void dxh(std.UInt32Vector* _This, uint* _First, uint* _Last, std.forward_iterator_tag _0) {
   std.UInt32VectorData* _Vec;
   uint** _Myfirst;
   uint _Count;

   _Count = (uint)ConvertSize((uint)eih(_First, _Last));
   _Vec = (std.UInt32VectorData*)_This;
   _Myfirst = (uint**)_Vec;
   uint** _Mylast = (uint**)((nint)_Vec + 4);
   uint** _Mypair = (uint**)((nint)_Vec + 8);

   bnb((std._Container_base0*)_Vec);

   uint _Oldsize = (uint)((*(int*)_Mylast - *(int*)_Myfirst) / sizeof(uint));
   if (_Count > _Oldsize) {
    uint _Oldcapacity = (uint)((*(int*)_Mypair - *(int*)_Myfirst) / sizeof(uint));
    if (_Count > _Oldcapacity) {
     efn(_This, _Count);
    }
   }
   *(int*)_Mylast = (int)UnfancyUInt32(eii(_First, _Last, UnfancyUInt32(*_Myfirst)));
  }

  internal static unsafe std.UInt32Allocator* dxi(std.UInt32Allocator* _Arg) {
   std.UInt32Allocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe void dxj(std.CharVector* _This, sbyte* _First, sbyte* _Last, std.forward_iterator_tag _0) {
   std.CharVectorData* _Vec;
   sbyte** _Myfirst;
   uint _Count;

   _Count = (uint)ConvertSize((uint)ein(_First, _Last));
   _Vec = (std.CharVectorData*)_This;
   _Myfirst = (sbyte**)_Vec;
   sbyte** _Mylast = (sbyte**)((nint)_Vec + 4);
   sbyte** _Mypair = (sbyte**)((nint)_Vec + 8);

   bnb((std._Container_base0*)_Vec);

   uint _Oldsize = (uint)((*(int*)_Mylast - *(int*)_Myfirst) / sizeof(sbyte));
   if (_Count > _Oldsize) {
    uint _Oldcapacity = (uint)((*(int*)_Mypair - *(int*)_Myfirst) / sizeof(sbyte));
    if (_Count > _Oldcapacity) {
     efs(_This, _Count);
    }
   }
   *(int*)_Mylast = (int)RefancyChar(egv(_First, _Last, UnfancyChar(*_Myfirst)));
  }

  internal static unsafe char** dxk(char** _Val) {
   char** _Uarg;
   _Uarg = _Val;
   return (_Uarg);
  }

  internal static unsafe void* dxl(char** _It) {
   void* _Result;
   _Result = _It;
   return (_Result );
  }

  internal static unsafe char** dxm(char** _Arg) {
   char** _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe sbyte** dxn(sbyte** _Val) {
   sbyte** _Uarg;
   _Uarg = _Val;
   return (_Uarg);
  }

  internal static unsafe void* dxo(sbyte** _It) {
   void* _Result;
   _Result = _It;
   return (_Result );
  }

  internal static unsafe sbyte** dxp(sbyte** _Arg) {
   sbyte** _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe sbyte** dxq(sbyte** _Arg) {
   sbyte** _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe YExcel.BasicExcelCell* dxr(YExcel.BasicExcelCell* _Ptr) {
   YExcel.BasicExcelCell* _Uarg;
   _Uarg = _Ptr;
   return (_Uarg);
  }

  internal static unsafe void dxs(std.CellAllocator* _0, YExcel.BasicExcelCell* _Ptr) {
   ecb(_Ptr, 0);
  }

  /// <summary>
  /// Builds one 4-byte pointer slot at _Obj and copies the value read through _P0.
  /// </summary>
  internal static unsafe void dxt(std.hu** _Obj, std.hu** _P0) {
   *(int*)PlacementNew(4u, eiq(emp(_Obj))) = *(int*)emp(_P0);
  }

  internal static unsafe void dxu(std.hw** _Obj, std.hw** _P0) {
   *(int*)PlacementNew(4u, eis(emt(_Obj))) = *(int*)emt(_P0);
  }

  internal static unsafe std.CellVector* dxv(std.CellVector* _Ptr) {
   std.CellVector* _Uarg;
   _Uarg = _Ptr;
   return (_Uarg);
  }

  internal static unsafe void dxw(std.CellVectorAllocator* _0, std.CellVector* _Ptr) {
   ecc(_Ptr, 0);
  }

  /// <summary>
  /// Returns a block aligned to 32 bytes. The address that bmz gave back is stored in the 4 bytes
  /// just before the returned pointer, so whatever frees this block must read it from there rather
  /// than pass the aligned pointer on.
  /// </summary>
  internal static unsafe void* dxx(uint _Bytes) {
   uint _Block;
   uint _Ptr;
   void* _Result;

   // When _Bytes is within 35 of the uint maximum, the addition wraps and the sum is no larger
   // than _Bytes. For example, 0xFFFFFFF0 + 35 wraps to 0x13. bmy is reached before any allocation
   // is tried.
   if (_Bytes+35 <= _Bytes) {
    bmy();
   }
   // The 35 extra bytes are 31 bytes of slack for rounding up to a 32-byte boundary plus 4 bytes
   // for the stored block address.
   _Block = bmz(_Bytes + 35);
   // A zero block is never aligned or written through; it goes to
   // _invalid_parameter_noinfo_noreturn instead.
   if (_Block != 0) {
   } else {
    _invalid_parameter_noinfo_noreturn();
   }
   // Rounding (_Block + 35) down to a multiple of 32 always leaves at least 4 bytes between _Block
   // and _Ptr. For example, block 0x1000 gives 0x1023 & ~31 = 0x1020, and the address is written
   // at 0x101C.
   _Ptr = _Block + 35 & ~(uint)31;
   *(int*)((nint)_Ptr - sizeof(uint)) = (int)_Block;
   _Result = (void*)_Ptr;
   return (_Result );
  }

  internal static unsafe void dxy(std.RowBlockAllocator* _0, YExcel.Worksheet.CellTable.RowBlock* _Ptr) {
   ecd(_Ptr, 0);
  }

  internal static unsafe void dxz(std.RefCountItemAllocator* _0, RefCount.Item* _Ptr) {
   ece(_Ptr, 0);
  }

  internal static unsafe char** dyg(char** _Arg) {
   char** _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  /// <summary>
  /// Builds one element at the current end (offset +4) using the allocator pointer at +8, then
  /// advances the end by 4 bytes. There is no capacity check here, so the caller must already have
  /// spare room. The end moves only after the element is built.
  /// </summary>
  internal static unsafe void dyh(std.RefCountEntryBackoutGuard* _This, RefCount.Entry* _Val) {
   ConstructRefCountEntry((std.RefCountEntryAllocator*)*(int*)((nint)_This + 8), UnfancyRefCountEntry((RefCount.Entry*)*(int*)((nint)_This + 4)), ForwardRefCountEntry(_Val));
   *(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 4;
  }

  internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* dyi(YExcel.Worksheet.MergedCells.MergedCell* _Arg) {
   YExcel.Worksheet.MergedCells.MergedCell* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  /// <summary>
  /// The same append pattern for 12-byte MergedCell records.
  /// </summary>
  internal static unsafe void dyj(std.MergedCellBackoutGuard* _This, YExcel.Worksheet.MergedCells.MergedCell* _Val) {
   ConstructMergedCell((std.MergedCellAllocator*)*(int*)((nint)_This + 8), UnfancyMergedCell((YExcel.Worksheet.MergedCells.MergedCell*)*(int*)((nint)_This + 4)), ForwardMergedCell(_Val));
   *(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 12;
  }

  /// <summary>
  /// The same append pattern for 80-byte RowBlock records. The step must match the 80 used when a
  /// RowBlock is released.
  /// </summary>
  internal static unsafe void dyk(std.RowBlockBackoutGuard* _This, YExcel.Worksheet.CellTable.RowBlock* _Val) {
   ConstructRowBlock((std.RowBlockAllocator*)*(int*)((nint)_This + 8), UnfancyRowBlock((YExcel.Worksheet.CellTable.RowBlock*)*(int*)((nint)_This + 4)), ForwardRowBlock(_Val));
   *(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 80;
  }

  /// <summary>
  /// The same append pattern for 4-byte entries.
  /// </summary>
  internal static unsafe void dyl(std.RefCountItemBackoutGuard* _This, RefCount.Item* _Val) {
   ConstructRefCountItem((std.RefCountItemAllocator*)*(int*)((nint)_This + 8), UnfancyRefCountItem((RefCount.Item*)*(int*)((nint)_This + 4)), ForwardRefCountItem(_Val));
   *(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 4;
  }

  internal static unsafe void dym(std.hw** _Obj) {
   // do nothing
  }

  internal static unsafe void dyn(std.CharVectorHolderAllocator* _0, std.CharVectorHolder* _Ptr) {
   ecf(_Ptr, 0);
  }

  /// <summary>
  /// Exchanges a pointer: the new value is stored and the old one is returned. Only 4 bytes are
  /// copied. The functions of the same shape below work the same way.
  /// </summary>
  internal static unsafe std.hw* dyo(std.hw** _Val, void** _New_val) {
   std.hw* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   std.hw* _Result = _Ptr;
   return (_Result);
  }

  internal static unsafe void dyp(std.hu** _Obj) {
   // do nothing
  }

  internal static unsafe void dyq(std.WideCharVectorHolderAllocator* _0, std.WideCharVectorHolder* _Ptr) {
   ecg(_Ptr, 0);
  }

  internal static unsafe std.hu* dyr(std.hu** _Val, void** _New_val) {
   std.hu* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   std.hu* _Result = _Ptr;
   return (_Result);
  }

  internal static unsafe std._Facet_base* dys(std._Facet_base** _Val, void** _New_val) {
   std._Facet_base* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   std._Facet_base* _Result = _Ptr;
   return (_Result);
  }

  internal static unsafe std.hv* dyu(std.hv* _Val) {
   std.hv* _Uarg;
   _Uarg = _Val;
   return (_Uarg);
  }

  /// <summary>
  /// 134217727 is the largest count whose size in 32-byte units fits in a uint: 134217727 * 32 =
  /// 4294967264. Larger counts reach bmy.
  /// </summary>
  internal static uint dyv(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 134217727;
   if (_Count > 134217727) {
    bmy();
   }
   _Sx = _Count * 32;
   return (_Sx);
  }

  internal static unsafe std.hx* dyw(std.hx* _Val) {
   std.hx* _Uarg;
   _Uarg = _Val;
   return (_Uarg);
  }

  internal static unsafe YExcel.Worksheet* dza(YExcel.Worksheet** _It) {
   YExcel.Worksheet* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// 12064514 * 356 = 4294966984, the last multiple of 356 that fits in a uint. One more element
  /// would give 4294967340.
  /// </summary>
  internal static uint dzc(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 12064514;
   if (_Count > 12064514) {
    bmy();
   }
   _Sx = _Count * 356;
   return (_Sx);
  }

  internal static unsafe std.MergedCellVector* dzd(std.MergedCellVector* _Val) {
   std.MergedCellVector* _Uarg;
   _Uarg = _Val;
   return (_Uarg);
  }

  internal static unsafe std.MergedCellAllocator* dze(std.MergedCellAllocator* _Arg) {
   std.MergedCellAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* dzf(YExcel.Worksheet.MergedCells.MergedCell** _Val, void** _New_val) {
   YExcel.Worksheet.MergedCells.MergedCell* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   YExcel.Worksheet.MergedCells.MergedCell* _Result = _Ptr;
   return (_Result);
  }

  /// <summary>
  /// Builds the vector body from three pointers (first, last, end of capacity) read through ejh, in
  /// that order.
  /// </summary>
  internal static unsafe std.MergedCellVectorPair* dzg(std.MergedCellVectorPair* _This, std._One_then_variadic_args_t _0, std.MergedCellAllocator* __first_val1, YExcel.Worksheet.MergedCells.MergedCell** __first_val, YExcel.Worksheet.MergedCells.MergedCell** _0_0_, YExcel.Worksheet.MergedCells.MergedCell** _P0) {
   ejg(__first_val1);
   dlj((std.MergedCellVectorData*)_This, *(int*)ejh(__first_val), *(int*)ejh(_0_0_), *(int*)ejh(_P0));
   return _This;
  }

  internal static unsafe std.RowBlockVector* dzj(std.RowBlockVector* _Val) {
   std.RowBlockVector* _Uarg;
   _Uarg = _Val;
   return (_Uarg);
  }

  internal static unsafe std.RowBlockAllocator* dzk(std.RowBlockAllocator* _Arg) {
   std.RowBlockAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe YExcel.Worksheet.CellTable.RowBlock* dzl(YExcel.Worksheet.CellTable.RowBlock** _Val, void** _New_val) {
   YExcel.Worksheet.CellTable.RowBlock* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   YExcel.Worksheet.CellTable.RowBlock* _Result = _Ptr;
   return (_Result);
  }

  internal static unsafe std.RowBlockVectorPair* dzm(std.RowBlockVectorPair* _This, std._One_then_variadic_args_t _0, std.RowBlockAllocator* __first_val1, YExcel.Worksheet.CellTable.RowBlock** __first_val, YExcel.Worksheet.CellTable.RowBlock** _0_0_, YExcel.Worksheet.CellTable.RowBlock** _P0) {
   ejl(__first_val1);
   dlo((std.RowBlockVectorData*)_This, *(int*)ejm(__first_val), *(int*)ejm(_0_0_), *(int*)ejm(_P0));
   return _This;
  }

  internal static unsafe std.RefCountItemVectorPair* dzo(std.RefCountItemVectorPair* _This, std._One_then_variadic_args_t _0, std.RefCountItemAllocator* __first_val1) {
   ejo(__first_val1);
   dlu((std.RefCountItemVectorData*)_This);
   return _This;
  }

  internal static unsafe RefCount.Item* dzp(std.RefCountItemVector* _This, RefCount.Item* _First, RefCount.Item* _Last, RefCount.Item* _Dest) {
   RefCount.Item* _Result;
   _Result = diq(_First, _Last, _Dest, cot(_This));
   return (_Result);
  }

  internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* dzr(YExcel.Worksheet.CellTable.RowBlock.Row** _It) {
   YExcel.Worksheet.CellTable.RowBlock.Row* _Result;
   _Result = *_It;
   return (_Result);
  }

  internal static unsafe std.RowVectorPair* dzs(std.RowVectorPair* _This, std._One_then_variadic_args_t _0, std.RowAllocator* __first_val1) {
   ejr(__first_val1);
   dly((std.RowVectorData*)_This);
   return _This;
  }

  internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* dzt(std.RowVector* _This, YExcel.Worksheet.CellTable.RowBlock.Row* _First, YExcel.Worksheet.CellTable.RowBlock.Row* _Last, YExcel.Worksheet.CellTable.RowBlock.Row* _Dest) {
   YExcel.Worksheet.CellTable.RowBlock.Row* _Result;
   _Result = ebr(_First, _Last, _Dest, cpa(_This));
   return (_Result);
  }

  /// <summary>
  /// The limit times the 56-byte size is 4294967264, still within a uint.
  /// </summary>
  internal static uint dzu(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 76695844;
   if (_Count > 76695844) {
    bmy();
   }
   _Sx = _Count * 56;
   return (_Sx);
  }

  internal static unsafe YExcel.Worksheet.ColInfo* dzx(YExcel.Worksheet.ColInfo** _It) {
   YExcel.Worksheet.ColInfo* _Result;
   _Result = *_It;
   return (_Result);
  }

  internal static unsafe std.ColInfoVector* dzy(std.ColInfoVector* _Val) {
   std.ColInfoVector* _Uarg;
   _Uarg = _Val;
   return (_Uarg);
  }

  internal static unsafe std.ColInfoAllocator* dzz(std.ColInfoAllocator* _Arg) {
   std.ColInfoAllocator* _Uarg;
   _Uarg = _Arg;
   return (_Uarg);
  }

  internal static unsafe YExcel.Worksheet.ColInfo* eaa(YExcel.Worksheet.ColInfo** _Val, void** _New_val) {
   YExcel.Worksheet.ColInfo* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   YExcel.Worksheet.ColInfo* _Result = _Ptr;
   return (_Result);
  }

  internal static unsafe std.ColInfoVectorPair* eab(std.ColInfoVectorPair* _This, std._One_then_variadic_args_t _0, std.ColInfoAllocator* __first_val1, YExcel.Worksheet.ColInfo** __first_val, YExcel.Worksheet.ColInfo** _0_0_, YExcel.Worksheet.ColInfo** _P0) {
   ejv(__first_val1);
   dml((std.ColInfoVectorData*)_This, *(int*)ejw(__first_val), *(int*)ejw(_0_0_), *(int*)ejw(_P0));
   return _This;
  }

  /// <summary>
  /// The limit times 52 is 4294967248, the largest count of 52-byte ColInfo records that a 32-bit
  /// byte size can hold.
  /// </summary>
  internal static uint eac(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 82595524;
   if (_Count > 82595524) {
    bmy();
   }
   _Sx = _Count * 52;
   return (_Sx);
  }

  internal static unsafe YExcel.Workbook.BoundSheet* eae(YExcel.Workbook.BoundSheet** _It) {
   YExcel.Workbook.BoundSheet* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// The limit times 60 is 4294967280.
  /// </summary>
  internal static uint eag(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 71582788;
   if (_Count > 71582788) {
    bmy();
   }
   _Sx = _Count * 60;
   return (_Sx);
  }

  internal static unsafe YExcel.Workbook.Format* eai(YExcel.Workbook.Format** _It) {
   YExcel.Workbook.Format* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// The limit times 76 is 4294967252.
  /// </summary>
  internal static uint eaj(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 56512727;
   if (_Count > 56512727) {
    bmy();
   }
   _Sx = _Count * 76;
   return (_Sx);
  }

  internal static unsafe YExcel.Workbook.Style* eal(YExcel.Workbook.Style** _It) {
   YExcel.Workbook.Style* _Result;
   _Result = *_It;
   return (_Result);
  }

  internal static unsafe YExcel.Workbook.XF* eao(YExcel.Workbook.XF** _It) {
   YExcel.Workbook.XF* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// 67108863 * 64 = 4294967232.
  /// </summary>
  internal static uint eaq(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 67108863;
   if (_Count > 67108863) {
    bmy();
   }
   _Sx = _Count * 64;
   return (_Sx);
  }

  internal static unsafe YExcel.Workbook.Font* eas(YExcel.Workbook.Font** _It) {
   YExcel.Workbook.Font* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// The limit times 68 is 4294967244.
  /// </summary>
  internal static uint eau(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 63161283;
   if (_Count > 63161283) {
    bmy();
   }
   _Sx = _Count * 68;
   return (_Sx);
  }

  internal static unsafe ushort* eaw(ushort** _It) {
   ushort* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// Value-initializes _Count ushort slots starting at _First and returns the address just past
  /// them. For example, a count of 5 returns _First + 10 bytes. ebd, ebh and ebm do the same for
  /// 2-, 4- and 1-byte elements.
  /// </summary>
  internal static unsafe ushort* eax(ushort* _First, uint _Count, std.UInt16Allocator* _Al) {
   ushort* _Result;
   ushort* _Dest;

   _Dest = UnfancyUInt16(_First);
   ekj(_Dest, (ushort*)((nint)_Dest + (int)_Count * sizeof(ushort)));
   _Result = (ushort*)((nint)_First + (int)_Count * sizeof(ushort));
   return (_Result);
  }

  internal static unsafe std.UInt16VectorPair* eay(std.UInt16VectorPair* _This, std._One_then_variadic_args_t _0, std.UInt16Allocator* __first_val1) {
   ekl(__first_val1);
   dos((std.UInt16VectorData*)_This);
   return _This;
  }

  internal static unsafe ushort* eaz(std.UInt16Vector* _This, ushort* _First, ushort* _Last, ushort* _Dest) {
   ushort* _Result;
   _Result = ekm(_First, _Last, _Dest, cqd(_This));
   return (_Result);
  }

  internal static unsafe YExcel.LargeString* ebb(YExcel.LargeString** _It) {
   YExcel.LargeString* _Result;
   _Result = *_It;
   return (_Result);
  }

  internal static unsafe char* ebd(char* _First, uint _Count, std.WideCharAllocator* _Al) {
   char* _Result;
   char* _Dest;

   _Dest = UnfancyWideChar(_First);
   ekq(_Dest, (char*)((nint)_Dest + (int)_Count * sizeof(char)));
   _Result = (char*)((nint)_First + (int)_Count * sizeof(char));
   return (_Result);
  }

  internal static unsafe uint* ebg(uint** _It) {
   uint* _Result;
   _Result = *_It;
   return (_Result);
  }

  internal static unsafe uint* ebh(uint* _First, uint _Count, std.UInt32Allocator* _Al) {
   uint* _Result;
   uint* _Dest;

   _Dest = UnfancyUInt32(_First);
   ekx(_Dest, (uint*)((nint)_Dest + (int)_Count * sizeof(uint)));
   _Result = (uint*)((nint)_First + (int)_Count * sizeof(uint));
   return (_Result);
  }

  internal static unsafe uint* ebi(uint** _Val, void** _New_val) {
   uint* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   uint* _Result = _Ptr;
   return (_Result);
  }

  internal static unsafe std.UInt32VectorPair* ebj(std.UInt32VectorPair* _This, std._One_then_variadic_args_t _0, std.UInt32Allocator* __first_val1, uint** __first_val, uint** _0_0_, uint** _P0) {
   ekz(__first_val1);
   dpq((std.UInt32VectorData*)_This, *(int*)ela(__first_val), *(int*)ela(_0_0_), *(int*)ela(_P0));
   return _This;
  }

  /// <summary>
  /// The same body built with no pointers passed to dpq.
  /// </summary>
  internal static unsafe std.UInt32VectorPair* ebk(std.UInt32VectorPair* _This, std._One_then_variadic_args_t _0, std.UInt32Allocator* __first_val1) {
   ekz(__first_val1);
   dpq((std.UInt32VectorData*)_This);
   return _This;
  }

  internal static unsafe uint* ebl(std.UInt32Vector* _This, uint* _First, uint* _Last, uint* _Dest) {
   uint* _Result;
   _Result = elb(_First, _Last, _Dest, UInt32AllocatorFromVector(_This));
   return (_Result);
  }

  internal static unsafe sbyte* ebm(sbyte* _First, uint _Count, std.CharAllocator* _Al) {
   sbyte* _Result;
   sbyte* _Dest;

   _Dest = UnfancyChar(_First);
   elc(_Dest, (sbyte*)((nint)_Dest + (int)_Count * sizeof(sbyte)));
   _Result = (sbyte*)((nint)_First + (int)_Count * sizeof(sbyte));
   return (_Result);
  }

  /// <summary>
  /// Writes _Count copies of *_Val from _First and returns _First + _Count. A count of 0 writes
  /// nothing and returns _First.
  /// </summary>
  internal static unsafe sbyte* ebn(sbyte* _First, uint _Count, sbyte* _Val, std.CharAllocator* _Al) {
   AssignChar(UnfancyChar(_First), _Count, *_Val);
   sbyte* _Result = (sbyte*)((nint)_First + (int)_Count * sizeof(sbyte));
   return (_Result);
  }

  internal static unsafe void ebp(std.MergedCellAllocator* _Left, std.MergedCellAllocator* _Right) {
   dze(_Right);
  }

  internal static unsafe void ebq(std.RowBlockAllocator* _Left, std.RowBlockAllocator* _Right) {
   dzk(_Right);
  }

  internal static unsafe void ebt(std.ColInfoAllocator* _Left, std.ColInfoAllocator* _Right) {
   dzz(_Right);
  }

  /// <summary>
  /// Always runs bqk on the object. Bit 0 of _1 decides whether its 32 bytes are also freed. With
  /// the flag at 0, the storage stays with its owner. The sizes passed to delete in the functions
  /// below (56, 12, 80, 4, 16, 16) match each record type.
  /// </summary>
  internal static unsafe void* eca(YExcel.LargeString* _0, uint _1) {
   void* _Result;

   bqk(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 32);
   }
   _Result = _0;
   return (_Result);
  }

  internal static unsafe void* ecb(YExcel.BasicExcelCell* _0, uint _1) {
   void* _Result;

   ech(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 56);
   }
   _Result = _0;
   return (_Result);
  }

  internal static unsafe void* ecc(std.CellVector* _0, uint _1) {
   void* _Result;

   cce(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 12);
   }
   _Result = _0;
   return (_Result);
  }

  internal static unsafe void* ecd(YExcel.Worksheet.CellTable.RowBlock* _0, uint _1) {
   void* _Result;

   byl(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 80);
   }
   _Result = _0;
   return (_Result);
  }

  internal static unsafe void* ece(RefCount.Item* _0, uint _1) {
   void* _Result;

   cdj(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 4);
   }
   _Result = _0;
   return (_Result);
  }

  internal static unsafe void* ecf(std.CharVectorHolder* _0, uint _1) {
   void* _Result;

   eci(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 16);
   }
   _Result = _0;
   return (_Result);
  }

  internal static unsafe void* ecg(std.WideCharVectorHolder* _0, uint _1) {
   void* _Result;

   ecj(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 16);
   }
   _Result = _0;
   return (_Result);
  }

  internal static unsafe void eci(std.CharVectorHolder* _This) {
   clc((std.CharVector*)_This);
  }

  internal static unsafe void ecj(std.WideCharVectorHolder* _This) {
   ckd((std.WideCharVector*)_This);
  }

  /// <summary>
  /// Copies the end into the begin field and returns the end. After this, ecl sees an empty range
  /// and touches none of the elements built so far.
  /// </summary>
  internal static unsafe uint* eck(std.UInt32BackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   uint* _Result = *(uint**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Hands [begin, end) and the allocator to DestroyUInt32Range. If eck was not called first, every element
  /// between them is included.
  /// </summary>
  internal static unsafe void ecl(std.UInt32BackoutGuard* _This) {
   DestroyUInt32Range((uint*)*(int*)_This, (uint*)*(int*)((nint)_This + 4), (std.UInt32Allocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Sets up a guard over elements to be built from _Dest onward. Begin and end both start at
  /// _Dest, so the range is empty, and the allocator sits at +8.
  /// </summary>
  internal static unsafe std.UInt32BackoutGuard* ecm(std.UInt32BackoutGuard* _This, uint* _Dest, std.UInt32Allocator* _Al_) {
   *(uint**)_This = _Dest;
   *(uint**)((nint)_This + 4) = _Dest;
   *(std.UInt32Allocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe YExcel.LargeString* ecn(std.LargeStringBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.LargeString* _Result = *(YExcel.LargeString**)((nint)_This + 4);
   return (_Result);
  }

  internal static unsafe void eco(std.LargeStringBackoutGuard* _This) {
   DestroyLargeStringRange((YExcel.LargeString*)*(int*)_This, (YExcel.LargeString*)*(int*)((nint)_This + 4), (std.LargeStringAllocator*)*(int*)((nint)_This + 8));
  }

  internal static unsafe std.LargeStringBackoutGuard* ecp(std.LargeStringBackoutGuard* _This, YExcel.LargeString* _Dest, std.LargeStringAllocator* _Al_) {
   *(YExcel.LargeString**)_This = _Dest;
   *(YExcel.LargeString**)((nint)_This + 4) = _Dest;
   *(std.LargeStringAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe ushort* ecq(std.UInt16BackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   ushort* _Result = *(ushort**)((nint)_This + 4);
   return (_Result);
  }

  internal static unsafe void ecr(std.UInt16BackoutGuard* _This) {
   DestroyUInt16Range((ushort*)*(int*)_This, (ushort*)*(int*)((nint)_This + 4), (std.UInt16Allocator*)*(int*)((nint)_This + 8));
  }

  internal static unsafe std.UInt16BackoutGuard* ecs(std.UInt16BackoutGuard* _This, ushort* _Dest, std.UInt16Allocator* _Al_) {
   *(ushort**)_This = _Dest;
   *(ushort**)((nint)_This + 4) = _Dest;
   *(std.UInt16Allocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe YExcel.Workbook.Font* ect(std.FontBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.Font* _Result = *(YExcel.Workbook.Font**)((nint)_This + 4);
   return (_Result);
  }

  internal static unsafe void ecu(std.FontBackoutGuard* _This) {
   DestroyFontRange((YExcel.Workbook.Font*)*(int*)_This, (YExcel.Workbook.Font*)*(int*)((nint)_This + 4), (std.FontAllocator*)*(int*)((nint)_This + 8));
  }

  internal static unsafe std.FontBackoutGuard* ecv(std.FontBackoutGuard* _This, YExcel.Workbook.Font* _Dest, std.FontAllocator* _Al_) {
   *(YExcel.Workbook.Font**)_This = _Dest;
   *(YExcel.Workbook.Font**)((nint)_This + 4) = _Dest;
   *(std.FontAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe YExcel.Workbook.XF* ecw(std.XFBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.XF* _Result = *(YExcel.Workbook.XF**)((nint)_This + 4);
   return (_Result);
  }

  internal static unsafe void ecx(std.XFBackoutGuard* _This) {
   DestroyXFRange((YExcel.Workbook.XF*)*(int*)_This, (YExcel.Workbook.XF*)*(int*)((nint)_This + 4), (std.XFAllocator*)*(int*)((nint)_This + 8));
  }

  internal static unsafe std.XFBackoutGuard* ecy(std.XFBackoutGuard* _This, YExcel.Workbook.XF* _Dest, std.XFAllocator* _Al_) {
   *(YExcel.Workbook.XF**)_This = _Dest;
   *(YExcel.Workbook.XF**)((nint)_This + 4) = _Dest;
   *(std.XFAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe YExcel.Workbook.Style* ecz(std.StyleBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.Style* _Result = *(YExcel.Workbook.Style**)((nint)_This + 4);
   return (_Result);
  }

  internal static unsafe void eda(std.StyleBackoutGuard* _This) {
   DestroyStyleRange((YExcel.Workbook.Style*)*(int*)_This, (YExcel.Workbook.Style*)*(int*)((nint)_This + 4), (std.StyleAllocator*)*(int*)((nint)_This + 8));
  }

  internal static unsafe std.StyleBackoutGuard* edb(std.StyleBackoutGuard* _This, YExcel.Workbook.Style* _Dest, std.StyleAllocator* _Al_) {
   *(YExcel.Workbook.Style**)_This = _Dest;
   *(YExcel.Workbook.Style**)((nint)_This + 4) = _Dest;
   *(std.StyleAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe YExcel.Workbook.Format* edc(std.FormatBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.Format* _Result = *(YExcel.Workbook.Format**)((nint)_This + 4);
   return (_Result);
  }

  internal static unsafe void edd(std.FormatBackoutGuard* _This) {
   DestroyFormatRange((YExcel.Workbook.Format*)*(int*)_This, (YExcel.Workbook.Format*)*(int*)((nint)_This + 4), (std.FormatAllocator*)*(int*)((nint)_This + 8));
  }

  internal static unsafe std.FormatBackoutGuard* ede(std.FormatBackoutGuard* _This, YExcel.Workbook.Format* _Dest, std.FormatAllocator* _Al_) {
   *(YExcel.Workbook.Format**)_This = _Dest;
   *(YExcel.Workbook.Format**)((nint)_This + 4) = _Dest;
   *(std.FormatAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe YExcel.Workbook.BoundSheet* edf(std.BoundSheetBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.BoundSheet* _Result = *(YExcel.Workbook.BoundSheet**)((nint)_This + 4);
   return (_Result);
  }

  internal static unsafe void edg(std.BoundSheetBackoutGuard* _This) {
   DestroyBoundSheetRange((YExcel.Workbook.BoundSheet*)*(int*)_This, (YExcel.Workbook.BoundSheet*)*(int*)((nint)_This + 4), (std.BoundSheetAllocator*)*(int*)((nint)_This + 8));
  }

  internal static unsafe std.BoundSheetBackoutGuard* edh(std.BoundSheetBackoutGuard* _This, YExcel.Workbook.BoundSheet* _Dest, std.BoundSheetAllocator* _Al_) {
   *(YExcel.Workbook.BoundSheet**)_This = _Dest;
   *(YExcel.Workbook.BoundSheet**)((nint)_This + 4) = _Dest;
   *(std.BoundSheetAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe YExcel.Worksheet.ColInfo* edi(std.ColInfoBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Worksheet.ColInfo* _Result = *(YExcel.Worksheet.ColInfo**)((nint)_This + 4);
   return (_Result);
  }

  internal static unsafe void edj(std.ColInfoBackoutGuard* _This) {
   DestroyColInfoRange((YExcel.Worksheet.ColInfo*)*(int*)_This, (YExcel.Worksheet.ColInfo*)*(int*)((nint)_This + 4), (std.ColInfoAllocator*)*(int*)((nint)_This + 8));
  }

  internal static unsafe std.ColInfoBackoutGuard* edk(std.ColInfoBackoutGuard* _This, YExcel.Worksheet.ColInfo* _Dest, std.ColInfoAllocator* _Al_) {
   *(YExcel.Worksheet.ColInfo**)_This = _Dest;
   *(YExcel.Worksheet.ColInfo**)((nint)_This + 4) = _Dest;
   *(std.ColInfoAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* edl(std.XfrkBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Result = *(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)_This + 4);
   return (_Result);
  }

  internal static unsafe void edm(std.XfrkBackoutGuard* _This) {
   DestroyXfrkRange((YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)*(int*)_This, (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)*(int*)((nint)_This + 4), (std.XfrkAllocator*)*(int*)((nint)_This + 8));
  }

  internal static unsafe std.XfrkBackoutGuard* edn(std.XfrkBackoutGuard* _This, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Dest, std.XfrkAllocator* _Al_) {
   *(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)_This = _Dest;
   *(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)_This + 4) = _Dest;
   *(std.XfrkAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* edo(std.RowBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Worksheet.CellTable.RowBlock.Row* _Result = *(YExcel.Worksheet.CellTable.RowBlock.Row**)((nint)_This + 4);
   return (_Result);
  }
 }
