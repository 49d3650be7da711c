/*
 * Int32 counterpart of IPointFFactory. CreatePoint1 backs the Point(Point) constructor and
 * CreatePoint2 backs Point(Int32, Int32), with one and two arguments respectively.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(141749708u, 14889, 20517, 84, 174, 199, 65, 61, 208, 204, 9)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(Point))]
    internal interface IPointFactory
    {
        [Overload("CreatePoint1")]
        Point CreatePoint([In] Point other);
        [Overload("CreatePoint2")]
        Point CreatePoint([In] Int32 X, [In] Int32 Y);
    }
}
