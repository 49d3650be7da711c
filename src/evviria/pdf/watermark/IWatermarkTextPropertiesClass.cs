/*
 * Declares an empty internal interface marked exclusive to WatermarkTextProperties, carrying
 * Windows Runtime version and GUID attributes.
 */
using System;

namespace evviria.pdf.watermark
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(WatermarkTextProperties))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3037950117u, 30904, 71, 90, 68, 110, 198, 140, 14, 154, 2)]
    internal interface IWatermarkTextPropertiesClass
    {
    }
}
