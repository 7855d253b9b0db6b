// The record, container and tag types the library's functions point at, sized as the 32-bit
// layout needs them; their fields are read and written at raw offsets, so none are declared.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Declared with no fields and no Size, so the runtime gives it a size of one byte. Like the
    /// other bare structs here, it holds no data.
    /// </summary>
    internal struct _Container_base0 { }
    internal struct _Equal_allocators { }
    internal struct _Exact_args_t { }
    /// <summary>
    /// With no fields, StructLayout Size alone fixes sizeof at 4, so pointer arithmetic on this
    /// type steps exactly one 32-bit word.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Facet_base { }
    internal struct _Iterator_base0 { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Unused_parameter { }
    internal struct _Value_init_tag { }
    internal struct _Zero_then_variadic_args_t { }
    /// <summary>
    /// Four bytes, the width of one address in this 32-bit layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CharIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct NarrowStringIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ca { }
    internal struct cb { }
    internal struct cu { }
    /// <summary>
    /// Empty, so an instance carries no state that could affect an ordering.
    /// </summary>
    internal struct LessComparer { }
    internal struct dh { }
    internal struct EmptyTuple { }
    /// <summary>
    /// Has the same 24-byte size as WideString, but Module1's offset-based string helpers are
    /// applied only to WideString.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NarrowString { }
    /// <summary>
    /// Module1's helpers read the 24 bytes as follows. Offset 0 holds either a heap character
    /// pointer or up to 8 inline wide characters (16 bytes), offset 16 the length, and offset 20
    /// the capacity, which excludes the terminator. An empty string has length 0, capacity 7 and a
    /// zero at offset 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct WideString { }
    /// <summary>
    /// Twelve bytes, three 32-bit words. The other Size 12 vector, pair and data types below share
    /// this footprint.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CharVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct WideCharVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RowBlockVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellVector { }
    internal struct CellAllocator { }
    /// <summary>
    /// Sixteen bytes, four more than the 12-byte vectors.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct WideCharVectorHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CharVectorHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellVectorVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RefCountEntryVector { }
    internal struct forward_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct WorksheetVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct MergedCellVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RefCountItemVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RowVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct XfrkVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ColInfoVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BoundSheetVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FormatVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct StyleVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct XFVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FontVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct UInt16Vector { }
    internal struct UInt16Allocator { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct LargeStringVector { }
    internal struct WideCharAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct UInt32Vector { }
    internal struct UInt32Allocator { }
    internal struct CharAllocator { }
    internal struct hu { }
    internal struct hv { }
    internal struct hw { }
    internal struct hx { }
    /// <summary>
    /// At 24 bytes it matches a single WideString, so it has room for one string's bytes, not two.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct WideStringPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NarrowStringPair { }
    /// <summary>
    /// Module1 casts WideString pointers to this type to pick the character storage, so the two
    /// must keep the same 24-byte layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct WideStringData { }
    /// <summary>
    /// Same 24-byte footprint as NarrowString.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NarrowStringData { }
    internal struct WideCharVectorHolderAllocator { }
    internal struct ip { }
    internal struct CharVectorHolderAllocator { }
    internal struct ir { }
    internal struct RefCountEntryAllocator { }
    internal struct WorksheetAllocator { }
    internal struct MergedCellAllocator { }
    internal struct RowBlockAllocator { }
    internal struct RefCountItemAllocator { }
    internal struct RowAllocator { }
    internal struct ColInfoAllocator { }
    internal struct BoundSheetAllocator { }
    internal struct FormatAllocator { }
    internal struct StyleAllocator { }
    internal struct XFAllocator { }
    internal struct FontAllocator { }
    internal struct LargeStringAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct jr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct js { }
    internal struct CellVectorAllocator { }
    /// <summary>
    /// Each 12-byte pair and data type matches its vector's size, so reinterpreting a pointer to
    /// one as the other covers the same bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RefCountEntryVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct WorksheetVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct MergedCellVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RowBlockVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RefCountItemVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RowVectorPair { }
    internal struct XfrkAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ColInfoVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BoundSheetVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BoundSheetVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FormatVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FormatVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct StyleVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct StyleVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct XFVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct XFVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FontVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FontVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct UInt16VectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct UInt16VectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct LargeStringVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct LargeStringVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct WideCharVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct WideCharVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct UInt32VectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct UInt32VectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CharVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CharVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellVectorVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct XfrkVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RefCountEntryVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct WorksheetVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct mf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct mg { }
    /// <summary>
    /// Backout guards are 12 bytes, three 32-bit words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RefCountItemBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RowBlockBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct MergedCellBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RefCountEntryBackoutGuard { }
    /// <summary>
    /// Eight bytes, two 32-bit words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CharTemporary { }
    /// <summary>
    /// Tidy guards are a single 4-byte word.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct UInt32VectorTidyGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct UInt16VectorTidyGuard { }
    /// <summary>
    /// Four bytes larger than the 60-byte Workbook.BoundSheet.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct BoundSheetTemporary { }
    /// <summary>
    /// Four bytes larger than the 356-byte Worksheet.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 360)] internal struct WorksheetTemporary { }
    /// <summary>
    /// Eight bytes, twice the 4-byte RefCount.Entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RefCountEntryTemporary { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct UntypedVectorTidyGuard { }
    /// <summary>
    /// One 32-bit word, the width of a single address here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct UniquePointer { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellVectorVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct MergedCellVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RowBlockVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RefCountItemVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RowVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct XfrkVectorData { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ColInfoVectorData { }
    /// <summary>
    /// Same 4 bytes as UniquePointer, so the pairing adds no storage.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct UniquePointerPair { }
    /// <summary>
    /// A single 4-byte word.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct WideCharVectorRefTuple { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CharVectorRefTuple { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct UInt32BackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct LargeStringBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct UInt16BackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FontBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct XFBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct StyleBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FormatBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct BoundSheetBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ColInfoBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct XfrkBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct RowBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct WorksheetBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellVectorBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CharBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct WideCharBackoutGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ColInfoVectorTidyGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct RowBlockVectorTidyGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct MergedCellVectorTidyGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct WideCharVectorRefTupleValue { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CharVectorRefTupleValue { }
    /// <summary>
    /// Eight bytes, the same size as IntMapTree's two header words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntMap { }
    /// <summary>
    /// Eight bytes, the same size as StringMapTree's two header words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringMap { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct XFConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct StringMapConstIterator { }
    /// <summary>
    /// 28 bytes is a 24-byte WideString plus one 32-bit word. Starting at node offset 16, it fills
    /// the 44-byte node exactly, and FindStringMapNode reads the string key at that offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct StringMapValue { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct FontConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IntMapConstIterator { }
    /// <summary>
    /// 28 bytes is one 32-bit int plus a 24-byte WideString. At node offset 16 that puts the int at
    /// 16 and the string at 20, which are the offsets FindIntMapNode compares and FreeIntMapTree
    /// tidies.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct IntMapValue { }
    /// <summary>
    /// Word 0 is the head node's address, and the root link sits at head + 4. FreeStringMapTree
    /// zeroes both words, and a head of 0 means there is nothing to free.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringMapTree { }
    /// <summary>
    /// One 4-byte word, the same size as the unchecked iterator that holds a node address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct StringMapIterator { }
    /// <summary>
    /// Same two words as StringMapTree; FindIntMapNode and FreeIntMapTree read the head address
    /// from word 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntMapTree { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IntMapIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct XFIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct FontIterator { }
    /// <summary>
    /// The tree code uses offset 0 as the left link and offset 8 as the right link, reads the flag
    /// byte at 13, and keeps the key string at 16. The 44-byte size is also the per-node byte count
    /// used for allocation and release.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 44)] internal struct StringMapNode { }
    /// <summary>
    /// FreeStringMapTree reads word 0 as the head address and clears both words, just as for
    /// StringMapTree.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringMapData { }
    /// <summary>
    /// Uses the same link offsets as StringMapNode, plus offset 4 as the parent link that
    /// IncrementIntMapIterator climbs. The int key is at 16 and a WideString at 20, ending exactly
    /// at byte 44.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 44)] internal struct IntMapNode { }
    /// <summary>
    /// FreeIntMapTree reads word 0 as the head address and zeroes both words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntMapData { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct StringMapUncheckedIterator { }
    /// <summary>
    /// The single word is the current node's address. Incrementing past the last node leaves it
    /// equal to the head, which marks the end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IntMapUncheckedIterator { }
    internal struct StringMapNodeAllocator { }
    /// <summary>
    /// Empty, so all ordering of string keys is done by functions such as CompareWideStrings rather
    /// than by state kept here.
    /// </summary>
    internal struct WideStringLess { }
    internal struct IntMapNodeAllocator { }
    internal struct IntLess { }
    /// <summary>
    /// Eight bytes, two 32-bit words, like the other map pair types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringMapInnerPair { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntMapInnerPair { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringMapPair { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntMapPair { }
    /// <summary>
    /// Node guards are eight bytes, two 32-bit words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringMapNodeGuardBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntMapNodeGuardBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringMapNodeGuard { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntMapNodeGuard { }
}

namespace YExcel
{
    /// <summary>
    /// 56 bytes, the same size as BOF and Row.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct BasicExcelCell { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct BOF { }
    /// <summary>
    /// 32 bytes, four more than SmallString's 12 plus the 16 that would separate them; its offsets
    /// are not read by Module1's helpers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct LargeString { }
    /// <summary>
    /// 40 bytes, the same size as YEOF.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct Record { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct SmallString { }
    /// <summary>
    /// Has no fields and no Size, so it is one byte. The record types nested in it do not count
    /// toward its size.
    /// </summary>
    internal struct Workbook
    {
        /// <summary>
        /// 60 bytes; BoundSheetTemporary is 64.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 60)] internal struct BoundSheet { }
        [StructLayout(LayoutKind.Sequential, Size = 68)] internal struct Font { }
        [StructLayout(LayoutKind.Sequential, Size = 76)] internal struct Format { }
        [StructLayout(LayoutKind.Sequential, Size = 76)] internal struct Style { }
        [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct XF { }
    }
    /// <summary>
    /// The explicit 356 bytes are the whole object; the types nested inside do not add to it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 356)] internal struct Worksheet
    {
        /// <summary>
        /// Twelve bytes, the same footprint as the 12-byte vectors.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellTable
        {
            /// <summary>
            /// 80 bytes, independent of the CellBlock and Row types nested in it.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 80)] internal struct RowBlock
            {
                /// <summary>
                /// A field-less grouping type of one byte whose nested types do not change its
                /// size.
                /// </summary>
                internal struct CellBlock
                {
                    internal struct MulRK
                    {
                        /// <summary>
                        /// Eight bytes, two 32-bit words.
                        /// </summary>
                        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct XFRK { }
                    }
                }
                /// <summary>
                /// 56 bytes, the same size as BasicExcelCell.
                /// </summary>
                [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct Row { }
            }
        }
        /// <summary>
        /// ColInfo and ColInfos share the same 52-byte size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 52)] internal struct ColInfo { }
        [StructLayout(LayoutKind.Sequential, Size = 52)] internal struct ColInfos { }
        [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct Dimensions { }
        [StructLayout(LayoutKind.Sequential, Size = 68)] internal struct Index { }
        /// <summary>
        /// Twelve bytes, the same as each MergedCell nested inside it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct MergedCells
        {
            [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct MergedCell { }
        }
        [StructLayout(LayoutKind.Sequential, Size = 60)] internal struct Window2 { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct YEOF { }
}

namespace RefCount
{
    /// <summary>
    /// RefCount.Entry and Item are one 32-bit word each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Entry { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Item { }
}

namespace ExcelFormat
{
    /// <summary>
    /// 32 bytes, the same size as YExcel.LargeString.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CellFormat { }
    /// <summary>
    /// A single 4-byte word.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct XLSFormatManager { }
}

namespace g
{
    internal struct __clr_placement_new_t { }
}
