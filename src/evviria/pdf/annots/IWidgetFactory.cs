/*
 * Memberless interface named as Widget's factory, bound to Widget, with WinRT version and GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Widget))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2013284896u, 28598, 18394, 90, 204, 22, 22, 26, 44, 162, 157)]
    internal interface IWidgetFactory
    {
    }
}
