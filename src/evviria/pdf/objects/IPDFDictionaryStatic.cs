/*
 * Static interface backing PDFDictionary.Create, which returns a new dictionary object; the
 * interface is exclusive to that class.
 */
namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFDictionary))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0xC7410F22, 0x9B1D, 0x50A1, 0x55, 0x3B, 0xAF, 0xD3, 0x85, 0xE6, 0x73, 0x1A)]
    internal interface IPDFDictionaryStatic
    {
        PDFDictionary Create();
    }
}
