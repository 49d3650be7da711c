/*
 * Instance surface of FileAttachment: Dispose and a string icon name that can be read with
 * GetIconName and replaced with SetIconName.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(FileAttachment))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2557114170u, 23735, 24505, 66, 63, 120, 73, 57, 148, 183, 79)]
    internal interface IFileAttachmentClass
    {
        void Dispose();
        string GetIconName();
        void SetIconName([global::System.Runtime.InteropServices.In] string icon_name);
    }
}
