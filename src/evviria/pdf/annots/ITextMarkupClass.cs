/*
 * Empty WinRT interface restricted to TextMarkup by ExclusiveTo, with only version and GUID
 * attributes.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(TextMarkup))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3336876324u, 48603, 25315, 87, 124, 48, 75, 223, 5, 220, 200)]
    internal interface ITextMarkupClass
    {
    }
}
