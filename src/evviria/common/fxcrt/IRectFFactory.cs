/*
 * Declares RectF's factory interface. CreateRectF1 takes a RectI, so an Int32 rectangle can seed a
 * float one, and CreateRectF2 takes four floats.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(1398273578u, 35039, 24182, 115, 133, 190, 126, 249, 143, 35, 35)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(RectF))]
    internal interface IRectFFactory
    {
        [Overload("CreateRectF1")]
        RectF CreateRectF([In] RectI rect);
        /// <summary>
        /// The four floats follow the same left, bottom, right, top order as Deflate3 and Inflate3.
        /// </summary>
        [Overload("CreateRectF2")]
        RectF CreateRectF([In] float left1, [In] float bottom1, [In] float right1, [In] float top1);
    }
}
