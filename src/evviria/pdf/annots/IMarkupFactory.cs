/*
 * Constructs a MarkupAnnot from an Annot passed in-only; the method is named CreateMarkup rather
 * than after the MarkupAnnot class it returns.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(MarkupAnnot))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1042391377u, 43937, 20898, 69, 248, 103, 0, 100, 174, 233, 107)]
    internal interface IMarkupFactory
    {
        global::evviria.pdf.annots.MarkupAnnot CreateMarkup([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
