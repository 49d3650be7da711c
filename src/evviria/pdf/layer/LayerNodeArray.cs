/*
 * Runtime class for a node array that can be created empty through the plain Activatable attribute
 * or copied from another array. It offers a size query and removal of one entry or all of them.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.Activatable(typeof(ILayerNodeArrayFactory), 0x01000000)]
    [Windows.Foundation.Metadata.Activatable(0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class LayerNodeArray : ILayerNodeArrayClass, Windows.Foundation.IClosable
    {
        public extern LayerNodeArray();
        public extern LayerNodeArray(
            [In] LayerNodeArray other);
        public extern void Close();
        public extern uint GetSize();
        public extern void RemoveAll();
        /// <summary>
        /// RemoveAt takes a uint index, the same type GetSize returns, so a negative index cannot
        /// be passed.
        /// </summary>
        public extern void RemoveAt([In] uint index);
    }
}
