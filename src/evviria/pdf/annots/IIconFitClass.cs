/*
 * Empty interface tied by ExclusiveTo to IconFit2, with only WinRT version and GUID metadata.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(IconFit2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1870657222u, 6668, 24009, 96, 203, 23, 243, 20, 215, 145, 9)]
    internal interface IIconFitClass
    {
    }
}
