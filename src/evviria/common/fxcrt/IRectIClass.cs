/*
 * Declares the instance interface exclusive to RectI, the Int32 counterpart of IRectFClass. It
 * keeps Contains, Height, IsEmpty, Normalize and Width, and adds Intersect, Offset and Valid.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(2903847762u, 24938, 23005, 109, 26, 50, 35, 69, 4, 172, 73)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(RectI))]
    internal interface IRectIClass
    {
        [Overload("Contains2")]
        bool Contains([In] Int32 x, [In] Int32 y);
        Int32 Height();
        /// <summary>
        /// Intersect takes edges as left, top, right, bottom, the same order as IRectIFactory but
        /// different from RectF's left, bottom, right, top.
        /// </summary>
        [Overload("Intersect2")]
        void Intersect([In] Int32 left1, [In] Int32 top1, [In] Int32 right1, [In] Int32 bottom1);
        bool IsEmpty();
        void Normalize();
        void Offset([In] Int32 dx, [In] Int32 dy);
        bool Valid();
        Int32 Width();
    }
}
