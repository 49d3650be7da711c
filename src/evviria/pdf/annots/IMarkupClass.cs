/*
 * Instance interface ExclusiveTo MarkupAnnot, declaring only Dispose for that class.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(MarkupAnnot))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2705549158u, 28742, 20511, 72, 88, 32, 181, 3, 224, 25, 97)]
    internal interface IMarkupClass
    {
        void Dispose();
    }
}
