/*
 * An empty marker interface tied to LayerPrintData through ExclusiveTo, with fixed version and
 * GUID metadata.
 */
using System;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(LayerPrintData))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(784303981u, 8250, 56793, 42, 31, 146, 166, 91, 100, 186, 22)]
    internal interface ILayerPrintDataClass
    {
    }
}
