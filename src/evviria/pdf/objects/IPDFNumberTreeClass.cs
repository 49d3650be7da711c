/*
 * Instance interface of PDFNumberTree, keyed by int numbers. It tests for and removes one entry,
 * clears all entries and reports emptiness, each as a bool.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFNumberTree))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x49B8564B, 0x1865, 0x5E57, 0x6C, 0x1A, 0x33, 0xB6, 0x97, 0xFD, 0x3F, 0xD2)]
    internal interface IPDFNumberTreeClass
    {
        bool HasNumber([In] int number);
        bool IsEmpty();
        bool RemoveAllObjs();
        bool RemoveObj([In] int number);

    }
}
