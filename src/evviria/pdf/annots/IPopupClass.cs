/*
 * Instance surface of Popup: Dispose and a bool open status, read with GetOpenStatus and written
 * with SetOpenStatus, the same pair Note2 declares.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Popup))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1462096009u, 12261, 23398, 124, 50, 250, 58, 212, 120, 30, 49)]
    internal interface IPopupClass
    {
        void Dispose();
        bool GetOpenStatus();
        void SetOpenStatus([global::System.Runtime.InteropServices.In] bool status);
    }
}
