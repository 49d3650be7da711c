/*
 * Empty WinRT interface restricted to StrikeOut, declaring no members beyond version and GUID
 * metadata.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(StrikeOut))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2949452077u, 19754, 1078, 0, 166, 188, 148, 26, 29, 219, 253)]
    internal interface IStrikeOutClass
    {
    }
}
