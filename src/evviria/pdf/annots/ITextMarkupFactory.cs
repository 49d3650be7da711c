/*
 * Memberless interface named as TextMarkup's factory, bound to TextMarkup, with WinRT version and
 * GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(TextMarkup))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3572445013u, 23982, 18483, 103, 49, 224, 84, 189, 132, 8, 242)]
    internal interface ITextMarkupFactory
    {
    }
}
