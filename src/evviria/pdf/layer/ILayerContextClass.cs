/*
 * Declares the instance interface exclusive to LayerContext, with emptiness and reset members
 * returning bool; its constructors come from ILayerContextFactory.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.layer
{
    [global::Windows.Foundation.Metadata.Guid(3488326685, 32532, 22945, 0x75, 0xF4, 0xA4, 0x5C, 0xFA, 0x75, 0x5A, 0x04)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.layer.LayerContext))]
    internal interface ILayerContextClass
    {
        bool IsEmpty();
        bool Reset();
    }
}
