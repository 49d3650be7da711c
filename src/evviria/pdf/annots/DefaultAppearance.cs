namespace evviria.pdf.annots
{
    /// <summary>
    /// Closable like BorderInfo, so wrap it in using. The four-argument constructor takes flags, a
    /// Font, a text size and an int color. The copy constructor takes another DefaultAppearance.
    /// Both go through the factory.
    /// </summary>
    [Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.annots.IDefaultAppearanceFactory), 16777216u)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class DefaultAppearance : Windows.Foundation.IClosable, global::evviria.pdf.annots.IDefaultAppearanceClass, Windows.Foundation.IStringable
    {
        // Constructors
        public extern DefaultAppearance();
        public extern DefaultAppearance([System.Runtime.InteropServices.In] global::evviria.pdf.annots.DefaultAppearance default_appearance);
        public extern DefaultAppearance([System.Runtime.InteropServices.In] int flags, [System.Runtime.InteropServices.In] global::evviria.common.Font font, [System.Runtime.InteropServices.In] float text_size, [System.Runtime.InteropServices.In] int text_color);
        // Methods
        public extern void Close();
        // Explicit interface implementations
        extern string Windows.Foundation.IStringable.ToString();
    }
}
