/*
 * Factory interface behind LayerZoomData's constructors that take arguments: one copies another
 * instance, the other makes a new object from minimum and maximum zoom factors.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(LayerZoomData))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x3c0f1618, 0x4937, 0x56bd, 0x73, 0x03, 0x6e, 0x0c, 0x72, 0x6b, 0x07, 0x8d)]
    internal interface ILayerZoomDataFactory
    {
        [Windows.Foundation.Metadata.Overload("CreateLayerZoomData1")]
        LayerZoomData CreateLayerZoomData(
           [In] LayerZoomData data);

        /// <summary>
        /// Takes the same two floats, in the same order, as Set on the instance interface.
        /// </summary>
        [Windows.Foundation.Metadata.Overload("CreateLayerZoomData2")]
        LayerZoomData CreateLayerZoomData(
            [In] float min_factor, 
            [In] float max_factor);

    }
}
