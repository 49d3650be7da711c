/*
 * Memberless interface named as Squiggly's factory, bound to Squiggly, with WinRT version and
 * GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Squiggly))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3219595644u, 5543, 696, 47, 156, 199, 214, 208, 104, 44, 27)]
    internal interface ISquigglyFactory
    {
    }
}
