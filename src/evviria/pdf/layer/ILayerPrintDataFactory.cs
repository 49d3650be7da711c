/*
 * Factory interface the Windows Runtime uses for LayerPrintData's constructors that take
 * arguments: one copies another instance, the other builds from a subtype string and a UsageState.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(LayerPrintData))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x06ff8a08, 0xa7ce, 0x562f, 0x6e, 0xc2, 0x79, 0x37, 0x54, 0x89, 0xe1, 0x3e)]
    internal interface ILayerPrintDataFactory
    {
        /// <summary>
        /// The Overload names keep the two same-named methods distinct at the ABI.
        /// </summary>
        [Windows.Foundation.Metadata.Overload("CreateLayerPrintData1")]
        LayerPrintData CreateLayerPrintData(
            [In] LayerPrintData data);

        [Windows.Foundation.Metadata.Overload("CreateLayerPrintData2")]
        LayerPrintData CreateLayerPrintData(
            [In] string subtype, 
            [In] UsageState print_state);

    }
}
