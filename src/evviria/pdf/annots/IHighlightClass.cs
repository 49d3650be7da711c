/*
 * Gives Highlight its only instance member through this interface, Dispose, and binds the
 * interface exclusively to that class.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Highlight))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(382364200u, 7688, 24426, 75, 135, 164, 234, 182, 51, 45, 245)]
    internal interface IHighlightClass
    {
        void Dispose();
    }
}
