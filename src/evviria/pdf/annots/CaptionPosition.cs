/*
 * Internal enum with two caption positions, inline at 0 and top at 1.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum CaptionPosition
    {
        e_CapPosInline = 0,
        e_CapPosTop = 1,
    };
}
