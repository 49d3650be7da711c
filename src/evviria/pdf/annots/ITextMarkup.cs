/*
 * Public interface that adds no members to IMarkup, carrying only WinRT version and GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3197942884u, 50070, 32332, 95, 101, 224, 207, 40, 58, 92, 171)]
    public interface ITextMarkup : IMarkup
    {
    }
}
