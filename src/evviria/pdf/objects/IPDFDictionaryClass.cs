/*
 * Instance interface of PDFDictionary, offering string-keyed lookup, removal and typed setters,
 * plus key walking by a long position.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFDictionary))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x2C3D6964, 0xDD55, 0x55D4, 0x62, 0xC6, 0xBC, 0x28, 0xE8, 0xB0, 0x3A, 0x21)]
    internal interface IPDFDictionaryClass
    {
        void Dispose();
        string GetKey([In] long position);
        bool HasKey([In] string key);
        /// <summary>
        /// MoveNext takes and returns a long, the same type GetKey accepts, so positions can be
        /// passed between the two.
        /// </summary>
        long MoveNext([In] long position);
        void RemoveAt([In] string key);
        void SetAtBoolean([In] string key, [In] bool value);
        void SetAtFloat([In] string key, [In] float value);
        void SetAtInteger([In] string key, [In] int value);
        void SetAtName([In] string key, [In] string value);
        void SetAtString([In] string key, [In] string value);

    }
}
