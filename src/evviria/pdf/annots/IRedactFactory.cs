/*
 * Constructs a Redact from an existing Annot passed in-only; like the other annotation factories
 * here, it offers only that one constructor form.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Redact))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2936568333u, 62415, 21830, 66, 253, 78, 118, 16, 122, 21, 88)]
    internal interface IRedactFactory
    {
        global::evviria.pdf.annots.Redact CreateRedact([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
