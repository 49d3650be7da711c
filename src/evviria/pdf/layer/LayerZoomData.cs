/*
 * Runtime class carrying a minimum and a maximum zoom factor. It can be created with no arguments,
 * copied, or given both factors, and Set changes the factors after construction.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.Activatable(typeof(ILayerZoomDataFactory), 0x01000000)]
    [Windows.Foundation.Metadata.Activatable(0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class LayerZoomData : ILayerZoomDataClass, Windows.Foundation.IClosable
    {
        public extern LayerZoomData();
        public extern LayerZoomData(
            [In] LayerZoomData data);
        /// <summary>
        /// The argument order is minimum then maximum, matching Set and the factory method.
        /// </summary>
        public extern LayerZoomData(
            [In] float min_factor,
            [In] float max_factor);

        public extern void Close();
        public extern void Set([In] float min_factor, [In] float max_factor);
    }
}
