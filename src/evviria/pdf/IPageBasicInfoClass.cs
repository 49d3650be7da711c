/*
 * Empty marker interface that the metadata attributes tie exclusively to PageBasicInfo, with a
 * fixed version and Guid.
 */
using System;

namespace evviria.pdf
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PageBasicInfo))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2072906391u, 60298, 4031, 120, 171, 28, 218, 2, 174, 200, 196)]
    internal interface IPageBasicInfoClass
    {
    }
}
