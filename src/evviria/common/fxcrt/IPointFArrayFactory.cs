/*
 * Declares PointFArray's factory interface; the PointFArray(PointFArray) copy constructor is
 * activated through CreatePointFArray.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(4113158894u, 52613, 20538, 67, 34, 255, 191, 157, 42, 191, 229)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(PointFArray))]
    internal interface IPointFArrayFactory
    {
        PointFArray CreatePointFArray([In] PointFArray other);
    }
}
