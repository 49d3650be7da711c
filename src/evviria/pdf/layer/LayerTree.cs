/*
 * Runtime class for a layer tree built from a PDFDoc through ILayerTreeFactory. IsEmpty comes from
 * ILayerTreeClass, and Close from IClosable releases it.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.Activatable(typeof(ILayerTreeFactory), 0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class LayerTree : ILayerTreeClass, Windows.Foundation.IClosable
    {
        public extern LayerTree(
             [In] evviria.pdf.PDFDoc document);
        public extern void Close();
        public extern bool IsEmpty();
    }
}
