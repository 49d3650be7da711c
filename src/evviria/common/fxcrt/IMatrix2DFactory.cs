/*
 * Declares the factory interface named by Matrix2D's typed Activatable attribute. Its single
 * method takes the same six floats as the Matrix2D(a1, …, f1) constructor, and that constructor is
 * activated through it.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(2127349509u, 10790, 23489, 73, 201, 11, 16, 78, 212, 117, 123)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(Matrix2D))]
    internal interface IMatrix2DFactory
    {
        Matrix2D CreateMatrix2D([In] float a1, [In] float b1, [In] float c1, [In] float d1, [In] float e1, [In] float f1);
    }
}
