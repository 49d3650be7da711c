/*
 * Instance surface of Polygon: Dispose and an int fill color with GetFillColor and SetFillColor,
 * unlike the style fill color naming on PolyLine2.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Polygon))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3704681840u, 18132, 23452, 106, 9, 153, 67, 6, 244, 227, 33)]
    internal interface IPolygonClass
    {
        void Dispose();
        int GetFillColor();
        void SetFillColor([global::System.Runtime.InteropServices.In] int fill_color);
    }
}
