/*
 * Declares the PointFArray runtime class, implementing IPointFArrayClass along with IClosable and
 * IStringable through extern members. The parameterless constructor is activated directly and the
 * copy constructor through IPointFArrayFactory, and like the interface, the class offers size and
 * removal calls but no element access.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;


namespace evviria.common.fxcrt
{
    /// <summary>
    /// Agile marshaling with ThreadingModel.Both lets a PointFArray be shared across threads.
    /// </summary>
    [MarshalingBehaviorAttribute(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(0x01000000)]
    [Activatable(typeof(IPointFArrayFactory), 0x01000000)]
    public sealed class PointFArray: Windows.Foundation.IClosable, IPointFArrayClass, Windows.Foundation.IStringable
    {
        public extern PointFArray();
        public extern PointFArray([In] PointFArray other);
        public extern void Close();
        public extern Int32 GetSize();
        public extern Int32 GetUpperBound();
        public extern void RemoveAll();
        public extern bool RemoveAt([In] Int32 nIndex, [In] Int32 nCount);
        public extern bool SetSize([In] Int32 nNewSize, [In] Int32 nGrowBy);
        /// <summary>
        /// ToString is reachable only through IStringable, because it is implemented explicitly.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();
    }
}
