/*
 * Declares the activation factory exclusive to LayerContext, which builds one from a PDFDoc and a
 * UsageType or copies another LayerContext.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.layer
{
    [global::Windows.Foundation.Metadata.Guid(2040098187, 43318, 20853, 0x42, 0x5B, 0xff, 0xef, 0x00, 0x44, 0xB4, 0x5F)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.layer.LayerContext))]
    internal interface ILayerContextFactory
    {
        /// <summary>
        /// The Overload names are CreateLayerContext2 for creation from a document and usage type
        /// and CreateLayerContext1 for the copy below, not in declaration order.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CreateLayerContext2")]
        evviria.pdf.layer.LayerContext CreateLayerContext(evviria.pdf.PDFDoc document, evviria.pdf.layer.UsageType usage_type);
        [global::Windows.Foundation.Metadata.Overload("CreateLayerContext1")]
        evviria.pdf.layer.LayerContext CreateLayerContext(evviria.pdf.layer.LayerContext other);
    }
}
