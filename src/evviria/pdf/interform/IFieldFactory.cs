/*
 * Declares the activation factory exclusive to Field, backing its document-and-dictionary
 * constructor and its copy constructor.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(2812088099, 54345, 23314, 0x59, 0xb8, 0x6c, 0xe3, 0xb2, 0x78, 0x0b, 0xAA)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.Field))]
    internal interface IFieldFactory
    {
        /// <summary>
        /// The Overload numbers do not follow declaration order: creation from a document and
        /// dictionary is CreateField2, and the copy below is CreateField1.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CreateField2")]
        evviria.pdf.interform.Field CreateField(evviria.pdf.PDFDoc document, evviria.pdf.objects.PDFDictionary field_dict);
        [global::Windows.Foundation.Metadata.Overload("CreateField1")]
        evviria.pdf.interform.Field CreateField(evviria.pdf.interform.Field field);
    }
}
