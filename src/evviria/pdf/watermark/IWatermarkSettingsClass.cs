/*
 * Declares an empty internal interface marked exclusive to WatermarkSettings, carrying Windows
 * Runtime version and GUID attributes.
 */
using System;

namespace evviria.pdf.watermark
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(WatermarkSettings))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1126990145u, 20890, 49411, 126, 52, 87, 122, 169, 225, 129, 88)]
    internal interface IWatermarkSettingsClass
    {
    }
}
