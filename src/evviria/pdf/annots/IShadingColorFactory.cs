/*
 * Memberless interface named as ShadingColor's factory, restricted to ShadingColor, with only
 * WinRT version and GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(ShadingColor))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2242630954u, 60026, 19803, 232, 155, 83, 201, 47, 200, 119, 203)]
    internal interface IShadingColorFactory
    {
    }
}
