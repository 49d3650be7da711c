/*
 * Declares the Matrix2D runtime class, whose members are all extern and mirror IMatrix2DClass one
 * for one, plus IClosable and IStringable. Two constructors exist: the parameterless one,
 * activated by the plain Activatable attribute, and the six-float one, which maps to
 * IMatrix2DFactory.CreateMatrix2D. The Overload and DefaultOverload attributes repeat those of the
 * interface, so each metadata name stays unique.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    /// <summary>
    /// Agile marshaling and ThreadingModel.Both let one instance be used from any thread and
    /// apartment.
    /// </summary>
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(0x01000000)]
    [Activatable(typeof(IMatrix2DFactory), 0x01000000)]

    public sealed class Matrix2D: Windows.Foundation.IClosable, IMatrix2DClass, Windows.Foundation.IStringable
    {
        public extern Matrix2D();
        /// <summary>
        /// The parameters a1 to f1 are passed in the same order as IMatrix2DFactory.CreateMatrix2D,
        /// which activates this constructor.
        /// </summary>
        public extern Matrix2D([In] float a1, [In] float b1, [In] float c1, [In] float d1, [In] float e1, [In] float f1);
        public extern void Close();
        /// <summary>
        /// The Overload name on each overloaded member must match the one on IMatrix2DClass, or the
        /// class and interface metadata would not line up.
        /// </summary>
        [Overload("Concat2")]
        public extern void Concat([In] float a, [In] float b, [In] float c, [In] float d, [In] float e, [In] float f, [In] bool bPrepended);
        public extern float GetUnitArea();
        public extern float GetXUnit();
        public extern float GetYUnit();
        public extern bool Is90Rotated();
        public extern bool IsIdentity();
        public extern bool IsInvertible();
        public extern bool IsScaled();
        public extern void Reset();
        public extern void RotateAt([In] float fRadian, [In] float x, [In] float y, [In] bool bPrepended);
        public extern void Rotate([In] float fRadian, [In] bool bPrepended);
        public extern void Scale([In] float sx, [In] float sy, [In] bool bPrepended);
        public extern void SetIdentity();
        /// <summary>
        /// Set1 takes the values as a read-only array, while Set2 takes the same six floats as
        /// separate arguments.
        /// </summary>
        [Overload("Set1")]
        public extern void Set([In, ReadOnlyArray] float[] n);
        [Overload("Set2")]
        public extern void Set([In] float a, [In] float b, [In] float c, [In] float d, [In] float e, [In] float f);
        public extern void Shear([In] float fAlphaRadian, [In] float fBetaRadian, [In] bool bPrepended);
        [Overload("TransformDistance1")]
        public extern Int32 TransformDistance([In] Int32 dx, [In] Int32 dy);
        [Overload("TransformDistance2")]
        public extern float TransformDistance([In] float distance);
        /// <summary>
        /// DefaultOverload is needed here because TransformDistance1 also takes two arguments, so
        /// languages that resolve overloads by arity alone would otherwise see two candidates.
        /// </summary>
        [DefaultOverload]
        [Overload("TransformDistance3")]
        public extern float TransformDistance([In] float dx, [In] float dy);
        [Overload("TransformXDistance1")]
        public extern Int32 TransformXDistance([In] Int32 dx);
        [DefaultOverload]
        [Overload("TransformXDistance2")]
        public extern float TransformXDistance([In] float dx);
        [Overload("TransformYDistance1")]
        public extern Int32 TransformYDistance([In] Int32 dy);
        [DefaultOverload]
        [Overload("TransformYDistance2")]
        public extern float TransformYDistance([In] float dy);
        /// <summary>
        /// TranslateI takes Int32 offsets and Translate takes floats; both end with bPrepended.
        /// </summary>
        public extern void TranslateI([In] Int32 x, [In] Int32 y, [In] bool bPrepended);
        public extern void Translate([In] float x, [In] float y, [In] bool bPrepended);
        /// <summary>
        /// ToString is an explicit IStringable implementation, reachable only through that
        /// interface.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();
    }
}
