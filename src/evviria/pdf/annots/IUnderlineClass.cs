/*
 * Empty WinRT interface restricted to Underline, declaring no members beyond version and GUID
 * metadata.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Underline))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2916270612u, 56392, 51323, 27, 198, 68, 83, 110, 57, 3, 193)]
    internal interface IUnderlineClass
    {
    }
}
