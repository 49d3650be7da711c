/*
 * Two constructors for QuadPoints: one from four PointF values given as first, second, third and
 * fourth, the other from an existing QuadPoints.
 */
using System;
using evviria.common.fxcrt;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(QuadPoints))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(836102764u, 63770, 24368, 120, 117, 72, 185, 204, 209, 103, 118)]
    internal interface IQuadPointsFactory
    {
        /// <summary>
        /// The four PointF parameters share one type, so the compiler cannot catch them being
        /// passed in the wrong order; callers must keep first to fourth in sequence.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CreateQuadPoints1")]
        global::evviria.pdf.annots.QuadPoints CreateQuadPoints([global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.PointF first, [global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.PointF second, [global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.PointF third, [global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.PointF fourth);
        [global::Windows.Foundation.Metadata.Overload("CreateQuadPoints2")]
        global::evviria.pdf.annots.QuadPoints CreateQuadPoints([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.QuadPoints quad_points);
    }
}
