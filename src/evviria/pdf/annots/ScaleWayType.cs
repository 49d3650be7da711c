/*
 * Lists four scaling choices numbered 1 to 4, so default(ScaleWayType), which is 0, matches none
 * of them.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf.annots
{
    [Version(16777216)] public enum ScaleWayType
    {
        e_ScaleWayAlways = 1,
        e_ScaleWayBigger = 2,
        e_ScaleWaySmaller = 3,
        e_ScaleWayNever = 4,
    }
}
