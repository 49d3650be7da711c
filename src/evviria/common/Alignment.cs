/*
 * Names the three horizontal alignments, left, center and right, as the values 0, 1 and 2 of a
 * Windows Runtime enum.
 */
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::WinRT.WindowsRuntimeType]
    public enum Alignment
    {
        e_AlignmentLeft = 0,
        e_AlignmentCenter = 1,
        e_AlignmentRight = 2,
    }
}
