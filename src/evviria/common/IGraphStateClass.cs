/*
 * Empty marker interface, implemented by GraphState2, that the metadata attributes tie exclusively
 * to GraphState.
 */
using System;

namespace evviria.common
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(GraphState))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1787161662u, 47945, 2201, 11, 122, 149, 54, 172, 120, 240, 114)]
    internal interface IGraphStateClass
    {
    }
}
