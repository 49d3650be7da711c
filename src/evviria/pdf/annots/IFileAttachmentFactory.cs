/*
 * Builds a FileAttachment from an existing Annot passed in-only, which is the sole creation method
 * this WinRT factory interface declares for that class.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(FileAttachment))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2481063266u, 3915, 22924, 71, 57, 38, 120, 216, 126, 53, 56)]
    internal interface IFileAttachmentFactory
    {
        global::evviria.pdf.annots.FileAttachment CreateFileAttachment([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
