/*
 * Instance interface ExclusiveTo PSInk2; the only member it declares for that class is Dispose.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PSInk2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3574426278u, 47149, 20543, 81, 178, 92, 150, 51, 119, 109, 127)]
    internal interface IPSInkClass
    {
        void Dispose();
    }
}
