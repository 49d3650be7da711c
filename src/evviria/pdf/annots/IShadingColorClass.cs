/*
 * Empty WinRT interface bound exclusively to ShadingColor, carrying only a version and a GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(ShadingColor))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(441227712u, 55002, 7953, 238, 185, 135, 34, 57, 25, 159, 135)]
    internal interface IShadingColorClass
    {
    }
}
