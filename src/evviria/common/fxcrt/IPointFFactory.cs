/*
 * Declares PointF's factory interface. Its two CreatePointF overloads back the copy constructor
 * and the (X, Y) constructor, and because they take one and two arguments, the Overload names
 * alone keep them apart without a DefaultOverload.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;


namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(3539682938u, 22388, 21284, 105, 178, 200, 123, 154, 28, 45, 201)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(PointF))]
    internal interface IPointFFactory
    {
        [Overload("CreatePointF1")]
        PointF CreatePointF([In] PointF other);
        [Overload("CreatePointF2")]
        PointF CreatePointF([In] float X, [In] float Y);
    }
}
