/*
 * Declares the activation factory exclusive to Form; its single method builds a Form from a
 * PDFDoc, the only activation Form has.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(228669167, 27387, 23935, 0x6d, 0x00, 0xef, 0xd0, 0x18, 0xdf, 0xee, 0xB0)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.Form))]
    internal interface IFormFactory
    {
        evviria.pdf.interform.Form CreateForm(evviria.pdf.PDFDoc document);
    }
}
