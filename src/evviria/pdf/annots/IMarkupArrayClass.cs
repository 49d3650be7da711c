/*
 * Size and removal operations of MarkupArray2; sizes and indexes are uint, so a caller cannot pass
 * a negative index to RemoveAt.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(MarkupArray2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(4139879042u, 4869, 22219, 95, 151, 22, 230, 2, 80, 51, 8)]
    internal interface IMarkupArrayClass
    {
        uint GetSize();
        void RemoveAll();
        void RemoveAt([global::System.Runtime.InteropServices.In] uint index);
    }
}
