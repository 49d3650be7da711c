/*
 * Declares an empty internal interface marked exclusive to StdEncryptData, carrying Windows
 * Runtime version and GUID attributes.
 */
using System;

namespace evviria.pdf.security
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(StdEncryptData))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1836022345u, 33328, 16457, 200, 52, 195, 38, 120, 41, 138, 220)]
    internal interface IStdEncryptDataClass
    {
    }
}
