/*
 * Declares the instance interface for Matrix2D, limited to that class by ExclusiveTo. Its members
 * fall into three groups: queries that return a float or bool, in-place edits that return void,
 * and Transform*Distance calls that return a transformed value. Windows Runtime metadata does not
 * allow two methods of one interface to share a name, so each overloaded member carries an
 * Overload attribute with a unique metadata name while the projected C# name stays the same.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(436185957u, 30846, 21357, 91, 39, 229, 70, 47, 184, 131, 176)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(Matrix2D))]
    internal interface IMatrix2DClass
    {
        /// <summary>
        /// Concat, RotateAt, Rotate, Scale, Shear, TranslateI and Translate all end with the same
        /// bPrepended flag.
        /// </summary>
        [Overload("Concat2")]
        void Concat([In] float a, [In] float b, [In] float c, [In] float d, [In] float e, [In] float f, [In] bool bPrepended);
        float GetUnitArea();
        float GetXUnit();
        float GetYUnit();
        bool Is90Rotated();
        bool IsIdentity();
        bool IsInvertible();
        bool IsScaled();
        void Reset();
        void RotateAt([In] float fRadian, [In] float x, [In] float y, [In] bool bPrepended);
        void Rotate([In] float fRadian, [In] bool bPrepended);
        void Scale([In] float sx, [In] float sy, [In] bool bPrepended);
        void SetIdentity();
        [Overload("Set1")]
        void Set([In, ReadOnlyArray] float[] n);
        [Overload("Set2")]
        void Set([In] float a, [In] float b, [In] float c, [In] float d, [In] float e, [In] float f);
        void Shear([In] float fAlphaRadian, [In] float fBetaRadian, [In] bool bPrepended);
        [Overload("TransformDistance1")]
        Int32 TransformDistance([In] Int32 dx, [In] Int32 dy);
        /// <summary>
        /// TransformDistance2 is the only one-argument overload, so arity alone identifies it and
        /// it needs no DefaultOverload.
        /// </summary>
        [Overload("TransformDistance2")]
        float TransformDistance([In] float distance);
        /// <summary>
        /// TransformDistance1 also takes two arguments, so DefaultOverload picks this float version
        /// for languages that choose an overload by argument count alone.
        /// </summary>
        [DefaultOverload]
        [Overload("TransformDistance3")]
        float TransformDistance([In] float dx, [In] float dy);
        [Overload("TransformXDistance1")]
        Int32 TransformXDistance([In] Int32 dx);
        /// <summary>
        /// Both TransformXDistance overloads take one argument, so DefaultOverload selects the
        /// float one; the same applies to TransformYDistance below.
        /// </summary>
        [DefaultOverload]
        [Overload("TransformXDistance2")]
        float TransformXDistance([In] float dx);
        [Overload("TransformYDistance1")]
        Int32 TransformYDistance([In] Int32 dy);
        [DefaultOverload]
        [Overload("TransformYDistance2")]
        float TransformYDistance([In] float dy);
        /// <summary>
        /// TranslateI has its own name instead of being an overload of Translate, so it needs no
        /// Overload attribute.
        /// </summary>
        void TranslateI([In] Int32 x, [In] Int32 y, [In] bool bPrepended);
        void Translate([In] float x, [In] float y, [In] bool bPrepended);
    }
}
