/*
 * Declares how a FreeText is constructed: from an Annot passed in-only, with no other overload, so
 * no Overload attribute is needed here.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(FreeText))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3015926566u, 14590, 23675, 75, 9, 83, 162, 189, 255, 199, 226)]
    internal interface IFreeTextFactory
    {
        global::evviria.pdf.annots.FreeText CreateFreeText([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
