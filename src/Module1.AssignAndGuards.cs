/*
 * Supplies the low-level pieces behind the spreadsheet model's dynamic arrays: assigning a source
 * range into ColInfo, wide-char, uint and char vectors, checking element counts before a byte size
 * is computed, allocating 32-byte-aligned blocks, building and destroying single elements in
 * place, and the backout guards used while a range is being built. A vector body is read as three
 * 32-bit pointers at offsets 0, 4 and 8: first element, end of live elements, end of capacity. A
 * guard is read as begin, end and allocator at those same offsets. Init sets a guard to an empty
 * range, the Append and EmplaceBack functions move its end forward one element size after each
 * element is built, and Release collapses the range so that Dispose then destroys nothing. The
 * Delete functions always run the destructor and free the storage only when bit 0 of their flag is
 * set, and the Destroy wrappers pass 0.
 */
#pragma warning disable 108

internal partial class Module1 {
  /// <summary>
  /// Builds one byte in place at _Ptr. PlacementNew is given a size of 1 and the address, and the
  /// byte read through ForwardNarrowChar from _P0 is stored there. ConstructCharForBackout below
  /// follows the same steps.
  /// </summary>
  internal static unsafe void ConstructCharCopy(std.CharAllocator* _0, sbyte* _Ptr, sbyte* _P0) {
   *(sbyte*)PlacementNew(1u, VoidifySByte(_Ptr)) = *ForwardNarrowChar(_P0);
  }

  /// <summary>
  /// The first 4 bytes of the temporary hold the allocator pointer. That field is written before
  /// the value is built because ConstructCharCopy is handed the allocator read back from it. The
  /// value slot is then filled with a copy of the byte at _Alloc, and _This is returned so the call
  /// can be chained.
  /// </summary>
  internal static unsafe std.CharTemporary* CharTemporaryInit(std.CharTemporary* _This, std.CharAllocator* _Al_, sbyte* _Alloc) {
   *(std.CharAllocator**)_This = _Al_;
   ConstructCharCopy(*(std.CharAllocator**)_This, AddressOfCharTemporaryValue(GetCharTemporaryValue(_This)), ForwardNarrowChar(_Alloc));
   return _This;
  }

  internal static unsafe sbyte* AddressOfCharTemporaryValue(sbyte* _Val) {
   return _Val;
  }

  internal static unsafe sbyte* ForwardCharArgument(sbyte* _Arg) {
   return _Arg;
  }

  internal static unsafe void ConstructCharForBackout(std.CharAllocator* _0, sbyte* _Ptr, sbyte* _P0) {
   *(sbyte*)PlacementNew(1u, VoidifySByte(_Ptr)) = *(sbyte*)ForwardNarrowChar(_P0);
  }

  /// <summary>
  /// Hands the whole range to CopyCharsByMemmove and returns its result unchanged.
  /// </summary>
  internal static unsafe sbyte* CopyCharsUnchecked(sbyte* _First, sbyte* _Last, sbyte* _Dest) {
   sbyte* _Result;
   _Result = CopyCharsByMemmove(_First, _Last, _Dest);
   return (_Result);
  }

  internal static unsafe std.CharAllocator* ForwardCharAllocator(std.CharAllocator* _Arg) {
   return _Arg;
  }

  /// <summary>
  /// Reads the pointer stored at _It and returns it. The other Unwrap functions below do the same
  /// for their own element types.
  /// </summary>
  internal static unsafe sbyte* UnwrapCharPointer(sbyte** _It) {
   sbyte* _Result;
   _Result = *_It;
   return (_Result);
  }

  internal static unsafe std.CharAllocator* PassCharAllocator(std.CharAllocator* _Arg) {
   return _Arg;
  }

  internal static unsafe std.ip* ForwardTreeComparator(std.ip* _Arg) {
   return _Arg;
  }

  internal static unsafe std._Zero_then_variadic_args_t* ForwardZeroThenVariadicArgs(std._Zero_then_variadic_args_t* _Arg) {
   return _Arg;
  }

  internal static unsafe std.ir* ForwardTreeComparator(std.ir* _Arg) {
   return _Arg;
  }

  internal static unsafe void CheckColInfoRange(YExcel.Worksheet.ColInfo** _First, YExcel.Worksheet.ColInfo** _Last) {
  }

  /// <summary>
  /// Replaces the vector's contents with the ColInfo records in [_First, _Last), where each record
  /// takes 52 bytes. Live elements are assigned over where they exist, extra source records are
  /// built in raw memory past the old end, and surplus old elements are destroyed. The vector's
  /// three pointers are updated in place through the locals below.
  /// </summary>
  internal static unsafe void AssignColInfoRange(std.ColInfoVector* _This, YExcel.Worksheet.ColInfo* _First, YExcel.Worksheet.ColInfo* _Last, std.forward_iterator_tag _0) {
   YExcel.Worksheet.ColInfo** _Mylast;
   YExcel.Worksheet.ColInfo** _Myfirst;
   std.ColInfoVectorData* _Vec;
   uint _Count;

   // _Count is the number of records in the source range, taken as a uint so it can be compared
   // directly with the sizes worked out below.
   _Count = (uint)ConvertSize((uint)DistanceInColInfos(_First, _Last));
   _Vec = (std.ColInfoVectorData*)_This;
   // _Myfirst, _Mylast and _Mypair point into the vector body itself, at offsets 0, 4 and 8. A
   // write through *_Mylast therefore changes the vector, and a read of *_Myfirst after a
   // reallocation sees the new buffer.
   _Myfirst = (YExcel.Worksheet.ColInfo**)_Vec;
   _Mylast = (YExcel.Worksheet.ColInfo**)((nint)_Vec + 4);
   YExcel.Worksheet.ColInfo** _Mypair = (YExcel.Worksheet.ColInfo**)((nint)_Vec + 8);

   // Iterators are orphaned before any element is touched, so none of them can outlive the changes
   // that follow.
   OrphanAllIterators((std._Container_base0*)_Vec);

   // Size is the byte span from first to last divided by the 52-byte stride. For example, 156
   // bytes apart gives 3 live elements.
   uint _Oldsize = (uint)((*(int*)_Mylast - *(int*)_Myfirst) / 52);

   if (_Count > _Oldsize) {
    // Capacity is worked out the same way from the end-of-capacity pointer. For example, 416 bytes
    // gives room for 8 records.
    uint _Oldcapacity = (uint)((*(int*)_Mypair - *(int*)_Myfirst) / 52);

    // After ClearAndReserveColInfoVector grows the storage, no element in it is live, so _Oldsize drops to 0. Every source
    // item is then handled by the second call on raw memory rather than written over an existing
    // element.
    if (_Count > _Oldcapacity) {
     ClearAndReserveColInfoVector(_This, _Count);
     _Oldsize = 0;
    }

    // _Newfirst marks the point where the source stops lining up with live elements. With 3 live
    // elements and 5 source records, the first 3 records land on live elements and the last 2 are
    // built after the old end. Once _Oldsize has been reset to 0, _Newfirst equals _First.
    YExcel.Worksheet.ColInfo* _Newfirst = (YExcel.Worksheet.ColInfo*)AdvanceColInfoPointer(_First, (int)_Oldsize);

    // CopyColInfoRange writes over elements that are already constructed, so it must cover only
    // [_First, _Newfirst). The remaining records go through UninitializedCopyColInfos, and its
    // return value becomes the new end.
    CopyColInfoRange(_First, _Newfirst, *_Myfirst);
    *_Mylast = (YExcel.Worksheet.ColInfo*)UninitializedCopyColInfos(_This, _Newfirst, _Last, *_Mylast);
   } else {
    // The split point sits _Count records past the first element. With 5 live elements and a count
    // of 2, it lands at first + 104 bytes, which leaves elements 2 to 4 as surplus.
    YExcel.Worksheet.ColInfo* _Splitpoint = (YExcel.Worksheet.ColInfo*)(*(int*)_Myfirst + (int)(_Count * 52u));

    // Because _Count is no larger than the old size here, every source record is assigned over a
    // live element. When the count equals the size, the split point equals the old end and nothing
    // is destroyed.
    CopyColInfoRange(_First, _Last, *_Myfirst);

    // DestroyColInfos receives the surplus range [split point, old end) while _Mylast still marks the old end.
    // The end pointer is moved back only afterwards.
    DestroyColInfos(_This, _Splitpoint, *_Mylast);
    *_Mylast = _Splitpoint;
   }
  }

