/*
 * Instance surface of FreeText, limited to Dispose and an int fill color exposed as a matching
 * GetFillColor and SetFillColor pair.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(FreeText))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2149515258u, 46816, 24231, 111, 235, 93, 78, 129, 242, 153, 253)]
    internal interface IFreeTextClass
    {
        void Dispose();
        int GetFillColor();
        void SetFillColor([global::System.Runtime.InteropServices.In] int fill_color);
    }
}
