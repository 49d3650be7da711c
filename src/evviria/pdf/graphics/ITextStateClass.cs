/*
 * Empty WinRT interface restricted to TextState, declaring no members, only version and GUID
 * metadata.
 */
using System;

namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(TextState))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(568679123u, 33431, 22721, 154, 242, 5, 166, 4, 108, 235, 80)]
    internal interface ITextStateClass
    {
    }
}
