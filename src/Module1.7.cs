using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new InvalidOperationException();
    }

    internal static void bmy()
    {
        throw new OutOfMemoryException();
    }

    internal static unsafe uint bmz(uint bytes) => (uint)Marshal.AllocHGlobal((IntPtr)(long)bytes).ToPointer();

    internal static unsafe void bnb(std._Container_base0* self) { }

    internal static unsafe void bnc(std._Container_base0* self, std._Container_base0* _Right) { }

    internal static unsafe void bne(std._Iterator_base0* self, void* _Parent) { }

    internal static void bon()
    {
        throw new InvalidOperationException();
    }

    internal static unsafe void delete(void* _Block, uint _Size)
    {
        Marshal.FreeHGlobal((IntPtr)_Block);
    }

    internal static unsafe void dhl(void* _Ptr, uint _Bytes)
    {
        // Blocks of 4096 bytes and more came from AllocateAlignedBigBlock, which keeps bmz's address just before them.
        if (_Bytes >= 4096)
        {
            _Ptr = (void*)*(int*)((byte*)_Ptr - 4);
            _Bytes += 35;
        }
        delete(_Ptr, _Bytes);
    }

    internal static unsafe void* memcpy(void* _Dst, void* _Src, uint _Size)
    {
        Buffer.MemoryCopy(_Src, _Dst, _Size, _Size);
        return _Dst;
    }

    internal static unsafe void* memmove(void* _Dst, void* _Src, uint _Size)
    {
        // Buffer.MemoryCopy is not overlap-safe on Mono; copy from the top when _Dst is above _Src.
        if (_Dst > _Src)
        {
            for (uint i = _Size; i > 0; i--)
            {
                *((byte*)_Dst + i - 1) = *((byte*)_Src + i - 1);
            }
        }
        else
        {
            for (uint i = 0; i < _Size; i++)
            {
                *((byte*)_Dst + i) = *((byte*)_Src + i);
            }
        }
        return _Dst;
    }

    internal static unsafe void* memset(void* _Dst, int _Val, uint _Size)
    {
        for (uint i = 0; i < _Size; i++)
        {
            *((byte*)_Dst + i) = (byte)_Val;
        }
        return _Dst;
    }

    internal static unsafe uint wcslen(char* _Str)
    {
        uint n = 0;
        while (_Str[n] != 0)
        {
            n++;
        }
        return n;
    }

    internal static unsafe char* wmemset(char* _Dst, char _Val, uint _Count)
    {
        for (uint i = 0; i < _Count; i++)
        {
            _Dst[i] = _Val;
        }
        return _Dst;
    }

    internal static unsafe void* dur(RefCount.Entry* _Ptr) => (void*)_Ptr;

    internal static unsafe void* duw(YExcel.Worksheet* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dux(YExcel.Worksheet.MergedCells.MergedCell* _Ptr) => (void*)_Ptr;

    internal static unsafe void* duz(YExcel.Worksheet.CellTable.RowBlock* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dva(RefCount.Item* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dvb(YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dvd(YExcel.Worksheet.ColInfo* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dvi(YExcel.Workbook.BoundSheet* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dvj(YExcel.Workbook.Format* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dvl(YExcel.Workbook.Style* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dvn(YExcel.Workbook.XF* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dvp(YExcel.Workbook.Font* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dvr(ushort* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dvu(YExcel.LargeString* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dwc(uint* _Ptr) => (void*)_Ptr;

    internal static unsafe void* ehw(sbyte* _Ptr) => (void*)_Ptr;

    internal static unsafe void* eiq(std.hu** _Ptr) => (void*)_Ptr;

    internal static unsafe void* eis(std.hw** _Ptr) => (void*)_Ptr;

    internal static unsafe int dtx(std.WideCharVector* _Arg) => (int)_Arg;

    internal static unsafe int duh(std.CharVector* _Arg) => (int)_Arg;

    internal static unsafe sbyte* dko(std.NarrowStringIterator* _It) => (sbyte*)(*(int*)_It);

    internal static unsafe std.WideStringLess* ext(std.WideStringLess* _Arg) => _Arg;

    internal static unsafe std.IntLess* exu(std.IntLess* _Arg) => _Arg;

    internal static unsafe std.UInt16Allocator* cjg(std.UInt16Allocator* self) => self;

    internal static unsafe std.UInt32Allocator* ckq(std.UInt32Allocator* self) => self;

    internal static unsafe std.WideCharAllocator* clq(std.WideCharAllocator* self) => self;

    internal static unsafe std.CharAllocator* cmb(std.CharAllocator* self) => self;

    internal static unsafe std.CellVectorAllocator* dks(std.CellVectorAllocator* self) => self;

    internal static unsafe std.RefCountEntryAllocator* dkx(std.RefCountEntryAllocator* self) => self;

    internal static unsafe std.WorksheetAllocator* dli(std.WorksheetAllocator* self) => self;

    internal static unsafe std.MergedCellAllocator* dln(std.MergedCellAllocator* self) => self;

    internal static unsafe std.RowBlockAllocator* dlt(std.RowBlockAllocator* self) => self;

    internal static unsafe std.RefCountItemAllocator* dlx(std.RefCountItemAllocator* self) => self;

    internal static unsafe std.RowAllocator* dmg(std.RowAllocator* self) => self;

    internal static unsafe std.XfrkAllocator* dmk(std.XfrkAllocator* self) => self;

    internal static unsafe std.ColInfoAllocator* dmt(std.ColInfoAllocator* self) => self;

    internal static unsafe std.BoundSheetAllocator* dne(std.BoundSheetAllocator* self) => self;

    internal static unsafe std.FormatAllocator* dnn(std.FormatAllocator* self) => self;

    internal static unsafe std.StyleAllocator* dnx(std.StyleAllocator* self) => self;

    internal static unsafe std.XFAllocator* doh(std.XFAllocator* self) => self;

    internal static unsafe std.FontAllocator* dor(std.FontAllocator* self) => self;

    internal static unsafe std.LargeStringAllocator* dpl(std.LargeStringAllocator* self) => self;

    internal static unsafe std.CellVectorVectorData* dkp(std.CellVectorVectorData* self) => (std.CellVectorVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.RefCountEntryVectorData* dkt(std.RefCountEntryVectorData* self) => (std.RefCountEntryVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.WorksheetVectorData* dky(std.WorksheetVectorData* self) => (std.WorksheetVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.MergedCellVectorData* dlj(std.MergedCellVectorData* self) => (std.MergedCellVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.MergedCellVectorData* dlj(std.MergedCellVectorData* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.RowBlockVectorData* dlo(std.RowBlockVectorData* self) => (std.RowBlockVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.RowBlockVectorData* dlo(std.RowBlockVectorData* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.RefCountItemVectorData* dlu(std.RefCountItemVectorData* self) => (std.RefCountItemVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.RowVectorData* dly(std.RowVectorData* self) => (std.RowVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.XfrkVectorData* dmh(std.XfrkVectorData* self) => (std.XfrkVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.ColInfoVectorData* dml(std.ColInfoVectorData* self) => (std.ColInfoVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.ColInfoVectorData* dml(std.ColInfoVectorData* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.BoundSheetVectorData* dmu(std.BoundSheetVectorData* self) => (std.BoundSheetVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.FormatVectorData* dnf(std.FormatVectorData* self) => (std.FormatVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.StyleVectorData* dno(std.StyleVectorData* self) => (std.StyleVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.XFVectorData* dny(std.XFVectorData* self) => (std.XFVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.FontVectorData* doi(std.FontVectorData* self) => (std.FontVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.UInt16VectorData* dos(std.UInt16VectorData* self) => (std.UInt16VectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.LargeStringVectorData* dpc(std.LargeStringVectorData* self) => (std.LargeStringVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.WideCharVectorData* dpn(std.WideCharVectorData* self) => (std.WideCharVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.UInt32VectorData* dpq(std.UInt32VectorData* self) => (std.UInt32VectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.UInt32VectorData* dpq(std.UInt32VectorData* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.CharVectorData* dqa(std.CharVectorData* self) => (std.CharVectorData*)InitEmptyVectorData((std.CellVectorData*)self);

    internal static unsafe std.WideStringData* dqg(std.WideStringData* self)
    {
        // Size at +16 and capacity at +20; the buffer is left as it is.
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        return self;
    }

    internal static unsafe std.NarrowStringData* dqi(std.NarrowStringData* self)
    {
        // Size at +16 and capacity at +20; the buffer is left as it is.
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        return self;
    }

    internal static unsafe std.UniquePointerPair* dqp(std.UniquePointerPair* self) => self;

    internal static unsafe void dqq(std.UniquePointerPair* _Deleter, int _Ptr)
    {
        delete((void*)_Ptr, 0);
    }

    internal static unsafe std.jr* dth(std.jr* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.js* dti(std.js* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.StringMapInnerPair* ewv(std.StringMapInnerPair* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.IntMapInnerPair* eww(std.IntMapInnerPair* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void cob(std.WorksheetVector* self, YExcel.Worksheet* _First, YExcel.Worksheet* _Last) { }

    internal static unsafe void con(std.RowBlockVector* self, YExcel.Worksheet.CellTable.RowBlock* _First, YExcel.Worksheet.CellTable.RowBlock* _Last) { }

    internal static unsafe void cpk(std.BoundSheetVector* self, YExcel.Workbook.BoundSheet* _First, YExcel.Workbook.BoundSheet* _Last) { }

    internal static unsafe void cps(std.StyleVector* self, YExcel.Workbook.Style* _First, YExcel.Workbook.Style* _Last) { }

    internal static unsafe void cpw(std.XFVector* self, YExcel.Workbook.XF* _First, YExcel.Workbook.XF* _Last) { }

    internal static unsafe void cqa(std.FontVector* self, YExcel.Workbook.Font* _First, YExcel.Workbook.Font* _Last) { }

    internal static unsafe void cqe(std.UInt16Vector* self, ushort* _First, ushort* _Last) { }

    internal static unsafe void cqj(std.LargeStringVector* self, YExcel.LargeString* _First, YExcel.LargeString* _Last) { }

    internal static unsafe void cqq(std.WideCharVector* self, char* _First, char* _Last) { }

    internal static unsafe void cqx(std.UInt32Vector* self, uint* _First, uint* _Last) { }

    internal static unsafe void crd(std.CharVector* self, sbyte* _First, sbyte* _Last) { }

    internal static unsafe void dkq(std.CellVectorVector* self, std.CellVector* _First, std.CellVector* _Last) { }

    internal static unsafe void dmi(std.XfrkVector* self, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _First, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Last) { }

    internal static unsafe std.RefCountEntryAllocator* cns(std.RefCountEntryVector* self) => RefCountEntryAllocatorFromBase((std.RefCountEntryVectorPair*)self);

    internal static unsafe std.MergedCellAllocator* coe(std.MergedCellVector* self) => MergedCellAllocatorFromBase((std.MergedCellVectorPair*)self);

    internal static unsafe std.RowBlockAllocator* com(std.RowBlockVector* self) => RowBlockAllocatorFromBase((std.RowBlockVectorPair*)self);

    internal static unsafe std.RefCountItemAllocator* cot(std.RefCountItemVector* self) => RefCountItemAllocatorFromBase((std.RefCountItemVectorPair*)self);

    internal static unsafe std.RowAllocator* cpa(std.RowVector* self) => RowAllocatorFromBase((std.RowVectorPair*)self);

    internal static unsafe std.BoundSheetAllocator* cpj(std.BoundSheetVector* self) => BoundSheetAllocatorFromBase((std.BoundSheetVectorPair*)self);

    internal static unsafe std.FormatAllocator* cpn(std.FormatVector* self) => FormatAllocatorFromBase((std.FormatVectorPair*)self);

    internal static unsafe std.StyleAllocator* cpr(std.StyleVector* self) => StyleAllocatorFromBase((std.StyleVectorPair*)self);

    internal static unsafe std.XFAllocator* cpv(std.XFVector* self) => XfAllocatorFromBase((std.XFVectorPair*)self);

    internal static unsafe std.FontAllocator* cpz(std.FontVector* self) => FontAllocatorFromBase((std.FontVectorPair*)self);

    internal static unsafe std.UInt16Allocator* cqd(std.UInt16Vector* self) => UInt16AllocatorFromBase((std.UInt16VectorPair*)self);

    internal static unsafe std.CellAllocator* css(std.CellVector* self) => ListAllocatorFromBase((std.CellVectorPair*)self);

    internal static unsafe std.WideCharAllocator* gbg(std.WideCharVector* self) => WideCharAllocatorFromBase((std.WideCharVectorPair*)self);

    internal static unsafe std.CharAllocator* gbi(std.CharVector* self) => CharAllocatorFromBase((std.CharVectorPair*)self);
}
