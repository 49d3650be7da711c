/*
 * Declares RectFArray's factory interface, through which a RectFArray is activated from an
 * existing RectFArray passed as other.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(4062257012u, 64629, 20947, 78, 95, 179, 246, 233, 195, 129, 239)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(RectFArray))]
    internal interface IRectFArrayFactory
    {
        RectFArray CreateRectFArray([In] RectFArray other);
    }
}
