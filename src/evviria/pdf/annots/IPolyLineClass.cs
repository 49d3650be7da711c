/*
 * Instance surface of PolyLine2: Dispose plus a style fill color as int, named GetStyleFillColor
 * and SetStyleFillColor as on Line2, not GetFillColor.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PolyLine2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2982706330u, 43108, 22317, 68, 57, 219, 34, 33, 22, 218, 95)]
    internal interface IPolyLineClass
    {
        void Dispose();
        int GetStyleFillColor();
        void SetStyleFillColor([global::System.Runtime.InteropServices.In] int fill_color);
    }
}
