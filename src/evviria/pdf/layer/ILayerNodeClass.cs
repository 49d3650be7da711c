/*
 * Declares the instance interface exclusive to LayerNode. It reads a node's name, child count,
 * lock state, and whether it has a layer or a given intent string; RemoveChild takes an int index,
 * and the setters return a bool instead of nothing.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.layer
{
    [global::Windows.Foundation.Metadata.Guid(444415683, 18168, 23203, 90, 33, 226, 16, 143, 59, 231, 181)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.layer.LayerNode))]
    internal interface ILayerNodeClass
    {
        int GetChildrenCount();
        string GetName();
        bool HasIntent(string intent);
        bool HasLayer();
        bool IsEmpty();
        bool IsLocked();
        bool RemoveChild(int index);
        bool SetDefaultVisible(bool is_visible);
        bool SetName(string name);
    }
}
