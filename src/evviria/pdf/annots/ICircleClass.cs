/*
 * Instance surface of Circle: Dispose plus a paired getter and setter that exchange the fill color
 * as a plain int value.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Circle))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2465615946u, 3456, 20679, 127, 15, 1, 252, 60, 167, 34, 163)]
    internal interface ICircleClass
    {
        void Dispose();
        int GetFillColor();
        void SetFillColor([global::System.Runtime.InteropServices.In] int fill_color);
    }
}
