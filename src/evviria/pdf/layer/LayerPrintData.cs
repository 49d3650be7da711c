/*
 * Runtime class that can be built with no arguments, copied, or made from a subtype string and a
 * print state. The plain Activatable attribute supplies the parameterless constructor, and
 * ILayerPrintDataFactory supplies the other two.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.Activatable(typeof(ILayerPrintDataFactory),0x01000000)]
    [Windows.Foundation.Metadata.Activatable(0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class LayerPrintData : ILayerPrintDataClass, Windows.Foundation.IClosable
    {
        public extern LayerPrintData();
        public extern LayerPrintData(
             [In] LayerPrintData data);
        /// <summary>
        /// print_state takes a UsageState value such as e_StateON or e_StateOFF.
        /// </summary>
        public extern LayerPrintData(
             [In] string subtype, 
             [In] UsageState print_state);

        public extern void Close();
    }
}
