/*
 * Single constructor path for Highlight, taking an Annot; because there is one method, it needs no
 * Overload attribute to keep its metadata name unique.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Highlight))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1650515969u, 54068, 24325, 121, 77, 99, 122, 79, 201, 135, 20)]
    internal interface IHighlightFactory
    {
        global::evviria.pdf.annots.Highlight CreateHighlight([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
