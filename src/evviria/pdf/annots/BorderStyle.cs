/*
 * Internal enum of six border styles numbered 0 to 5, so e_Solid is the default value.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum BorderStyle
    {
        e_Solid = 0,
        e_Dashed = 1,
        e_UnderLine = 2,
        e_Beveled = 3,
        e_Inset = 4,
        e_Cloudy = 5,
    };
}
