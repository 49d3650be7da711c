/*
 * Constructs a Popup from an existing Annot passed in-only, which is the only creation method the
 * factory declares for Popup.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Popup))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1035609919u, 63368, 22955, 121, 88, 131, 178, 229, 240, 90, 55)]
    internal interface IPopupFactory
    {
        global::evviria.pdf.annots.Popup CreatePopup([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
