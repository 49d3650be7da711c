/*
 * Runtime class for a layer tree node, which can only be activated as a copy of another LayerNode.
 * It reports its name, child count, intents, lock state and whether it has a layer. It can also
 * change its name and default visibility and remove children.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.Activatable(typeof(ILayerNodeFactory), 0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class LayerNode : ILayerNodeClass, Windows.Foundation.IClosable
    {
        public extern LayerNode(
           [In] LayerNode other);
        public extern void Close();
        public extern int GetChildrenCount();
        public extern string GetName();
        public extern bool HasIntent(
           [In] string intent);
        public extern bool HasLayer();
        public extern bool IsEmpty();
        public extern bool IsLocked();
        /// <summary>
        /// The index is an int, the same type GetChildrenCount returns.
        /// </summary>
        public extern bool RemoveChild(
            [In] int index);
        public extern bool SetDefaultVisible([In] bool is_visible);
        public extern bool SetName([In] string name);
    }
}
