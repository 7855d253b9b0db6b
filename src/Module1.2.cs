using System;

internal partial class Module1
{
    /// <summary>
    /// Reads a little-endian unsigned value of `bytes` bytes starting at buffer[pos] into *retVal.
    /// The result is cleared first because each byte is ORed in. Example: bytes 0x34 0x12 with
    /// bytes = 2 give 0x1234.
    /// </summary>
    internal unsafe static void cyk(sbyte* buffer, uint* retVal, uint pos, int bytes)
    {
        *(int*)retVal = 0;
        // A byte count of zero means a full 4-byte read, so callers can pass 0 for a 32-bit field.
        bool flag = bytes == 0;
        bool flag2 = flag;
        if (flag2)
        {
            bytes = 4;
        }
        // Byte e lands at bit e*8, so the first byte in the buffer is the least significant. Bytes
        // are cast to byte before shifting so that values of 0x80 and above are not sign-extended
        // into the upper bits.
        int e = 0;
        bool flag3 = e < bytes;
        while (flag3)
        {
            *(int*)retVal |= (int)((byte)buffer[(int)pos + e]) << e * 8;
            e++;
            flag3 = e < bytes;
        }
    }

    internal unsafe static sbyte* cyw(std.bv* __unnamed000)
    {
        sbyte* result = dko(__unnamed000);
        return result;
    }

