/*
 * Builds a Polygon from an existing Annot; the interface is ExclusiveTo Polygon, so only that
 * runtime class can implement it.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Polygon))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1040696726u, 27435, 21801, 127, 45, 43, 108, 40, 139, 242, 132)]
    internal interface IPolygonFactory
    {
        global::evviria.pdf.annots.Polygon CreatePolygon([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
