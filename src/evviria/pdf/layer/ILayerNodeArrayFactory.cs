/*
 * Declares the activation factory exclusive to LayerNodeArray; its one method creates an array by
 * copying another LayerNodeArray.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.layer
{
    [global::Windows.Foundation.Metadata.Guid(4204775508, 13117, 21968, 0x47, 0xc3, 0x97, 0x54, 0xad, 0x27, 0x4d, 0x80)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.layer.LayerNodeArray))]
    internal interface ILayerNodeArrayFactory
    {
        evviria.pdf.layer.LayerNodeArray CreateLayerNodeArray(evviria.pdf.layer.LayerNodeArray other);
    }
}
