/*
 * Declares an empty internal interface marked exclusive to DRMEncryptData, carrying Windows
 * Runtime version and GUID attributes.
 */
using System;

namespace evviria.pdf.security
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(DRMEncryptData))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1395960153u, 35069, 1898, 16, 179, 96, 107, 13, 231, 155, 217)]
    internal interface IDRMEncryptDataClass
    {
    }
}
