/*
 * Declares an empty internal interface marked exclusive to RMSEncryptData, carrying Windows
 * Runtime version and GUID attributes.
 */
using System;

namespace evviria.pdf.security
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(RMSEncryptData))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1092629020u, 1923, 2489, 255, 177, 60, 227, 251, 54, 80, 159)]
    internal interface IRMSEncryptDataClass
    {
    }
}
