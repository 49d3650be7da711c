/*
 * Internal enum of three appearance states, normal, rollover and down, numbered 0 to 2.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum AppearanceMode
    {
        e_AppearanceTypeNormal = 0,
        e_AppearanceTypeRollover = 1,
        e_AppearanceTypeDown = 2,
    };
}
