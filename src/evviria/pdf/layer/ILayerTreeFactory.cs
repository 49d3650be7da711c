/*
 * Factory interface behind LayerTree's only constructor, which builds the tree from a PDFDoc, so a
 * tree cannot be created without a document.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(LayerTree))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x0b4fc72a, 0x6568, 0x56bd, 0x6c, 0x72, 0x28, 0xe9, 0x7c, 0xff, 0x7e, 0x94)]
    internal interface ILayerTreeFactory
    {
        LayerTree CreateLayerTree(
            [In] evviria.pdf.PDFDoc document);

    }
}
