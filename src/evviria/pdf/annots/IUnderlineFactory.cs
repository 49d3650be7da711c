/*
 * Memberless interface named as Underline's factory, bound to Underline, carrying WinRT version
 * and GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Underline))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2577326231u, 32766, 52430, 48, 113, 31, 6, 58, 35, 204, 17)]
    internal interface IUnderlineFactory
    {
    }
}
