/*
 * Declares the instance interface that only Point may implement. Add, Set and Subtract each take
 * an Int32 x and y, Reset takes nothing, and none of them returns a value.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(2689677274u, 65474, 22758, 94, 48, 61, 164, 109, 67, 246, 197)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(Point))]
    internal interface IPointClass
    {
        void Add([In] Int32 x, [In] Int32 y);
        void Reset();
        [Overload("Set2")]
        void Set([In] Int32 x, [In] Int32 y);
        void Subtract([In] Int32 x, [In] Int32 y);
    }
}
