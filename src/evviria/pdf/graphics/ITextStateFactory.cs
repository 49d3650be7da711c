/*
 * Declares the activation factory for TextState. One overload copies an existing state, and the
 * other builds a state from explicit text parameters.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(TextState))]
    [Windows.Foundation.Metadata.GuidAttribute(2391873655,15390,24506,91,213,131,165,226,157,209,207)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface ITextStateFactory
    {
        [Windows.Foundation.Metadata.OverloadAttribute("CreateTextState1")]
        evviria.pdf.graphics.TextState CreateTextState([System.Runtime.InteropServices.In]evviria.pdf.graphics.TextState state);
        /// <summary>
        /// The rendering mode uses the public Mode enum, the origin is a PointF, and the text
        /// matrix is an input-only float array whose length the signature does not fix; version is
        /// passed as a plain int.
        /// </summary>
        [Windows.Foundation.Metadata.OverloadAttribute("CreateTextState2")]
        evviria.pdf.graphics.TextState CreateTextState([System.Runtime.InteropServices.In]int version, [System.Runtime.InteropServices.In]evviria.common.Font font, [System.Runtime.InteropServices.In]float font_size, [System.Runtime.InteropServices.In]float charspace, [System.Runtime.InteropServices.In]float wordspace, [System.Runtime.InteropServices.In]evviria.pdf.graphics.Mode textmode, [System.Runtime.InteropServices.In]evviria.common.fxcrt.PointF origin_position, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()]float[] textmatrix);
    }

}
