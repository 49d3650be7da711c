/*
 * Declares the instance interface that ExclusiveTo limits to LayerNodeArray, with an unsigned
 * size, removal of all entries and removal at an unsigned index.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.layer
{
    [global::Windows.Foundation.Metadata.Guid(2338954650, 38306, 20487, 0x73, 0x64, 0x3f, 0x2c, 0xd8, 0xa6, 0xe6, 0xD4)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.layer.LayerNodeArray))]
    internal interface ILayerNodeArrayClass
    {
        uint GetSize();
        void RemoveAll();
        void RemoveAt(uint index);
    }
}
