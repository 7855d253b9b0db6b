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
        // Blocks of 4096 bytes and more came from dxx, which keeps bmz's address just before them.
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

    internal static unsafe void* dur(RefCount.fh* _Ptr) => (void*)_Ptr;

    internal static unsafe void* duw(YExcel.Worksheet* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dux(YExcel.Worksheet.MergedCells.MergedCell* _Ptr) => (void*)_Ptr;

    internal static unsafe void* duz(YExcel.Worksheet.CellTable.RowBlock* _Ptr) => (void*)_Ptr;

    internal static unsafe void* dva(RefCount.fk* _Ptr) => (void*)_Ptr;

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

    internal static unsafe int dtx(std.eo* _Arg) => (int)_Arg;

    internal static unsafe int duh(std.en* _Arg) => (int)_Arg;

    internal static unsafe sbyte* dko(std.bv* _It) => (sbyte*)(*(int*)_It);

    internal static unsafe std.un* ext(std.un* _Arg) => _Arg;

    internal static unsafe std.up* exu(std.up* _Arg) => _Arg;

    internal static unsafe std.gb* cjg(std.gb* self) => self;

    internal static unsafe std.gg* ckq(std.gg* self) => self;

    internal static unsafe std.ge* clq(std.ge* self) => self;

    internal static unsafe std.gh* cmb(std.gh* self) => self;

    internal static unsafe std.jt* dks(std.jt* self) => self;

    internal static unsafe std.it* dkx(std.it* self) => self;

    internal static unsafe std.iu* dli(std.iu* self) => self;

    internal static unsafe std.iv* dln(std.iv* self) => self;

    internal static unsafe std.iw* dlt(std.iw* self) => self;

    internal static unsafe std.ix* dlx(std.ix* self) => self;

    internal static unsafe std.iy* dmg(std.iy* self) => self;

    internal static unsafe std.ke* dmk(std.ke* self) => self;

    internal static unsafe std.iz* dmt(std.iz* self) => self;

    internal static unsafe std.ja* dne(std.ja* self) => self;

    internal static unsafe std.jb* dnn(std.jb* self) => self;

    internal static unsafe std.jc* dnx(std.jc* self) => self;

    internal static unsafe std.jd* doh(std.jd* self) => self;

    internal static unsafe std.je* dor(std.je* self) => self;

    internal static unsafe std.jf* dpl(std.jf* self) => self;

    internal static unsafe std.ng* dkp(std.ng* self) => (std.ng*)dke((std.nf*)self);

    internal static unsafe std.ln* dkt(std.ln* self) => (std.ln*)dke((std.nf*)self);

    internal static unsafe std.lo* dky(std.lo* self) => (std.lo*)dke((std.nf*)self);

    internal static unsafe std.nh* dlj(std.nh* self) => (std.nh*)dke((std.nf*)self);

    internal static unsafe std.nh* dlj(std.nh* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.ni* dlo(std.ni* self) => (std.ni*)dke((std.nf*)self);

    internal static unsafe std.ni* dlo(std.ni* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.nj* dlu(std.nj* self) => (std.nj*)dke((std.nf*)self);

    internal static unsafe std.nk* dly(std.nk* self) => (std.nk*)dke((std.nf*)self);

    internal static unsafe std.nl* dmh(std.nl* self) => (std.nl*)dke((std.nf*)self);

    internal static unsafe std.nm* dml(std.nm* self) => (std.nm*)dke((std.nf*)self);

    internal static unsafe std.nm* dml(std.nm* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.kh* dmu(std.kh* self) => (std.kh*)dke((std.nf*)self);

    internal static unsafe std.kj* dnf(std.kj* self) => (std.kj*)dke((std.nf*)self);

    internal static unsafe std.kl* dno(std.kl* self) => (std.kl*)dke((std.nf*)self);

    internal static unsafe std.kn* dny(std.kn* self) => (std.kn*)dke((std.nf*)self);

    internal static unsafe std.kp* doi(std.kp* self) => (std.kp*)dke((std.nf*)self);

    internal static unsafe std.kr* dos(std.kr* self) => (std.kr*)dke((std.nf*)self);

    internal static unsafe std.kt* dpc(std.kt* self) => (std.kt*)dke((std.nf*)self);

    internal static unsafe std.kv* dpn(std.kv* self) => (std.kv*)dke((std.nf*)self);

    internal static unsafe std.kx* dpq(std.kx* self) => (std.kx*)dke((std.nf*)self);

    internal static unsafe std.kx* dpq(std.kx* self, int _First, int _Last, int _End)
    {
        *(int*)self = _First;
        *(int*)((byte*)self + 4) = _Last;
        *(int*)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe std.kz* dqa(std.kz* self) => (std.kz*)dke((std.nf*)self);

    internal static unsafe std.ig* dqg(std.ig* self)
    {
        // Size at +16 and capacity at +20; the buffer is left as it is.
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        return self;
    }

    internal static unsafe std.ih* dqi(std.ih* self)
    {
        // Size at +16 and capacity at +20; the buffer is left as it is.
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        return self;
    }

    internal static unsafe std.nr* dqp(std.nr* self) => self;

    internal static unsafe void dqq(std.nr* _Deleter, int _Ptr)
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

    internal static unsafe std.uq* ewv(std.uq* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.ur* eww(std.ur* self, std._Zero_then_variadic_args_t _Tag)
    {
        // Head node at +0, size at +4.
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void cob(std.fp* self, YExcel.Worksheet* _First, YExcel.Worksheet* _Last) { }

    internal static unsafe void con(std.ex* self, YExcel.Worksheet.CellTable.RowBlock* _First, YExcel.Worksheet.CellTable.RowBlock* _Last) { }

    internal static unsafe void cpk(std.fv* self, YExcel.Workbook.BoundSheet* _First, YExcel.Workbook.BoundSheet* _Last) { }

    internal static unsafe void cps(std.fx* self, YExcel.Workbook.Style* _First, YExcel.Workbook.Style* _Last) { }

    internal static unsafe void cpw(std.fy* self, YExcel.Workbook.XF* _First, YExcel.Workbook.XF* _Last) { }

    internal static unsafe void cqa(std.fz* self, YExcel.Workbook.Font* _First, YExcel.Workbook.Font* _Last) { }

    internal static unsafe void cqe(std.ga* self, ushort* _First, ushort* _Last) { }

    internal static unsafe void cqj(std.gc* self, YExcel.LargeString* _First, YExcel.LargeString* _Last) { }

    internal static unsafe void cqq(std.eo* self, char* _First, char* _Last) { }

    internal static unsafe void cqx(std.gf* self, uint* _First, uint* _Last) { }

    internal static unsafe void crd(std.en* self, sbyte* _First, sbyte* _Last) { }

    internal static unsafe void dkq(std.fn* self, std.ey* _First, std.ey* _Last) { }

    internal static unsafe void dmi(std.ft* self, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _First, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Last) { }

    internal static unsafe std.it* cns(std.fo* self) => RefCountEntryAllocatorFromBase((std.ju*)self);

    internal static unsafe std.iv* coe(std.fq* self) => MergedCellAllocatorFromBase((std.jx*)self);

    internal static unsafe std.iw* com(std.ex* self) => RowBlockAllocatorFromBase((std.jz*)self);

    internal static unsafe std.ix* cot(std.fr* self) => RefCountItemAllocatorFromBase((std.kb*)self);

    internal static unsafe std.iy* cpa(std.fs* self) => RowAllocatorFromBase((std.kd*)self);

    internal static unsafe std.ja* cpj(std.fv* self) => BoundSheetAllocatorFromBase((std.kg*)self);

    internal static unsafe std.jb* cpn(std.fw* self) => FormatAllocatorFromBase((std.ki*)self);

    internal static unsafe std.jc* cpr(std.fx* self) => StyleAllocatorFromBase((std.kk*)self);

    internal static unsafe std.jd* cpv(std.fy* self) => XfAllocatorFromBase((std.km*)self);

    internal static unsafe std.je* cpz(std.fz* self) => FontAllocatorFromBase((std.ko*)self);

    internal static unsafe std.gb* cqd(std.ga* self) => UInt16AllocatorFromBase((std.kq*)self);

    internal static unsafe std.ez* css(std.ey* self) => ListAllocatorFromBase((std.lf*)self);

    internal static unsafe std.ge* gbg(std.eo* self) => WideCharAllocatorFromBase((std.ku*)self);

    internal static unsafe std.gh* gbi(std.en* self) => CharAllocatorFromBase((std.ky*)self);
}
