/*
 * Internal enum of ten line-ending shapes numbered 0 to 9 without gaps, with e_EndingStyleNone as
 * the zero default.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum LineEndingStyle
    {
        e_EndingStyleNone = 0,
        e_EndingStyleSquare = 1,
        e_EndingStyleCircle = 2,
        e_EndingStyleDiamond = 3,
        e_EndingStyleOpenArrow = 4,
        e_EndingStyleClosedArrow = 5,
        e_EndingStyleButt = 6,
        e_EndingStyleROpenArrow = 7,
        e_EndingStyleRClosedArrow = 8,
        e_EndingStyleSlash = 9,
    };
}
