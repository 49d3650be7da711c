/*
 * Static interface for creating PDFObject values from a bool, DateTime, float, int, name or
 * string, or as a reference to an object number in a PDFDoc.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFObject))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x433DD4DF, 0x2DC3, 0x537F, 0x53, 0x01, 0x0C, 0x04, 0x23, 0x93, 0xE2, 0x5E)]
    internal interface IPDFObjectStatic
    {
        PDFObject CreateFromBoolean([In] bool boolean_value);
        PDFObject CreateFromDateTime([In] evviria.common.DateTime date_time);
        PDFObject CreateFromFloat([In] float float_value);
        PDFObject CreateFromInteger([In] int integer_value);
        PDFObject CreateFromName([In] string name);
        PDFObject CreateFromString([In] string string_value);
        /// <summary>
        /// This is the only creator that takes a document, which it pairs with the object number.
        /// </summary>
        PDFObject CreateReference([In] evviria.pdf.PDFDoc document, [In] int object_number);
    }
}
