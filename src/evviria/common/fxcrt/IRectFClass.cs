/*
 * Declares the instance interface exclusive to RectF. Contains, IsEmpty, Height and Width return a
 * value, and every other method returns void and takes only float arguments or none.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(879177200u, 63326, 24337, 71, 212, 70, 109, 245, 116, 18, 34)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(RectF))]
    internal interface IRectFClass
    {
        [Overload("Contains2")]
        bool Contains([In] float x, [In] float y);
        [Overload("Deflate2")]
        void Deflate([In] float x, [In] float y);
        /// <summary>
        /// The four-value Deflate and Inflate take edges in left, bottom, right, top order, unlike
        /// the left, top, right, bottom order of IRectIClass.Intersect; callers must follow each
        /// signature.
        /// </summary>
        [Overload("Deflate3")]
        void Deflate([In] float left, [In] float bottom, [In] float right, [In] float top);
        float Height();
        [Overload("Inflate2")]
        void Inflate([In] float x, [In] float y);
        [Overload("Inflate3")]
        void Inflate([In] float left, [In] float bottom, [In] float right, [In] float top);
        /// <summary>
        /// InitRect and UpdateRect each take a single x, y pair instead of four edges.
        /// </summary>
        void InitRect([In] float x, [In] float y);
        bool IsEmpty();
        void Normalize();
        void Reset();
        void Translate([In] float e, [In] float f);
        void UpdateRect([In] float x, [In] float y);
        float Width();
    }
}
