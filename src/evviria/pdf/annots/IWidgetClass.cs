/*
 * Empty WinRT interface restricted to Widget by ExclusiveTo, with only version and GUID
 * attributes.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Widget))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2646914201u, 47015, 58008, 134, 195, 41, 218, 65, 139, 158, 95)]
    internal interface IWidgetClass
    {
    }
}