    /// <summary>
    /// Resizes a list of 56-byte cells to _Newsize. If it shrinks, the tail is released. If it
    /// grows within capacity, new slots are value-initialized in place. If it grows past capacity,
    /// the work goes to dts. An equal size changes nothing.
    /// </summary>
    internal unsafe static void cyz(std.ey* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.BasicExcelCell** ptr = null;
        YExcel.BasicExcelCell* ptr2 = null;
        uint num = 0U;
        YExcel.BasicExcelCell** ptr3 = null;

        // The list object is three pointers 4 bytes apart: first element at offset 0, one past the
        // last element at 4, and end of storage at 8. Reading them as int matches that 32-bit
        // layout.
        std.nf* ptr4 = (std.nf*)__unnamed000;
        ptr3 = (YExcel.BasicExcelCell**)ptr4;
        ptr = (YExcel.BasicExcelCell**)((nint)ptr4 + 4);
        // The count is the byte distance divided by the element size. It relies on last never
        // being below first. Example: first 0x1000 and last 0x10A8 give 168 / 56 = 3 cells.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 56);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            // New end of the kept range. Example: first 0x1000 and _Newsize 1 give 0x1038.
            ptr2 = (YExcel.BasicExcelCell*)((nint)(*ptr3) + (int)(_Newsize * 56U));
            // Both calls run on the tail [new end, old last) before the last pointer is moved.
            // Once moved, that range is no longer reachable through the list.
            dkf((std.ey*)__unnamed000, ptr2, *ptr);
            cst((std.ey*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                // Capacity comes from the storage end at offset 8, using the same division as the
                // count.
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 56);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    // Past capacity the whole resize is handed over, with the target size rather
                    // than the number of elements to add.
                    dts((std.ey*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    // The old last is kept so that construction starts right after the existing
                    // elements.
                    ptr2 = *ptr;
                    *ptr = dkh((std.ey*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    // Both ends are the old last here, so this call receives an empty range.
                    dkf((std.ey*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// The first argument goes to ForwardCellAllocator before the object itself is set up through dke. The object is
    /// returned.
    /// </summary>
    internal unsafe static std.lf* cza(std.lf* __unnamed000, std._One_then_variadic_args_t __unnamed001, std.ez* _Val1)
    {
        ForwardCellAllocator(_Val1);
        dke((std.nf*)__unnamed000);
        return __unnamed000;
    }

    /// <summary>
    /// Same resize scheme for a list of 12-byte std.ey elements, the three-pointer list type that
    /// cyz resizes. This is a list of cell lists. New slots are filled from the list at _Val rather
    /// than value-initialized.
    /// </summary>
    internal unsafe static void czi(std.fn* __unnamed000, uint _Newsize, std.ey* _Val)
    {
        std.ey** ptr = null;
        std.ey* ptr2 = null;
        uint num = 0U;
        std.ey** ptr3 = null;

        std.ng* ptr4 = (std.ng*)__unnamed000;
        ptr3 = (std.ey**)ptr4;
        ptr = (std.ey**)((nint)ptr4 + 4);
        // Example: a byte distance of 36 means three inner lists.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 12);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (std.ey*)((nint)(*ptr3) + (int)(_Newsize * 12U));
            dkq((std.fn*)__unnamed000, ptr2, *ptr);
            ctg((std.fn*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 12);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dun((std.fn*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = dkr((std.fn*)__unnamed000, ptr2, _Newsize - num, _Val);
                    dkq((std.fn*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Runs dks and then dkp on the same object and returns it, so the call can be used as an
    /// initializer expression.
    /// </summary>
    internal unsafe static std.lg* czj(std.lg* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dks((std.jt*)__unnamed000);
        dkp((std.ng*)__unnamed000);
        return __unnamed000;
    }

    internal unsafe static std.ln* czk(std.ln* _Val)
    {
        std.ln* result = _Val;
        return result;
    }

    internal unsafe static RefCount.fh* czm(RefCount.fh* _Ptr)
    {
        RefCount.fh* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Passes zero as the second argument of dis for the element at _Ptr.
    /// </summary>
    internal unsafe static void czn(std.it* __unnamed000, RefCount.fh* _Ptr)
    {
        dis(_Ptr, 0U);
    }

    internal unsafe static RefCount.fh* czo(RefCount.fh* _Arg)
    {
        RefCount.fh* result = _Arg;
        return result;
    }

    internal unsafe static RefCount.fh* czq(RefCount.fh* _Arg)
    {
        RefCount.fh* result = _Arg;
        return result;
    }

    internal unsafe static void czr(std.it* __unnamed000, RefCount.fh* _Ptr, RefCount.fh* _Arg)
    {
        var _NewPtr = (RefCount.fh*)PlacementNew(4U, dur(_Ptr));
        cdg(_NewPtr, czq(_Arg));
    }

    internal unsafe static std.ju* czt(std.ju* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dkx((std.it*)__unnamed000);
        dkt((std.ln*)__unnamed000);
        return __unnamed000;
    }

    internal unsafe static std.lo* czu(std.lo* _Val)
    {
        std.lo* result = _Val;
        return result;
    }

    /// <summary>
    /// Copy-constructs each worksheet in [_First, _Last) into consecutive slots starting at _Dest.
    /// It returns the slot after the last one written. An empty range returns _Dest unchanged.
    /// </summary>
    internal unsafe static YExcel.Worksheet* czv(YExcel.Worksheet* _First, YExcel.Worksheet* _Last, YExcel.Worksheet* _Dest)
    {
        bool flag = _First != _Last;
        while (flag)
        {
            dit(_Dest, czz(_First));
            // Both cursors step by the worksheet size of 356 bytes. This stride must match the one
            // used by czy and dac.
            _Dest = (YExcel.Worksheet*)((nint)_Dest + 356);
            _First = (YExcel.Worksheet*)((nint)_First + 356);
            flag = _First != _Last;
        }
        YExcel.Worksheet* result = _Dest;
        return result;
    }

    internal unsafe static YExcel.Worksheet* czw(YExcel.Worksheet* _Ptr)
    {
        YExcel.Worksheet* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Passes zero as the second argument of diz for the worksheet at _Ptr.
    /// </summary>
    internal unsafe static void czx(std.iu* __unnamed000, YExcel.Worksheet* _Ptr)
    {
        diz(_Ptr, 0U);
    }

    /// <summary>
    /// Resizes the worksheet list using the same shrink, in-place grow and reallocate paths as cyz.
    /// The element stride is 356 bytes.
    /// </summary>
    internal unsafe static void czy(std.fp* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Worksheet** ptr = null;
        YExcel.Worksheet* ptr2 = null;
        uint num = 0U;
        YExcel.Worksheet** ptr3 = null;

        std.lo* ptr4 = (std.lo*)__unnamed000;
        ptr3 = (YExcel.Worksheet**)ptr4;
        ptr = (YExcel.Worksheet**)((nint)ptr4 + 4);
        // Example: a byte distance of 712 means two worksheets.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 356);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (YExcel.Worksheet*)((nint)(*ptr3) + (int)(_Newsize * 356U));
            cob((std.fp*)__unnamed000, ptr2, *ptr);
            cod((std.fp*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 356);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dus((std.fp*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = dlf((std.fp*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    cob((std.fp*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static YExcel.Worksheet* czz(YExcel.Worksheet* _Arg)
    {
        YExcel.Worksheet* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Worksheet* dab(YExcel.Worksheet* _Arg)
    {
        YExcel.Worksheet* result = _Arg;
        return result;
    }

    /// <summary>
    /// Copy-constructs the worksheet _Arg into the slot at _Ptr. The 356 passed must equal the
    /// stride in czv and czy.
    /// </summary>
    internal unsafe static void dac(std.iu* __unnamed000, YExcel.Worksheet* _Ptr, YExcel.Worksheet* _Arg)
    {
        {
            var _NewPtr = (YExcel.Worksheet*)PlacementNew(356U, duw(_Ptr));
            bsx(_NewPtr, dab(_Arg));
        }
    }

    internal unsafe static std.jw* dae(std.jw* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dli((std.iu*)__unnamed000);
        dky((std.lo*)__unnamed000);
        return __unnamed000;
    }

    internal unsafe static YExcel.Worksheet.MergedCells.MergedCell* daf(YExcel.Worksheet.MergedCells.MergedCell* _Arg)
    {
        YExcel.Worksheet.MergedCells.MergedCell* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Worksheet.MergedCells.MergedCell* dag(YExcel.Worksheet.MergedCells.MergedCell* _Ptr)
    {
        YExcel.Worksheet.MergedCells.MergedCell* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a merged cell into a 12-byte slot at _Ptr.
    /// </summary>
    internal unsafe static void dah(std.iv* __unnamed000, YExcel.Worksheet.MergedCells.MergedCell* _Ptr, YExcel.Worksheet.MergedCells.MergedCell* _Arg)
    {
        
        var _NewPtr = (YExcel.Worksheet.MergedCells.MergedCell*)PlacementNew(12U, dux(_Ptr));
        byx(_NewPtr, daf(_Arg));
       
    }

    internal unsafe static std.jx* daj(std.jx* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dln((std.iv*)__unnamed000);
        dlj((std.nh*)__unnamed000);
        return __unnamed000;
    }

    /// <summary>
    /// Resizes the row-block list at an 80-byte stride, following the same three paths as cyz.
    /// </summary>
    internal unsafe static void dak(std.ex* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Worksheet.CellTable.RowBlock** ptr = null;
        YExcel.Worksheet.CellTable.RowBlock* ptr2 = null;
        uint num = 0U;
        YExcel.Worksheet.CellTable.RowBlock** ptr3 = null;


        std.ni* ptr4 = (std.ni*)__unnamed000;
        ptr3 = (YExcel.Worksheet.CellTable.RowBlock**)ptr4;
        ptr = (YExcel.Worksheet.CellTable.RowBlock**)((nint)ptr4 + 4);
        // Example: a byte distance of 240 means three row blocks.
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 80);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (YExcel.Worksheet.CellTable.RowBlock*)((nint)(*ptr3) + (int)(_Newsize * 80U));
            con((std.ex*)__unnamed000, ptr2, *ptr);
            ctz((std.ex*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 80);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    duy((std.ex*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = dlr((std.ex*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    con((std.ex*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static YExcel.Worksheet.CellTable.RowBlock* dal(YExcel.Worksheet.CellTable.RowBlock* _Arg)
    {
        YExcel.Worksheet.CellTable.RowBlock* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Worksheet.CellTable.RowBlock* dam(YExcel.Worksheet.CellTable.RowBlock* _Ptr)
    {
        YExcel.Worksheet.CellTable.RowBlock* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a row block into its 80-byte slot. This matches the stride in dak.
    /// </summary>
    internal unsafe static void dan(std.iw* __unnamed000, YExcel.Worksheet.CellTable.RowBlock* _Ptr, YExcel.Worksheet.CellTable.RowBlock* _Arg)
    {
        
        var _NewPtr = (YExcel.Worksheet.CellTable.RowBlock*)PlacementNew(80U, duz(_Ptr));
        byk(_NewPtr, dal(_Arg));

    }

    internal unsafe static std.jz* dap(std.jz* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dlt((std.iw*)__unnamed000);
        dlo((std.ni*)__unnamed000);
        return __unnamed000;
    }

    internal unsafe static RefCount.fk* daq(RefCount.fk* _Arg)
    {
        RefCount.fk* result = _Arg;
        return result;
    }

    internal unsafe static RefCount.fk* dar(RefCount.fk* _Arg)
    {
        RefCount.fk* result = _Arg;
        return result;
    }

    internal unsafe static RefCount.fk* das(RefCount.fk* _Ptr)
    {
        RefCount.fk* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs the 4-byte element _Arg into the slot at _Ptr.
    /// </summary>
    internal unsafe static void dat(std.ix* __unnamed000, RefCount.fk* _Ptr, RefCount.fk* _Arg)
    {
        {
            var ptr = (RefCount.fk*)PlacementNew(4U, dva(_Ptr));
            cdk(ptr, dar(_Arg));
        }
    }

    internal unsafe static std.kb* dav(std.kb* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dlx((std.ix*)__unnamed000);
        dlu((std.nj*)__unnamed000);
        return __unnamed000;
    }

    internal unsafe static YExcel.Worksheet.CellTable.RowBlock.Row* daw(YExcel.Worksheet.CellTable.RowBlock.Row* _Arg)
    {
        YExcel.Worksheet.CellTable.RowBlock.Row* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Worksheet.CellTable.RowBlock.Row* dax(YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr)
    {
        YExcel.Worksheet.CellTable.RowBlock.Row* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a row into a 56-byte slot at _Ptr.
    /// </summary>
    internal unsafe static void day(std.iy* __unnamed000, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, YExcel.Worksheet.CellTable.RowBlock.Row* _Arg)
    {
        
        var ptr = (YExcel.Worksheet.CellTable.RowBlock.Row*)PlacementNew(56U, dvb(_Ptr));
        bxj(ptr, daw(_Arg));

    }

    internal unsafe static std.kd* dba(std.kd* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dmg((std.iy*)__unnamed000);
        dly((std.nk*)__unnamed000);
        return __unnamed000;
    }

    /// <summary>
    /// Resizes the XFRK list. Elements are 8 bytes, so the shift by 3 divides by 8.
    /// </summary>
    internal unsafe static void dbb(std.ft* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK** ptr = null;
        YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* ptr2 = null;
        uint num = 0U;
        YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK** ptr3 = null;


        std.nl* ptr4 = (std.nl*)__unnamed000;
        ptr3 = (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)ptr4;
        ptr = (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK**)((nint)ptr4 + 4);
        // Example: a byte distance of 40 shifted right by 3 gives 5 entries.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 3);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK*)((nint)(*ptr3) + (int)(_Newsize * 8U));
            dmi((std.ft*)__unnamed000, ptr2, *ptr);
            cpe((std.ft*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 3);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dvc((std.ft*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = dmj((std.ft*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    dmi((std.ft*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static std.lh* dbc(std.lh* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dmk((std.ke*)__unnamed000);
        dmh((std.nl*)__unnamed000);
        return __unnamed000;
    }

    internal unsafe static std.fu* dbd(std.fu* _Val)
    {
        std.fu* result = _Val;
        return result;
    }

    internal unsafe static YExcel.Worksheet.ColInfo* dbe(YExcel.Worksheet.ColInfo* _Arg)
    {
        YExcel.Worksheet.ColInfo* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Worksheet.ColInfo* dbf(YExcel.Worksheet.ColInfo* _Ptr)
    {
        YExcel.Worksheet.ColInfo* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs column info into a 52-byte slot at _Ptr.
    /// </summary>
    internal unsafe static void dbg(std.iz* __unnamed000, YExcel.Worksheet.ColInfo* _Ptr, YExcel.Worksheet.ColInfo* _Arg)
    {
        
        var _NewPtr = (YExcel.Worksheet.ColInfo*)PlacementNew(52U, dvd(_Ptr));
        bts(_NewPtr, dbe(_Arg));
      
    }

    internal unsafe static std.kf* dbi(std.kf* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dmt((std.iz*)__unnamed000);
        dml((std.nm*)__unnamed000);
        return __unnamed000;
    }

    internal unsafe static std.kh* dbj(std.kh* _Val)
    {
        std.kh* result = _Val;
        return result;
    }

    /// <summary>
    /// Copy-constructs bound sheets from [_First, _Last) into _Dest at a 60-byte stride and returns
    /// the end of the written range. An empty input returns _Dest.
    /// </summary>
    internal unsafe static YExcel.Workbook.BoundSheet* dbk(YExcel.Workbook.BoundSheet* _First, YExcel.Workbook.BoundSheet* _Last, YExcel.Workbook.BoundSheet* _Dest)
    {
        bool flag = _First != _Last;
        while (flag)
        {
            dja(_Dest, dbo(_First));
            _Dest = (YExcel.Workbook.BoundSheet*)((nint)_Dest + 60);
            _First = (YExcel.Workbook.BoundSheet*)((nint)_First + 60);
            flag = _First != _Last;
        }
        YExcel.Workbook.BoundSheet* result = _Dest;
        return result;
    }

    internal unsafe static YExcel.Workbook.BoundSheet* dbl(YExcel.Workbook.BoundSheet* _Ptr)
    {
        YExcel.Workbook.BoundSheet* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Resizes the bound-sheet list at a 60-byte stride, following the same three paths as cyz.
    /// </summary>
    internal unsafe static void dbn(std.fv* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Workbook.BoundSheet** ptr = null;
        YExcel.Workbook.BoundSheet* ptr2 = null;
        uint num = 0U;
        YExcel.Workbook.BoundSheet** ptr3 = null;

        std.kh* ptr4 = (std.kh*)__unnamed000;
        ptr3 = (YExcel.Workbook.BoundSheet**)ptr4;
        ptr = (YExcel.Workbook.BoundSheet**)((nint)ptr4 + 4);
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 60);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (YExcel.Workbook.BoundSheet*)((nint)(*ptr3) + (int)(_Newsize * 60U));
            cpk((std.fv*)__unnamed000, ptr2, *ptr);
            DestroyBoundSheets((std.fv*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 60);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dve((std.fv*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = dnb((std.fv*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    cpk((std.fv*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static YExcel.Workbook.BoundSheet* dbo(YExcel.Workbook.BoundSheet* _Arg)
    {
        YExcel.Workbook.BoundSheet* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Workbook.BoundSheet* dbq(YExcel.Workbook.BoundSheet* _Arg)
    {
        YExcel.Workbook.BoundSheet* result = _Arg;
        return result;
    }

    /// <summary>
    /// Copy-constructs a bound sheet into its slot. The 60 bytes match the stride in dbk and dbn.
    /// </summary>
    internal unsafe static void dbr(std.ja* __unnamed000, YExcel.Workbook.BoundSheet* _Ptr, YExcel.Workbook.BoundSheet* _Arg)
    {
        
        var _NewPtr = (YExcel.Workbook.BoundSheet*)PlacementNew(60U, dvi(_Ptr));
        bsf(_NewPtr, dbq(_Arg));

    }

    internal unsafe static std.fv* dbt(std.fv* _Val)
    {
        std.fv* result = _Val;
        return result;
    }

    internal unsafe static std.kg* dbu(std.kg* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dne((std.ja*)__unnamed000);
        dmu((std.kh*)__unnamed000);
        return __unnamed000;
    }

    internal unsafe static YExcel.Workbook.Format* dbv(YExcel.Workbook.Format* _Arg)
    {
        YExcel.Workbook.Format* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Workbook.Format* dbw(YExcel.Workbook.Format* _Arg)
    {
        YExcel.Workbook.Format* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Workbook.Format* dbx(YExcel.Workbook.Format* _Ptr)
    {
        YExcel.Workbook.Format* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a format into a 76-byte slot at _Ptr.
    /// </summary>
    internal unsafe static void dby(std.jb* __unnamed000, YExcel.Workbook.Format* _Ptr, YExcel.Workbook.Format* _Arg)
    {
        
        var _NewPtr = (YExcel.Workbook.Format*)PlacementNew(76U, dvj(_Ptr));
        brp(_NewPtr, dbw(_Arg));
     
    }

    internal unsafe static std.fw* dca(std.fw* _Val)
    {
        std.fw* result = _Val;
        return result;
    }

    internal unsafe static std.ki* dcb(std.ki* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dnn((std.jb*)__unnamed000);
        dnf((std.kj*)__unnamed000);
        return __unnamed000;
    }

    /// <summary>
    /// Resizes the style list at a 76-byte stride, following the same three paths as cyz.
    /// </summary>
    internal unsafe static void dcc(std.fx* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Workbook.Style** ptr = null;
        YExcel.Workbook.Style* ptr2 = null;
        uint num = 0U;
        YExcel.Workbook.Style** ptr3 = null;

        std.kl* ptr4 = (std.kl*)__unnamed000;
        ptr3 = (YExcel.Workbook.Style**)ptr4;
        ptr = (YExcel.Workbook.Style**)((nint)ptr4 + 4);
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 76);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (YExcel.Workbook.Style*)((nint)(*ptr3) + (int)(_Newsize * 76U));
            cps((std.fx*)__unnamed000, ptr2, *ptr);
            DestroyStyles((std.fx*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 76);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dvk((std.fx*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = dnu((std.fx*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    cps((std.fx*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static YExcel.Workbook.Style* dcd(YExcel.Workbook.Style* _Arg)
    {
        YExcel.Workbook.Style* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Workbook.Style* dce(YExcel.Workbook.Style* _Arg)
    {
        YExcel.Workbook.Style* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Workbook.Style* dcf(YExcel.Workbook.Style* _Ptr)
    {
        YExcel.Workbook.Style* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a style into its slot. The 76 bytes match the stride in dcc.
    /// </summary>
    internal unsafe static void dcg(std.jc* __unnamed000, YExcel.Workbook.Style* _Ptr, YExcel.Workbook.Style* _Arg)
    {
        
        var _NewPtr = (YExcel.Workbook.Style*)PlacementNew(76U, dvl(_Ptr));
        brz(_NewPtr, dce(_Arg));
    }

    internal unsafe static std.fx* dci(std.fx* _Val)
    {
        std.fx* result = _Val;
        return result;
    }

    internal unsafe static std.kk* dcj(std.kk* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dnx((std.jc*)__unnamed000);
        dno((std.kl*)__unnamed000);
        return __unnamed000;
    }

    /// <summary>
    /// Resizes the XF list. Elements are 64 bytes, so the shift by 6 divides by 64.
    /// </summary>
    internal unsafe static void dck(std.fy* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Workbook.XF** ptr = null;
        YExcel.Workbook.XF* ptr2 = null;
        uint num = 0U;
        YExcel.Workbook.XF** ptr3 = null;


        std.kn* ptr4 = (std.kn*)__unnamed000;
        ptr3 = (YExcel.Workbook.XF**)ptr4;
        ptr = (YExcel.Workbook.XF**)((nint)ptr4 + 4);
        // Example: a byte distance of 192 shifted right by 6 gives 3 XF entries.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 6);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (YExcel.Workbook.XF*)((nint)(*ptr3) + (int)(_Newsize * 64U));
            cpw((std.fy*)__unnamed000, ptr2, *ptr);
            DestroyXfs((std.fy*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 6);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dvm((std.fy*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = doe((std.fy*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    cpw((std.fy*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static YExcel.Workbook.XF* dcl(YExcel.Workbook.XF* _Arg)
    {
        YExcel.Workbook.XF* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Workbook.XF* dcm(YExcel.Workbook.XF* _Arg)
    {
        YExcel.Workbook.XF* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Workbook.XF* dcn(YExcel.Workbook.XF* _Ptr)
    {
        YExcel.Workbook.XF* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs an XF entry into its slot. The 64 bytes match the shift by 6 in dck.
    /// </summary>
    internal unsafe static void dco(std.jd* __unnamed000, YExcel.Workbook.XF* _Ptr, YExcel.Workbook.XF* _Arg)
    {
        
        var _NewPtr = (YExcel.Workbook.XF*)PlacementNew(64U, dvn(_Ptr));
        brv(_NewPtr, dcm(_Arg));
    
    }

    internal unsafe static std.fy* dcq(std.fy* _Val)
    {
        std.fy* result = _Val;
        return result;
    }

    internal unsafe static std.km* dcr(std.km* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        doh((std.jd*)__unnamed000);
        dny((std.kn*)__unnamed000);
        return __unnamed000;
    }

    /// <summary>
    /// Resizes the font list at a 68-byte stride, following the same three paths as cyz.
    /// </summary>
    internal unsafe static void dcs(std.fz* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.Workbook.Font** ptr = null;
        YExcel.Workbook.Font* ptr2 = null;
        uint num = 0U;
        YExcel.Workbook.Font** ptr3 = null;

        std.kp* ptr4 = (std.kp*)__unnamed000;
        ptr3 = (YExcel.Workbook.Font**)ptr4;
        ptr = (YExcel.Workbook.Font**)((nint)ptr4 + 4);
        num = (uint)((*(int*)ptr - *(int*)ptr3) / 68);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (YExcel.Workbook.Font*)((nint)(*ptr3) + (int)(_Newsize * 68U));
            cqa((std.fz*)__unnamed000, ptr2, *ptr);
            DestroyFonts((std.fz*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)((*(int*)((nint)ptr4 + 8) - *(int*)ptr3) / 68);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dvo((std.fz*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = doo((std.fz*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    cqa((std.fz*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static YExcel.Workbook.Font* dct(YExcel.Workbook.Font* _Arg)
    {
        YExcel.Workbook.Font* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Workbook.Font* dcu(YExcel.Workbook.Font* _Arg)
    {
        YExcel.Workbook.Font* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.Workbook.Font* dcv(YExcel.Workbook.Font* _Ptr)
    {
        YExcel.Workbook.Font* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a font into its slot. The 68 bytes match the stride in dcs.
    /// </summary>
    internal unsafe static void dcw(std.je* __unnamed000, YExcel.Workbook.Font* _Ptr, YExcel.Workbook.Font* _Arg)
    {
        
        var _NewPtr = (YExcel.Workbook.Font*)PlacementNew(68U, dvp(_Ptr));
        brj(_NewPtr, dcu(_Arg));
    }

    internal unsafe static std.fz* dcy(std.fz* _Val)
    {
        std.fz* result = _Val;
        return result;
    }

    internal unsafe static std.ko* dcz(std.ko* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dor((std.je*)__unnamed000);
        doi((std.kp*)__unnamed000);
        return __unnamed000;
    }

    /// <summary>
    /// Resizes a list of 16-bit values. The shift by 1 turns a byte distance into an element count.
    /// </summary>
    internal unsafe static void dda(std.ga* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        ushort** ptr = null;
        ushort* ptr2 = null;
        uint num = 0U;
        ushort** ptr3 = null;

        std.kr* ptr4 = (std.kr*)__unnamed000;
        ptr3 = (ushort**)ptr4;
        ptr = (ushort**)((nint)ptr4 + 4);
        // Example: a byte distance of 10 gives 5 values.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 1);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (ushort*)((nint)(*ptr3) + (int)(_Newsize * 2U));
            cqe((std.ga*)__unnamed000, ptr2, *ptr);
            cqg((std.ga*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 1);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dvq((std.ga*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = doz((std.ga*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    cqe((std.ga*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static ushort* ddb(ushort* _Arg)
    {
        ushort* result = _Arg;
        return result;
    }

    internal unsafe static ushort* ddc(ushort* _Arg)
    {
        ushort* result = _Arg;
        return result;
    }

    internal unsafe static ushort* ddd(ushort* _Ptr)
    {
        ushort* result = _Ptr;
        return result;
    }

    /// <summary>
    /// A 16-bit value is copied by plain assignment into the 2-byte slot at _Ptr. There is no copy
    /// routine as there is for the struct element types.
    /// </summary>
    internal unsafe static void dde(std.gb* __unnamed000, ushort* _Ptr, ushort* _Arg)
    {
        
        // The size requested matches the 2-byte stride that dda uses.
        var ptr = (ushort*)PlacementNew(2U, dvr(_Ptr));
        *ptr = *ddc(_Arg);

    }

    internal unsafe static std.ga* ddg(std.ga* _Val)
    {
        std.ga* result = _Val;
        return result;
    }

    /// <summary>
    /// Like ddj, except that the first step takes the supplied _Val1 instead of running on the
    /// object itself.
    /// </summary>
    internal unsafe static std.kq* ddh(std.kq* __unnamed000, std._One_then_variadic_args_t __unnamed001, std.gb* _Val1)
    {
        ekl(_Val1);
        dos((std.kr*)__unnamed000);
        return __unnamed000;
    }

    /// <summary>
    /// Initializes through cjg, then dos, and returns the same object.
    /// </summary>
    internal unsafe static std.kq* ddj(std.kq* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        cjg((std.gb*)__unnamed000);
        dos((std.kr*)__unnamed000);
        return __unnamed000;
    }

    /// <summary>
    /// Resizes the large-string list. Elements are 32 bytes, so the shift by 5 divides by 32.
    /// </summary>
    internal unsafe static void ddk(std.gc* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        YExcel.LargeString** ptr = null;
        YExcel.LargeString* ptr2 = null;
        uint num = 0U;
        YExcel.LargeString** ptr3 = null;

        std.kt* ptr4 = (std.kt*)__unnamed000;
        ptr3 = (YExcel.LargeString**)ptr4;
        ptr = (YExcel.LargeString**)((nint)ptr4 + 4);
        // Example: a byte distance of 96 shifted right by 5 gives 3 strings.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 5);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (YExcel.LargeString*)((nint)(*ptr3) + (int)(_Newsize * 32U));
            cqj((std.gc*)__unnamed000, ptr2, *ptr);
            cql((std.gc*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 5);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dvt((std.gc*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = dpi((std.gc*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    cqj((std.gc*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static YExcel.LargeString* ddl(YExcel.LargeString* _Arg)
    {
        YExcel.LargeString* result = _Arg;
        return result;
    }

    internal unsafe static YExcel.LargeString* ddm(YExcel.LargeString* _Ptr)
    {
        YExcel.LargeString* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Copy-constructs a large string into its slot. The 32 bytes match the shift by 5 in ddk.
    /// </summary>
    internal unsafe static void ddn(std.jf* __unnamed000, YExcel.LargeString* _Ptr, YExcel.LargeString* _Arg)
    {
        
        var _NewPtr = (YExcel.LargeString*)PlacementNew(32U, dvu(_Ptr));
        bqj(_NewPtr, ddl(_Arg));

    }

    internal unsafe static std.gc* ddp(std.gc* _Val)
    {
        std.gc* result = _Val;
        return result;
    }

    internal unsafe static std.ks* ddq(std.ks* __unnamed000, std._Zero_then_variadic_args_t __unnamed001)
    {
        dpl((std.jf*)__unnamed000);
        dpc((std.kt*)__unnamed000);
        return __unnamed000;
    }

    internal unsafe static std.kv* ddr(std.kv* _Val)
    {
        std.kv* result = _Val;
        return result;
    }

    internal unsafe static std.kv* dds(std.kv* _Val)
    {
        std.kv* result = _Val;
        return result;
    }

    internal unsafe static char* ddt(char* _Ptr)
    {
        char* result = _Ptr;
        return result;
    }

    /// <summary>
    /// A char needs no destruction, so releasing one slot does nothing.
    /// </summary>
    internal unsafe static void ddu(std.ge* __unnamed000, char* _Ptr)
    {
    }

    /// <summary>
    /// Resizes a char list. New slots are filled with the char at _Val, which is passed on as a
    /// pointer.
    /// </summary>
    internal unsafe static void ddv(std.eo* __unnamed000, uint _Newsize, char* _Val)
    {
        char** ptr = null;
        char* ptr2 = null;
        uint num = 0U;
        char** ptr3 = null;



        var ptr4 = (std.kv*)__unnamed000;
        ptr3 = (char**)ptr4;
        ptr = (char**)((nint)ptr4 + 4);
        // Chars here are 2 bytes, so the shift by 1 gives the count. Example: a byte distance of 8
        // means 4 chars.
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 1);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (char*)((nint)(*ptr3) + (int)(_Newsize * 2U));
            cqq((std.eo*)__unnamed000, ptr2, *ptr);
            cqt((std.eo*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 1);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dvv((std.eo*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = dpp((std.eo*)__unnamed000, ptr2, _Newsize - num, _Val);
                    cqq((std.eo*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    /// <summary>
    /// Matches ddv, except that new chars are value-initialized through the tag instead of copied
    /// from a given char.
    /// </summary>
    internal unsafe static void ddw(std.eo* __unnamed000, uint _Newsize, std._Value_init_tag* _Val)
    {
        char** ptr = null;
        char* ptr2 = null;
        uint num = 0U;
        char** ptr3 = null;



        var ptr4 = (std.kv*)__unnamed000;
        ptr3 = (char**)ptr4;
        ptr = (char**)((nint)ptr4 + 4);
        num = (uint)(*(int*)ptr - *(int*)ptr3 >> 1);
        bool flag = _Newsize < num;
        bool flag2 = flag;
        if (flag2)
        {
            ptr2 = (char*)((nint)(*ptr3) + (int)(_Newsize * 2U));
            cqq((std.eo*)__unnamed000, ptr2, *ptr);
            cqt((std.eo*)__unnamed000, ptr2, *ptr);
            *ptr = ptr2;
        }
        else
        {
            bool flag3 = _Newsize > num;
            bool flag4 = flag3;
            if (flag4)
            {
                uint num2 = (uint)(*(int*)((nint)ptr4 + 8) - *(int*)ptr3 >> 1);
                bool flag5 = _Newsize > num2;
                bool flag6 = flag5;
                if (flag6)
                {
                    dvw((std.eo*)__unnamed000, _Newsize, _Val);
                }
                else
                {
                    ptr2 = *ptr;
                    *ptr = dpp((std.eo*)__unnamed000, ptr2, _Newsize - num, *_Val);
                    cqq((std.eo*)__unnamed000, ptr2, ptr2);
                }
            }
        }
    }

    internal unsafe static std.eo* ddx(std.eo* _Val)
    {
        std.eo* result = _Val;
        return result;
    }

    internal unsafe static std.eo* ddy(std.eo* _Val)
    {
        std.eo* result = _Val;
        return result;
    }

    /// <summary>
    /// Hands _Val1 to dfj, then sets up the char list pointers through dpn.
    /// </summary>
    internal unsafe static std.ku* ddz(std.ku* __unnamed000, std._One_then_variadic_args_t __unnamed001, std.ge* _Val1)
    {
        dfj(_Val1);
        dpn((std.kv*)__unnamed000);
        return __unnamed000;
    }
}
