/*
 * Declares the instance interface exclusive to PointFArray. It has the same size, upper-bound and
 * removal methods, with the same signatures, as IInt32ArrayClass, but no method that reads or
 * stores an element.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(3166803105u, 2653, 24468, 106, 152, 154, 37, 219, 49, 182, 99)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(PointFArray))]
    internal interface IPointFArrayClass
    {
        Int32 GetSize();
        Int32 GetUpperBound();
        void RemoveAll();
        bool RemoveAt([In] Int32 nIndex, [In] Int32 nCount);
        bool SetSize([In] Int32 nNewSize, [In] Int32 nGrowBy);
    }
}
