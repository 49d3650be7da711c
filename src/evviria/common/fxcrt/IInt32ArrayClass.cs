/*
 * Declares the Windows Runtime instance interface for Int32Array, identified by its Guid
 * attribute. ExclusiveTo means no other class may implement it, so callers reach these eleven
 * methods only through Int32Array objects, which declares each of them again as extern.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(0x195c80c9, 0xe745, 0x4355, 0xb7, 0x7c, 0x0d, 0xfa, 0xdb, 0xd6, 0xab, 0x07)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(Int32Array))]
    internal interface IInt32ArrayClass
    {
        bool Add([In] Int32 newElement);
        Int32 Find([In] Int32 data, [In] Int32 iStart);
        Int32 GetAt([In] Int32 nIndex);
        Int32 GetSize();
        Int32 GetUpperBound();
        /// <summary>
        /// InsertAt and RemoveAt both take a count after the index. Six of the mutators return a
        /// bool that callers can check, while RemoveAll returns nothing.
        /// </summary>
        bool InsertAt([In] Int32 nIndex, [In] Int32 newElement, [In] Int32 nCount);
        void RemoveAll();
        bool RemoveAt([In] Int32 nIndex, [In] Int32 nCount);
        bool SetAtGrow([In] Int32 nIndex, [In] Int32 newElement);
        bool SetAt([In] Int32 nIndex, [In] Int32 newElement);
        bool SetSize([In] Int32 nNewSize, [In] Int32 nGrowBy);
    }
}
