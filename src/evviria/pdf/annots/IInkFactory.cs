/*
 * Constructs an InkAnnot from an Annot; the factory method is named CreateInk, while the class it
 * returns is InkAnnot.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(InkAnnot))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1192137570u, 48889, 24278, 108, 255, 40, 192, 240, 54, 93, 148)]
    internal interface IInkFactory
    {
        global::evviria.pdf.annots.InkAnnot CreateInk([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
