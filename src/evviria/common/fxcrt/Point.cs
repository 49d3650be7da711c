/*
 * Declares the Point runtime class, an extern implementation of IPointClass along with IClosable
 * and IStringable. The parameterless constructor is activated directly, while the copy constructor
 * and the (X, Y) constructor go through IPointFactory's CreatePoint1 and CreatePoint2.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    /// <summary>
    /// Agile marshaling with ThreadingModel.Both lets a Point be called from any thread.
    /// </summary>
    [MarshalingBehaviorAttribute(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(0x01000000)]
    [Activatable(typeof(IPointFactory), 0x01000000)]
    public sealed class Point: Windows.Foundation.IClosable, IPointClass, Windows.Foundation.IStringable
    {
        public extern Point();
        public extern Point([In] Point other);
        public extern Point ([In] Int32 X,[In] Int32 Y);
        public extern void Close();
        public extern void Add([In] Int32 x, [In] Int32 y);
        public extern void Reset();
        /// <summary>
        /// Set2 matches the metadata name given to Set on IPointClass.
        /// </summary>
        [Overload("Set2")]
        public extern void Set([In] Int32 x, [In] Int32 y);
        public extern void Subtract([In] Int32 x, [In] Int32 y);
        /// <summary>
        /// ToString is reachable only through IStringable, because it is implemented explicitly.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();
    }
}
