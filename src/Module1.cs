using System;
using System.Runtime.InteropServices;
using System.Security;
using RefCount;

partial class Module1
{
	#region std

	/// <summary>
	/// Release this block through DeallocateRefCountItems with the same count; that call frees 4
	/// bytes per item.
	/// </summary>
	internal static unsafe RefCount.fk* AllocateRefCountItems(std.ix* self, uint _Count)
	{
		var result = (RefCount.fk*)dhq(dhp(_Count));
		return result;
	}

	internal static unsafe void DeallocateRefCountItems(std.ix* self, RefCount.fk* _Ptr, uint _Count) {
		// 4 bytes per item; _Count must be the count the block was allocated with.
		dhl(_Ptr, (_Count * 4));
	}

	internal static unsafe std.iy* RowAllocatorFromBase(std.kd* self) {
		// Reinterprets self's address as the allocator; no new object is built and nothing is
		// copied.
		var result = (std.iy*)(self);
		return result;
	}

	internal static unsafe void DestroyRows(std.fs* self, YExcel.Worksheet.CellTable.RowBlock.Row* _First, YExcel.Worksheet.CellTable.RowBlock.Row* _Last) {
		dhw(_First, _Last, cpa(self));
	}

	internal static unsafe void DeallocateRows(std.iy* self, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, uint _Count) {
		// The multiplier is the element size in bytes and must match the allocation; 3 rows
		// release 168 bytes.
		dhl(_Ptr, (_Count * 56));
	}

	internal static unsafe std.ke* XfrkAllocatorFromVector(std.ft* self) {
		var result = XfrkAllocatorFromBase((std.lh*)(self));
		return result;
	}

	internal static unsafe void DeallocateXfrks(std.ke* self, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Ptr, uint _Count) {
		dhl(_Ptr, (_Count * 8));
	}

	internal static unsafe std.iz* ColInfoAllocatorFromBase(std.kf* self) {
		var result = (std.iz*)(self);
		return result;
	}

	internal static unsafe std.iz* ColInfoAllocatorFromVector(std.fu* self) {
		var result = ColInfoAllocatorOf((std.kf*)(self));
		return result;
	}

	internal static unsafe void DestroyColInfos(std.fu* self, YExcel.Worksheet.ColInfo* _First, YExcel.Worksheet.ColInfo* _Last) {
		dhx(_First, _Last, ColInfoAllocatorFromVector(self));
	}

	internal static unsafe void DeallocateColInfos(std.iz* self, YExcel.Worksheet.ColInfo* _Ptr, uint _Count) {
		// 52 bytes per ColInfo; 10 entries release 520 bytes.
		dhl(_Ptr, (_Count * 52));
	}

	internal static unsafe std.ja* BoundSheetAllocatorFromBase(std.kg* self) {
		var result = (std.ja*)(self);
		return result;
	}