  internal static unsafe std.BoundSheetAllocator* MoveBoundSheetAllocator(std.BoundSheetAllocator* _Arg) {
   return _Arg;
  }

  internal static unsafe std.FormatAllocator* MoveFormatAllocator(std.FormatAllocator* _Arg) {
   return _Arg;
  }

  internal static unsafe std.StyleAllocator* MoveStyleAllocator(std.StyleAllocator* _Arg) {
   return _Arg;
  }

  internal static unsafe std.XFAllocator* MoveXFAllocator(std.XFAllocator* _Arg) {
   return _Arg;
  }

  internal static unsafe std.FontAllocator* MoveFontAllocator(std.FontAllocator* _Arg) {
   return _Arg;
  }

  internal static unsafe std.UInt16Allocator* MoveUInt16Allocator(std.UInt16Allocator* _Arg) {
   return _Arg;
  }

  /// <summary>
  /// Passes flag 0, so DeleteLargeString runs only the destructor and the 32 bytes are not freed
  /// here.
  /// </summary>
  internal static unsafe void DestroyLargeString(std.LargeStringAllocator* _0, YExcel.LargeString* _Ptr) {
   DeleteLargeString(_Ptr, 0);
  }

  internal static unsafe std.LargeStringAllocator* MoveLargeStringAllocator(std.LargeStringAllocator* _Arg) {
   return _Arg;
  }

  /// <summary>
  /// Replaces the wide-char vector's contents with [_First, _Last). It follows the same pointer
  /// layout as AssignColInfoRange, but it writes every element with one memmove-style copy and
  /// never destroys any.
  /// </summary>
  internal static unsafe void AssignWideCharRange(std.WideCharVector* _This, char* _First, char* _Last, std.forward_iterator_tag _0) {
   std.WideCharVectorData* _Vec;
   char** _Myfirst;
   uint _Count;

   // _Count is the number of 2-byte chars in the source range.
   _Count = (uint)ConvertSize((uint)DistanceInWideChars(_First, _Last));
   _Vec = (std.WideCharVectorData*)_This;
   _Myfirst = (char**)_Vec;
   char** _Mylast = (char**)((nint)_Vec + 4);
   char** _Mypair = (char**)((nint)_Vec + 8);

   // Orphaning comes before the size is read or the buffer changes, the same order as in
   // AssignColInfoRange.
   OrphanAllIterators((std._Container_base0*)_Vec);

   // The byte span is divided by 2. For example, first and last 12 bytes apart means 6 chars are
   // live.
   uint _Oldsize = (uint)((*(int*)_Mylast - *(int*)_Myfirst) / sizeof(char));
   // Growth happens only when the count exceeds capacity. After that, the whole source range is
   // always written from *_Myfirst, and _Mylast is set from the returned end, so the size becomes
   // exactly the count whether it grew or shrank. The element sizes are 2 bytes here, 4 bytes in
   // AssignUInt32Range and 1 byte in AssignCharRange.
   if (_Count > _Oldsize) {
    uint _Oldcapacity = (uint)((*(int*)_Mypair - *(int*)_Myfirst) / sizeof(char));
    if (_Count > _Oldcapacity) {
     // The copy below reads *_Myfirst only after this call has run, so when the buffer is replaced
     // it writes into the new storage.
     ClearAndReserveWideCharVector(_This, _Count);
    }
   }
   *(int*)_Mylast = (int)RefancyWideChar(CopyWideCharsByMemmove(_First, _Last, UnfancyWideChar(*_Myfirst)));
  }

  internal static unsafe void CheckUInt32Range(uint** _First, uint** _Last) {
  }

  /// <summary>
  /// Replaces the uint vector's contents with [_First, _Last) by the same steps as
  /// AssignWideCharRange.
  /// </summary>
  internal static unsafe void AssignUInt32Range(std.UInt32Vector* _This, uint* _First, uint* _Last, std.forward_iterator_tag _0) {
   std.UInt32VectorData* _Vec;
   uint** _Myfirst;
   uint _Count;

   // _Count is the number of 4-byte values in the source range.
   _Count = (uint)ConvertSize((uint)DistanceInUInt32s(_First, _Last));
   _Vec = (std.UInt32VectorData*)_This;
   _Myfirst = (uint**)_Vec;
   uint** _Mylast = (uint**)((nint)_Vec + 4);
   uint** _Mypair = (uint**)((nint)_Vec + 8);

   OrphanAllIterators((std._Container_base0*)_Vec);

   // For example, a byte span of 20 gives a size of 5.
   uint _Oldsize = (uint)((*(int*)_Mylast - *(int*)_Myfirst) / sizeof(uint));
   if (_Count > _Oldsize) {
    uint _Oldcapacity = (uint)((*(int*)_Mypair - *(int*)_Myfirst) / sizeof(uint));
    if (_Count > _Oldcapacity) {
     // As in the wide-char case, *_Myfirst is re-read after this call, so the copy lands in the
     // newly reserved buffer.
     ClearAndReserveUInt32Vector(_This, _Count);
    }
   }
   *(int*)_Mylast = (int)UnfancyUInt32(CopyUInt32sByMemmove(_First, _Last, UnfancyUInt32(*_Myfirst)));
  }

  internal static unsafe std.UInt32Allocator* MoveUInt32Allocator(std.UInt32Allocator* _Arg) {
   return _Arg;
  }

  /// <summary>
  /// Replaces the byte vector's contents with [_First, _Last). With 1-byte elements, the byte spans
  /// used below are already element counts.
  /// </summary>
  internal static unsafe void AssignCharRange(std.CharVector* _This, sbyte* _First, sbyte* _Last, std.forward_iterator_tag _0) {
   std.CharVectorData* _Vec;
   sbyte** _Myfirst;
   uint _Count;

   _Count = (uint)ConvertSize((uint)DistanceInChars(_First, _Last));
   _Vec = (std.CharVectorData*)_This;
   _Myfirst = (sbyte**)_Vec;
   sbyte** _Mylast = (sbyte**)((nint)_Vec + 4);
   sbyte** _Mypair = (sbyte**)((nint)_Vec + 8);

   OrphanAllIterators((std._Container_base0*)_Vec);

   // Dividing by sizeof(sbyte), which is 1, leaves the byte span unchanged. For example, 9 bytes
   // between first and last means 9 live chars.
   uint _Oldsize = (uint)((*(int*)_Mylast - *(int*)_Myfirst) / sizeof(sbyte));
   if (_Count > _Oldsize) {
    uint _Oldcapacity = (uint)((*(int*)_Mypair - *(int*)_Myfirst) / sizeof(sbyte));
    // When the count exceeds capacity, the buffer is replaced before the copy, which then reads
    // *_Myfirst and targets the new storage.
    if (_Count > _Oldcapacity) {
     ClearAndReserveCharVector(_This, _Count);
    }
   }
   *(int*)_Mylast = (int)RefancyChar(CopyCharsByMemmove(_First, _Last, UnfancyChar(*_Myfirst)));
  }

