/*
 * Size and removal operations for QuadPointsArray; size and index are uint, so RemoveAt cannot be
 * called with a negative index.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(QuadPointsArray))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2133389193u, 59825, 20594, 105, 246, 183, 0, 75, 67, 123, 193)]
    internal interface IQuadPointsArrayClass
    {
        uint GetSize();
        void RemoveAll();
        void RemoveAt([global::System.Runtime.InteropServices.In] uint index);
    }
}
