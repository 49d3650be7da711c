/*
 * Static interface behind PDFArray's factory methods: one creates an array with no input, and the
 * others create one from a Matrix2D or a RectF.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFArray))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x70F72B79, 0xBBEE, 0x57B1, 0x61, 0x6C, 0x9C, 0xB6, 0x0C, 0x09, 0x78, 0x97)]
    internal interface IPDFArrayStatic
    {
        PDFArray Create();
        PDFArray CreateFromMatrix(
            [In] evviria.common.fxcrt.Matrix2D matrix);
        PDFArray CreateFromRect(
            [In] evviria.common.fxcrt.RectF rect);
    }
}
