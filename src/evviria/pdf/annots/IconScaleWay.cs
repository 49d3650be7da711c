/*
 * Internal enum of four scaling rules starting at 1, so its default value 0 has no name.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum IconScaleWay
    {
        e_ScaleWayAlways = 1,
        e_ScaleWayBigger = 2,
        e_ScaleWaySmaller = 3,
        e_ScaleWayNever = 4,
    };
}
