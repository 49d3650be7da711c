/*
 * Factory interface behind PDFNameTree's constructors that take arguments: one builds from a
 * PDFDoc and an ObjectType, the other copies another tree.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFNameTree))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0xF5AB7ACF, 0x6E89, 0x5864, 0x6D, 0xD8, 0x09, 0xA3, 0x33, 0xBE, 0x64, 0xB8)]
    internal interface IPDFNameTreeFactory
    {
        /// <summary>
        /// The Overload names keep the ABI names distinct; the declaration order does not follow
        /// their numbering.
        /// </summary>
        [Windows.Foundation.Metadata.Overload("CreatePDFNameTree2")]
        PDFNameTree CreatePDFNameTree(
            [In] evviria.pdf.PDFDoc document,
            [In] ObjectType type);
        [Windows.Foundation.Metadata.Overload("CreatePDFNameTree1")]
        PDFNameTree CreatePDFNameTree(
            [In] PDFNameTree other);
    }
}
