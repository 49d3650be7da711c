/*
 * Instance interface of LayerTree, implemented by that class only, exposing its IsEmpty query.
 */
namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(LayerTree))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x608ba526, 0x0797, 0x5751, 0x5b, 0x2e, 0x49, 0x7f, 0x81, 0xe3, 0xc2, 0x9c)]
    internal interface ILayerTreeClass
    {
        bool IsEmpty();

    }
}
