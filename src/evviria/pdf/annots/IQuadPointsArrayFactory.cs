/*
 * Creates a QuadPointsArray from another QuadPointsArray passed in-only as other, which is the
 * single constructor form this factory interface declares.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(QuadPointsArray))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(4240121048u, 52152, 21337, 65, 82, 242, 117, 89, 208, 77, 98)]
    internal interface IQuadPointsArrayFactory
    {
        global::evviria.pdf.annots.QuadPointsArray CreateQuadPointsArray([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.QuadPointsArray other);
    }
}
