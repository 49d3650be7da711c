/*
 * Declares the activation factory exclusive to LayerNode; its single method creates a node by
 * copying another LayerNode.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.layer
{
    [global::Windows.Foundation.Metadata.Guid(3456222485, 57322, 21493, 70, 250, 217, 212, 255, 227, 81, 223)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.layer.LayerNode))]
    internal interface ILayerNodeFactory
    {
        evviria.pdf.layer.LayerNode CreateLayerNode(evviria.pdf.layer.LayerNode other);
    }
}
