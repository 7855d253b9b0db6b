// The record, container and tag types the library's functions point at, sized as the 32-bit
// layout needs them; their fields are read and written at raw offsets, so none are declared.
using System.Runtime.InteropServices;

namespace std
{
    internal struct _Container_base0 { }
    internal struct _Equal_allocators { }
    internal struct _Exact_args_t { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Facet_base { }
    internal struct _Iterator_base0 { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Unused_parameter { }
    internal struct _Value_init_tag { }
    internal struct _Zero_then_variadic_args_t { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ca { }
    internal struct cb { }
    internal struct cu { }
    internal struct dg { }
    internal struct dh { }
    internal struct eb { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ec { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ek { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct en { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct eo { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ex { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ey { }
    internal struct ez { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct fa { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct fd { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fn { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fo { }
    internal struct forward_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fp { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fr { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fs { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ft { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fu { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fv { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fy { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fz { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ga { }
    internal struct gb { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct gc { }
    internal struct ge { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct gf { }
    internal struct gg { }
    internal struct gh { }
    internal struct hu { }
    internal struct hv { }
    internal struct hw { }
    internal struct hx { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ia { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ib { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ig { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ih { }
    internal struct io { }
    internal struct ip { }
    internal struct iq { }
    internal struct ir { }
    internal struct it { }
    internal struct iu { }
    internal struct iv { }
    internal struct iw { }
    internal struct ix { }
    internal struct iy { }
    internal struct iz { }
    internal struct ja { }
    internal struct jb { }
    internal struct jc { }
    internal struct jd { }
    internal struct je { }
    internal struct jf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct jr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct js { }
    internal struct jt { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ju { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct jw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct jx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct jz { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kb { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kd { }
    internal struct ke { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kf { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kg { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ki { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kl { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct km { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kn { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ko { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kp { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kr { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ks { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kt { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ku { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kv { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ky { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kz { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct lf { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct lg { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct lh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ln { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct lo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct mf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct mg { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct mk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ml { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct mm { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct mn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct mo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct mq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct mr { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct ms { }
    [StructLayout(LayoutKind.Sequential, Size = 360)] internal struct mu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct mw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct nc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct nd { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct nf { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ng { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct nh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ni { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct nj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct nk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct nl { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct nm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct nr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct od { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct of { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct oi { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct oj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ok { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ol { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct om { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct oo { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct op { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct oq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ot { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ou { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ov { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ow { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ox { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct oy { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct oz { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct pa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct pe { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct pf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct pg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ph { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct pi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ts { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct tt { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct tu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct tv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct tw { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct tx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ty { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct tz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ua { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ub { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct uc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ud { }
    [StructLayout(LayoutKind.Sequential, Size = 44)] internal struct ue { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct uf { }
    [StructLayout(LayoutKind.Sequential, Size = 44)] internal struct ug { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct uh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct uk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ul { }
    internal struct um { }
    internal struct un { }
    internal struct uo { }
    internal struct up { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct uq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ur { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct uu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct uv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ux { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct uz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct va { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vb { }
}

namespace YExcel
{
    [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct BasicExcelCell { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct BOF { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct LargeString { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct Record { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct SmallString { }
    internal struct Workbook
    {
        [StructLayout(LayoutKind.Sequential, Size = 60)] internal struct BoundSheet { }
        [StructLayout(LayoutKind.Sequential, Size = 68)] internal struct Font { }
        [StructLayout(LayoutKind.Sequential, Size = 76)] internal struct Format { }
        [StructLayout(LayoutKind.Sequential, Size = 76)] internal struct Style { }
        [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct XF { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 356)] internal struct Worksheet
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CellTable
        {
            [StructLayout(LayoutKind.Sequential, Size = 80)] internal struct RowBlock
            {
                internal struct CellBlock
                {
                    internal struct MulRK
                    {
                        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct XFRK { }
                    }
                }
                [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct Row { }
            }
        }
        [StructLayout(LayoutKind.Sequential, Size = 52)] internal struct ColInfo { }
        [StructLayout(LayoutKind.Sequential, Size = 52)] internal struct ColInfos { }
        [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct Dimensions { }
        [StructLayout(LayoutKind.Sequential, Size = 68)] internal struct Index { }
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
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct fh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct fk { }
}

namespace ExcelFormat
{
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CellFormat { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct XLSFormatManager { }
}

namespace g
{
    internal struct __clr_placement_new_t { }
}
