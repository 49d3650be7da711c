/*
 * Declares the instance interface exclusive to RectFArray. Its five methods have the same names
 * and signatures as their matches in IPointFArrayClass, covering size and removal but offering no
 * element access.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(388311844u, 33324, 23757, 97, 16, 6, 238, 150, 194, 7, 65)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(RectFArray))]
    internal interface IRectFArrayClass
    {
        Int32 GetSize();
        Int32 GetUpperBound();
        void RemoveAll();
        bool RemoveAt([In] Int32 nIndex, [In] Int32 nCount);
        bool SetSize([In] Int32 nNewSize, [In] Int32 nGrowBy);

    }
}
