/*
 * Creates a MarkupArray2 from another MarkupArray2 named other, which is the only construction
 * form this factory declares for that class.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(MarkupArray2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1074426641u, 28777, 22477, 72, 159, 89, 142, 233, 119, 29, 84)]
    internal interface IMarkupArrayFactory
    {
        global::evviria.pdf.annots.MarkupArray2 CreateMarkupArray([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.MarkupArray2 other);
    }
}
