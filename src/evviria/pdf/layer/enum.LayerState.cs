/*
 * Defines internal layer states numbered 0 to 3: on, off, unchanged and undefined.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.layer
{
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal enum LayerState
    : int
    {
        e_StateON = 0,
        e_StateOFF = 1,
        e_StateUnchanged = 2,
        e_StateUndefined = 3,
    }
}
