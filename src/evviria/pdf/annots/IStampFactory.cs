/*
 * Memberless interface named as Stamp's factory, bound to Stamp, carrying WinRT version and GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Stamp))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1370149307u, 25690, 46316, 127, 65, 197, 64, 104, 248, 90, 14)]
    internal interface IStampFactory
    {
    }
}
