/*
 * Empty WinRT interface restricted to Screen, declaring no members beyond version and GUID
 * metadata.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Screen))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1336244181u, 3946, 62566, 251, 35, 171, 46, 34, 190, 206, 7)]
    internal interface IScreenClass
    {
    }
}
