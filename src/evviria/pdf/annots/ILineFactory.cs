/*
 * Constructs a Line2 from an existing Annot passed in-only; the factory is ExclusiveTo Line2, so
 * no other class may implement it.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Line2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(394404654u, 26666, 22488, 75, 180, 220, 72, 188, 159, 205, 147)]
    internal interface ILineFactory
    {
        global::evviria.pdf.annots.Line2 CreateLine([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
