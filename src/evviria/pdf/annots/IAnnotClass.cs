/*
 * Empty WinRT interface restricted by ExclusiveTo to Annot, carrying only a version and GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Annot))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2886331001u, 13819, 2117, 89, 226, 56, 157, 131, 66, 71, 6)]
    internal interface IAnnotClass
    {
    }
}
