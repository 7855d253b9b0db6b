/*
 * Low-level vector, string, allocator and record helpers for the spreadsheet model, working on raw
 * 32-bit layouts at fixed byte offsets. Vectors are read as three 4-byte pointers: begin, end and
 * end of capacity. The resize routines shrink in place, fill spare room, or hand off to a grow
 * routine when capacity runs out. The block-size helpers cap element counts so byte sizes fit in a
 * uint before AllocateBytes picks an allocation path. The range destroyers that have bodies walk
 * from first to last at each type's byte stride, and the backout guards and temporaries keep fixed
 * layouts so their dispose routines can undo partial work. Strides, frees and the Worksheet copy
 * offsets depend on one another, and many members return their argument unchanged or have empty
 * bodies.
 */
using System;

internal unsafe partial class Module1 {
    /// <summary>
    /// Copies [first, last) into dest using the vector's allocator, and returns the pointer UninitializedCopyWideCharsWithAllocator
    /// gives back.
    /// </summary>
    internal static char* UninitializedMoveWideChars(std.WideCharVector* vector, char* first, char* last, char* dest)
    {
        char* result;

        // The vector supplies only the allocator argument. First, last and dest go to the copy
        // routine as given, and its returned pointer is passed back unchanged.
        result = UninitializedCopyWideCharsWithAllocator(first, last, dest, WideCharAllocatorFromVector(vector));
        return result;
    }

    /// <summary>
    /// With the one-then-variadic tag, the given allocator is used. With the zero tag (InitWideCharVectorPair), the
    /// allocator part is default-made at the very start of the pair. In both forms InitWideCharVectorData then
    /// receives the pair.
    /// </summary>
    internal static std.WideCharVectorPair* InitWideCharVectorPairFromConstAllocator(std.WideCharVectorPair* pair, std._One_then_variadic_args_t tag, std.WideCharAllocator* allocator)
    {
        // MoveWideCharAllocator returns its argument unchanged and the result is discarded, so
        // nothing from allocator is written into the pair here.
        MoveWideCharAllocator(allocator);
        // The pair pointer itself is cast to the vector data, so the data is initialized at offset
        // 0 of the pair.
        InitWideCharVectorData((std.WideCharVectorData*)pair);
        return pair;
    }

    /// <summary>
    /// Both calls receive the same address. InitWideCharAllocator runs first and
    /// InitWideCharVectorData second, so the vector data fields are the last thing written at the
    /// start of the pair.
    /// </summary>
    internal static std.WideCharVectorPair* InitWideCharVectorPair(std.WideCharVectorPair* pair, std._Zero_then_variadic_args_t tag)
    {
        InitWideCharAllocator((std.WideCharAllocator*)pair);
        InitWideCharVectorData((std.WideCharVectorData*)pair);
        return pair;
    }

    /// <summary>
    /// Changes the element count to newSize. For growth within capacity, the tag is dereferenced
    /// and passed to the fill routine; when capacity runs out, it is passed as a pointer to
    /// GrowUInt32VectorForResize.
    /// </summary>
    internal static void ResizeUInt32Vector(std.UInt32Vector* vector, uint newSize, std._Value_init_tag* value)
    {
        uint** end;
        uint* newEnd;
        uint oldSize;
        uint** begin;
        std.UInt32VectorData* storage;
        // The vector is read as raw data: begin at offset 0, end at offset 4 and end of capacity
        // at offset 8. The int casts on the address assume 4-byte pointers.
        storage = (std.UInt32VectorData*)vector;
        begin = (uint**)storage;
        end = (uint**)((int)storage + 4);
        // Pointer subtraction counts elements, not bytes, so begin and end 20 bytes apart give an
        // old size of 5.
        oldSize = (uint)(*end - *begin);
        // Shrinking never reallocates. For old size 5 and new size 3, elements 3 and 4 are passed
        // to OrphanUInt32Range and DestroyUInt32s, and then end moves back to begin + 3. Equal sizes match neither branch
        // and change nothing.
        if (newSize < oldSize) {
            newEnd = *begin + newSize;
            // The tail range goes to OrphanUInt32Range while its elements still exist, before
            // DestroyUInt32s runs on it. End moves only after both.
            OrphanUInt32Range(vector, newEnd, *end);
            DestroyUInt32s(vector, newEnd, *end);
            *end = newEnd;
        } else if (newSize > oldSize) {
            uint* oldEnd;
            uint capacity;
            // Capacity in elements is the distance from begin to the pointer at offset 8. With
            // capacity 8 and old size 5, a new size of 7 fills 2 slots in place, while a new size
            // of 9 goes to GrowUInt32VectorForResize.
            capacity = (uint)(*(uint**)((int)storage + 8) - *begin);
            // If growth needs more than the capacity, GrowUInt32VectorForResize gets the whole new size. Otherwise the
            // newSize - oldSize extra elements are built in the spare room from the old end, and
            // end takes the pointer UninitializedFillUInt32sInVector returns.
            if (newSize > capacity) {
                GrowUInt32VectorForResize(vector, newSize, value);
            } else {
                oldEnd = *end;
                *end = UninitializedFillUInt32sInVector(vector, oldEnd, newSize - oldSize, *value);
                // Both bounds are oldEnd, so this range holds no elements.
                OrphanUInt32Range(vector, oldEnd, oldEnd);
            }
        }
    }

