/*
 * Constructs a Caret from an existing Annot passed in-only, which is the only construction path
 * this factory offers.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Caret))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3551198499u, 43270, 23680, 112, 247, 152, 240, 96, 152, 162, 92)]
    internal interface ICaretFactory
    {
        global::evviria.pdf.annots.Caret CreateCaret([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
