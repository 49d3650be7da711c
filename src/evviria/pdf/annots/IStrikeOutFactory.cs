/*
 * Memberless interface named as StrikeOut's factory, bound to StrikeOut, with WinRT version and
 * GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(StrikeOut))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(685188818u, 46543, 1666, 206, 117, 206, 15, 67, 248, 168, 165)]
    internal interface IStrikeOutFactory
    {
    }
}
