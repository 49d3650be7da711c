/*
 * Border settings are held as a closable object that can be built empty, from another BorderInfo,
 * or from width, style, intensity, dash phase and a FloatArray of dashes. It declares no getters
 * or setters of its own, only Close beside ToString, and every member is extern.
 */
namespace evviria.pdf.annots
{
    /// <summary>
    /// The two Activatable attributes allow both parameterless activation and activation through
    /// IBorderInfoFactory for the constructors that take arguments.
    /// </summary>
    [Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.annots.IBorderInfoFactory), 16777216u)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class BorderInfo : Windows.Foundation.IClosable, global::evviria.pdf.annots.IBorderInfoClass, Windows.Foundation.IStringable
    {
        // Constructors
        public extern BorderInfo();
        public extern BorderInfo([System.Runtime.InteropServices.In] global::evviria.pdf.annots.BorderInfo border_info);
        public extern BorderInfo([System.Runtime.InteropServices.In] float width, [System.Runtime.InteropServices.In] global::evviria.pdf.annots.Style style, [System.Runtime.InteropServices.In] float intensity, [System.Runtime.InteropServices.In] float dash_phase, [System.Runtime.InteropServices.In] global::evviria.common.fxcrt.FloatArray dashes);
        // Methods
        public extern void Close();
        // Explicit interface implementations
        extern string Windows.Foundation.IStringable.ToString();
    }
}
