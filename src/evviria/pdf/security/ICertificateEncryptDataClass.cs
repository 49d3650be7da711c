/*
 * Declares an empty internal interface marked exclusive to CertificateEncryptData, carrying
 * Windows Runtime version and GUID attributes.
 */
using System;

namespace evviria.pdf.security
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(CertificateEncryptData))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3304534678u, 51347, 15473, 214, 77, 186, 17, 20, 252, 50, 5)]
    internal interface ICertificateEncryptDataClass
    {
    }
}