  internal static unsafe char** AddressOfWideCharPointer(char** _Val) {
   return _Val;
  }

  /// <summary>
  /// Returns the same address typed as void*.
  /// </summary>
  internal static unsafe void* VoidifyWideCharPointer(char** _It) {
   void* _Result;
   _Result = _It;
   return (_Result );
  }

  internal static unsafe char** ForwardWideCharPointer(char** _Arg) {
   return _Arg;
  }

  internal static unsafe sbyte** AddressOfCharPointer(sbyte** _Val) {
   return _Val;
  }

  internal static unsafe void* VoidifyCharPointer(sbyte** _It) {
   void* _Result;
   _Result = _It;
   return (_Result );
  }

  internal static unsafe sbyte** ForwardCharPointer(sbyte** _Arg) {
   return _Arg;
  }

  internal static unsafe sbyte** ForwardCharPointerFromConst(sbyte** _Arg) {
   return _Arg;
  }

  internal static unsafe YExcel.BasicExcelCell* UnfancyCell(YExcel.BasicExcelCell* _Ptr) {
   return _Ptr;
  }

  /// <summary>
  /// Passes flag 0, so DeleteCell runs CellDestructor without freeing the 56 bytes.
  /// </summary>
  internal static unsafe void DestroyCell(std.CellAllocator* _0, YExcel.BasicExcelCell* _Ptr) {
   DeleteCell(_Ptr, 0);
  }

  /// <summary>
  /// Writes a 4-byte pointer value in place. PlacementNew is given size 4 and the slot at _Obj, and
  /// the value read from _P0 is stored there. The overload that follows does the same for its own
  /// pointer type.
  /// </summary>
  internal static unsafe void ConstructOpaquePointer(std.hu** _Obj, std.hu** _P0) {
   *(int*)PlacementNew(4u, VoidifyOpaquePointer(ForwardOpaquePointer(_Obj))) = *(int*)ForwardOpaquePointer(_P0);
  }

  internal static unsafe void ConstructOpaquePointer(std.hw** _Obj, std.hw** _P0) {
   *(int*)PlacementNew(4u, VoidifyOpaquePointer(ForwardOpaquePointer(_Obj))) = *(int*)ForwardOpaquePointer(_P0);
  }

  internal static unsafe std.CellVector* UnfancyCellVector(std.CellVector* _Ptr) {
   return _Ptr;
  }

  /// <summary>
  /// Passes flag 0, so only TidyCellVector runs and the 12-byte vector body stays where it is.
  /// </summary>
  internal static unsafe void DestroyCellVector(std.CellVectorAllocator* _0, std.CellVector* _Ptr) {
   DeleteCellVector(_Ptr, 0);
  }

  /// <summary>
  /// Returns a block aligned to 32 bytes. The address that AllocateHeapBlock gave back is stored in the 4 bytes
  /// just before the returned pointer, so whatever frees this block must read it from there rather
  /// than pass the aligned pointer on.
  /// </summary>
  internal static unsafe void* AllocateAlignedBigBlock(uint _Bytes) {
   uint _Block;
   uint _Ptr;
   void* _Result;

   // When _Bytes is within 35 of the uint maximum, the addition wraps and the sum is no larger
   // than _Bytes. For example, 0xFFFFFFF0 + 35 wraps to 0x13. ThrowAllocationTooLarge is reached before any allocation
   // is tried.
   if (_Bytes+35 <= _Bytes) {
    ThrowAllocationTooLarge();
   }
   // The extra 35 bytes cover up to 31 bytes of alignment slack plus the 4-byte slot that holds
   // the original address.
   _Block = AllocateHeapBlock(_Bytes + 35);
   if (_Block != 0) {
   } else {
    // A zero result from AllocateHeapBlock goes to _invalid_parameter_noinfo_noreturn, so the
    // steps below run only with a nonzero block.
    _invalid_parameter_noinfo_noreturn();
   }
   // Addition binds tighter than &, so _Block + 35 is rounded down to a multiple of 32. For
   // example, _Block = 0x1000 gives 0x1023 & ~0x1F = 0x1020, and the saved address goes at 0x101C.
   // The result is always at least _Block + 4 and at most _Block + 35, so the saved slot and
   // _Bytes of data both fit inside the allocation.
   _Ptr = _Block + 35 & ~(uint)31;
   *(int*)((nint)_Ptr - sizeof(uint)) = (int)_Block;
   _Result = (void*)_Ptr;
   return (_Result );
  }

  /// <summary>
  /// Passes flag 0, so DeleteRowBlock runs only RowBlockDestructor.
  /// </summary>
  internal static unsafe void DestroyRowBlock(std.RowBlockAllocator* _0, YExcel.Worksheet.CellTable.RowBlock* _Ptr) {
   DeleteRowBlock(_Ptr, 0);
  }

  /// <summary>
  /// Passes flag 0, so only ReleaseRefCountItem runs on the item.
  /// </summary>
  internal static unsafe void DestroyRefCountItem(std.RefCountItemAllocator* _0, RefCount.Item* _Ptr) {
   DeleteRefCountItem(_Ptr, 0);
  }

  internal static unsafe char** ForwardWideCharPointerFromConst(char** _Arg) {
   return _Arg;
  }

