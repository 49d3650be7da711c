/*
 * Static interface behind PDFStream.Create, which makes a stream from a PDFDictionary argument.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFStream))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0xF2769FDA, 0xA394, 0x5A3A, 0x73, 0xE8, 0xEE, 0x4E, 0xA0, 0xB2, 0xF6, 0x7E)]
    internal interface IPDFStreamStatic
    {
        PDFStream Create([In] evviria.pdf.objects.PDFDictionary dictionary);
    }
}
