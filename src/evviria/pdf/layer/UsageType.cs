/*
 * Usage kinds passed to the LayerContext constructor, with explicit numbers fixed across the ABI.
 */
namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.Version(0x01000000)]
    public enum UsageType
    {
        e_UsageView = 0,
        e_UsageDesign = 1,
        e_UsagePrint = 2,
        e_UsageExport = 3,
        e_UsageZoom = 4,
    };
}
