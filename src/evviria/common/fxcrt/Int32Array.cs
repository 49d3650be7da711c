/*
 * Declares the Int32Array runtime class, which implements IInt32ArrayClass together with IClosable
 * and IStringable. Every member is extern, so no body is written in C#. The parameterless
 * constructor is activated through the plain Activatable attribute, while the copy constructor
 * goes through IInt32ArrayFactory.CreateInt32Array.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    /// <summary>
    /// Agile marshaling and ThreadingModel.Both let an instance be called from any thread and
    /// apartment.
    /// </summary>
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(0x01000000)]
    [Activatable(typeof(IInt32ArrayFactory), 0x01000000)]
    public sealed class Int32Array: Windows.Foundation.IClosable, IInt32ArrayClass, Windows.Foundation.IStringable
    {
        public extern Int32Array();
        public extern Int32Array([In] Int32Array other);
        /// <summary>
        /// Close implements IClosable, the Windows Runtime interface for releasing an object.
        /// </summary>
        public extern void Close();
        public extern bool Add([In] Int32 newElement);
        public extern Int32 Find([In] Int32 data, [In] Int32 iStart);
        public extern Int32 GetAt([In] Int32 nIndex);
        public extern Int32 GetSize();
        public extern Int32 GetUpperBound();
        public extern bool InsertAt([In] Int32 nIndex, [In] Int32 newElement, [In] Int32 nCount);
        public extern void RemoveAll();
        public extern bool RemoveAt([In] Int32 nIndex, [In] Int32 nCount);
        public extern bool SetAtGrow([In] Int32 nIndex, [In] Int32 newElement);
        public extern bool SetAt([In] Int32 nIndex, [In] Int32 newElement);
        public extern bool SetSize([In] Int32 nNewSize, [In] Int32 nGrowBy);
        /// <summary>
        /// ToString is an explicit IStringable implementation, so callers reach it through that
        /// interface rather than as a public member of Int32Array.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();

    }

}
