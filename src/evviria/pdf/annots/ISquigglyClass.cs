/*
 * Empty WinRT interface restricted to Squiggly, declaring no members beyond version and GUID
 * metadata.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Squiggly))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(4174346331u, 37050, 6912, 48, 175, 85, 11, 129, 208, 49, 152)]
    internal interface ISquigglyClass
    {
    }
}
