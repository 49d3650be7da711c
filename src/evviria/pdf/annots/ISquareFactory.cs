/*
 * Memberless interface named as Square's factory, bound to Square, carrying WinRT version and
 * GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Square))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2866805643u, 49987, 51540, 229, 22, 234, 188, 220, 111, 214, 36)]
    internal interface ISquareFactory
    {
    }
}
