/*
 * Empty WinRT interface restricted to Square by ExclusiveTo, with only version and GUID
 * attributes.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Square))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1963188078u, 34252, 45675, 115, 61, 34, 145, 142, 253, 79, 221)]
    internal interface ISquareClass
    {
    }
}