  /// <summary>
  /// In this guard, offset 4 holds the next free slot and offset 8 holds the allocator. The entry
  /// is built at that slot first, and only then does the slot move forward by 4 bytes, one entry,
  /// so the end field never covers a slot that has not been built.
  /// </summary>
  internal static unsafe void AppendRefCountEntry(std.RefCountEntryBackoutGuard* _This, RefCount.Entry* _Val) {
   ConstructRefCountEntry((std.RefCountEntryAllocator*)*(int*)((nint)_This + 8), UnfancyRefCountEntry((RefCount.Entry*)*(int*)((nint)_This + 4)), ForwardRefCountEntry(_Val));
   *(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 4;
  }

  internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* ForwardMergedCellArgument(YExcel.Worksheet.MergedCells.MergedCell* _Arg) {
   return _Arg;
  }

  /// <summary>
  /// Same steps as AppendRefCountEntry. Each MergedCell takes 12 bytes, so the end moves by 12
  /// after each one is built.
  /// </summary>
  internal static unsafe void EmplaceBackMergedCell(std.MergedCellBackoutGuard* _This, YExcel.Worksheet.MergedCells.MergedCell* _Val) {
   ConstructMergedCell((std.MergedCellAllocator*)*(int*)((nint)_This + 8), UnfancyMergedCell((YExcel.Worksheet.MergedCells.MergedCell*)*(int*)((nint)_This + 4)), ForwardMergedCell(_Val));
   *(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 12;
  }

  /// <summary>
  /// Same steps again, but each RowBlock takes 80 bytes, so the end moves forward 80 bytes per
  /// element.
  /// </summary>
  internal static unsafe void EmplaceBackRowBlock(std.RowBlockBackoutGuard* _This, YExcel.Worksheet.CellTable.RowBlock* _Val) {
   ConstructRowBlock((std.RowBlockAllocator*)*(int*)((nint)_This + 8), UnfancyRowBlock((YExcel.Worksheet.CellTable.RowBlock*)*(int*)((nint)_This + 4)), ForwardRowBlock(_Val));
   *(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 80;
  }

  /// <summary>
  /// Same steps with 4-byte items: build at the end slot, then advance it by 4.
  /// </summary>
  internal static unsafe void EmplaceBackRefCountItem(std.RefCountItemBackoutGuard* _This, RefCount.Item* _Val) {
   ConstructRefCountItem((std.RefCountItemAllocator*)*(int*)((nint)_This + 8), UnfancyRefCountItem((RefCount.Item*)*(int*)((nint)_This + 4)), ForwardRefCountItem(_Val));
   *(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 4;
  }

  internal static unsafe void DestroyOpaquePointer(std.hw** _Obj) {
   // do nothing
  }

  internal static unsafe void DestroyCharVectorHolder(std.CharVectorHolderAllocator* _0, std.CharVectorHolder* _Ptr) {
   DeleteCharVectorHolder(_Ptr, 0);
  }

  /// <summary>
  /// Saves the old pointer before overwriting the slot with the 4-byte value at _New_val, then
  /// returns that old pointer. Reversing the two steps would hand back the new value instead. The
  /// other Exchange functions below work the same way.
  /// </summary>
  internal static unsafe std.hw* ExchangeOpaquePointer(std.hw** _Val, void** _New_val) {
   std.hw* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   return _Ptr;
  }

  internal static unsafe void DestroyOpaquePointer(std.hu** _Obj) {
   // do nothing
  }

  internal static unsafe void DestroyWideCharVectorHolder(std.WideCharVectorHolderAllocator* _0, std.WideCharVectorHolder* _Ptr) {
   DeleteWideCharVectorHolder(_Ptr, 0);
  }

  internal static unsafe std.hu* ExchangeOpaquePointer(std.hu** _Val, void** _New_val) {
   std.hu* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   return _Ptr;
  }

  internal static unsafe std._Facet_base* ExchangeFacetPointer(std._Facet_base** _Val, void** _New_val) {
   std._Facet_base* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   return _Ptr;
  }

  internal static unsafe std.hv* AddressOfOpaqueValue(std.hv* _Val) {
   return _Val;
  }

  /// <summary>
  /// 134217727 is the largest count whose size in 32-byte units fits in a uint: 134217727 * 32 =
  /// 4294967264. Larger counts reach ThrowAllocationTooLarge.
  /// </summary>
  internal static uint GetLargeStringBlockSize(uint _Count) {
   // The product 134217727 * 32 is worked out in the summary above. Because _Count is capped
   // there, the multiplication at the end of this function cannot wrap.
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 134217727;
   if (_Count > 134217727) {
    ThrowAllocationTooLarge();
   }
   _Sx = _Count * 32;
   return (_Sx);
  }

  internal static unsafe std.hx* AddressOfOpaqueValue(std.hx* _Val) {
   return _Val;
  }

  internal static unsafe YExcel.Worksheet* UnwrapWorksheetIterator(YExcel.Worksheet** _It) {
   YExcel.Worksheet* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// 12064514 * 356 = 4294966984 is the largest product that fits in a uint, and one more record
  /// would make it 4294967340. Larger counts therefore reach ThrowAllocationTooLarge, and the
  /// multiplication below never wraps.
  /// </summary>
  internal static uint GetWorksheetBlockSize(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 12064514;
   if (_Count > 12064514) {
    ThrowAllocationTooLarge();
   }
   _Sx = _Count * 356;
   return (_Sx);
  }

  internal static unsafe std.MergedCellVector* AddressOfMovedMergedCellVector(std.MergedCellVector* _Val) {
   return _Val;
  }

  internal static unsafe std.MergedCellAllocator* MoveMergedCellAllocator(std.MergedCellAllocator* _Arg) {
   return _Arg;
  }

  internal static unsafe YExcel.Worksheet.MergedCells.MergedCell* ExchangeMergedCellPointer(YExcel.Worksheet.MergedCells.MergedCell** _Val, void** _New_val) {
   YExcel.Worksheet.MergedCells.MergedCell* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   return _Ptr;
  }

  /// <summary>
  /// Builds the vector body from three pointers (first, last, end of capacity) read through ForwardMergedCellPointer, in
  /// that order.
  /// </summary>
  internal static unsafe std.MergedCellVectorPair* InitMergedCellVectorPairFromPointers(std.MergedCellVectorPair* _This, std._One_then_variadic_args_t _0, std.MergedCellAllocator* __first_val1, YExcel.Worksheet.MergedCells.MergedCell** __first_val, YExcel.Worksheet.MergedCells.MergedCell** _0_0_, YExcel.Worksheet.MergedCells.MergedCell** _P0) {
   ForwardMergedCellAllocator(__first_val1);
   InitMergedCellVectorData((std.MergedCellVectorData*)_This, *(int*)ForwardMergedCellPointer(__first_val), *(int*)ForwardMergedCellPointer(_0_0_), *(int*)ForwardMergedCellPointer(_P0));
   return _This;
  }

  internal static unsafe std.RowBlockVector* AddressOfMovedRowBlockVector(std.RowBlockVector* _Val) {
   return _Val;
  }

  internal static unsafe std.RowBlockAllocator* MoveRowBlockAllocator(std.RowBlockAllocator* _Arg) {
   return _Arg;
  }

  internal static unsafe YExcel.Worksheet.CellTable.RowBlock* ExchangeRowBlockPointer(YExcel.Worksheet.CellTable.RowBlock** _Val, void** _New_val) {
   YExcel.Worksheet.CellTable.RowBlock* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   return _Ptr;
  }

  /// <summary>
  /// Passes the three 32-bit pointer values read from __first_val, _0_0_ and _P0, in that order, to
  /// InitRowBlockVectorData, as InitMergedCellVectorPairFromPointers does for merged cells.
  /// </summary>
  internal static unsafe std.RowBlockVectorPair* InitRowBlockVectorPairFromPointers(std.RowBlockVectorPair* _This, std._One_then_variadic_args_t _0, std.RowBlockAllocator* __first_val1, YExcel.Worksheet.CellTable.RowBlock** __first_val, YExcel.Worksheet.CellTable.RowBlock** _0_0_, YExcel.Worksheet.CellTable.RowBlock** _P0) {
   ForwardRowBlockAllocator(__first_val1);
   InitRowBlockVectorData((std.RowBlockVectorData*)_This, *(int*)ForwardRowBlockPointer(__first_val), *(int*)ForwardRowBlockPointer(_0_0_), *(int*)ForwardRowBlockPointer(_P0));
   return _This;
  }

  /// <summary>
  /// Passes no pointers, so the vector body is set up by InitRefCountItemVectorData alone.
  /// </summary>
  internal static unsafe std.RefCountItemVectorPair* InitEmptyRefCountItemVectorPair(std.RefCountItemVectorPair* _This, std._One_then_variadic_args_t _0, std.RefCountItemAllocator* __first_val1) {
   PassRefCountItemAllocator(__first_val1);
   InitRefCountItemVectorData((std.RefCountItemVectorData*)_This);
   return _This;
  }

  /// <summary>
  /// Builds copies of [_First, _Last) in raw memory at _Dest, using the allocator taken from the
  /// vector, and returns UninitializedCopyRefCountItemsWithAllocator's result.
  /// </summary>
  internal static unsafe RefCount.Item* UninitializedCopyRefCountItems(std.RefCountItemVector* _This, RefCount.Item* _First, RefCount.Item* _Last, RefCount.Item* _Dest) {
   RefCount.Item* _Result;
   _Result = UninitializedCopyRefCountItemsWithAllocator(_First, _Last, _Dest, RefCountItemAllocatorFromVector(_This));
   return (_Result);
  }

  internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* UnwrapRowIterator(YExcel.Worksheet.CellTable.RowBlock.Row** _It) {
   YExcel.Worksheet.CellTable.RowBlock.Row* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// Like InitEmptyRefCountItemVectorPair: the allocator is passed along, and InitRowVectorData
  /// sets up the body with no pointers given.
  /// </summary>
  internal static unsafe std.RowVectorPair* InitEmptyRowVectorPair(std.RowVectorPair* _This, std._One_then_variadic_args_t _0, std.RowAllocator* __first_val1) {
   PassRowAllocator(__first_val1);
   InitRowVectorData((std.RowVectorData*)_This);
   return _This;
  }

  /// <summary>
  /// Copies rows into raw memory at _Dest with the allocator taken from the vector, and returns the
  /// helper's result unchanged.
  /// </summary>
  internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* UninitializedCopyRows(std.RowVector* _This, YExcel.Worksheet.CellTable.RowBlock.Row* _First, YExcel.Worksheet.CellTable.RowBlock.Row* _Last, YExcel.Worksheet.CellTable.RowBlock.Row* _Dest) {
   YExcel.Worksheet.CellTable.RowBlock.Row* _Result;
   _Result = UninitializedCopyRowsWithAllocator(_First, _Last, _Dest, RowAllocatorFromVector(_This));
   return (_Result);
  }

  /// <summary>
  /// 76695844 * 56 = 4294967264 fits in a uint, while one more 56-byte cell would pass the maximum,
  /// so the multiplication below cannot wrap.
  /// </summary>
  internal static uint GetCellBlockSize(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 76695844;
   if (_Count > 76695844) {
    ThrowAllocationTooLarge();
   }
   _Sx = _Count * 56;
   return (_Sx);
  }

  internal static unsafe YExcel.Worksheet.ColInfo* UnwrapColInfoIterator(YExcel.Worksheet.ColInfo** _It) {
   YExcel.Worksheet.ColInfo* _Result;
   _Result = *_It;
   return (_Result);
  }

  internal static unsafe std.ColInfoVector* AddressOfMovedColInfoVector(std.ColInfoVector* _Val) {
   return _Val;
  }

  internal static unsafe std.ColInfoAllocator* MoveColInfoAllocator(std.ColInfoAllocator* _Arg) {
   return _Arg;
  }

  internal static unsafe YExcel.Worksheet.ColInfo* ExchangeColInfoPointer(YExcel.Worksheet.ColInfo** _Val, void** _New_val) {
   YExcel.Worksheet.ColInfo* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   return _Ptr;
  }

  /// <summary>
  /// Reads three 32-bit pointers from the arguments in order and hands them to
  /// InitColInfoVectorData, matching the offset 0, 4 and 8 layout that AssignColInfoRange reads.
  /// </summary>
  internal static unsafe std.ColInfoVectorPair* InitColInfoVectorPairFromPointers(std.ColInfoVectorPair* _This, std._One_then_variadic_args_t _0, std.ColInfoAllocator* __first_val1, YExcel.Worksheet.ColInfo** __first_val, YExcel.Worksheet.ColInfo** _0_0_, YExcel.Worksheet.ColInfo** _P0) {
   ForwardColInfoAllocator(__first_val1);
   InitColInfoVectorData((std.ColInfoVectorData*)_This, *(int*)ForwardColInfoPointer(__first_val), *(int*)ForwardColInfoPointer(_0_0_), *(int*)ForwardColInfoPointer(_P0));
   return _This;
  }

  /// <summary>
  /// 82595524 * 52 = 4294967248 is the largest fit. The 52-byte record size is the same stride
  /// AssignColInfoRange divides by.
  /// </summary>
  internal static uint GetColInfoBlockSize(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 82595524;
   if (_Count > 82595524) {
    ThrowAllocationTooLarge();
   }
   _Sx = _Count * 52;
   return (_Sx);
  }

  internal static unsafe YExcel.Workbook.BoundSheet* UnwrapBoundSheetIterator(YExcel.Workbook.BoundSheet** _It) {
   YExcel.Workbook.BoundSheet* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// 71582788 * 60 = 4294967280, the largest product of 60 that stays within a uint.
  /// </summary>
  internal static uint GetBoundSheetBlockSize(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 71582788;
   if (_Count > 71582788) {
    ThrowAllocationTooLarge();
   }
   _Sx = _Count * 60;
   return (_Sx);
  }

  internal static unsafe YExcel.Workbook.Format* UnwrapFormatIterator(YExcel.Workbook.Format** _It) {
   YExcel.Workbook.Format* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// 56512727 * 76 = 4294967252, so any count above the limit would wrap the multiplication below.
  /// </summary>
  internal static uint GetStyleBlockSize(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 56512727;
   if (_Count > 56512727) {
    ThrowAllocationTooLarge();
   }
   _Sx = _Count * 76;
   return (_Sx);
  }

  internal static unsafe YExcel.Workbook.Style* UnwrapStyleIterator(YExcel.Workbook.Style** _It) {
   YExcel.Workbook.Style* _Result;
   _Result = *_It;
   return (_Result);
  }

  internal static unsafe YExcel.Workbook.XF* UnwrapXFIterator(YExcel.Workbook.XF** _It) {
   YExcel.Workbook.XF* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// 67108863 * 64 = 4294967232, which is 32 short of the uint maximum, so no larger count is
  /// accepted.
  /// </summary>
  internal static uint GetXFBlockSize(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 67108863;
   if (_Count > 67108863) {
    ThrowAllocationTooLarge();
   }
   _Sx = _Count * 64;
   return (_Sx);
  }

  internal static unsafe YExcel.Workbook.Font* UnwrapFontIterator(YExcel.Workbook.Font** _It) {
   YExcel.Workbook.Font* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// 63161283 * 68 = 4294967244. One more 68-byte element would pass the uint maximum.
  /// </summary>
  internal static uint GetFontBlockSize(uint _Count) {
   uint _Sx;
   uint _Ix;
   bool _1 = true;
   _Ix = 63161283;
   if (_Count > 63161283) {
    ThrowAllocationTooLarge();
   }
   _Sx = _Count * 68;
   return (_Sx);
  }

  internal static unsafe ushort* UnwrapUInt16Pointer(ushort** _It) {
   ushort* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// Value-initializes _Count ushort slots starting at _First and returns the address just past
  /// them. For example, a count of 5 returns _First + 10 bytes. UninitializedValueConstructWideChars, UninitializedValueConstructUInt32s and UninitializedValueConstructChars do the same for
  /// 2-, 4- and 1-byte elements.
  /// </summary>
  internal static unsafe ushort* UninitializedValueConstructUInt16s(ushort* _First, uint _Count, std.UInt16Allocator* _Al) {
   ushort* _Result;
   ushort* _Dest;

   _Dest = UnfancyUInt16(_First);
   // The zeroed range ends _Count * 2 bytes past _Dest. A count of 0 gives an empty range.
   ZeroUInt16Range(_Dest, (ushort*)((nint)_Dest + (int)_Count * sizeof(ushort)));
   _Result = (ushort*)((nint)_First + (int)_Count * sizeof(ushort));
   return (_Result);
  }

  internal static unsafe std.UInt16VectorPair* InitEmptyUInt16VectorPairWithAllocator(std.UInt16VectorPair* _This, std._One_then_variadic_args_t _0, std.UInt16Allocator* __first_val1) {
   ForwardUInt16Allocator(__first_val1);
   InitUInt16VectorData((std.UInt16VectorData*)_This);
   return _This;
  }

  internal static unsafe ushort* UninitializedCopyUInt16s(std.UInt16Vector* _This, ushort* _First, ushort* _Last, ushort* _Dest) {
   ushort* _Result;
   _Result = UninitializedCopyUInt16sWithAllocator(_First, _Last, _Dest, UInt16AllocatorFromVector(_This));
   return (_Result);
  }

  internal static unsafe YExcel.LargeString* UnwrapLargeStringIterator(YExcel.LargeString** _It) {
   YExcel.LargeString* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// Zeroes _Count 2-byte chars. For example, a count of 4 clears 8 bytes and returns _First + 8
  /// bytes.
  /// </summary>
  internal static unsafe char* UninitializedValueConstructWideChars(char* _First, uint _Count, std.WideCharAllocator* _Al) {
   char* _Result;
   char* _Dest;

   _Dest = UnfancyWideChar(_First);
   ZeroWideCharRange(_Dest, (char*)((nint)_Dest + (int)_Count * sizeof(char)));
   _Result = (char*)((nint)_First + (int)_Count * sizeof(char));
   return (_Result);
  }

  internal static unsafe uint* UnwrapUInt32Iterator(uint** _It) {
   uint* _Result;
   _Result = *_It;
   return (_Result);
  }

  /// <summary>
  /// Zeroes _Count 4-byte values. For example, a count of 3 clears 12 bytes and returns _First + 12
  /// bytes.
  /// </summary>
  internal static unsafe uint* UninitializedValueConstructUInt32s(uint* _First, uint _Count, std.UInt32Allocator* _Al) {
   uint* _Result;
   uint* _Dest;

   _Dest = UnfancyUInt32(_First);
   ZeroUInt32Range(_Dest, (uint*)((nint)_Dest + (int)_Count * sizeof(uint)));
   _Result = (uint*)((nint)_First + (int)_Count * sizeof(uint));
   return (_Result);
  }

  internal static unsafe uint* ExchangeUInt32Pointer(uint** _Val, void** _New_val) {
   uint* _Ptr = *_Val;
   *(int*)_Val = *(int*)_New_val;
   return _Ptr;
  }

  /// <summary>
  /// Passes the three pointer values read from its arguments to InitUInt32VectorData, after passing
  /// the allocator through ForwardUInt32Allocator.
  /// </summary>
  internal static unsafe std.UInt32VectorPair* InitUInt32VectorPairFromPointers(std.UInt32VectorPair* _This, std._One_then_variadic_args_t _0, std.UInt32Allocator* __first_val1, uint** __first_val, uint** _0_0_, uint** _P0) {
   ForwardUInt32Allocator(__first_val1);
   InitUInt32VectorData((std.UInt32VectorData*)_This, *(int*)ForwardUInt32Pointer(__first_val), *(int*)ForwardUInt32Pointer(_0_0_), *(int*)ForwardUInt32Pointer(_P0));
   return _This;
  }

  /// <summary>
  /// The same body built with no pointers passed to InitUInt32VectorData.
  /// </summary>
  internal static unsafe std.UInt32VectorPair* InitEmptyUInt32VectorPairWithAllocator(std.UInt32VectorPair* _This, std._One_then_variadic_args_t _0, std.UInt32Allocator* __first_val1) {
   ForwardUInt32Allocator(__first_val1);
   InitUInt32VectorData((std.UInt32VectorData*)_This);
   return _This;
  }

  /// <summary>
  /// Copies uints into raw memory at _Dest with the allocator taken from the vector, and returns
  /// the helper's result.
  /// </summary>
  internal static unsafe uint* UninitializedCopyUInt32s(std.UInt32Vector* _This, uint* _First, uint* _Last, uint* _Dest) {
   uint* _Result;
   _Result = UninitializedCopyUInt32sWithAllocator(_First, _Last, _Dest, UInt32AllocatorFromVector(_This));
   return (_Result);
  }

  /// <summary>
  /// With 1-byte elements, a count of 7 zeroes 7 bytes and returns _First + 7.
  /// </summary>
  internal static unsafe sbyte* UninitializedValueConstructChars(sbyte* _First, uint _Count, std.CharAllocator* _Al) {
   sbyte* _Result;
   sbyte* _Dest;

   _Dest = UnfancyChar(_First);
   ZeroCharRange(_Dest, (sbyte*)((nint)_Dest + (int)_Count * sizeof(sbyte)));
   _Result = (sbyte*)((nint)_First + (int)_Count * sizeof(sbyte));
   return (_Result);
  }

  /// <summary>
  /// The byte at _Val is read once and passed by value to AssignChar, which sets _Count bytes from
  /// _First to it. The function then returns the address just past them; for example, a count of 3
  /// returns _First + 3.
  /// </summary>
  internal static unsafe sbyte* UninitializedFillChars(sbyte* _First, uint _Count, sbyte* _Val, std.CharAllocator* _Al) {
   AssignChar(UnfancyChar(_First), _Count, *_Val);
   sbyte* _Result = (sbyte*)((nint)_First + (int)_Count * sizeof(sbyte));
   return (_Result);
  }

  /// <summary>
  /// Only _Right is passed to MoveMergedCellAllocator, and _Left is not written. The RowBlock and
  /// ColInfo versions below match this.
  /// </summary>
  internal static unsafe void PropagateMergedCellAllocatorOnMove(std.MergedCellAllocator* _Left, std.MergedCellAllocator* _Right) {
   MoveMergedCellAllocator(_Right);
  }

  internal static unsafe void PropagateRowBlockAllocatorOnMove(std.RowBlockAllocator* _Left, std.RowBlockAllocator* _Right) {
   MoveRowBlockAllocator(_Right);
  }

  internal static unsafe void PropagateColInfoAllocatorOnMove(std.ColInfoAllocator* _Left, std.ColInfoAllocator* _Right) {
   MoveColInfoAllocator(_Right);
  }

  /// <summary>
  /// Always runs LargeStringDestructor on the object. Bit 0 of _1 decides whether its 32 bytes are also freed. With
  /// the flag at 0, the storage stays with its owner. The sizes passed to delete in the functions
  /// below (56, 12, 80, 4, 16, 16) match each record type.
  /// </summary>
  internal static unsafe void* DeleteLargeString(YExcel.LargeString* _0, uint _1) {
   void* _Result;

   LargeStringDestructor(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 32);
   }
   _Result = _0;
   return (_Result);
  }

  /// <summary>
  /// Same shape as DeleteLargeString: CellDestructor always runs, the 56-byte block is freed only
  /// when bit 0 is set, and _0 is returned either way.
  /// </summary>
  internal static unsafe void* DeleteCell(YExcel.BasicExcelCell* _0, uint _1) {
   void* _Result;

   CellDestructor(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 56);
   }
   _Result = _0;
   return (_Result);
  }

  /// <summary>
  /// TidyCellVector releases the vector's contents. The 12-byte body, three 4-byte pointers, is
  /// freed only when bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteCellVector(std.CellVector* _0, uint _1) {
   void* _Result;

   TidyCellVector(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 12);
   }
   _Result = _0;
   return (_Result);
  }

  /// <summary>
  /// Runs RowBlockDestructor, then frees 80 bytes only if bit 0 of _1 is set.
  /// </summary>
  internal static unsafe void* DeleteRowBlock(YExcel.Worksheet.CellTable.RowBlock* _0, uint _1) {
   void* _Result;

   RowBlockDestructor(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 80);
   }
   _Result = _0;
   return (_Result);
  }

  /// <summary>
  /// Runs ReleaseRefCountItem, then frees the 4-byte item only if bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteRefCountItem(RefCount.Item* _0, uint _1) {
   void* _Result;

   ReleaseRefCountItem(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 4);
   }
   _Result = _0;
   return (_Result);
  }

  /// <summary>
  /// Runs CharVectorHolderDestructor, then frees the 16-byte holder only if bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteCharVectorHolder(std.CharVectorHolder* _0, uint _1) {
   void* _Result;

   CharVectorHolderDestructor(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 16);
   }
   _Result = _0;
   return (_Result);
  }

  /// <summary>
  /// Runs WideCharVectorHolderDestructor, then frees the 16-byte holder only if bit 0 is set.
  /// </summary>
  internal static unsafe void* DeleteWideCharVectorHolder(std.WideCharVectorHolder* _0, uint _1) {
   void* _Result;

   WideCharVectorHolderDestructor(_0);
   if ((_1 & 0x1) != 0) {
    delete(_0, 16);
   }
   _Result = _0;
   return (_Result);
  }

  /// <summary>
  /// The holder's start is treated as a CharVector, so the vector sits at offset 0 of the holder
  /// and TidyCharVector releases its buffer.
  /// </summary>
  internal static unsafe void CharVectorHolderDestructor(std.CharVectorHolder* _This) {
   TidyCharVector((std.CharVector*)_This);
  }

  /// <summary>
  /// As above, the wide-char vector sits at offset 0 of its holder.
  /// </summary>
  internal static unsafe void WideCharVectorHolderDestructor(std.WideCharVectorHolder* _This) {
   TidyWideCharVector((std.WideCharVector*)_This);
  }

  /// <summary>
  /// Copies the end into the begin field and returns the end. After this, UInt32BackoutGuardDispose sees an empty range
  /// and touches none of the elements built so far.
  /// </summary>
  internal static unsafe uint* UInt32BackoutGuardRelease(std.UInt32BackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   uint* _Result = *(uint**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Hands [begin, end) and the allocator to DestroyUInt32Range. If UInt32BackoutGuardRelease was not called first, every element
  /// between them is included.
  /// </summary>
  internal static unsafe void UInt32BackoutGuardDispose(std.UInt32BackoutGuard* _This) {
   DestroyUInt32Range((uint*)*(int*)_This, (uint*)*(int*)((nint)_This + 4), (std.UInt32Allocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Both range pointers start at _Dest and the allocator goes at offset 8. Until the end field is
  /// moved forward, the guard covers an empty range, so disposing it straight after Init destroys
  /// nothing.
  /// </summary>
  internal static unsafe std.UInt32BackoutGuard* UInt32BackoutGuardInit(std.UInt32BackoutGuard* _This, uint* _Dest, std.UInt32Allocator* _Al_) {
   *(uint**)_This = _Dest;
   *(uint**)((nint)_This + 4) = _Dest;
   *(std.UInt32Allocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Copies the end into the begin field, so a later LargeStringBackoutGuardDispose gets an empty
  /// range, and returns the end.
  /// </summary>
  internal static unsafe YExcel.LargeString* LargeStringBackoutGuardRelease(std.LargeStringBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.LargeString* _Result = *(YExcel.LargeString**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Destroys every LargeString in [begin, end) with the allocator stored at offset 8.
  /// </summary>
  internal static unsafe void LargeStringBackoutGuardDispose(std.LargeStringBackoutGuard* _This) {
   DestroyLargeStringRange((YExcel.LargeString*)*(int*)_This, (YExcel.LargeString*)*(int*)((nint)_This + 4), (std.LargeStringAllocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Starts the guard empty at _Dest, ready for strings to be built there.
  /// </summary>
  internal static unsafe std.LargeStringBackoutGuard* LargeStringBackoutGuardInit(std.LargeStringBackoutGuard* _This, YExcel.LargeString* _Dest, std.LargeStringAllocator* _Al_) {
   *(YExcel.LargeString**)_This = _Dest;
   *(YExcel.LargeString**)((nint)_This + 4) = _Dest;
   *(std.LargeStringAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Collapses the range to its end, so the ushorts built so far are kept, and returns that end.
  /// </summary>
  internal static unsafe ushort* UInt16BackoutGuardRelease(std.UInt16BackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   ushort* _Result = *(ushort**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Hands [begin, end) and the allocator to DestroyUInt16Range.
  /// </summary>
  internal static unsafe void UInt16BackoutGuardDispose(std.UInt16BackoutGuard* _This) {
   DestroyUInt16Range((ushort*)*(int*)_This, (ushort*)*(int*)((nint)_This + 4), (std.UInt16Allocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Begin and end both start at _Dest, with the allocator at offset 8.
  /// </summary>
  internal static unsafe std.UInt16BackoutGuard* UInt16BackoutGuardInit(std.UInt16BackoutGuard* _This, ushort* _Dest, std.UInt16Allocator* _Al_) {
   *(ushort**)_This = _Dest;
   *(ushort**)((nint)_This + 4) = _Dest;
   *(std.UInt16Allocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Collapses the Font range by copying the end into begin, then returns the end.
  /// </summary>
  internal static unsafe YExcel.Workbook.Font* FontBackoutGuardRelease(std.FontBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.Font* _Result = *(YExcel.Workbook.Font**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Destroys the Font records between begin and end with the stored allocator.
  /// </summary>
  internal static unsafe void FontBackoutGuardDispose(std.FontBackoutGuard* _This) {
   DestroyFontRange((YExcel.Workbook.Font*)*(int*)_This, (YExcel.Workbook.Font*)*(int*)((nint)_This + 4), (std.FontAllocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Starts an empty Font range at _Dest.
  /// </summary>
  internal static unsafe std.FontBackoutGuard* FontBackoutGuardInit(std.FontBackoutGuard* _This, YExcel.Workbook.Font* _Dest, std.FontAllocator* _Al_) {
   *(YExcel.Workbook.Font**)_This = _Dest;
   *(YExcel.Workbook.Font**)((nint)_This + 4) = _Dest;
   *(std.FontAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Keeps the XF records built so far by making begin equal to end, and returns the end.
  /// </summary>
  internal static unsafe YExcel.Workbook.XF* XFBackoutGuardRelease(std.XFBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.XF* _Result = *(YExcel.Workbook.XF**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Destroys [begin, end) of XF records through DestroyXFRange.
  /// </summary>
  internal static unsafe void XFBackoutGuardDispose(std.XFBackoutGuard* _This) {
   DestroyXFRange((YExcel.Workbook.XF*)*(int*)_This, (YExcel.Workbook.XF*)*(int*)((nint)_This + 4), (std.XFAllocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Starts an empty XF range at _Dest, with the allocator at offset 8.
  /// </summary>
  internal static unsafe std.XFBackoutGuard* XFBackoutGuardInit(std.XFBackoutGuard* _This, YExcel.Workbook.XF* _Dest, std.XFAllocator* _Al_) {
   *(YExcel.Workbook.XF**)_This = _Dest;
   *(YExcel.Workbook.XF**)((nint)_This + 4) = _Dest;
   *(std.XFAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Collapses the Style range so Dispose skips it, and returns the end.
  /// </summary>
  internal static unsafe YExcel.Workbook.Style* StyleBackoutGuardRelease(std.StyleBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.Style* _Result = *(YExcel.Workbook.Style**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Destroys the Style records in [begin, end).
  /// </summary>
  internal static unsafe void StyleBackoutGuardDispose(std.StyleBackoutGuard* _This) {
   DestroyStyleRange((YExcel.Workbook.Style*)*(int*)_This, (YExcel.Workbook.Style*)*(int*)((nint)_This + 4), (std.StyleAllocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Starts an empty Style range at _Dest.
  /// </summary>
  internal static unsafe std.StyleBackoutGuard* StyleBackoutGuardInit(std.StyleBackoutGuard* _This, YExcel.Workbook.Style* _Dest, std.StyleAllocator* _Al_) {
   *(YExcel.Workbook.Style**)_This = _Dest;
   *(YExcel.Workbook.Style**)((nint)_This + 4) = _Dest;
   *(std.StyleAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Collapses the Format range to its end and returns that end.
  /// </summary>
  internal static unsafe YExcel.Workbook.Format* FormatBackoutGuardRelease(std.FormatBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.Format* _Result = *(YExcel.Workbook.Format**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Destroys the Format records in [begin, end) with the stored allocator.
  /// </summary>
  internal static unsafe void FormatBackoutGuardDispose(std.FormatBackoutGuard* _This) {
   DestroyFormatRange((YExcel.Workbook.Format*)*(int*)_This, (YExcel.Workbook.Format*)*(int*)((nint)_This + 4), (std.FormatAllocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Starts an empty Format range at _Dest.
  /// </summary>
  internal static unsafe std.FormatBackoutGuard* FormatBackoutGuardInit(std.FormatBackoutGuard* _This, YExcel.Workbook.Format* _Dest, std.FormatAllocator* _Al_) {
   *(YExcel.Workbook.Format**)_This = _Dest;
   *(YExcel.Workbook.Format**)((nint)_This + 4) = _Dest;
   *(std.FormatAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Collapses the BoundSheet range to its end so the built records survive Dispose.
  /// </summary>
  internal static unsafe YExcel.Workbook.BoundSheet* BoundSheetBackoutGuardRelease(std.BoundSheetBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Workbook.BoundSheet* _Result = *(YExcel.Workbook.BoundSheet**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Destroys the BoundSheet records between begin and end.
  /// </summary>
  internal static unsafe void BoundSheetBackoutGuardDispose(std.BoundSheetBackoutGuard* _This) {
   DestroyBoundSheetRange((YExcel.Workbook.BoundSheet*)*(int*)_This, (YExcel.Workbook.BoundSheet*)*(int*)((nint)_This + 4), (std.BoundSheetAllocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Starts an empty BoundSheet range at _Dest, with the allocator at offset 8.
  /// </summary>
  internal static unsafe std.BoundSheetBackoutGuard* BoundSheetBackoutGuardInit(std.BoundSheetBackoutGuard* _This, YExcel.Workbook.BoundSheet* _Dest, std.BoundSheetAllocator* _Al_) {
   *(YExcel.Workbook.BoundSheet**)_This = _Dest;
   *(YExcel.Workbook.BoundSheet**)((nint)_This + 4) = _Dest;
   *(std.BoundSheetAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Collapses the ColInfo range to its end and returns it.
  /// </summary>
  internal static unsafe YExcel.Worksheet.ColInfo* ColInfoBackoutGuardRelease(std.ColInfoBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Worksheet.ColInfo* _Result = *(YExcel.Worksheet.ColInfo**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Destroys [begin, end) of ColInfo records through DestroyColInfoRange.
  /// </summary>
  internal static unsafe void ColInfoBackoutGuardDispose(std.ColInfoBackoutGuard* _This) {
   DestroyColInfoRange((YExcel.Worksheet.ColInfo*)*(int*)_This, (YExcel.Worksheet.ColInfo*)*(int*)((nint)_This + 4), (std.ColInfoAllocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Starts an empty ColInfo range at _Dest.
  /// </summary>
  internal static unsafe std.ColInfoBackoutGuard* ColInfoBackoutGuardInit(std.ColInfoBackoutGuard* _This, YExcel.Worksheet.ColInfo* _Dest, std.ColInfoAllocator* _Al_) {
   *(YExcel.Worksheet.ColInfo**)_This = _Dest;
   *(YExcel.Worksheet.ColInfo**)((nint)_This + 4) = _Dest;
   *(std.ColInfoAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Collapses the XFRK range to its end so the built elements are kept.
  /// </summary>
  internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* XfrkBackoutGuardRelease(std.XfrkBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Result = *(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)_This + 4);
   return (_Result);
  }

  /// <summary>
  /// Destroys the XFRK elements in [begin, end) with the allocator at offset 8.
  /// </summary>
  internal static unsafe void XfrkBackoutGuardDispose(std.XfrkBackoutGuard* _This) {
   DestroyXfrkRange((YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)*(int*)_This, (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)*(int*)((nint)_This + 4), (std.XfrkAllocator*)*(int*)((nint)_This + 8));
  }

  /// <summary>
  /// Starts an empty XFRK range at _Dest.
  /// </summary>
  internal static unsafe std.XfrkBackoutGuard* XfrkBackoutGuardInit(std.XfrkBackoutGuard* _This, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Dest, std.XfrkAllocator* _Al_) {
   *(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)_This = _Dest;
   *(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)_This + 4) = _Dest;
   *(std.XfrkAllocator**)((nint)_This + 8) = _Al_;
   return _This;
  }

  /// <summary>
  /// Copies the end into begin so the Row range is empty for any later dispose, then returns the
  /// end of the rows built.
  /// </summary>
  internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* RowBackoutGuardRelease(std.RowBackoutGuard* _This) {
   *(int*)_This = *(int*)((nint)_This + 4);
   YExcel.Worksheet.CellTable.RowBlock.Row* _Result = *(YExcel.Worksheet.CellTable.RowBlock.Row**)((nint)_This + 4);
   return (_Result);
  }
 }
