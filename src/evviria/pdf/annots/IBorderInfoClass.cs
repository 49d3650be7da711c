/*
 * Empty WinRT interface restricted to BorderInfo, declaring no members, only version and GUID
 * metadata.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(BorderInfo))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(181837609u, 26027, 39396, 238, 95, 250, 102, 26, 203, 117, 234)]
    internal interface IBorderInfoClass
    {
    }
}
