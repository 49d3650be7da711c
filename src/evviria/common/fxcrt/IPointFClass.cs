/*
 * Float counterpart of IPointClass, exclusive to PointF. Add, Set and Subtract take a float x and
 * y instead of Int32 values, Reset takes nothing, and none of them returns a value.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(3347067843u, 55585, 21355, 81, 56, 144, 123, 123, 32, 95, 129)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(PointF))]
    internal interface IPointFClass
    {
        void Add([In] float x, [In] float y);
        void Reset();
        [Overload("Set2")]
        void Set([In] float x, [In] float y);
        void Subtract([In] float x, [In] float y);
    }
}
