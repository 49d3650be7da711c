/*
 * Single factory method that produces a Circle from an Annot, taking the annotation as an in-only
 * parameter under WinRT marshalling rules.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Circle))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2532232635u, 757, 23851, 73, 241, 102, 212, 22, 240, 64, 238)]
    internal interface ICircleFactory
    {
        global::evviria.pdf.annots.Circle CreateCircle([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
