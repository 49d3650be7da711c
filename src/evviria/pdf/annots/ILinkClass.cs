/*
 * Instance surface of LinkAnnot: Dispose and RemoveAction, which reports its outcome as a bool.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(LinkAnnot))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2864217404u, 16492, 24470, 85, 139, 48, 32, 212, 110, 129, 93)]
    internal interface ILinkClass
    {
        void Dispose();
        bool RemoveAction();
    }
}
