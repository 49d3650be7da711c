/*
 * Factory interface behind PDFNumberTree's constructors that take arguments, mirroring the name
 * tree factory: one builds from a PDFDoc and an ObjectType, the other copies another tree.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFNumberTree))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x1A94D71A, 0xAEAC, 0x5B99, 0x4D, 0x75, 0x6D, 0xD0, 0x6A, 0xDC, 0x38, 0x85)]
    internal interface IPDFNumberTreeFactory
    {
        /// <summary>
        /// The document-based overload carries the 2 suffix and the copy overload the 1 suffix.
        /// </summary>
        [Windows.Foundation.Metadata.Overload("CreatePDFNumberTree2")]
        PDFNumberTree CreatePDFNumberTree(
            [In] evviria.pdf.PDFDoc document,
            [In] ObjectType type);
        [Windows.Foundation.Metadata.Overload("CreatePDFNumberTree1")]
        PDFNumberTree CreatePDFNumberTree(
            [In] PDFNumberTree other);
    }
}
