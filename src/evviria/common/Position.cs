/*
 * Nine positions on a three-by-three grid, numbered row by row from top-left, so value = row * 3 +
 * column; for example, e_PosCenterRight is 1 * 3 + 2 = 5.
 */
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::WinRT.WindowsRuntimeType]
    public enum Position
    {
        e_PosTopLeft = 0,
        e_PosTopCenter = 1,
        e_PosTopRight = 2,
        e_PosCenterLeft = 3,
        e_PosCenter = 4,
        e_PosCenterRight = 5,
        e_PosBottomLeft = 6,
        e_PosBottomCenter = 7,
        e_PosBottomRight = 8,
    }
}
