/*
 * Declares the Windows Runtime surface for PDF watermarks: a Watermark built from a document plus
 * a bitmap, image, page or text, and two option classes, WatermarkSettings and
 * WatermarkTextProperties, that its constructors take as input. Every member is extern, so the
 * bodies live in the runtime component and these declarations fix only signatures, activation and
 * threading. A caller creates the settings first, and for a text watermark the text properties
 * too, then passes them into a Watermark constructor. Each of the three classes is released
 * through Close. The two factory interfaces carry the parameterized constructors of the option
 * classes at the ABI level.
 */
namespace evviria.pdf.watermark
{
    /// <summary>
    /// ExclusiveTo restricts this interface to WatermarkSettings, so callers never use it directly;
    /// its methods surface as that class's parameterized constructors.
    /// </summary>
    [Windows.Foundation.Metadata.Guid(3454784915u, (ushort)43816, (ushort)23962, (byte)127, (byte)182, (byte)18, (byte)67, (byte)67, (byte)66, (byte)88, (byte)31)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(WatermarkSettings))]
    internal interface IWatermarkSettingsFactory
    {
        /// <summary>
        /// Both factory methods share the name CreateWatermarkSettings, so Overload gives each a
        /// distinct ABI name that the runtime can bind separately.
        /// </summary>
        [Windows.Foundation.Metadata.Overload("CreateWatermarkSettings1")]
        WatermarkSettings CreateWatermarkSettings([System.Runtime.InteropServices.In] evviria.pdf.Position position, [System.Runtime.InteropServices.In] float offset_x, [System.Runtime.InteropServices.In] float offset_y, [System.Runtime.InteropServices.In] int flags, [System.Runtime.InteropServices.In] float scale_x, [System.Runtime.InteropServices.In] float scale_y, [System.Runtime.InteropServices.In] float rotation, [System.Runtime.InteropServices.In] int opacity);

        /// <summary>
        /// Takes an existing WatermarkSettings as its only argument; this is the entry the
        /// one-argument WatermarkSettings constructor is routed to.
        /// </summary>
        [Windows.Foundation.Metadata.Overload("CreateWatermarkSettings2")]
        WatermarkSettings CreateWatermarkSettings([System.Runtime.InteropServices.In] WatermarkSettings settings);
    }
}
namespace evviria.pdf.watermark
{
    /// <summary>
    /// Follows the same pattern as IWatermarkSettingsFactory, exclusive to WatermarkTextProperties,
    /// with Overload separating the two same-named methods.
    /// </summary>
    [Windows.Foundation.Metadata.Guid(3648956206u, (ushort)23130, (ushort)24429, (byte)118, (byte)4, (byte)180, (byte)51, (byte)171, (byte)193, (byte)224, (byte)137)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(WatermarkTextProperties))]
    internal interface IWatermarkTextPropertiesFactory
    {
        [Windows.Foundation.Metadata.Overload("CreateWatermarkTextProperties1")]
        WatermarkTextProperties CreateWatermarkTextProperties([System.Runtime.InteropServices.In] evviria.common.Font font, [System.Runtime.InteropServices.In] float font_size, [System.Runtime.InteropServices.In] int color, [System.Runtime.InteropServices.In] FontStyle style, [System.Runtime.InteropServices.In] float line_space, [System.Runtime.InteropServices.In] evviria.common.Alignment alignment);

        [Windows.Foundation.Metadata.Overload("CreateWatermarkTextProperties2")]
        WatermarkTextProperties CreateWatermarkTextProperties([System.Runtime.InteropServices.In] WatermarkTextProperties properties);
    }
}
namespace evviria.pdf.watermark
{
    /// <summary>
    /// Agile marshaling with the Both threading model lets an instance be used from any thread or
    /// apartment. Activatable names only a factory interface, so Watermark has no parameterless
    /// constructor and every construction goes through IWatermarkFactory.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(typeof(IWatermarkFactory), 16777216u)]
    public sealed class Watermark : Windows.Foundation.IClosable, IWatermarkClass, Windows.Foundation.IStringable
    {
        public extern Watermark([System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document, [System.Runtime.InteropServices.In] evviria.common.Bitmap bitmap, [System.Runtime.InteropServices.In] WatermarkSettings settings, [System.Runtime.InteropServices.In] int unused);

        public extern Watermark([System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document, [System.Runtime.InteropServices.In] evviria.common.Image image, [System.Runtime.InteropServices.In] int frame_index, [System.Runtime.InteropServices.In] WatermarkSettings settings, [System.Runtime.InteropServices.In] int unused1, [System.Runtime.InteropServices.In] int unused2);

        public extern Watermark([System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document, [System.Runtime.InteropServices.In] evviria.pdf.PDFPage page, [System.Runtime.InteropServices.In] WatermarkSettings settings);

        /// <summary>
        /// The text overload is the only one that takes WatermarkTextProperties, in addition to the
        /// WatermarkSettings that the bitmap, image and page overloads take as well.
        /// </summary>
        public extern Watermark([System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document, [System.Runtime.InteropServices.In] string text, [System.Runtime.InteropServices.In] WatermarkTextProperties properties, [System.Runtime.InteropServices.In] WatermarkSettings settings, [System.Runtime.InteropServices.In] int unused1, [System.Runtime.InteropServices.In] int unused2, [System.Runtime.InteropServices.In] int unused3);

        /// <summary>
        /// Builds a Watermark from an existing instance, for example one of the instances created
        /// by the overloads above.
        /// </summary>
        public extern Watermark([System.Runtime.InteropServices.In] Watermark other);

        /// <summary>
        /// Comes from IClosable; once Close has been called, the instance should not be used again.
        /// </summary>
        public extern void Close();

        public extern float GetHeight();

        public extern float GetWidth();

        public extern bool IsEmpty();

        /// <summary>
        /// Explicit IStringable implementation, so the text comes from the runtime component
        /// through the interface rather than from the inherited object.ToString.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();
    }
}
namespace evviria.pdf.watermark
{
    /// <summary>
    /// The plain Activatable attribute permits the parameterless constructor through default
    /// activation, while the second one routes the other constructors through
    /// IWatermarkSettingsFactory.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Activatable(typeof(IWatermarkSettingsFactory), 16777216u)]
    public sealed class WatermarkSettings : Windows.Foundation.IClosable, IWatermarkSettingsClass, Windows.Foundation.IStringable
    {
        public extern WatermarkSettings();

        /// <summary>
        /// Routed to CreateWatermarkSettings1 on the factory, with the arguments in the same order.
        /// </summary>
        public extern WatermarkSettings([System.Runtime.InteropServices.In] evviria.pdf.Position position, [System.Runtime.InteropServices.In] float offset_x, [System.Runtime.InteropServices.In] float offset_y, [System.Runtime.InteropServices.In] int flags, [System.Runtime.InteropServices.In] float scale_x, [System.Runtime.InteropServices.In] float scale_y, [System.Runtime.InteropServices.In] float rotation, [System.Runtime.InteropServices.In] int opacity);

        /// <summary>
        /// Routed to CreateWatermarkSettings2, which takes a single WatermarkSettings argument.
        /// </summary>
        public extern WatermarkSettings([System.Runtime.InteropServices.In] WatermarkSettings settings);

        public extern void Close();

        extern string Windows.Foundation.IStringable.ToString();
    }
}
namespace evviria.pdf.watermark
{
    /// <summary>
    /// Uses the same activation split as WatermarkSettings: a default constructor plus a factory
    /// interface for the parameterized ones.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Activatable(typeof(IWatermarkTextPropertiesFactory), 16777216u)]
    public sealed class WatermarkTextProperties : Windows.Foundation.IClosable, IWatermarkTextPropertiesClass, Windows.Foundation.IStringable
    {
        public extern WatermarkTextProperties();

        /// <summary>
        /// Routed to CreateWatermarkTextProperties1, with the arguments in the same order.
        /// </summary>
        public extern WatermarkTextProperties([System.Runtime.InteropServices.In] evviria.common.Font font, [System.Runtime.InteropServices.In] float font_size, [System.Runtime.InteropServices.In] int color, [System.Runtime.InteropServices.In] FontStyle style, [System.Runtime.InteropServices.In] float line_space, [System.Runtime.InteropServices.In] evviria.common.Alignment alignment);

        /// <summary>
        /// Routed to CreateWatermarkTextProperties2, which takes a single WatermarkTextProperties
        /// argument.
        /// </summary>
        public extern WatermarkTextProperties([System.Runtime.InteropServices.In] WatermarkTextProperties properties);

        /// <summary>
        /// IClosable release; once Close has been called, the instance should not be used again.
        /// </summary>
        public extern void Close();

        extern string Windows.Foundation.IStringable.ToString();
    }
}
