/*
 * Memberless interface named as Screen's factory, restricted to Screen, with WinRT version and
 * GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Screen))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(720794260u, 61798, 6756, 157, 130, 62, 49, 80, 233, 59, 18)]
    internal interface IScreenFactory
    {
    }
}
