/*
 * Builds a LinkAnnot from an existing Annot; the method is named CreateLink, though the runtime
 * class it returns is LinkAnnot.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(LinkAnnot))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(730163879u, 36664, 21607, 90, 109, 27, 194, 161, 130, 2, 165)]
    internal interface ILinkFactory
    {
        global::evviria.pdf.annots.LinkAnnot CreateLink([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
