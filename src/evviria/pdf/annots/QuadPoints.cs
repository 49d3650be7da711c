/*
 * Holds four points as a closable Windows Runtime object. It can be created empty, from four
 * PointF values, or from another QuadPoints, and it exposes Close from IClosable instead of a
 * Dispose method.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace evviria.pdf.annots
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [ActivatableAttribute(typeof(IQuadPointsFactory), 16777216)]
    [Version(16777216)]
    [ActivatableAttribute(16777216)]
    public sealed class QuadPoints : global::Windows.Foundation.IClosable, IQuadPointsClass, global::Windows.Foundation.IStringable
    {
        public extern QuadPoints();
        public extern QuadPoints([In] global::evviria.common.fxcrt.PointF first, [In] global::evviria.common.fxcrt.PointF second, [In] global::evviria.common.fxcrt.PointF third, [In] global::evviria.common.fxcrt.PointF fourth);
        /// <summary>
        /// Builds from another QuadPoints passed [In], so the source is marshaled into the call and
        /// nothing is written back to it.
        /// </summary>
        public extern QuadPoints([In] QuadPoints quad_points);

        // IClosable Override
        public extern void Close();

        // IStringable
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
