/*
 * Declares RectI's factory interface; its CreateRectI takes four Int32 edges in left, top, right,
 * bottom order.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(2254136017u, 24474, 20901, 96, 116, 196, 95, 13, 172, 213, 173)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(RectI))]
    internal interface IRectIFactory
    {
        RectI CreateRectI([In] Int32 left1, [In] Int32 top1, [In] Int32 right1, [In] Int32 bottom1);
    }
}
