/*
 * Declares the activation factory exclusive to Control; its one method copies another Control, the
 * only way to activate one, because Control has no default activation.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(3928794577, 13947, 23186, 0x4b, 0x17, 0xc3, 0xdd, 0xe6, 0x7f, 0xd1, 0x5d)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.Control))]
    internal interface IControlFactory
    {
        evviria.pdf.interform.Control CreateControl(evviria.pdf.interform.Control other);
    }
}
