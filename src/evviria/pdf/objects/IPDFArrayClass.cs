/*
 * Instance interface of PDFArray: it appends typed elements, counts them, removes one by index and
 * disposes the array.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFArray))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0xDCE52009, 0x8C09, 0x5B2B, 0x46, 0xA8, 0xD9, 0x49, 0x27, 0x95, 0xBC, 0x40)]
    internal interface IPDFArrayClass
    {
        void AddBoolean([In] bool boolean_value);
        void AddFloat([In] float float_value);
        void AddInteger([In] int integer_value);
        void AddName([In] string name);
        void AddString([In] string new_string);
        /// <summary>
        /// This Dispose sits alongside Release from IPDFObject, so PDFArray exposes both.
        /// </summary>
        void Dispose();
        int GetElementCount();
        void RemoveAt([In] int index);

    }
}