    /// <summary>
    /// Returns the pointer it is given, unchanged.
    /// </summary>
    internal static std.UInt32Vector* AddressOfUInt32Vector(std.UInt32Vector* value)
    {
        std.UInt32Vector* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns the pointer unchanged, and ConstructUInt32Copy reads the source value through it.
    /// </summary>
    internal static uint* ForwardUInt32Copy(uint* value)
    {
        uint* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns the pointer unchanged; no conversion takes place.
    /// </summary>
    internal static uint* UnfancyUInt32(uint* value)
    {
        uint* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Copies one 4-byte value from source into the slot at target. PlacementNew receives the size
    /// 4 and the target address, and the value is moved as an int, which keeps the same 32 bits as
    /// the uint. The allocator is not used.
    /// </summary>
    internal static void ConstructUInt32Copy(std.UInt32Allocator* allocator, uint* target, uint* source)
    {
        *(int*)PlacementNew(4, VoidifyUInt32(target)) = *(int*)ForwardUInt32Copy(source);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.UInt32Vector* AddressOfConstUInt32Vector(std.UInt32Vector* value)
    {
        std.UInt32Vector* result;

        result = value;
        return result;
    }

    /// <summary>
    /// ForwardUInt32Allocator's result is discarded, so the allocator is not stored. Only the
    /// vector data at the start of the pair is initialized.
    /// </summary>
    internal static std.UInt32VectorPair* InitUInt32VectorPairFromConstAllocator(std.UInt32VectorPair* pair, std._One_then_variadic_args_t tag, std.UInt32Allocator* allocator)
    {
        ForwardUInt32Allocator(allocator);
        InitUInt32VectorData((std.UInt32VectorData*)pair);
        return pair;
    }

    /// <summary>
    /// The allocator init runs first, then the vector data is initialized at the same address, as
    /// in the wide char pair.
    /// </summary>
    internal static std.UInt32VectorPair* InitUInt32VectorPair(std.UInt32VectorPair* pair, std._Zero_then_variadic_args_t tag)
    {
        InitUInt32Allocator((std.UInt32Allocator*)pair);
        InitUInt32VectorData((std.UInt32VectorData*)pair);
        return pair;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.CharVectorData* AddressOfCharVectorData(std.CharVectorData* value)
    {
        std.CharVectorData* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.CharVectorData* AddressOfConstCharVectorData(std.CharVectorData* value)
    {
        std.CharVectorData* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static sbyte* UnfancyChar(sbyte* value)
    {
        sbyte* result;

        result = value;
        return result;
    }

    /// <summary>
    /// The body is empty, so destroying a 1-byte element does no work, and CharTemporaryDispose,
    /// which calls it, has no effect either.
    /// </summary>
    internal static void DestroyChar(std.CharAllocator* allocator, sbyte* target)
    {
    }

    /// <summary>
    /// Works like ResizeUInt32Vector for 1-byte elements, but each new slot is filled from the element that value
    /// points to.
    /// </summary>
    internal static void ResizeCharVectorWithValue(std.CharVector* vector, uint newSize, sbyte* value)
    {
        sbyte** end;
        sbyte* newEnd;
        uint oldSize;
        sbyte** begin;
        std.CharVectorData* storage;
        storage = (std.CharVectorData*)vector;
        begin = (sbyte**)storage;
        // Same raw layout as the uint vector: begin at 0, end at 4, end of capacity at 8. With
        // 1-byte elements, the size equals the byte distance from begin to end.
        end = (sbyte**)((int)storage + 4);
        oldSize = (uint)(*end - *begin);
        if (newSize < oldSize) {
            newEnd = *begin + newSize;
            // As in the uint vector, the tail is orphaned before it is destroyed, and end moves
            // last.
            OrphanCharRange(vector, newEnd, *end);
            DestroyChars(vector, newEnd, *end);
            *end = newEnd;
        } else if (newSize > oldSize) {
            sbyte* oldEnd;
            uint capacity;
            // Capacity in elements equals capacity in bytes here, since each element is one byte.
            capacity = (uint)(*(sbyte**)((int)storage + 8) - *begin);
            if (newSize > capacity) {
                // The element pointer itself, not the element it points to, goes to the grow
                // routine.
                GrowCharVectorForResize(vector, newSize, value);
            } else {
                // The old end is saved because the fill returns the new end, and the empty range
                // at the old end is then passed to OrphanCharRange.
                oldEnd = *end;
                *end = UninitializedFillCharsInVector(vector, oldEnd, newSize - oldSize, value);
                OrphanCharRange(vector, oldEnd, oldEnd);
            }
        }
    }

    /// <summary>
    /// Works like ResizeCharVectorWithValue, but new slots are value-initialized from the tag instead of copied.
    /// </summary>
    internal static void ResizeCharVector(std.CharVector* vector, uint newSize, std._Value_init_tag* value)
    {
        sbyte** end;
        sbyte* newEnd;
        uint oldSize;
        sbyte** begin;
        std.CharVectorData* storage;
        storage = (std.CharVectorData*)vector;
        begin = (sbyte**)storage;
        end = (sbyte**)((int)storage + 4);
        oldSize = (uint)(*end - *begin);
        if (newSize < oldSize) {
            newEnd = *begin + newSize;
            // Shrinking matches the other resize routines: the tail is orphaned, then destroyed,
            // then end is pulled back to begin plus newSize.
            OrphanCharRange(vector, newEnd, *end);
            DestroyChars(vector, newEnd, *end);
            *end = newEnd;
        } else if (newSize > oldSize) {
            sbyte* oldEnd;
            uint capacity;
            capacity = (uint)(*(sbyte**)((int)storage + 8) - *begin);
            if (newSize > capacity) {
                // The tag pointer goes to the grow routine, while the in-capacity fill below
                // receives the dereferenced tag.
                GrowCharVectorForResize(vector, newSize, value);
            } else {
                oldEnd = *end;
                *end = UninitializedFillCharsInVector(vector, oldEnd, newSize - oldSize, *value);
                OrphanCharRange(vector, oldEnd, oldEnd);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.CharVector* AddressOfCharVector(std.CharVector* value)
    {
        std.CharVector* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Appends one element at end and moves end forward by one byte. Capacity is not checked here,
    /// so the caller must make sure end is below the end of capacity at offset 8, because the
    /// element is built at the current end.
    /// </summary>
    internal static void AppendCharWithinCapacity(std.CharVector* vector, sbyte* value)
    {
        sbyte** end;
        std.CharVectorData* storage;
        storage = (std.CharVectorData*)vector;
        end = (sbyte**)((int)storage + 4);
        // The new element is built at the current end first. End moves by one only after that step
        // and the empty-range orphan call.
        ConstructCharCopy(CharAllocatorFromVector(vector), UnfancyChar(*end), ForwardNarrowChar(value));
        OrphanCharRange(vector, *end, *end);
        *end = *end + 1;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.CharVector* AddressOfConstCharVector(std.CharVector* value)
    {
        std.CharVector* result;

        result = value;
        return result;
    }

    /// <summary>
    /// ForwardCharAllocator's result is discarded; only the vector data at offset 0 of the pair is
    /// initialized.
    /// </summary>
    internal static std.CharVectorPair* InitCharVectorPairWithAllocator(std.CharVectorPair* pair, std._One_then_variadic_args_t tag, std.CharAllocator* allocator)
    {
        ForwardCharAllocator(allocator);
        InitCharVectorData((std.CharVectorData*)pair);
        return pair;
    }

    /// <summary>
    /// Only the allocator is read from the vector, and the copy routine's returned pointer is
    /// handed back unchanged.
    /// </summary>
    internal static sbyte* UninitializedMoveChars(std.CharVector* vector, sbyte* first, sbyte* last, sbyte* dest)
    {
        sbyte* result;

        result = UninitializedCopyCharsWithAllocator(first, last, dest, CharAllocatorFromVector(vector));
        return result;
    }

    /// <summary>
    /// Same shape as InitCharVectorPairWithAllocator, with PassCharAllocator in place of
    /// ForwardCharAllocator, and its result is also discarded.
    /// </summary>
    internal static std.CharVectorPair* InitCharVectorPairFromConstAllocator(std.CharVectorPair* pair, std._One_then_variadic_args_t tag, std.CharAllocator* allocator)
    {
        PassCharAllocator(allocator);
        InitCharVectorData((std.CharVectorData*)pair);
        return pair;
    }

    /// <summary>
    /// The allocator and the vector data share the pair's start address, and the data is
    /// initialized second.
    /// </summary>
    internal static std.CharVectorPair* InitCharVectorPair(std.CharVectorPair* pair, std._Zero_then_variadic_args_t tag)
    {
        InitCharAllocator((std.CharAllocator*)pair);
        InitCharVectorData((std.CharVectorData*)pair);
        return pair;
    }

    /// <summary>
    /// Reads the raw pointer stored at the iterator's address.
    /// </summary>
    internal static char* WideCharPointerFromIterator(char** iterator)
    {
        char* result;

        result = *iterator;
        return result;
    }

    /// <summary>
    /// Reads the raw pointer stored at the iterator's address.
    /// </summary>
    internal static sbyte* CharPointerFromIterator(sbyte** iterator)
    {
        sbyte* result;

        result = *iterator;
        return result;
    }

    /// <summary>
    /// Compares the pointed-to values and returns one of the two pointers, not a value. Ties go to
    /// left: with both values 3 the result is left, and with left at 5 and right at 2 it is right.
    /// </summary>
    internal static uint* MinUInt32(uint* left, uint* right)
    {
        uint* chosen;
        uint* result;
        if (*right < *left) {
            chosen = right;
        } else {
            chosen = left;
        }

        result = chosen;
        return result;
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static char* PassWideCharPointer(char* value)
    {
        char* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.WideStringData* AddressOfConstWideStringData(std.WideStringData* value)
    {
        std.WideStringData* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged. The pair initializers and the allocator-propagation routines
    /// call it and drop the result.
    /// </summary>
    internal static std.WideCharAllocator* MoveWideCharAllocator(std.WideCharAllocator* value)
    {
        std.WideCharAllocator* result;

        result = value;
        return result;
    }

    /// <summary>
    /// The allocator call's result is discarded, and only the string data at offset 0 of the pair
    /// is initialized.
    /// </summary>
    internal static std.WideStringPair* InitWideStringPairWithAllocator(std.WideStringPair* pair, std._One_then_variadic_args_t tag, std.WideCharAllocator* allocator)
    {
        MoveWideCharAllocator(allocator);
        InitWideStringData((std.WideStringData*)pair);
        return pair;
    }

    /// <summary>
    /// The allocator init runs first, then the string data init, both at the pair's start address.
    /// </summary>
    internal static std.WideStringPair* InitWideStringPair(std.WideStringPair* pair, std._Zero_then_variadic_args_t tag)
    {
        InitWideCharAllocator((std.WideCharAllocator*)pair);
        InitWideStringData((std.WideStringData*)pair);
        return pair;
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static sbyte* PassCharPointer(sbyte* value)
    {
        sbyte* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.NarrowStringData* AddressOfConstNarrowStringData(std.NarrowStringData* value)
    {
        std.NarrowStringData* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns the length unchanged, with no conversion or range check.
    /// </summary>
    internal static uint ConvertSize(uint length)
    {
        uint result;

        result = length;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.NarrowString* AddressOfNarrowString(std.NarrowString* value)
    {
        std.NarrowString* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged; several pair and propagation routines call it and drop the
    /// result.
    /// </summary>
    internal static std.CharAllocator* MoveCharAllocator(std.CharAllocator* value)
    {
        std.CharAllocator* result;

        result = value;
        return result;
    }

    /// <summary>
    /// ForwardCharAllocator's result is discarded, and the narrow string data at offset 0 of the
    /// pair is initialized.
    /// </summary>
    internal static std.NarrowStringPair* InitNarrowStringPairWithAllocator(std.NarrowStringPair* pair, std._One_then_variadic_args_t tag, std.CharAllocator* allocator)
    {
        ForwardCharAllocator(allocator);
        InitNarrowStringData((std.NarrowStringData*)pair);
        return pair;
    }

    /// <summary>
    /// The allocator init runs first, then the narrow string data init, at the same address.
    /// </summary>
    internal static std.NarrowStringPair* InitNarrowStringPair(std.NarrowStringPair* pair, std._Zero_then_variadic_args_t tag)
    {
        InitCharAllocator((std.CharAllocator*)pair);
        InitNarrowStringData((std.NarrowStringData*)pair);
        return pair;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.CharVectorHolder* PassCharVectorHolder(std.CharVectorHolder* value)
    {
        std.CharVectorHolder* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.WideCharVectorHolder* PassWideCharVectorHolder(std.WideCharVectorHolder* value)
    {
        std.WideCharVectorHolder* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.hv* PassOpaqueValue(std.hv* value)
    {
        std.hv* result;

        result = value;
        return result;
    }

    /// <summary>
    /// ForwardTreeComparator's result is discarded. The pair is cast to std.jr and initialized at
    /// its own address, receiving a copy of the value read through
    /// ForwardZeroThenVariadicArgs(args).
    /// </summary>
    internal static std.mf* InitTreePair(std.mf* pair, std._One_then_variadic_args_t tag, std.ip* allocator, std._Zero_then_variadic_args_t* args)
    {
        ForwardTreeComparator(allocator);
        InitEmptyTreeValue((std.jr*)pair, *ForwardZeroThenVariadicArgs(args));
        return pair;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.hx* PassOpaqueValue(std.hx* value)
    {
        std.hx* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Same steps as the std.mf overload, with the pair cast to std.js.
    /// </summary>
    internal static std.mg* InitTreePair(std.mg* pair, std._One_then_variadic_args_t tag, std.ir* allocator, std._Zero_then_variadic_args_t* args)
    {
        ForwardTreeComparator(allocator);
        InitEmptyTreeValue((std.js*)pair, *ForwardZeroThenVariadicArgs(args));
        return pair;
    }

    /// <summary>
    /// Destroys each element from first up to last in 4-byte steps, the size DeleteRefCountEntry
    /// also frees. Equal pointers destroy nothing. Last must lie a whole number of steps from
    /// first, or the inequality test never ends the loop. A 12-byte range gives 3
    /// DestroyRefCountEntry calls.
    /// </summary>
    internal static void DestroyRefCountEntryRange(RefCount.Entry* first, RefCount.Entry* last, std.RefCountEntryAllocator* allocator)
    {
        while (first != last) {
            DestroyRefCountEntry(allocator, UnfancyRefCountEntry(first));
            first = (RefCount.Entry*)((int)first + 4);
        }
    }

    /// <summary>
    /// Steps 356 bytes per Worksheet, the same size DeleteWorksheet frees, so a 712-byte range
    /// gives 2 DestroyWorksheet calls.
    /// </summary>
    internal static void DestroyWorksheetRange(YExcel.Worksheet* first, YExcel.Worksheet* last, std.WorksheetAllocator* allocator)
    {
        while (first != last) {
            DestroyWorksheet(allocator, UnfancyWorksheet(first));
            first = (YExcel.Worksheet*)((int)first + 356);
        }
    }

    /// <summary>
    /// Empty body, so no element in the range is destroyed one by one.
    /// </summary>
    internal static void DestroyXfrkRange(YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* first, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* last, std.XfrkAllocator* allocator)
    {
    }

    /// <summary>
    /// Empty body, so the left allocator stays as it was.
    /// </summary>
    internal static void KeepColInfoAllocator(std.ColInfoAllocator* left, std.ColInfoAllocator* right)
    {
    }

    internal static YExcel.Worksheet.ColInfo* ColInfoPointerFromIterator(YExcel.Worksheet.ColInfo** iterator)
    {
        YExcel.Worksheet.ColInfo* result;

        result = *iterator;
        return result;
    }

    /// <summary>
    /// Calls MoveBoundSheetAllocator on right and discards the result. Left is not written.
    /// </summary>
    internal static void PropagateBoundSheetAllocatorOnMove(std.BoundSheetAllocator* left, std.BoundSheetAllocator* right)
    {
        MoveBoundSheetAllocator(right);
    }

    /// <summary>
    /// Same as the BoundSheet version, for the format allocator; left is not written.
    /// </summary>
    internal static void PropagateFormatAllocatorOnMove(std.FormatAllocator* left, std.FormatAllocator* right)
    {
        MoveFormatAllocator(right);
    }

    /// <summary>
    /// Same as the BoundSheet version, for the style allocator.
    /// </summary>
    internal static void PropagateStyleAllocatorOnMove(std.StyleAllocator* left, std.StyleAllocator* right)
    {
        MoveStyleAllocator(right);
    }

    /// <summary>
    /// Same as the BoundSheet version, for the XF allocator.
    /// </summary>
    internal static void PropagateXFAllocatorOnMove(std.XFAllocator* left, std.XFAllocator* right)
    {
        MoveXFAllocator(right);
    }

    /// <summary>
    /// Same as the BoundSheet version, for the font allocator.
    /// </summary>
    internal static void PropagateFontAllocatorOnMove(std.FontAllocator* left, std.FontAllocator* right)
    {
        MoveFontAllocator(right);
    }

    /// <summary>
    /// Empty body; 2-byte elements get no per-element destruction.
    /// </summary>
    internal static void DestroyUInt16Range(ushort* first, ushort* last, std.UInt16Allocator* allocator)
    {
    }

    /// <summary>
    /// Calls MoveUInt16Allocator on right, discards the result, and leaves left unwritten.
    /// </summary>
    internal static void PropagateUInt16AllocatorOnMove(std.UInt16Allocator* left, std.UInt16Allocator* right)
    {
        MoveUInt16Allocator(right);
    }

    /// <summary>
    /// Steps 32 bytes per LargeString, so a 96-byte range gives 3 DestroyLargeString calls.
    /// </summary>
    internal static void DestroyLargeStringRange(YExcel.LargeString* first, YExcel.LargeString* last, std.LargeStringAllocator* allocator)
    {
        while (first != last) {
            DestroyLargeString(allocator, UnfancyLargeString(first));
            first = (YExcel.LargeString*)((int)first + 32);
        }
    }

    /// <summary>
    /// Calls MoveLargeStringAllocator on right and discards the result.
    /// </summary>
    internal static void PropagateLargeStringAllocatorOnMove(std.LargeStringAllocator* left, std.LargeStringAllocator* right)
    {
        MoveLargeStringAllocator(right);
    }

    /// <summary>
    /// Empty body; wide chars get no per-element destruction.
    /// </summary>
    internal static void DestroyWideCharRange(char* first, char* last, std.WideCharAllocator* allocator)
    {
    }

    /// <summary>
    /// Empty body, so the left allocator stays as it was.
    /// </summary>
    internal static void KeepWideCharAllocator(std.WideCharAllocator* left, std.WideCharAllocator* right)
    {
    }

    /// <summary>
    /// Calls MoveWideCharAllocator on right and discards the result; left is not written.
    /// </summary>
    internal static void PropagateWideCharAllocatorOnMove(std.WideCharAllocator* left, std.WideCharAllocator* right)
    {
        MoveWideCharAllocator(right);
    }

    /// <summary>
    /// Empty body; 4-byte values get no per-element destruction.
    /// </summary>
    internal static void DestroyUInt32Range(uint* first, uint* last, std.UInt32Allocator* allocator)
    {
    }

    /// <summary>
    /// Empty body, so the left allocator stays as it was.
    /// </summary>
    internal static void KeepUInt32Allocator(std.UInt32Allocator* left, std.UInt32Allocator* right)
    {
    }

    /// <summary>
    /// Reads the raw pointer stored at the iterator's address.
    /// </summary>
    internal static uint* UInt32PointerFromIterator(uint** iterator)
    {
        uint* result;

        result = *iterator;
        return result;
    }

    /// <summary>
    /// Calls MoveUInt32Allocator on right and discards the result.
    /// </summary>
    internal static void PropagateUInt32AllocatorOnMove(std.UInt32Allocator* left, std.UInt32Allocator* right)
    {
        MoveUInt32Allocator(right);
    }

    /// <summary>
    /// Empty body; 1-byte elements get no per-element destruction.
    /// </summary>
    internal static void DestroyCharRange(sbyte* first, sbyte* last, std.CharAllocator* allocator)
    {
    }

    /// <summary>
    /// Empty body, so the left allocator stays as it was.
    /// </summary>
    internal static void KeepCharAllocator(std.CharAllocator* left, std.CharAllocator* right)
    {
    }

    /// <summary>
    /// Calls MoveCharAllocator, which returns its argument unchanged, and drops the result, so
    /// neither allocator is changed here.
    /// </summary>
    internal static void PropagateCharAllocatorOnMove(std.CharAllocator* left, std.CharAllocator* right)
    {
        MoveCharAllocator(right);
    }

    /// <summary>
    /// Empty body; a stored pointer needs no destruction.
    /// </summary>
    internal static void DestroyWideCharPointer(char** target)
    {
    }

    /// <summary>
    /// Copies the pointer held at source into the slot at target through PlacementNew with size 4.
    /// The write is a single 4-byte int, so one pointer value is copied.
    /// </summary>
    internal static void ConstructWideCharPointer(char** target, char** source)
    {
        *(int*)PlacementNew(4, VoidifyWideCharPointer(AddressOfWideCharPointer(target))) = *(int*)ForwardWideCharPointer(source);
    }

    /// <summary>
    /// Empty body; a stored pointer needs no destruction.
    /// </summary>
    internal static void DestroyCharPointer(sbyte** target)
    {
    }

    /// <summary>
    /// Same 4-byte placement copy as the wide char version, for a narrow char pointer.
    /// </summary>
    internal static void ConstructCharPointer(sbyte** target, sbyte** source)
    {
        *(int*)PlacementNew(4, VoidifyCharPointer(AddressOfCharPointer(target))) = *(int*)ForwardCharPointer(source);
    }

    /// <summary>
    /// Same 4-byte placement copy, with the source passed through ForwardCharPointerFromConst.
    /// </summary>
    internal static void ConstructCharPointerFromConst(sbyte** target, sbyte** source)
    {
        *(int*)PlacementNew(4, VoidifyCharPointer(AddressOfCharPointer(target))) = *(int*)ForwardCharPointerFromConst(source);
    }

    /// <summary>
    /// Steps 56 bytes per BasicExcelCell, the same stride DestroyRowRange uses for Row.
    /// </summary>
    internal static void DestroyCellRange(YExcel.BasicExcelCell* first, YExcel.BasicExcelCell* last, std.CellAllocator* allocator)
    {
        while (first != last) {
            DestroyCell(allocator, UnfancyCell(first));
            first = (YExcel.BasicExcelCell*)((int)first + 56);
        }
    }

    /// <summary>
    /// These elements are 12 bytes apart, the size that Get12ByteBlockSize counts in.
    /// </summary>
    internal static void DestroyCellVectorRange(std.CellVector* first, std.CellVector* last, std.CellVectorAllocator* allocator)
    {
        // Three CellVector elements span 36 bytes, so the loop makes 3 DestroyCellVector calls.
        while (first != last) {
            DestroyCellVector(allocator, UnfancyCellVector(first));
            first = (std.CellVector*)((int)first + 12);
        }
    }

    /// <summary>
    /// Returns the byte size of count 4-byte elements. 1073741823 is the largest count whose
    /// product still fits in a uint (1073741823 * 4 = 4294967292). Any larger count reaches ThrowAllocationTooLarge
    /// before the multiply.
    /// </summary>
    internal static uint Get4ByteBlockSize(uint count)
    {
        uint result;
        if (count > 1073741823) {
            ThrowAllocationTooLarge();
        }

        result = count * 4;
        return result;
    }

    /// <summary>
    /// Chooses how to allocate by size. Requests of 4096 bytes or more go through AllocateAlignedBigBlock, and 1 to
    /// 4095 bytes go through AllocateHeapBlock. A request of zero bytes calls neither and returns null, so
    /// callers must accept a null block for an empty buffer.
    /// </summary>
    internal static void* AllocateBytes(uint bytes)
    {
        void* result;

        if (bytes >= 4096) {
            result = AllocateAlignedBigBlock(bytes);
        } else if (bytes != 0) {
            result = (void*)AllocateHeapBlock(bytes);
        } else {
            result = null;
        }

        return result;
    }

    /// <summary>
    /// Empty body, so MergedCellBackoutGuardDispose, which calls it, destroys nothing.
    /// </summary>
    internal static void DestroyMergedCellRange(YExcel.Worksheet.MergedCells.MergedCell* first, YExcel.Worksheet.MergedCells.MergedCell* last, std.MergedCellAllocator* allocator)
    {
    }

    /// <summary>
    /// Returns the byte size of count 12-byte elements, the same size the DestroyCellVectorRange loop steps by. The
    /// cap keeps the product in range: 357913941 * 12 = 4294967292.
    /// </summary>
    internal static uint Get12ByteBlockSize(uint count)
    {
        uint result;
        if (count > 357913941) {
            ThrowAllocationTooLarge();
        }

        result = count * 12;
        return result;
    }

    /// <summary>
    /// RowBlock elements are 80 bytes apart, the size that Get80ByteBlockSize counts in.
    /// </summary>
    internal static void DestroyRowBlockRange(YExcel.Worksheet.CellTable.RowBlock* first, YExcel.Worksheet.CellTable.RowBlock* last, std.RowBlockAllocator* allocator)
    {
        // A 240-byte range holds 3 RowBlocks, so DestroyRowBlock runs three times.
        while (first != last) {
            DestroyRowBlock(allocator, UnfancyRowBlock(first));
            first = (YExcel.Worksheet.CellTable.RowBlock*)((int)first + 80);
        }
    }

    /// <summary>
    /// Returns the byte size of count 80-byte elements, matching the RowBlock stride in DestroyRowBlockRange.
    /// 53687091 * 80 = 4294967280, and one more element would pass 4294967295.
    /// </summary>
    internal static uint Get80ByteBlockSize(uint count)
    {
        uint result;
        if (count > 53687091) {
            ThrowAllocationTooLarge();
        }

        result = count * 80;
        return result;
    }

    /// <summary>
    /// Steps 4 bytes per RefCount.Item. RefCountItemBackoutGuardDispose hands its stored range to
    /// this loop.
    /// </summary>
    internal static void DestroyRefCountItemRange(RefCount.Item* first, RefCount.Item* last, std.RefCountItemAllocator* allocator)
    {
        while (first != last) {
            DestroyRefCountItem(allocator, UnfancyRefCountItem(first));
            first = (RefCount.Item*)((int)first + 4);
        }
    }

    /// <summary>
    /// Steps 56 bytes per Row.
    /// </summary>
    internal static void DestroyRowRange(YExcel.Worksheet.CellTable.RowBlock.Row* first, YExcel.Worksheet.CellTable.RowBlock.Row* last, std.RowAllocator* allocator)
    {
        while (first != last) {
            DestroyRow(allocator, UnfancyRow(first));
            first = (YExcel.Worksheet.CellTable.RowBlock.Row*)((int)first + 56);
        }
    }

    /// <summary>
    /// Steps 52 bytes per ColInfo.
    /// </summary>
    internal static void DestroyColInfoRange(YExcel.Worksheet.ColInfo* first, YExcel.Worksheet.ColInfo* last, std.ColInfoAllocator* allocator)
    {
        while (first != last) {
            DestroyColInfo(allocator, UnfancyColInfo(first));
            first = (YExcel.Worksheet.ColInfo*)((int)first + 52);
        }
    }

    /// <summary>
    /// Steps 60 bytes per BoundSheet. CopyBoundSheet's last copied part starts at offset 48 within
    /// that size.
    /// </summary>
    internal static void DestroyBoundSheetRange(YExcel.Workbook.BoundSheet* first, YExcel.Workbook.BoundSheet* last, std.BoundSheetAllocator* allocator)
    {
        while (first != last) {
            DestroyBoundSheet(allocator, UnfancyBoundSheet(first));
            first = (YExcel.Workbook.BoundSheet*)((int)first + 60);
        }
    }

    /// <summary>
    /// Steps 76 bytes per Format, the same stride DestroyStyleRange uses.
    /// </summary>
    internal static void DestroyFormatRange(YExcel.Workbook.Format* first, YExcel.Workbook.Format* last, std.FormatAllocator* allocator)
    {
        while (first != last) {
            DestroyFormat(allocator, UnfancyFormat(first));
            first = (YExcel.Workbook.Format*)((int)first + 76);
        }
    }

    /// <summary>
    /// Steps 76 bytes per Style.
    /// </summary>
    internal static void DestroyStyleRange(YExcel.Workbook.Style* first, YExcel.Workbook.Style* last, std.StyleAllocator* allocator)
    {
        while (first != last) {
            DestroyStyle(allocator, UnfancyStyle(first));
            first = (YExcel.Workbook.Style*)((int)first + 76);
        }
    }

    /// <summary>
    /// Steps 64 bytes per XF.
    /// </summary>
    internal static void DestroyXFRange(YExcel.Workbook.XF* first, YExcel.Workbook.XF* last, std.XFAllocator* allocator)
    {
        while (first != last) {
            DestroyXF(allocator, UnfancyXF(first));
            first = (YExcel.Workbook.XF*)((int)first + 64);
        }
    }

    /// <summary>
    /// Steps 68 bytes per Font.
    /// </summary>
    internal static void DestroyFontRange(YExcel.Workbook.Font* first, YExcel.Workbook.Font* last, std.FontAllocator* allocator)
    {
        while (first != last) {
            DestroyFont(allocator, UnfancyFont(first));
            first = (YExcel.Workbook.Font*)((int)first + 68);
        }
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static char* RefancyWideChar(char* value)
    {
        char* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.WideStringData* AddressOfWideStringData(std.WideStringData* value)
    {
        std.WideStringData* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Same 4-byte placement copy of a pointer, with the source passed through
    /// ForwardWideCharPointerFromConst.
    /// </summary>
    internal static void ConstructWideCharPointerFromConst(char** target, char** source)
    {
        *(int*)PlacementNew(4, VoidifyWideCharPointer(AddressOfWideCharPointer(target))) = *(int*)ForwardWideCharPointerFromConst(source);
    }

    /// <summary>
    /// Caps count at 2147483647, the largest count whose doubled size fits in a uint: 2147483647 *
    /// 2 = 4294967294.
    /// </summary>
    internal static uint Get2ByteBlockSize(uint count)
    {
        uint result;
        if (count > 2147483647) {
            ThrowAllocationTooLarge();
        }

        result = count * 2;
        return result;
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static sbyte* RefancyChar(sbyte* value)
    {
        sbyte* result;

        result = value;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.NarrowStringData* AddressOfNarrowStringData(std.NarrowStringData* value)
    {
        std.NarrowStringData* result;

        result = value;
        return result;
    }

    /// <summary>
    /// No cap is needed, since a count of 1-byte elements is already its byte size and the product
    /// cannot overflow.
    /// </summary>
    internal static uint Get1ByteBlockSize(uint count)
    {
        uint result;
        result = count;
        return result;
    }

    /// <summary>
    /// Reads the raw pointer stored at the iterator's address.
    /// </summary>
    internal static RefCount.Entry* RefCountEntryPointerFromIterator(RefCount.Entry** iterator)
    {
        RefCount.Entry* result;

        result = *iterator;
        return result;
    }

    /// <summary>
    /// Reads the raw pointer stored at the iterator's address.
    /// </summary>
    internal static YExcel.Worksheet.MergedCells.MergedCell* MergedCellPointerFromIterator(YExcel.Worksheet.MergedCells.MergedCell** iterator)
    {
        YExcel.Worksheet.MergedCells.MergedCell* result;

        result = *iterator;
        return result;
    }

    /// <summary>
    /// Reads the raw pointer stored at the iterator's address.
    /// </summary>
    internal static YExcel.Worksheet.CellTable.RowBlock* RowBlockPointerFromIterator(YExcel.Worksheet.CellTable.RowBlock** iterator)
    {
        YExcel.Worksheet.CellTable.RowBlock* result;

        result = *iterator;
        return result;
    }

    /// <summary>
    /// Reads the raw pointer stored at the iterator's address.
    /// </summary>
    internal static RefCount.Item* RefCountItemPointerFromIterator(RefCount.Item** iterator)
    {
        RefCount.Item* result;

        result = *iterator;
        return result;
    }

    /// <summary>
    /// Runs ReleaseRefCountEntry on the object, then frees its 4 bytes only when bit 0 of flags is set. With the bit
    /// clear the storage stays with the caller. The pointer is returned in both cases and must not
    /// be dereferenced after a freeing call.
    /// </summary>
    internal static void* DeleteRefCountEntry(RefCount.Entry* instance, uint flags)
    {
        void* result;

        // Cleanup runs before the possible free, so the object is still valid while
        // ReleaseRefCountEntry works on it.
        ReleaseRefCountEntry(instance);
        if ((flags & 1) != 0) {
            delete(instance, 4);
        }

        result = instance;
        return result;
    }

    /// <summary>
    /// Copies a Worksheet part by part at fixed offsets: BOF at 0, Index at 56, ColInfos at 124,
    /// Dimensions at 176, CellTable at 232, Window2 at 244, MergedCells at 304 and YEOF at 316. If
    /// the layout changes, these offsets, the 356-byte size in DestroyWorksheetRange and DeleteWorksheet, and the part-copy
    /// routines must all change together.
    /// </summary>
    internal static YExcel.Worksheet* CopyWorksheet(YExcel.Worksheet* target, YExcel.Worksheet* source)
    {
        YExcel.Worksheet* result;

        // BOF sits at offset 0, so both pointers are passed without adjustment.
        CopyBOF((YExcel.BOF*)target, (YExcel.BOF*)source);
        CopyWorksheetIndex((YExcel.Worksheet.Index*)((int)target + 56), (YExcel.Worksheet.Index*)((int)source + 56));
        CopyWorksheetColInfos((YExcel.Worksheet.ColInfos*)((int)target + 124), (YExcel.Worksheet.ColInfos*)((int)source + 124));
        CopyWorksheetDimensions((YExcel.Worksheet.Dimensions*)((int)target + 176), (YExcel.Worksheet.Dimensions*)((int)source + 176));
        // The CellTable part is copied by assigning its row-block vector through
        // AssignRowBlockVector, not byte by byte.
        CopyWorksheetCellTable((YExcel.Worksheet.CellTable*)((int)target + 232), (YExcel.Worksheet.CellTable*)((int)source + 232));
        CopyWorksheetWindow2((YExcel.Worksheet.Window2*)((int)target + 244), (YExcel.Worksheet.Window2*)((int)source + 244));
        CopyWorksheetMergedCells((YExcel.Worksheet.MergedCells*)((int)target + 304), (YExcel.Worksheet.MergedCells*)((int)source + 304));
        CopyYEOF((YExcel.YEOF*)((int)target + 316), (YExcel.YEOF*)((int)source + 316));
        result = target;
        return result;
    }

    /// <summary>
    /// The Record base is copied first by CopyRecordBase. Then four 32-bit fields at offsets 40 to 52 are
    /// copied, and the vector at 56 is copied through AssignUInt32Vector.
    /// </summary>
    internal static YExcel.Worksheet.Index* CopyWorksheetIndex(YExcel.Worksheet.Index* target, YExcel.Worksheet.Index* source)
    {
        YExcel.Worksheet.Index* result;

        CopyRecordBase((YExcel.Record*)target, (YExcel.Record*)source);
        *(int*)((int)target + 40) = *(int*)((int)source + 40);
        *(int*)((int)target + 44) = *(int*)((int)source + 44);
        *(int*)((int)target + 48) = *(int*)((int)source + 48);
        *(int*)((int)target + 52) = *(int*)((int)source + 52);
        AssignUInt32Vector((std.UInt32Vector*)((int)target + 56), (std.UInt32Vector*)((int)source + 56));
        result = target;
        return result;
    }

    internal static YExcel.Worksheet.ColInfos* CopyWorksheetColInfos(YExcel.Worksheet.ColInfos* target, YExcel.Worksheet.ColInfos* source)
    {
        YExcel.Worksheet.ColInfos* result;

        // In each record type here, fields after the Record base begin at offset 40. For ColInfos,
        // that is a single vector copied by AssignColInfoVector.
        CopyRecordBase((YExcel.Record*)target, (YExcel.Record*)source);
        AssignColInfoVector((std.ColInfoVector*)((int)target + 40), (std.ColInfoVector*)((int)source + 40));
        result = target;
        return result;
    }

    internal static YExcel.Worksheet.Dimensions* CopyWorksheetDimensions(YExcel.Worksheet.Dimensions* target, YExcel.Worksheet.Dimensions* source)
    {
        YExcel.Worksheet.Dimensions* result;

        // Two 32-bit fields at 40 and 44 and three 16-bit fields at 48, 50 and 52 follow the base.
        // Bytes 54 and 55 are not copied.
        CopyRecordBase((YExcel.Record*)target, (YExcel.Record*)source);
        *(int*)((int)target + 40) = *(int*)((int)source + 40);
        *(int*)((int)target + 44) = *(int*)((int)source + 44);
        *(ushort*)((int)target + 48) = *(ushort*)((int)source + 48);
        *(ushort*)((int)target + 50) = *(ushort*)((int)source + 50);
        *(ushort*)((int)target + 52) = *(ushort*)((int)source + 52);
        result = target;
        return result;
    }

    internal static YExcel.Worksheet.CellTable* CopyWorksheetCellTable(YExcel.Worksheet.CellTable* target, YExcel.Worksheet.CellTable* source)
    {
        YExcel.Worksheet.CellTable* result;

        // The CellTable is treated as a row-block vector starting at its own address.
        AssignRowBlockVector((std.RowBlockVector*)target, (std.RowBlockVector*)source);
        result = target;
        return result;
    }

    internal static YExcel.Worksheet.Window2* CopyWorksheetWindow2(YExcel.Worksheet.Window2* target, YExcel.Worksheet.Window2* source)
    {
        YExcel.Worksheet.Window2* result;

        // Seven 16-bit fields at offsets 40 through 52 follow the base, then one 32-bit field at
        // 56. Bytes 54 and 55 are skipped.
        CopyRecordBase((YExcel.Record*)target, (YExcel.Record*)source);
        *(ushort*)((int)target + 40) = *(ushort*)((int)source + 40);
        *(ushort*)((int)target + 42) = *(ushort*)((int)source + 42);
        *(ushort*)((int)target + 44) = *(ushort*)((int)source + 44);
        *(ushort*)((int)target + 46) = *(ushort*)((int)source + 46);
        *(ushort*)((int)target + 48) = *(ushort*)((int)source + 48);
        *(ushort*)((int)target + 50) = *(ushort*)((int)source + 50);
        *(ushort*)((int)target + 52) = *(ushort*)((int)source + 52);
        *(int*)((int)target + 56) = *(int*)((int)source + 56);
        result = target;
        return result;
    }

    internal static YExcel.Worksheet.MergedCells* CopyWorksheetMergedCells(YExcel.Worksheet.MergedCells* target, YExcel.Worksheet.MergedCells* source)
    {
        YExcel.Worksheet.MergedCells* result;

        // MergedCells is treated as a vector starting at its own address.
        AssignMergedCellVector((std.MergedCellVector*)target, (std.MergedCellVector*)source);
        result = target;
        return result;
    }

    /// <summary>
    /// Follows the same pattern for a Worksheet of 356 bytes, the size the DestroyWorksheetRange loop also steps by.
    /// </summary>
    internal static void* DeleteWorksheet(YExcel.Worksheet* instance, uint flags)
    {
        void* result;

        // WorksheetDestructor runs before the possible 356-byte free, while the object is still
        // valid.
        WorksheetDestructor(instance);
        if ((flags & 1) != 0) {
            delete(instance, 356);
        }

        result = instance;
        return result;
    }

    internal static YExcel.Worksheet.CellTable* ConstructCellTableCopy(YExcel.Worksheet.CellTable* target, YExcel.Worksheet.CellTable* source)
    {
        // Uses InitRowBlockVectorCopy on target, where CopyWorksheetCellTable uses
        // AssignRowBlockVector.
        InitRowBlockVectorCopy((std.RowBlockVector*)target, (std.RowBlockVector*)source);
        return target;
    }

    internal static YExcel.Worksheet.MergedCells* ConstructMergedCellsCopy(YExcel.Worksheet.MergedCells* target, YExcel.Worksheet.MergedCells* source)
    {
        // Uses InitMergedCellVectorCopy on target, where CopyWorksheetMergedCells uses
        // AssignMergedCellVector.
        InitMergedCellVectorCopy((std.MergedCellVector*)target, (std.MergedCellVector*)source);
        return target;
    }

    internal static YExcel.Workbook.BoundSheet* CopyBoundSheet(YExcel.Workbook.BoundSheet* target, YExcel.Workbook.BoundSheet* source)
    {
        YExcel.Workbook.BoundSheet* result;

        // After the base come a 32-bit field at 40, single bytes at 44 and 45, and a SmallString
        // at 48 copied by CopySmallString. Bytes 46 and 47 are not copied.
        CopyRecordBase((YExcel.Record*)target, (YExcel.Record*)source);
        *(int*)((int)target + 40) = *(int*)((int)source + 40);
        *(byte*)((int)target + 44) = *(byte*)((int)source + 44);
        *(byte*)((int)target + 45) = *(byte*)((int)source + 45);
        CopySmallString((YExcel.SmallString*)((int)target + 48), (YExcel.SmallString*)((int)source + 48));
        result = target;
        return result;
    }

    /// <summary>
    /// Release sets first equal to last, so a later RefCountItemBackoutGuardDispose sees an empty range and destroys nothing.
    /// The end of the range is returned.
    /// </summary>
    internal static RefCount.Item* RefCountItemBackoutGuardRelease(std.RefCountItemBackoutGuard* guard)
    {
        *(int*)guard = *(int*)((int)guard + 4);
        // The end is read after the first slot was set to it, so first and the returned value are
        // the same pointer.
        RefCount.Item* last = *(RefCount.Item**)((int)guard + 4);
        return last;
    }

    internal static void RefCountItemBackoutGuardDispose(std.RefCountItemBackoutGuard* guard)
    {
        // Guard layout: first at offset 0, last at 4, allocator at 8. Everything between first and
        // last is destroyed, so after a release the range is empty and nothing is destroyed.
        DestroyRefCountItemRange(*(RefCount.Item**)guard, *(RefCount.Item**)((int)guard + 4), *(std.RefCountItemAllocator**)((int)guard + 8));
    }

    /// <summary>
    /// Starts with first and last both at dest, an empty range, so disposing at once destroys
    /// nothing.
    /// </summary>
    internal static std.RefCountItemBackoutGuard* RefCountItemBackoutGuardInit(std.RefCountItemBackoutGuard* guard, RefCount.Item* dest, std.RefCountItemAllocator* allocator)
    {
        *(int*)guard = (int)dest;
        *(int*)((int)guard + 4) = (int)dest;
        *(int*)((int)guard + 8) = (int)allocator;
        return guard;
    }

    internal static YExcel.Worksheet.CellTable.RowBlock* RowBlockBackoutGuardRelease(std.RowBlockBackoutGuard* guard)
    {
        *(int*)guard = *(int*)((int)guard + 4);
        // Same as the RefCount.Item release: first is set to last, and that pointer is returned.
        YExcel.Worksheet.CellTable.RowBlock* last = *(YExcel.Worksheet.CellTable.RowBlock**)((int)guard + 4);
        return last;
    }

    internal static void RowBlockBackoutGuardDispose(std.RowBlockBackoutGuard* guard)
    {
        // Destroys the guarded RowBlocks in 80-byte steps, using the allocator stored at offset 8.
        DestroyRowBlockRange(*(YExcel.Worksheet.CellTable.RowBlock**)guard, *(YExcel.Worksheet.CellTable.RowBlock**)((int)guard + 4), *(std.RowBlockAllocator**)((int)guard + 8));
    }

    /// <summary>
    /// Uses the same guard layout as RefCountItemBackoutGuardInit, for 80-byte RowBlock elements.
    /// </summary>
    internal static std.RowBlockBackoutGuard* RowBlockBackoutGuardInit(std.RowBlockBackoutGuard* guard, YExcel.Worksheet.CellTable.RowBlock* dest, std.RowBlockAllocator* allocator)
    {
        *(int*)guard = (int)dest;
        *(int*)((int)guard + 4) = (int)dest;
        *(int*)((int)guard + 8) = (int)allocator;
        return guard;
    }

    /// <summary>
    /// Same as the RefCount.Item release, for MergedCell elements.
    /// </summary>
    internal static YExcel.Worksheet.MergedCells.MergedCell* MergedCellBackoutGuardRelease(std.MergedCellBackoutGuard* guard)
    {
        *(int*)guard = *(int*)((int)guard + 4);
        YExcel.Worksheet.MergedCells.MergedCell* last = *(YExcel.Worksheet.MergedCells.MergedCell**)((int)guard + 4);
        return last;
    }

    internal static void MergedCellBackoutGuardDispose(std.MergedCellBackoutGuard* guard)
    {
        // DestroyMergedCellRange has an empty body, so this dispose has no effect whatever the
        // range holds.
        DestroyMergedCellRange(*(YExcel.Worksheet.MergedCells.MergedCell**)guard, *(YExcel.Worksheet.MergedCells.MergedCell**)((int)guard + 4), *(std.MergedCellAllocator**)((int)guard + 8));
    }

    /// <summary>
    /// Uses the same guard layout as RefCountItemBackoutGuardInit, for MergedCell elements.
    /// </summary>
    internal static std.MergedCellBackoutGuard* MergedCellBackoutGuardInit(std.MergedCellBackoutGuard* guard, YExcel.Worksheet.MergedCells.MergedCell* dest, std.MergedCellAllocator* allocator)
    {
        *(int*)guard = (int)dest;
        *(int*)((int)guard + 4) = (int)dest;
        *(int*)((int)guard + 8) = (int)allocator;
        return guard;
    }

    /// <summary>
    /// Same as the RefCount.Item release, for RefCount.Entry elements.
    /// </summary>
    internal static RefCount.Entry* RefCountEntryBackoutGuardRelease(std.RefCountEntryBackoutGuard* guard)
    {
        *(int*)guard = *(int*)((int)guard + 4);
        RefCount.Entry* last = *(RefCount.Entry**)((int)guard + 4);
        return last;
    }

    internal static void RefCountEntryBackoutGuardDispose(std.RefCountEntryBackoutGuard* guard)
    {
        // Destroys the guarded entries in 4-byte steps, using the allocator stored at offset 8.
        DestroyRefCountEntryRange(*(RefCount.Entry**)guard, *(RefCount.Entry**)((int)guard + 4), *(std.RefCountEntryAllocator**)((int)guard + 8));
    }

    /// <summary>
    /// Uses the same guard layout as RefCountItemBackoutGuardInit, for 4-byte RefCount.Entry elements.
    /// </summary>
    internal static std.RefCountEntryBackoutGuard* RefCountEntryBackoutGuardInit(std.RefCountEntryBackoutGuard* guard, RefCount.Entry* dest, std.RefCountEntryAllocator* allocator)
    {
        *(int*)guard = (int)dest;
        *(int*)((int)guard + 4) = (int)dest;
        *(int*)((int)guard + 8) = (int)allocator;
        return guard;
    }

    internal static void CharTemporaryDispose(std.CharTemporary* temporary)
    {
        // The temporary holds its allocator pointer at offset 0 and the value at offset 4.
        // DestroyChar has an empty body, so this call does nothing.
        DestroyChar(*(std.CharAllocator**)temporary, AddressOfCharTemporaryValue(GetCharTemporaryValue(temporary)));
    }

    internal static sbyte* GetCharTemporaryValue(std.CharTemporary* temporary)
    {
        sbyte* result;

        // The value lives 4 bytes in, after the allocator pointer.
        result = (sbyte*)((int)temporary + 4);
        return result;
    }

    internal static void UInt32VectorTidyGuardDispose(std.UInt32VectorTidyGuard* guard)
    {
        // A zero first word means there is nothing to tidy. Any other value is passed to
        // TidyUInt32Vector as the vector address.
        if (*(int*)guard != 0) {
            TidyUInt32Vector(*(int*)guard);
        }
    }

    internal static void UInt16VectorTidyGuardDispose(std.UInt16VectorTidyGuard* guard)
    {
        // Same zero check as the uint32 tidy guard, passing the stored address to
        // TidyUInt16Vector.
        if (*(int*)guard != 0) {
            TidyUInt16Vector(*(int*)guard);
        }
    }

    internal static void BoundSheetTemporaryDispose(std.BoundSheetTemporary* temporary)
    {
        // The allocator pointer is read from offset 0, and the BoundSheet value at offset 4 is
        // destroyed with it.
        DestroyBoundSheet(*(std.BoundSheetAllocator**)temporary, UnfancyBoundSheet(GetBoundSheetTemporaryValue(temporary)));
    }

    internal static YExcel.Workbook.BoundSheet* GetBoundSheetTemporaryValue(std.BoundSheetTemporary* temporary)
    {
        YExcel.Workbook.BoundSheet* result;

        // The value lives 4 bytes in, after the allocator pointer.
        result = (YExcel.Workbook.BoundSheet*)((int)temporary + 4);
        return result;
    }

    internal static void WorksheetTemporaryDispose(std.WorksheetTemporary* temporary)
    {
        // The allocator pointer is read from offset 0, and the Worksheet value at offset 4 is
        // destroyed with it.
        DestroyWorksheet(*(std.WorksheetAllocator**)temporary, UnfancyWorksheet(GetWorksheetTemporaryValue(temporary)));
    }

    internal static YExcel.Worksheet* GetWorksheetTemporaryValue(std.WorksheetTemporary* temporary)
    {
        YExcel.Worksheet* result;

        // The value lives 4 bytes in, after the allocator pointer.
        result = (YExcel.Worksheet*)((int)temporary + 4);
        return result;
    }

    internal static void RefCountEntryTemporaryDispose(std.RefCountEntryTemporary* temporary)
    {
        // The allocator pointer is read from offset 0, and the entry at offset 4 is destroyed with
        // it.
        DestroyRefCountEntry(*(std.RefCountEntryAllocator**)temporary, UnfancyRefCountEntry(GetRefCountEntryTemporaryValue(temporary)));
    }

    internal static RefCount.Entry* GetRefCountEntryTemporaryValue(std.RefCountEntryTemporary* temporary)
    {
        RefCount.Entry* result;

        // The value lives 4 bytes in, after the allocator pointer.
        result = (RefCount.Entry*)((int)temporary + 4);
        return result;
    }

    internal static void UntypedVectorTidyGuardDispose(std.UntypedVectorTidyGuard* guard)
    {
        // Same zero check as the other tidy guards, passing the stored address to
        // TidyUntypedVector.
        if (*(int*)guard != 0) {
            TidyUntypedVector(*(int*)guard);
        }
    }

    internal static void UniquePointerDispose(std.UniquePointer* holder)
    {
        // The deleter runs only when the stored pointer at offset 0 is nonzero, so an empty holder
        // does nothing.
        if (*(int*)holder != 0) {
            RunDefaultDeleter(GetUniquePointerDeleter((std.UniquePointerPair*)holder), *(int*)holder);
        }
    }

    /// <summary>
    /// Sets begin, end and end of capacity all to zero, giving size 0 and capacity 0. A zero-byte
    /// request to AllocateBytes also yields null, which matches this empty state.
    /// </summary>
    internal static std.CellVectorData* InitEmptyVectorData(std.CellVectorData* value)
    {
        std.CellVectorData* result;

        *(int*)value = 0;
        *(int*)((int)value + 4) = 0;
        *(int*)((int)value + 8) = 0;
        result = value;
        return result;
    }

    /// <summary>
    /// Empty body, so no cell range is orphaned.
    /// </summary>
    internal static void OrphanCellRange(std.CellVector* vector, YExcel.BasicExcelCell* first, YExcel.BasicExcelCell* last)
    {
    }
}
