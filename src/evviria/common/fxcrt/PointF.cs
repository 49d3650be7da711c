/*
 * Declares the PointF runtime class, the float counterpart of Point, implementing IPointFClass
 * along with IClosable and IStringable with extern members. The parameterless constructor needs no
 * factory, while the other two constructors are activated through IPointFFactory's CreatePointF1
 * and CreatePointF2.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    /// <summary>
    /// Agile marshaling with ThreadingModel.Both lets a PointF be called from any thread.
    /// </summary>
    [MarshalingBehaviorAttribute(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(0x01000000)]
    [Activatable(typeof(IPointFFactory), 0x01000000)]
    public sealed class PointF: Windows.Foundation.IClosable, IPointFClass, Windows.Foundation.IStringable
    {
        public extern PointF();
        public extern PointF([In] PointF other);
        public extern PointF([In] float X, [In] float Y);
        public extern void Close();
        public extern void Add([In] float x, [In] float y);
        public extern void Reset();
        /// <summary>
        /// The Overload name Set2 must stay equal to the one on IPointFClass.
        /// </summary>
        [Overload("Set2")]
        public extern void Set([In] float x, [In] float y);
        public extern void Subtract([In] float x, [In] float y);
        /// <summary>
        /// ToString is an explicit IStringable implementation, not a public member of PointF.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();

    }


}
