using System;
using System.Runtime.InteropServices;
using System.Security;
using RefCount;

partial class Module1
{
	#region std

	/// <summary>
	/// The block size comes from Get4ByteBlockSize, while DeallocateRefCountItems releases _Count *
	/// 4 bytes, so the same _Count must be passed to both for one block.
	/// </summary>
	internal static unsafe RefCount.Item* AllocateRefCountItems(std.RefCountItemAllocator* self, uint _Count)
	{
		var result = (RefCount.Item*)AllocateBytes(Get4ByteBlockSize(_Count));
		return result;
	}

	/// <summary>
	/// The byte size is the element count times 4. For example, 10 items release 40 bytes through
	/// DeallocateBytes.
	/// </summary>
	internal static unsafe void DeallocateRefCountItems(std.RefCountItemAllocator* self, RefCount.Item* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 4));
	}

	/// <summary>
	/// This is a pointer reinterpretation only, so the allocator view and the pair share one
	/// address and no memory is read.
	/// </summary>
	internal static unsafe std.RowAllocator* RowAllocatorFromBase(std.RowVectorPair* self) {
		var result = (std.RowAllocator*)(self);
		return result;
	}

	/// <summary>
	/// This hands the half-open range [_First, _Last) to DestroyRowRange along with the vector's
	/// allocator. The range must lie inside this vector's storage.
	/// </summary>
	internal static unsafe void DestroyRows(std.RowVector* self, YExcel.Worksheet.CellTable.RowBlock.Row* _First, YExcel.Worksheet.CellTable.RowBlock.Row* _Last) {
		DestroyRowRange(_First, _Last, RowAllocatorFromVector(self));
	}

	/// <summary>
	/// Each row counts as 56 bytes, so 3 rows release 168 bytes. The count must match the count
	/// used when the block was obtained.
	/// </summary>
	internal static unsafe void DeallocateRows(std.RowAllocator* self, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 56));
	}

	/// <summary>
	/// The vector pointer is first viewed as its pair and then as the allocator, so all three share
	/// one address.
	/// </summary>
	internal static unsafe std.XfrkAllocator* XfrkAllocatorFromVector(std.XfrkVector* self) {
		var result = XfrkAllocatorFromBase((std.XfrkVectorPair*)(self));
		return result;
	}

	/// <summary>
	/// Each entry counts as 8 bytes. For example, 5 entries release 40 bytes.
	/// </summary>
	internal static unsafe void DeallocateXfrks(std.XfrkAllocator* self, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 8));
	}

	internal static unsafe std.ColInfoAllocator* ColInfoAllocatorFromBase(std.ColInfoVectorPair* self) {
		var result = (std.ColInfoAllocator*)(self);
		return result;
	}

	/// <summary>
	/// This goes through ColInfoAllocatorOf, which is another plain cast, so the result equals self
	/// reinterpreted.
	/// </summary>
	internal static unsafe std.ColInfoAllocator* ColInfoAllocatorFromVector(std.ColInfoVector* self) {
		var result = ColInfoAllocatorOf((std.ColInfoVectorPair*)(self));
		return result;
	}

	/// <summary>
	/// The destruction of [_First, _Last) is delegated, together with this vector's allocator, so
	/// that elements are torn down by the allocator that owns them.
	/// </summary>
	internal static unsafe void DestroyColInfos(std.ColInfoVector* self, YExcel.Worksheet.ColInfo* _First, YExcel.Worksheet.ColInfo* _Last) {
		DestroyColInfoRange(_First, _Last, ColInfoAllocatorFromVector(self));
	}

	/// <summary>
	/// Each entry counts as 52 bytes. For example, 2 entries release 104 bytes.
	/// </summary>
	internal static unsafe void DeallocateColInfos(std.ColInfoAllocator* self, YExcel.Worksheet.ColInfo* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 52));
	}

	internal static unsafe std.BoundSheetAllocator* BoundSheetAllocatorFromBase(std.BoundSheetVectorPair* self) {
		var result = (std.BoundSheetAllocator*)(self);
		return result;
	}

	internal static unsafe void MoveBoundSheetStorage(std.BoundSheetVectorData* self, std.BoundSheetVectorData* _Right) {
		// Hands the storage over. SwapProxyAndIterators runs on both container bases first, then the three Int32
		// words at offsets 0, 4 and 8 are copied from _Right, and only after that are they zeroed
		// in _Right. If _Right kept its words, both objects would later release the same block.
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyBoundSheets(std.BoundSheetVector* self, YExcel.Workbook.BoundSheet* _First, YExcel.Workbook.BoundSheet* _Last) {
		DestroyBoundSheetRange(_First, _Last, BoundSheetAllocatorFromVector(self));
	}

	/// <summary>
	/// Each entry counts as 60 bytes. For example, 4 entries release 240 bytes.
	/// </summary>
	internal static unsafe void DeallocateBoundSheets(std.BoundSheetAllocator* self, YExcel.Workbook.BoundSheet* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 60));
	}

	internal static unsafe std.FormatAllocator* FormatAllocatorFromBase(std.FormatVectorPair* self) {
		var result = (std.FormatAllocator*)(self);
		return result;
	}

	/// <summary>
	/// This makes the same three-word hand-over as MoveBoundSheetStorage. After the call self owns
	/// the block and _Right holds only zeros.
	/// </summary>
	internal static unsafe void MoveFormatStorage(std.FormatVectorData* self, std.FormatVectorData* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyFormats(std.FormatVector* self, YExcel.Workbook.Format* _First, YExcel.Workbook.Format* _Last) {
		DestroyFormatRange(_First, _Last, FormatAllocatorFromVector(self));
	}

	/// <summary>
	/// Each entry counts as 76 bytes, the same per-element size as DeallocateStyles uses. For
	/// example, 3 entries release 228 bytes.
	/// </summary>
	internal static unsafe void DeallocateFormats(std.FormatAllocator* self, YExcel.Workbook.Format* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 76));
	}

	internal static unsafe std.StyleAllocator* StyleAllocatorFromBase(std.StyleVectorPair* self) {
		var result = (std.StyleAllocator*)(self);
		return result;
	}

	/// <summary>
	/// This is the same hand-over pattern: proxies are swapped first, then the words at offsets 0,
	/// 4 and 8 are copied and then zeroed in _Right.
	/// </summary>
	internal static unsafe void MoveStyleStorage(std.StyleVectorData* self, std.StyleVectorData* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyStyles(std.StyleVector* self, YExcel.Workbook.Style* _First, YExcel.Workbook.Style* _Last) {
		DestroyStyleRange(_First, _Last, StyleAllocatorFromVector(self));
	}

	internal static unsafe void DeallocateStyles(std.StyleAllocator* self, YExcel.Workbook.Style* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 76));
	}

	internal static unsafe std.XFAllocator* XfAllocatorFromBase(std.XFVectorPair* self) {
		var result = (std.XFAllocator*)(self);
		return result;
	}

	/// <summary>
	/// The copy-then-zero order matters here too. Zeroing _Right before copying would lose the
	/// storage words.
	/// </summary>
	internal static unsafe void MoveXfStorage(std.XFVectorData* self, std.XFVectorData* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyXfs(std.XFVector* self, YExcel.Workbook.XF* _First, YExcel.Workbook.XF* _Last) {
		DestroyXFRange(_First, _Last, XFAllocatorFromVector(self));
	}

	internal static unsafe void DeallocateXfs(std.XFAllocator* self, YExcel.Workbook.XF* _Ptr, uint _Count) {
		// Each entry counts as 64 bytes. For example, 2 entries release 128 bytes.
		DeallocateBytes(_Ptr, (_Count * 64));
	}

	internal static unsafe std.FontAllocator* FontAllocatorFromBase(std.FontVectorPair* self) {
		var result = (std.FontAllocator*)(self);
		return result;
	}

	internal static unsafe void MoveFontStorage(std.FontVectorData* self, std.FontVectorData* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyFonts(std.FontVector* self, YExcel.Workbook.Font* _First, YExcel.Workbook.Font* _Last) {
		DestroyFontRange(_First, _Last, FontAllocatorFromVector(self));
	}

	internal static unsafe void DeallocateFonts(std.FontAllocator* self, YExcel.Workbook.Font* _Ptr, uint _Count) {
		// Each entry counts as 68 bytes. For example, 5 entries release 340 bytes.
		DeallocateBytes(_Ptr, (_Count * 68));
	}

	internal static unsafe std.UInt16Allocator* UInt16AllocatorFromBase(std.UInt16VectorPair* self) {
		var result = (std.UInt16Allocator*)(self);
		return result;
	}

	internal static unsafe void MoveUInt16Storage(std.UInt16VectorData* self, std.UInt16VectorData* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	/// <summary>
	/// Each UInt16 is 2 bytes, so 7 elements release 14 bytes.
	/// </summary>
	internal static unsafe void DeallocateUInt16s(std.UInt16Allocator* self, UInt16* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 2));
	}

	internal static unsafe std.LargeStringAllocator* LargeStringAllocatorFromBase(std.LargeStringVectorPair* self) {
		var result = (std.LargeStringAllocator*)(self);
		return result;
	}

	internal static unsafe void MoveLargeStringStorage(std.LargeStringVectorData* self, std.LargeStringVectorData* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DeallocateLargeStrings(std.LargeStringAllocator* self, YExcel.LargeString* _Ptr, uint _Count) {
		// Each entry counts as 32 bytes. For example, 3 entries release 96 bytes.
		DeallocateBytes(_Ptr, (_Count * 32));
	}

	internal static unsafe void AssignIterator(std.CharIterator* self, std.CharIterator* _Right) { }

	/// <summary>
	/// The offset is added as-is to the Int32 stored at the start of the iterator, so an iterator
	/// holding 100 moved by -3 holds 97. The same pointer is returned to allow chained calls.
	/// </summary>
	internal static unsafe std.CharIterator* AdvanceIterator(std.CharIterator* self, Int32 _Off) {
		CheckIteratorOffset(self, _Off);
		*(Int32*)(self) += _Off;
		std.CharIterator* result = (self);
		return result;
	}

	internal static unsafe std.WideCharAllocator* WideCharAllocatorFromBase(std.WideCharVectorPair* self) {
		var result = (std.WideCharAllocator*)(self);
		return result;
	}

	internal static unsafe std.WideCharAllocator* WideCharAllocatorOf(std.WideCharVectorPair* self) {
		var result = (std.WideCharAllocator*)(self);
		return result;
	}

	/// <summary>
	/// This makes the same three-word hand-over as the other Move*Storage methods, leaving _Right
	/// empty.
	/// </summary>
	internal static unsafe void MoveWideCharStorage(std.WideCharVectorData* self, std.WideCharVectorData* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe std.UInt32Allocator* UInt32AllocatorFromBase(std.UInt32VectorPair* self) {
		var result = (std.UInt32Allocator*)(self);
		return result;
	}

	internal static unsafe void MoveUInt32Storage(std.UInt32VectorData* self, std.UInt32VectorData* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	/// <summary>
	/// The vector is viewed as its pair and then cast again through UInt32AllocatorOf, so the
	/// result equals self reinterpreted.
	/// </summary>
	internal static unsafe std.UInt32Allocator* UInt32AllocatorFromVector(std.UInt32Vector* self) {
		var result = UInt32AllocatorOf((std.UInt32VectorPair*)(self));
		return result;
	}

	/// <summary>
	/// Each element is 4 bytes. For example, 6 elements release 24 bytes.
	/// </summary>
	internal static unsafe void DeallocateUInt32s(std.UInt32Allocator* self, UInt32* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 4));
	}

	internal static unsafe std.CharAllocator* CharAllocatorFromBase(std.CharVectorPair* self) {
		var result = (std.CharAllocator*)(self);
		return result;
	}

	internal static unsafe std.CharAllocator* CharAllocatorOf(std.CharVectorPair* self) {
		var result = (std.CharAllocator*)(self);
		return result;
	}

	/// <summary>
	/// This makes the same copy-then-zero hand-over, so the source no longer refers to the block it
	/// gave up.
	/// </summary>
	internal static unsafe void MoveCharStorage(std.CharVectorData* self, std.CharVectorData* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe std.WideCharAllocator* WideCharAllocatorFromProxy(std.WideStringPair* self) {
		var result = (std.WideCharAllocator*)(self);
		return result;
	}

	/// <summary>
	/// The string object is reinterpreted as its pair, and the allocator view sits at the same
	/// address.
	/// </summary>
	internal static unsafe std.WideCharAllocator* WideStringAllocator(std.WideString* self) {
		var result = WideCharAllocatorOfProxy((std.WideStringPair*)(self));
		return result;
	}

	/// <summary>
	/// Only the proxy and iterator bookkeeping is swapped. The character data and size words are
	/// left untouched, and CopyWideStringBuffer handles those.
	/// </summary>
	internal static unsafe void AdoptWideStringProxy(std.WideString* self, std.WideString* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
	}

	/// <summary>
	/// This copies exactly 24 raw bytes from _Right's data area into self's. That range covers the
	/// Int32 at byte 20 that WideStringIsLarge reads, so self ends up with the same large-or-not
	/// state as _Right.
	/// </summary>
	internal static unsafe void CopyWideStringBuffer(std.WideString* self, std.WideString* _Right) {
		var target = (Byte*)AddressOfWideStringData((std.WideStringData*)(self));
		var source = (Byte*)AddressOfConstWideStringData((std.WideStringData*)(_Right));
		// This is a raw byte copy with no ownership transfer. If _Right held a heap pointer, both
		// strings now hold it until one of them is cleared.
		memcpy(target, source, 24);
	}

	/// <summary>
	/// This reads the Int32 at byte offset 20 as unsigned and returns true once it reaches 8. A
	/// value of 7 gives false and 8 gives true. A negative value such as -1 becomes 4294967295 and
	/// so also gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WideStringIsLarge(std.WideStringData* self) {
		var result = 8u <= (uint)(*(Int32*)((Byte*)(self) + 20));
		return result;
	}

	/// <summary>
	/// The byte count is computed by Get2ByteBlockSize from the character count.
	/// DeallocateWideChars later assumes _Count * 2 bytes.
	/// </summary>
	internal static unsafe char* AllocateWideChars(std.WideCharAllocator* self, uint _Count) {
		var result = (char*)AllocateBytes(Get2ByteBlockSize(_Count));
		return result;
	}

	/// <summary>
	/// Each wide char is 2 bytes, so 12 chars release 24 bytes.
	/// </summary>
	internal static unsafe void DeallocateWideChars(std.WideCharAllocator* self, char* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, (_Count * 2));
	}

	internal static unsafe std.CharAllocator* CharAllocatorFromProxy(std.NarrowStringPair* self) {
		var result = (std.CharAllocator*)(self);
		return result;
	}

	internal static unsafe std.CharAllocator* CharAllocatorOfProxy(std.NarrowStringPair* self) {
		var result = (std.CharAllocator*)(self);
		return result;
	}

	/// <summary>
	/// As with the wide string, only the proxy is exchanged here. The buffer words are not moved.
	/// </summary>
	internal static unsafe void AdoptNarrowStringProxy(std.NarrowString* self, std.NarrowString* _Right) {
		SwapProxyAndIterators((std._Container_base0*)(self), (std._Container_base0*)(_Right));
	}

	/// <summary>
	/// This uses the same 24-byte raw copy as CopyWideStringBuffer, including the Int32 at offset
	/// 20 that NarrowStringIsLarge reads.
	/// </summary>
	internal static unsafe void CopyNarrowStringBuffer(std.NarrowString* self, std.NarrowString* _Right) {
		var target = (Byte*)AddressOfNarrowStringData((std.NarrowStringData*)(self));
		var source = (Byte*)AddressOfConstNarrowStringData((std.NarrowStringData*)(_Right));
		memcpy(target, source, 24);
	}

	/// <summary>
	/// This is the same test as WideStringIsLarge, but with a threshold of 16. A value of 15 gives
	/// false and 16 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NarrowStringIsLarge(std.NarrowStringData* self) {
		var result = 16u <= (uint)(*(Int32*)((Byte*)(self) + 20));
		return result;
	}

	/// <summary>
	/// The size comes from Get1ByteBlockSize, and DeallocateChars later releases exactly _Count
	/// bytes.
	/// </summary>
	internal static unsafe SByte* AllocateChars(std.CharAllocator* self, uint _Count) {
		var result = (SByte*)AllocateBytes(Get1ByteBlockSize(_Count));
		return result;
	}

	/// <summary>
	/// Characters are one byte each, so the count is passed through unchanged as the byte size.
	/// </summary>
	internal static unsafe void DeallocateChars(std.CharAllocator* self, SByte* _Ptr, uint _Count) {
		DeallocateBytes(_Ptr, _Count);
	}

	internal static unsafe void AssignChar(SByte* _Left, SByte* _Right) {
		*(_Left) = *(_Right);
	}

	/// <summary>
	/// This fills _Count bytes with _Ch via memset and returns memset's result, which is _First.
	/// </summary>
	internal static unsafe SByte* AssignChar(SByte* _First, uint _Count, SByte _Ch) {
		var result = (SByte*)memset(_First, _Ch, _Count);
		return result;
	}

	/// <summary>
	/// memmove is used instead of memcpy, so overlapping source and destination ranges are copied
	/// correctly.
	/// </summary>
	internal static unsafe SByte* MoveChars(SByte* _First1, SByte* _First2, uint _Count) {
		memmove(_First1, _First2, _Count);
		SByte* result = (_First1);
		return result;
	}

	/// <summary>
	/// The character is copied as a raw 16-bit value.
	/// </summary>
	internal static unsafe void AssignWideChar(char* _Left, char* _Right) {
		*((UInt16*)(_Left)) = *((UInt16*)(_Right));
	}

	/// <summary>
	/// _Count here counts wide characters, not bytes, because wmemset works in 2-byte units.
	/// </summary>
	internal static unsafe char* AssignWideChar(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch) {
		var result = wmemset(_First, _Ch, _Count);
		return result;
	}

	/// <summary>
	/// This counts 2-byte units up to the first zero unit and does not include it. An empty string
	/// gives 0.
	/// </summary>
	internal static unsafe uint WideCharLength(char* _First) {
		var result = wcslen(_First);
		return result;
	}

	/// <summary>
	/// The character count is doubled to bytes for memmove. For example, 5 chars move 10 bytes, and
	/// overlapping ranges are handled.
	/// </summary>
	internal static unsafe char* MoveWideChars(char* _First1, char* _First2, uint _Count) {
		memmove(_First1, _First2, (_Count * 2));
		char* result = (_First1);
		return result;
	}

	internal static unsafe std.CellAllocator* ListAllocatorFromBase(std.CellVectorPair* self) {
		var result = (std.CellAllocator*)(self);
		return result;
	}

	internal static unsafe void CheckIteratorOffset(std.ca* self, Int32 _Off) { }

	internal static unsafe void CheckIteratorOffset(std.bz* self, Int32 _Off) { }

	internal static unsafe void CheckIteratorOffset(std.bx* self, Int32 _Off) { }

	internal static unsafe std.CellVectorAllocator* MapAllocatorFromBase(std.CellVectorVectorPair* self) {
		var result = (std.CellVectorAllocator*)(self);
		return result;
	}

	internal static unsafe std.RefCountEntryAllocator* RefCountEntryAllocatorFromBase(std.RefCountEntryVectorPair* self) {
		var result = (std.RefCountEntryAllocator*)(self);
		return result;
	}

	internal static unsafe void UninitializedMoveRefCountEntries(std.RefCountEntryVector* self, RefCount.Entry* _First, RefCount.Entry* _Last, RefCount.Entry* _Dest, std.cb _Tag) {
		// The trailing tag argument is not read; only the range, the destination and the allocator
		// from RefCountEntryAllocatorFromVector reach UninitializedCopyRefCountEntriesWithAllocator.
		UninitializedCopyRefCountEntriesWithAllocator(_First, _Last, _Dest, RefCountEntryAllocatorFromVector(self));
	}

	internal static unsafe std.MergedCellAllocator* MergedCellAllocatorFromBase(std.MergedCellVectorPair* self) {
		var result = (std.MergedCellAllocator*)(self);
		return result;
	}

	/// <summary>
	/// The trailing tag argument is not read here either. Only the range, the destination and the
	/// vector's allocator reach the copy helper.
	/// </summary>
	internal static unsafe void UninitializedMoveMergedCells(std.MergedCellVector* self, YExcel.Worksheet.MergedCells.MergedCell* _First, YExcel.Worksheet.MergedCells.MergedCell* _Last, YExcel.Worksheet.MergedCells.MergedCell* _Dest, std.cu _Tag) {
		UninitializedCopyMergedCellsWithAllocator(_First, _Last, _Dest, MergedCellAllocatorFromVector(self));
	}

	internal static unsafe std.RowBlockAllocator* RowBlockAllocatorFromBase(std.RowBlockVectorPair* self) {
		var result = (std.RowBlockAllocator*)(self);
		return result;
	}

	/// <summary>
	/// The _Dest region must be uninitialized storage that can hold _Last - _First blocks, because
	/// the helper constructs elements there.
	/// </summary>
	internal static unsafe void UninitializedMoveRowBlocks(std.RowBlockVector* self, YExcel.Worksheet.CellTable.RowBlock* _First, YExcel.Worksheet.CellTable.RowBlock* _Last, YExcel.Worksheet.CellTable.RowBlock* _Dest, std.cb _Tag) {
		UninitializedCopyRowBlocksWithAllocator(_First, _Last, _Dest, RowBlockAllocatorFromVector(self));
	}

	internal static unsafe std.RefCountItemAllocator* RefCountItemAllocatorFromBase(std.RefCountItemVectorPair* self) {
		var result = (std.RefCountItemAllocator*)(self);
		return result;
	}

	/// <summary>
	/// This follows the same pattern as UninitializedMoveRowBlocks, with the tag ignored and the
	/// allocator taken from the vector.
	/// </summary>
	internal static unsafe void UninitializedMoveRefCountItems(std.RefCountItemVector* self, RefCount.Item* _First, RefCount.Item* _Last, RefCount.Item* _Dest, std.cb _Tag) {
		UninitializedCopyRefCountItemsWithAllocator(_First, _Last, _Dest, RefCountItemAllocatorFromVector(self));
	}

	internal static unsafe std.XfrkAllocator* XfrkAllocatorFromBase(std.XfrkVectorPair* self) {
		var result = (std.XfrkAllocator*)(self);
		return result;
	}

	internal static unsafe std.ColInfoAllocator* ColInfoAllocatorOf(std.ColInfoVectorPair* self) {
		var result = (std.ColInfoAllocator*)(self);
		return result;
	}

	internal static unsafe void CheckIteratorOffset(std.CharIterator* self, Int32 _Off) { }

	internal static unsafe std.UInt32Allocator* UInt32AllocatorOf(std.UInt32VectorPair* self) {
		var result = (std.UInt32Allocator*)(self);
		return result;
	}

	internal static unsafe std.WideCharAllocator* WideCharAllocatorOfProxy(std.WideStringPair* self) {
		var result = (std.WideCharAllocator*)(self);
		return result;
	}

	/// <summary>
	/// The allocator argument is not read, and the limit is the full uint range.
	/// </summary>
	internal static unsafe uint CharMaxSize(std.CharAllocator* allocator) {
		uint result = uint.MaxValue;
		return result;
	}

	/// <summary>
	/// The allocator argument is not read. 2147483647 chars at 2 bytes each is 4294967294 bytes,
	/// which stays within the uint range.
	/// </summary>
	internal static unsafe uint WideCharMaxSize(std.WideCharAllocator* allocator) {
		uint result = 2147483647;
		return result;
	}

	internal static unsafe void CheckCharRange(SByte** _First, SByte** _Last) { }

	internal static unsafe void CheckWideCharRange(char** _First, char** _Last) { }

	internal static unsafe void CheckWideCharRangeBackward(char** _First, char** _Last) { }

	internal static unsafe void CheckCharRangeBackward(SByte** _First, SByte** _Last) { }

	/// <summary>
	/// This reads a little-endian value starting at buffer + pos, with one byte per step placed i *
	/// 8 bits higher. Bytes 0x34 then 0x12 give 0x1234. Passing bytes as 0 means the full 2 bytes,
	/// and 1 reads only the low byte.
	/// </summary>
	internal static unsafe void ReadUInt16(SByte* buffer, UInt16* retVal, uint pos, Int32 bytes) {
		(*(Int16*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		// Each byte passes through Byte before the shift, so 0xFF adds 0x00FF rather than a
		// sign-extended -1. The result is zeroed first because the loop ORs into it.
		while ((i < bytes))
		{
			(*(Int16*)(retVal)) = ((Int16)(((*(retVal)) | (((Byte)((*(SByte*)(buffer + (pos + i)))) << (i * 8))))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the 4-byte form of ReadUInt16. Bytes 78 56 34 12 give 0x12345678, and a width of 0
	/// selects 4.
	/// </summary>
	internal static unsafe void ReadUInt32(SByte* buffer, uint* retVal, uint pos, Int32 bytes) {
		(*(Int32*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(Int32*)(retVal)) = ((*(Int32*)(retVal)) | (((Byte)((*(SByte*)(buffer + (pos + i)))) << (i * 8))));
			i = (i + 1);
		}
	}

	internal static unsafe SByte* UnwrapIterator(SByte** _It) {
		var result = (*(_It));
		return result;
	}

	/// <summary>
	/// This gives the same bit pattern as ReadUInt16, stored as signed. Bytes FE FF read back as
	/// -2.
	/// </summary>
	internal static unsafe void ReadInt16(SByte* buffer, Int16* retVal, uint pos, Int32 bytes) {
		(*(Int16*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(Int16*)(retVal)) = ((Int16)(((*(retVal)) | (((Byte)((*(SByte*)(buffer + (pos + i)))) << (i * 8))))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This writes the low byte first and then shifts right by 8, so 0x1234 lands as 34 12. A width
	/// of 0 writes 2 bytes, and 1 writes only 34.
	/// </summary>
	internal static unsafe void WriteUInt16(SByte* buffer, UInt16 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(SByte*)(buffer + (pos + i))) = ((SByte)(val));
			val = ((UInt16)(((uint)(val) >> 8)));
			i = (i + 1);
		}
	}

	/// <summary>
	/// val is a signed Int32, so the shift is arithmetic. -2 with the default width writes FE FF FF
	/// FF, and any bytes past the fourth would repeat FF.
	/// </summary>
	internal static unsafe void WriteInt32(SByte* buffer, Int32 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(SByte*)(buffer + (pos + i))) = ((SByte)(val));
			val = (val >> 8);
			i = (i + 1);
		}
	}

	/// <summary>
	/// This delegates to GetNarrowStringIteratorPointer and returns the raw char pointer held by
	/// the string iterator.
	/// </summary>
	internal static unsafe SByte* UnwrapStringIterator(std.NarrowStringIterator* _It) {
		var result = GetNarrowStringIteratorPointer((_It));
		return result;
	}

	/// <summary>
	/// The difference is measured in one-byte units. If _Last points 10 bytes after _First the
	/// result is 10, and reversed pointers give a negative count.
	/// </summary>
	internal static unsafe Int32 IteratorDistance(SByte** _First, SByte** _Last) {
		var result = (Int32)(*(_Last) - *(_First));
		return result;
	}

	internal static unsafe SByte* IteratorAt(SByte** _It, Int32 _Off) {
		var result = (*(_It));
		return result;
	}

	/// <summary>
	/// val is unsigned, so the shift is logical. Any byte written beyond the fourth is 0, unlike
	/// WriteInt32.
	/// </summary>
	internal static unsafe void WriteUInt32(SByte* buffer, uint val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(SByte*)(buffer + (pos + i))) = ((SByte)(val));
			val = (val >> 8);
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the same little-endian read as the pointer overload, but each byte is fetched
	/// through CharVectorAt(buffer, pos + i), so indices run from pos to pos + bytes - 1.
	/// </summary>
	internal static unsafe void ReadUInt16(std.CharVector* buffer, UInt16* retVal, uint pos, Int32 bytes) {
		(*(Int16*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(Int16*)(retVal)) = ((Int16)(((*(retVal)) | (((Byte)((*CharVectorAt(buffer, (pos + (uint)i)))) << (i * 8))))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the 4-byte vector read, with a width of 0 selecting 4. It gives the same result as
	/// ReadULong on the same arguments.
	/// </summary>
	internal static unsafe void ReadUInt32(std.CharVector* buffer, uint* retVal, uint pos, Int32 bytes) {
		(*(Int32*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(Int32*)(retVal)) = ((*(Int32*)(retVal)) | (((Byte)((*CharVectorAt(buffer, (pos + (uint)i)))) << (i * 8))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This writes the low byte first through CharVectorAt. The element at each index pos + i must
	/// already exist in the vector.
	/// </summary>
	internal static unsafe void WriteUInt16(std.CharVector* buffer, UInt16 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*CharVectorAt(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = ((UInt16)(((uint)(val) >> 8)));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the 4-byte unsigned vector write with a logical shift. 0x12345678 lands as 78 56 34
	/// 12.
	/// </summary>
	internal static unsafe void WriteUInt32(std.CharVector* buffer, uint val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*CharVectorAt(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = (val >> 8);
			i = (i + 1);
		}
	}

	/// <summary>
	/// The byte is not widened through Byte first. With the default width of 1, the result is
	/// simply the stored byte.
	/// </summary>
	internal static unsafe void ReadSByte(SByte* buffer, SByte* retVal, uint pos, Int32 bytes) {
		(*(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(retVal)) = ((SByte)(((*(retVal)) | (((*(SByte*)(buffer + (pos + i)))) << (i * 8)))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This copies `bytes` single bytes from buffer + pos into str by calling ReadSByte with width
	/// 0, which means 1. A count of 0 or less copies nothing.
	/// </summary>
	internal static unsafe void ReadSBytes(SByte* buffer, SByte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			ReadSByte(buffer, (str + i), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	/// <summary>
	/// val is shifted arithmetically after each byte, so for widths above 1 the extra bytes hold 00
	/// or FF depending on the sign.
	/// </summary>
	internal static unsafe void WriteSByte(SByte* buffer, SByte val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(SByte*)(buffer + (pos + i))) = (val);
			val = ((SByte)((val >> 8)));
			i = (i + 1);
		}
	}

	/// <summary>
	/// Each source byte goes to pos + i through WriteSByte with width 0, which means 1. str must
	/// hold at least `bytes` bytes.
	/// </summary>
	internal static unsafe void WriteSBytes(SByte* buffer, SByte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			WriteSByte(buffer, (*(SByte*)(str + i)), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the signed 16-bit write. -2 writes FE FF.
	/// </summary>
	internal static unsafe void WriteInt16(SByte* buffer, Int16 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(SByte*)(buffer + (pos + i))) = ((SByte)(val));
			val = ((Int16)((val >> 8)));
			i = (i + 1);
		}
	}

	/// <summary>
	/// The byte is widened through Byte before the shift and stored through an SByte view of
	/// retVal. With the default width, the vector byte is copied unchanged.
	/// </summary>
	internal static unsafe void ReadByte(std.CharVector* buffer, Byte* retVal, uint pos, Int32 bytes) {
		(*(SByte*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(SByte*)(retVal)) = ((SByte)(((*(retVal)) | (((Byte)((*CharVectorAt(buffer, (pos + (uint)i)))) << (i * 8))))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// val is shifted logically as uint, so any byte written after the first is 0.
	/// </summary>
	internal static unsafe void WriteByte(std.CharVector* buffer, Byte val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*CharVectorAt(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = ((Byte)(((uint)(val) >> 8)));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the vector form of the pointer ReadSByte overload, and the byte is likewise not
	/// widened through Byte.
	/// </summary>
	internal static unsafe void ReadSByte(std.CharVector* buffer, SByte* retVal, uint pos, Int32 bytes) {
		(*(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(retVal)) = ((SByte)(((*(retVal)) | (((*CharVectorAt(buffer, (pos + (uint)i)))) << (i * 8)))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This computes exactly what ReadUInt32 does on a vector: a 4-byte little-endian value when
	/// the width is 0.
	/// </summary>
	internal static unsafe void ReadULong(std.CharVector* buffer, uint* retVal, uint pos, Int32 bytes) {
		(*(Int32*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(Int32*)(retVal)) = ((*(Int32*)(retVal)) | (((Byte)((*CharVectorAt(buffer, (pos + (uint)i)))) << (i * 8))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This matches WriteUInt32 on a vector, with a logical shift and low byte first.
	/// </summary>
	internal static unsafe void WriteULong(std.CharVector* buffer, uint val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*CharVectorAt(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = (val >> 8);
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is a signed 4-byte read from a raw pointer. Bytes FF FF FF FF give -1.
	/// </summary>
	internal static unsafe void ReadInt32(SByte* buffer, Int32* retVal, uint pos, Int32 bytes) {
		(*(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(retVal)) = ((*(retVal)) | (((Byte)((*(SByte*)(buffer + (pos + i)))) << (i * 8))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This matches WriteInt32 on a raw pointer, including the arithmetic shift for negative
	/// values.
	/// </summary>
	internal static unsafe void WriteLong(SByte* buffer, Int32 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(SByte*)(buffer + (pos + i))) = ((SByte)(val));
			val = (val >> 8);
			i = (i + 1);
		}
	}

	/// <summary>
	/// Each byte is widened to Int64 before the shift, so shifts up to 56 bits stay inside the
	/// 64-bit value. The bytes 01 00 00 00 00 00 00 80 give -9223372036854775807.
	/// </summary>
	internal static unsafe void ReadInt64(std.CharVector* buffer, Int64* retVal, uint pos, Int32 bytes) {
		(*(Int64*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 8;
		}
		Int32 i = 0;
		// A width of 0 selects 8. Smaller widths leave the higher bytes of the result at zero, so
		// no sign extension takes place.
		while ((i < bytes))
		{
			(*(Int64*)(retVal)) = ((*(retVal)) | (((Int64)(Byte)((*CharVectorAt(buffer, (pos + (uint)i))))) << (i * 8)));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This writes the low byte first with an arithmetic shift. -1 writes eight FF bytes, and
	/// 0x0102 writes 02 01 followed by six 00 bytes.
	/// </summary>
	internal static unsafe void WriteInt64(std.CharVector* buffer, Int64 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 8;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*CharVectorAt(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = (val >> 8);
			i = (i + 1);
		}
	}

	/// <summary>
	/// This copies `bytes` single bytes from the vector, starting at pos, into str using ReadByte
	/// with width 0, which means 1.
	/// </summary>
	internal static unsafe void ReadBytes(std.CharVector* buffer, Byte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			ReadByte(buffer, (str + i), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the vector-to-pointer copy through ReadSByte, one byte per index pos + i.
	/// </summary>
	internal static unsafe void ReadSBytes(std.CharVector* buffer, SByte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			ReadSByte(buffer, (str + i), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	/// <summary>
	/// This copies `bytes` bytes from str into the vector at pos onward through WriteByte. The
	/// target indices must already exist.
	/// </summary>
	internal static unsafe void WriteBytes(std.CharVector* buffer, Byte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			WriteByte(buffer, (*(Byte*)(str + i)), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the signed variant of WriteBytes, one WriteSByte call per byte.
	/// </summary>
	internal static unsafe void WriteSBytes(std.CharVector* buffer, SByte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			WriteSByte(buffer, (*(SByte*)(str + i)), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the signed 16-bit vector read. Bytes 00 80 give -32768.
	/// </summary>
	internal static unsafe void ReadInt16(std.CharVector* buffer, Int16* retVal, uint pos, Int32 bytes) {
		(*(Int16*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(Int16*)(retVal)) = ((Int16)(((*(retVal)) | (((Byte)((*CharVectorAt(buffer, (pos + (uint)i)))) << (i * 8))))));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This is the signed 16-bit vector write. -32768 writes 00 80.
	/// </summary>
	internal static unsafe void WriteInt16(std.CharVector* buffer, Int16 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*CharVectorAt(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = ((Int16)((val >> 8)));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This shifts arithmetically after each byte, so for widths above 1 the extra bytes are 00 or
	/// FF depending on the sign of val.
	/// </summary>
	internal static unsafe void WriteSByte(std.CharVector* buffer, SByte val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*CharVectorAt(buffer, (pos + (uint)i))) = (val);
			val = ((SByte)((val >> 8)));
			i = (i + 1);
		}
	}

	/// <summary>
	/// This gives the same result as ReadInt32 on a raw pointer: a 4-byte little-endian signed
	/// value when the width is 0.
	/// </summary>
	internal static unsafe void ReadLong(SByte* buffer, Int32* retVal, uint pos, Int32 bytes) {
		(*(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(retVal)) = ((*(retVal)) | (((Byte)((*(SByte*)(buffer + (pos + i)))) << (i * 8))));
			i = (i + 1);
		}
	}

	#endregion
}
