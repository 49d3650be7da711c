/*
 * Runtime class for a layer context, built from a PDFDoc and a UsageType or copied from another
 * context. Its members are declared extern, so their bodies come from the runtime class
 * implementation and not from this C#. IClosable lets callers release it with Close.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.Activatable(typeof(ILayerContextFactory), 0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class LayerContext : ILayerContextClass, Windows.Foundation.IClosable
    {
        public extern LayerContext(
             [In] evviria.pdf.PDFDoc document, 
             [In] UsageType usage_type);
        public extern LayerContext(
            [In] LayerContext other);
        public extern void Close();
        public extern bool IsEmpty();
        public extern bool Reset();
    }
}
