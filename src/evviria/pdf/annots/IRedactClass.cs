/*
 * Instance surface of Redact: Apply, Dispose, an overlay text string, and two separate int colors,
 * the fill color and the apply fill color, each with its own getter and setter.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Redact))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1059152655u, 5074, 23663, 72, 57, 119, 214, 239, 167, 43, 8)]
    internal interface IRedactClass
    {
        bool Apply();
        void Dispose();
        int GetApplyFillColor();
        int GetFillColor();
        string GetOverlayText();
        void SetApplyFillColor([global::System.Runtime.InteropServices.In] int fill_color);
        void SetFillColor([global::System.Runtime.InteropServices.In] int fill_color);
        void SetOverlayText([global::System.Runtime.InteropServices.In] string overlay_text);
    }
}
