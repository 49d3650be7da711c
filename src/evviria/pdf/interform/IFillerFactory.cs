/*
 * Declares the activation factory exclusive to Filler, with one method to copy a Filler and one to
 * build it from a Form and an assist callback.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(3182871493, 61609, 21683, 0x73, 0x17, 0xea, 0x69, 0x32, 0xf1, 0xbb, 0xDB)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.Filler))]
    internal interface IFillerFactory
    {
        [global::Windows.Foundation.Metadata.Overload("CreateFiller1")]
        evviria.pdf.interform.Filler CreateFiller(evviria.pdf.interform.Filler other);
        /// <summary>
        /// This overload, CreateFiller2, backs Filler's internal constructor, so outside code
        /// cannot use it to create a Filler from a Form.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CreateFiller2")]
        evviria.pdf.interform.Filler CreateFiller(evviria.pdf.interform.Form form, evviria.pdf.interform.IFillerAssistCallback assist);
    }
}
