/*
 * Single construction path for PSInk2, taking an Annot; the method name CreatePSInk drops the
 * trailing 2 of the class name.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PSInk2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(4284873508u, 33146, 23661, 110, 210, 44, 187, 99, 231, 148, 20)]
    internal interface IPSInkFactory
    {
        global::evviria.pdf.annots.PSInk2 CreatePSInk([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
