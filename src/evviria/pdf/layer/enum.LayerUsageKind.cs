/*
 * Defines internal layer usage kinds numbered 0 to 4: view, design, print, export and zoom.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.layer
{
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal enum LayerUsageKind
    : int
    {
        e_UsageView = 0,
        e_UsageDesign = 1,
        e_UsagePrint = 2,
        e_UsageExport = 3,
        e_UsageZoom = 4,
    }
}
