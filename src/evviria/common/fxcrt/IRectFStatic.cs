/*
 * Declares RectF's static interface, exclusive to it. Its single method, GetBBox, takes one PointF
 * plus an Int32 count nPoints and returns a RectF.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(1035800121u, 28891, 21662, 124, 201, 152, 87, 149, 58, 94, 150)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(RectF))]
    internal interface IRectFStatic
    {
        RectF GetBBox([In] PointF pPoints, [In] Int32 nPoints);
    }
}
