/*
 * Constructs a PolyLine2 from an Annot passed in-only; CreatePolyLine is the only method, so its
 * name needs no Overload attribute.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PolyLine2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2755690585u, 13025, 21221, 119, 235, 141, 28, 169, 157, 62, 58)]
    internal interface IPolyLineFactory
    {
        global::evviria.pdf.annots.PolyLine2 CreatePolyLine([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
