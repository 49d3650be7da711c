/*
 * Internal enum of five highlighting modes numbered 0 to 4, with none as the zero default.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum HighlightMode
    {
        e_HighlightingNone = 0,
        e_HighlightingInvert = 1,
        e_HighlightingOutline = 2,
        e_HighlightingPush = 3,
        e_HighlightingToggle = 4,
    };
}
