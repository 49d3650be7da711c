/*
 * Empty WinRT interface restricted to Stamp by ExclusiveTo, with only version and GUID attributes.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Stamp))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3761280264u, 57098, 60832, 81, 182, 81, 28, 48, 42, 56, 51)]
    internal interface IStampClass
    {
    }
}