	internal static unsafe void MoveBoundSheetStorage(std.kh* self, std.kh* _Right) {
		// Hands the storage over. bnc runs on both container bases first, then the three Int32
		// words at offsets 0, 4 and 8 are copied from _Right, and only after that are they zeroed
		// in _Right. If _Right kept its words, both objects would later release the same block.
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyBoundSheets(std.fv* self, YExcel.Workbook.BoundSheet* _First, YExcel.Workbook.BoundSheet* _Last) {
		dhy(_First, _Last, cpj(self));
	}

	internal static unsafe void DeallocateBoundSheets(std.ja* self, YExcel.Workbook.BoundSheet* _Ptr, uint _Count) {
		// 60 bytes per BoundSheet; 10 sheets release 600 bytes.
		dhl(_Ptr, (_Count * 60));
	}

	internal static unsafe std.jb* FormatAllocatorFromBase(std.ki* self) {
		var result = (std.jb*)(self);
		return result;
	}

	internal static unsafe void MoveFormatStorage(std.kj* self, std.kj* _Right) {
		// Same three-word handoff as MoveBoundSheetStorage; copy before clearing _Right.
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyFormats(std.fw* self, YExcel.Workbook.Format* _First, YExcel.Workbook.Format* _Last) {
		dhz(_First, _Last, cpn(self));
	}

	internal static unsafe void DeallocateFormats(std.jb* self, YExcel.Workbook.Format* _Ptr, uint _Count) {
		// 76 bytes per Format. _Count * 76 is unchecked uint math, so a count above 56,512,727
		// wraps.
		dhl(_Ptr, (_Count * 76));
	}

	internal static unsafe std.jc* StyleAllocatorFromBase(std.kk* self) {
		var result = (std.jc*)(self);
		return result;
	}

	internal static unsafe void MoveStyleStorage(std.kl* self, std.kl* _Right) {
		// Same handoff; _Right ends with all three words zero.
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyStyles(std.fx* self, YExcel.Workbook.Style* _First, YExcel.Workbook.Style* _Last) {
		dia(_First, _Last, cpr(self));
	}

	internal static unsafe void DeallocateStyles(std.jc* self, YExcel.Workbook.Style* _Ptr, uint _Count) {
		// 76 bytes per Style, the same size as Format.
		dhl(_Ptr, (_Count * 76));
	}

	internal static unsafe std.jd* XfAllocatorFromBase(std.km* self) {
		var result = (std.jd*)(self);
		return result;
	}

	internal static unsafe void MoveXfStorage(std.kn* self, std.kn* _Right) {
		// Same handoff; _Right ends with all three words zero.
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyXfs(std.fy* self, YExcel.Workbook.XF* _First, YExcel.Workbook.XF* _Last) {
		dib(_First, _Last, cpv(self));
	}

	internal static unsafe void DeallocateXfs(std.jd* self, YExcel.Workbook.XF* _Ptr, uint _Count) {
		// 64 bytes per XF.
		dhl(_Ptr, (_Count * 64));
	}

	internal static unsafe std.je* FontAllocatorFromBase(std.ko* self) {
		var result = (std.je*)(self);
		return result;
	}

	internal static unsafe void MoveFontStorage(std.kp* self, std.kp* _Right) {
		// Same handoff; _Right ends with all three words zero.
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DestroyFonts(std.fz* self, YExcel.Workbook.Font* _First, YExcel.Workbook.Font* _Last) {
		dic(_First, _Last, cpz(self));
	}

	internal static unsafe void DeallocateFonts(std.je* self, YExcel.Workbook.Font* _Ptr, uint _Count) {
		// 68 bytes per Font.
		dhl(_Ptr, (_Count * 68));
	}

	internal static unsafe std.gb* UInt16AllocatorFromBase(std.kq* self) {
		var result = (std.gb*)(self);
		return result;
	}

	internal static unsafe void MoveUInt16Storage(std.kr* self, std.kr* _Right) {
		// Same handoff; _Right ends with all three words zero.
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DeallocateUInt16s(std.gb* self, UInt16* _Ptr, uint _Count) {
		dhl(_Ptr, (_Count * 2));
	}

	internal static unsafe std.jf* LargeStringAllocatorFromBase(std.ks* self) {
		var result = (std.jf*)(self);
		return result;
	}

	internal static unsafe void MoveLargeStringStorage(std.kt* self, std.kt* _Right) {
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe void DeallocateLargeStrings(std.jf* self, YExcel.LargeString* _Ptr, uint _Count) {
		// 32 bytes per LargeString.
		dhl(_Ptr, (_Count * 32));
	}

	internal static unsafe void AssignIterator(std.bu* self, std.bu* _Right) { }

	internal static unsafe std.bu* AdvanceIterator(std.bu* self, Int32 _Off) {
		// CheckIteratorOffset is empty, so no range check happens; the caller must keep the moved
		// position inside the buffer.
		CheckIteratorOffset(self, _Off);
		*(Int32*)(self) += _Off;
		std.bu* result = (self);
		return result;
	}

	internal static unsafe std.ge* WideCharAllocatorFromBase(std.ku* self) {
		var result = (std.ge*)(self);
		return result;
	}

	internal static unsafe std.ge* WideCharAllocatorOf(std.ku* self) {
		var result = (std.ge*)(self);
		return result;
	}

	internal static unsafe void MoveWideCharStorage(std.kv* self, std.kv* _Right) {
		// Same handoff; _Right ends with all three words zero.
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe std.gg* UInt32AllocatorFromBase(std.kw* self) {
		var result = (std.gg*)(self);
		return result;
	}

	internal static unsafe void MoveUInt32Storage(std.kx* self, std.kx* _Right) {
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe std.gg* UInt32AllocatorFromVector(std.gf* self) {
		var result = UInt32AllocatorOf((std.kw*)(self));
		return result;
	}

	internal static unsafe void DeallocateUInt32s(std.gg* self, UInt32* _Ptr, uint _Count) {
		dhl(_Ptr, (_Count * 4));
	}

	internal static unsafe std.gh* CharAllocatorFromBase(std.ky* self) {
		var result = (std.gh*)(self);
		return result;
	}

	internal static unsafe std.gh* CharAllocatorOf(std.ky* self) {
		var result = (std.gh*)(self);
		return result;
	}

	internal static unsafe void MoveCharStorage(std.kz* self, std.kz* _Right) {
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
		*(Int32*)(self) = *(Int32*)(_Right);
		*(Int32*)((Byte*)(self) + 4) = *(Int32*)((Byte*)(_Right) + 4);
		*(Int32*)((Byte*)(self) + 8) = *(Int32*)((Byte*)(_Right) + 8);
		*(Int32*)(_Right) = 0;
		*(Int32*)((Byte*)(_Right) + 4) = 0;
		*(Int32*)((Byte*)(_Right) + 8) = 0;
	}

	internal static unsafe std.ge* WideCharAllocatorFromProxy(std.ia* self) {
		var result = (std.ge*)(self);
		return result;
	}

	internal static unsafe std.ge* WideStringAllocator(std.ek* self) {
		var result = WideCharAllocatorOfProxy((std.ia*)(self));
		return result;
	}

	internal static unsafe void AdoptWideStringProxy(std.ek* self, std.ek* _Right) {
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
	}

	internal static unsafe void CopyWideStringBuffer(std.ek* self, std.ek* _Right) {
		var target = (Byte*)die((std.ig*)(self));
		var source = (Byte*)dfi((std.ig*)(_Right));
		// Copies the whole 24-byte block from _Right into self as raw bytes, with no per-field
		// handling.
		memcpy(target, source, 24);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WideStringIsLarge(std.ig* self) {
		// Reads the Int32 at offset 20 as unsigned. 8 wide chars take 16 bytes, the same as the 16
		// narrow chars tested in NarrowStringIsLarge, so both tests share one byte threshold.
		var result = 8u <= (uint)(*(Int32*)((Byte*)(self) + 20));
		return result;
	}

	/// <summary>
	/// Release through DeallocateWideChars with the same count, which frees _Count * 2 bytes.
	/// </summary>
	internal static unsafe char* AllocateWideChars(std.ge* self, uint _Count) {
		var result = (char*)dhq(dig(_Count));
		return result;
	}

	internal static unsafe void DeallocateWideChars(std.ge* self, char* _Ptr, uint _Count) {
		// Two bytes per wide char: 10 chars release 20 bytes.
		dhl(_Ptr, (_Count * 2));
	}

	internal static unsafe std.gh* CharAllocatorFromProxy(std.ib* self) {
		var result = (std.gh*)(self);
		return result;
	}

	internal static unsafe std.gh* CharAllocatorOfProxy(std.ib* self) {
		var result = (std.gh*)(self);
		return result;
	}

	internal static unsafe void AdoptNarrowStringProxy(std.ec* self, std.ec* _Right) {
		bnc((std._Container_base0*)(self), (std._Container_base0*)(_Right));
	}

	internal static unsafe void CopyNarrowStringBuffer(std.ec* self, std.ec* _Right) {
		var target = (Byte*)dii((std.ih*)(self));
		var source = (Byte*)dfn((std.ih*)(_Right));
		memcpy(target, source, 24);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NarrowStringIsLarge(std.ih* self) {
		var result = 16u <= (uint)(*(Int32*)((Byte*)(self) + 20));
		return result;
	}

	/// <summary>
	/// Pair with DeallocateChars using the same count.
	/// </summary>
	internal static unsafe SByte* AllocateChars(std.gh* self, uint _Count) {
		var result = (SByte*)dhq(dij(_Count));
		return result;
	}

	internal static unsafe void DeallocateChars(std.gh* self, SByte* _Ptr, uint _Count) {
		// One byte per char, so the count is already the byte size.
		dhl(_Ptr, _Count);
	}

	internal static unsafe void AssignChar(SByte* _Left, SByte* _Right) {
		*(_Left) = *(_Right);
	}

	internal static unsafe SByte* AssignChar(SByte* _First, uint _Count, SByte _Ch) {
		var result = (SByte*)memset(_First, _Ch, _Count);
		return result;
	}

	internal static unsafe SByte* MoveChars(SByte* _First1, SByte* _First2, uint _Count) {
		// memmove rather than memcpy, so the two ranges may overlap.
		memmove(_First1, _First2, _Count);
		SByte* result = (_First1);
		return result;
	}

	internal static unsafe void AssignWideChar(char* _Left, char* _Right) {
		*((UInt16*)(_Left)) = *((UInt16*)(_Right));
	}

	internal static unsafe char* AssignWideChar(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch) {
		var result = wmemset(_First, _Ch, _Count);
		return result;
	}

	internal static unsafe uint WideCharLength(char* _First) {
		// Counts 16-bit units up to the first zero unit; _First must be zero-terminated.
		var result = wcslen(_First);
		return result;
	}

	internal static unsafe char* MoveWideChars(char* _First1, char* _First2, uint _Count) {
		// _Count is in chars; the byte length passed is twice that.
		memmove(_First1, _First2, (_Count * 2));
		char* result = (_First1);
		return result;
	}

	internal static unsafe std.ez* ListAllocatorFromBase(std.lf* self) {
		var result = (std.ez*)(self);
		return result;
	}

	internal static unsafe void CheckIteratorOffset(std.ca* self, Int32 _Off) { }

	internal static unsafe void CheckIteratorOffset(std.bz* self, Int32 _Off) { }

	internal static unsafe void CheckIteratorOffset(std.bx* self, Int32 _Off) { }

	internal static unsafe std.jt* MapAllocatorFromBase(std.lg* self) {
		var result = (std.jt*)(self);
		return result;
	}

	internal static unsafe std.it* RefCountEntryAllocatorFromBase(std.ju* self) {
		var result = (std.it*)(self);
		return result;
	}

	internal static unsafe void UninitializedMoveRefCountEntries(std.fo* self, RefCount.fh* _First, RefCount.fh* _Last, RefCount.fh* _Dest, std.cb __unnamed003) {
		// The trailing tag argument is not read; only the range, the destination and the allocator
		// from cns reach dik.
		dik(_First, _Last, _Dest, cns(self));
	}

	internal static unsafe std.iv* MergedCellAllocatorFromBase(std.jx* self) {
		var result = (std.iv*)(self);
		return result;
	}

	internal static unsafe void UninitializedMoveMergedCells(std.fq* self, YExcel.Worksheet.MergedCells.MergedCell* _First, YExcel.Worksheet.MergedCells.MergedCell* _Last, YExcel.Worksheet.MergedCells.MergedCell* _Dest, std.cu __unnamed003) {
		erq(_First, _Last, _Dest, coe(self));
	}

	internal static unsafe std.iw* RowBlockAllocatorFromBase(std.jz* self) {
		var result = (std.iw*)(self);
		return result;
	}

	internal static unsafe void UninitializedMoveRowBlocks(std.ex* self, YExcel.Worksheet.CellTable.RowBlock* _First, YExcel.Worksheet.CellTable.RowBlock* _Last, YExcel.Worksheet.CellTable.RowBlock* _Dest, std.cb __unnamed003) {
		dio(_First, _Last, _Dest, com(self));
	}

	internal static unsafe std.ix* RefCountItemAllocatorFromBase(std.kb* self) {
		var result = (std.ix*)(self);
		return result;
	}

	internal static unsafe void UninitializedMoveRefCountItems(std.fr* self, RefCount.fk* _First, RefCount.fk* _Last, RefCount.fk* _Dest, std.cb __unnamed003) {
		diq(_First, _Last, _Dest, cot(self));
	}

	internal static unsafe std.ke* XfrkAllocatorFromBase(std.lh* self) {
		var result = (std.ke*)(self);
		return result;
	}

	internal static unsafe std.iz* ColInfoAllocatorOf(std.kf* self) {
		var result = (std.iz*)(self);
		return result;
	}

	internal static unsafe void CheckIteratorOffset(std.bu* self, Int32 _Off) { }

	internal static unsafe std.gg* UInt32AllocatorOf(std.kw* self) {
		var result = (std.gg*)(self);
		return result;
	}

	internal static unsafe std.ge* WideCharAllocatorOfProxy(std.ia* self) {
		var result = (std.ge*)(self);
		return result;
	}

	internal static unsafe uint CharMaxSize(std.gh* allocator) {
		// One byte per char, so the whole uint range is allowed.
		uint result = uint.MaxValue;
		return result;
	}

	internal static unsafe uint WideCharMaxSize(std.ge* allocator) {
		// At two bytes each, 2147483647 chars is 4294967294 bytes, which still fits in a uint.
		uint result = 2147483647;
		return result;
	}

	internal static unsafe void CheckCharRange(SByte** _First, SByte** _Last) { }

	internal static unsafe void CheckWideCharRange(char** _First, char** _Last) { }

	internal static unsafe void CheckWideCharRangeBackward(char** _First, char** _Last) { }

	internal static unsafe void CheckCharRangeBackward(SByte** _First, SByte** _Last) { }

	internal static unsafe void ReadUInt16(SByte* buffer, UInt16* retVal, uint pos, Int32 bytes) {
		(*(Int16*)(retVal)) = 0;
		// retVal is cleared above because the loop ORs into it. A width of 0 means the full two
		// bytes. A smaller width reads only the low bytes and leaves the rest zero.
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		// Little-endian: byte i lands at bit i*8, so 0x34 then 0x12 gives 0x1234. The Byte cast
		// stops a byte such as 0xFF from sign-extending to -1 and setting every higher bit. Bytes
		// past the second land above bit 15 and are dropped by the Int16 cast.
		while ((i < bytes))
		{
			(*(Int16*)(retVal)) = ((Int16)(((*(retVal)) | (((Byte)((*(SByte*)(buffer + (pos + i)))) << (i * 8))))));
			i = (i + 1);
		}
	}

	internal static unsafe void ReadUInt32(SByte* buffer, uint* retVal, uint pos, Int32 bytes) {
		(*(Int32*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		// Keep bytes at most 4. C# masks an int shift count to 0-31, so a fifth byte would shift
		// by 0 and fold back over the lowest bits.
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

	internal static unsafe void WriteUInt16(SByte* buffer, UInt16 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		// Writes the low byte, then shifts it out: 0x1234 stores 0x34 at pos and 0x12 at pos+1. A
		// width above 2 writes zeros for the extra bytes.
		while ((i < bytes))
		{
			(*(SByte*)(buffer + (pos + i))) = ((SByte)(val));
			val = ((UInt16)(((uint)(val) >> 8)));
			i = (i + 1);
		}
	}

	internal static unsafe void WriteInt32(SByte* buffer, Int32 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(SByte*)(buffer + (pos + i))) = ((SByte)(val));
			// The shift is arithmetic, so a negative val keeps shifting in ones; -2 writes FE FF
			// FF FF.
			val = (val >> 8);
			i = (i + 1);
		}
	}

	internal static unsafe SByte* UnwrapStringIterator(std.bv* _It) {
		var result = dko((_It));
		return result;
	}

	internal static unsafe Int32 IteratorDistance(SByte** _First, SByte** _Last) {
		// The pointer difference is truncated to Int32.
		var result = (Int32)(*(_Last) - *(_First));
		return result;
	}

	internal static unsafe SByte* IteratorAt(SByte** _It, Int32 _Off) {
		var result = (*(_It));
		return result;
	}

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

	internal static unsafe void ReadUInt16(std.en* buffer, UInt16* retVal, uint pos, Int32 bytes) {
		(*(Int16*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(Int16*)(retVal)) = ((Int16)(((*(retVal)) | (((Byte)((*cks(buffer, (pos + (uint)i)))) << (i * 8))))));
			i = (i + 1);
		}
	}

	internal static unsafe void ReadUInt32(std.en* buffer, uint* retVal, uint pos, Int32 bytes) {
		(*(Int32*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(Int32*)(retVal)) = ((*(Int32*)(retVal)) | (((Byte)((*cks(buffer, (pos + (uint)i)))) << (i * 8))));
			i = (i + 1);
		}
	}

	internal static unsafe void WriteUInt16(std.en* buffer, UInt16 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*cks(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = ((UInt16)(((uint)(val) >> 8)));
			i = (i + 1);
		}
	}

	internal static unsafe void WriteUInt32(std.en* buffer, uint val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*cks(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = (val >> 8);
			i = (i + 1);
		}
	}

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

	internal static unsafe void ReadSBytes(SByte* buffer, SByte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		// Unlike the scalar readers, a count of 0 here copies nothing. Each byte is read with
		// width 0, which ReadSByte treats as one byte.
		while ((i < bytes))
		{
			ReadSByte(buffer, (str + i), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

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

	internal static unsafe void WriteSBytes(SByte* buffer, SByte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			// One byte per call; a count of 0 writes nothing.
			WriteSByte(buffer, (*(SByte*)(str + i)), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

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

	internal static unsafe void ReadByte(std.en* buffer, Byte* retVal, uint pos, Int32 bytes) {
		(*(SByte*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(SByte*)(retVal)) = ((SByte)(((*(retVal)) | (((Byte)((*cks(buffer, (pos + (uint)i)))) << (i * 8))))));
			i = (i + 1);
		}
	}

	internal static unsafe void WriteByte(std.en* buffer, Byte val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*cks(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = ((Byte)(((uint)(val) >> 8)));
			i = (i + 1);
		}
	}

	internal static unsafe void ReadSByte(std.en* buffer, SByte* retVal, uint pos, Int32 bytes) {
		(*(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(retVal)) = ((SByte)(((*(retVal)) | (((*cks(buffer, (pos + (uint)i)))) << (i * 8)))));
			i = (i + 1);
		}
	}

	internal static unsafe void ReadULong(std.en* buffer, uint* retVal, uint pos, Int32 bytes) {
		(*(Int32*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*(Int32*)(retVal)) = ((*(Int32*)(retVal)) | (((Byte)((*cks(buffer, (pos + (uint)i)))) << (i * 8))));
			i = (i + 1);
		}
	}

	internal static unsafe void WriteULong(std.en* buffer, uint val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*cks(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = (val >> 8);
			i = (i + 1);
		}
	}

	internal static unsafe void ReadInt32(SByte* buffer, Int32* retVal, uint pos, Int32 bytes) {
		(*(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 4;
		}
		Int32 i = 0;
		// A width of 4 fills the value exactly, so the sign comes from the top byte. A width of 2
		// gives an unsigned 16-bit result: 0xFF, 0xFF yields 65535, not -1.
		while ((i < bytes))
		{
			(*(retVal)) = ((*(retVal)) | (((Byte)((*(SByte*)(buffer + (pos + i)))) << (i * 8))));
			i = (i + 1);
		}
	}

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

	internal static unsafe void ReadInt64(std.en* buffer, Int64* retVal, uint pos, Int32 bytes) {
		(*(Int64*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 8;
		}
		Int32 i = 0;
		// Widening each byte to Int64 before the shift is required. An int shift by 32 would be
		// masked to 0 and lay bytes 4 to 7 back over bytes 0 to 3.
		while ((i < bytes))
		{
			(*(Int64*)(retVal)) = ((*(retVal)) | (((Int64)(Byte)((*cks(buffer, (pos + (uint)i))))) << (i * 8)));
			i = (i + 1);
		}
	}

	internal static unsafe void WriteInt64(std.en* buffer, Int64 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 8;
		}
		Int32 i = 0;
		// The arithmetic shift fills the upper bytes of a negative value with 0xFF.
		while ((i < bytes))
		{
			(*cks(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = (val >> 8);
			i = (i + 1);
		}
	}

	internal static unsafe void ReadBytes(std.en* buffer, Byte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			ReadByte(buffer, (str + i), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	internal static unsafe void ReadSBytes(std.en* buffer, SByte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			ReadSByte(buffer, (str + i), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	internal static unsafe void WriteBytes(std.en* buffer, Byte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		// One byte per call through WriteByte; a count of 0 writes nothing.
		while ((i < bytes))
		{
			WriteByte(buffer, (*(Byte*)(str + i)), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	internal static unsafe void WriteSBytes(std.en* buffer, SByte* str, uint pos, Int32 bytes) {
		Int32 i = 0;
		while ((i < bytes))
		{
			WriteSByte(buffer, (*(SByte*)(str + i)), (pos + (uint)i), 0);
			i = (i + 1);
		}
	}

	internal static unsafe void ReadInt16(std.en* buffer, Int16* retVal, uint pos, Int32 bytes) {
		(*(Int16*)(retVal)) = 0;
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		// The Int16 cast keeps the low 16 bits, so with the default width the sign comes from the
		// second byte.
		while ((i < bytes))
		{
			(*(Int16*)(retVal)) = ((Int16)(((*(retVal)) | (((Byte)((*cks(buffer, (pos + (uint)i)))) << (i * 8))))));
			i = (i + 1);
		}
	}

	internal static unsafe void WriteInt16(std.en* buffer, Int16 val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 2;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*cks(buffer, (pos + (uint)i))) = ((SByte)(val));
			val = ((Int16)((val >> 8)));
			i = (i + 1);
		}
	}

	internal static unsafe void WriteSByte(std.en* buffer, SByte val, uint pos, Int32 bytes) {
		if ((bytes == 0))
		{
			bytes = 1;
		}
		Int32 i = 0;
		while ((i < bytes))
		{
			(*cks(buffer, (pos + (uint)i))) = (val);
			val = ((SByte)((val >> 8)));
			i = (i + 1);
		}
	}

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
