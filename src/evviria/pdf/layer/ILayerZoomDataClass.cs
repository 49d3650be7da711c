/*
 * Instance interface of LayerZoomData, implemented by that class only; Set assigns the minimum and
 * maximum zoom factors on an existing object.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(LayerZoomData))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x919debc2, 0x637f, 0x569d, 0x76, 0x80, 0x04, 0x76, 0x5f, 0xcd, 0xfc, 0xb4)]
    internal interface ILayerZoomDataClass
    {
        void Set([In] float min_factor, [In] float max_factor);

    }
}
