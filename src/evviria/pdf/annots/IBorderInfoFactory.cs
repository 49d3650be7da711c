/*
 * Lists the two ways to construct a BorderInfo: from another BorderInfo, or from width, style,
 * intensity, dash phase and a FloatArray of dashes.
 */
using System;
using evviria.common.fxcrt;

namespace evviria.pdf.annots
{
    /// <summary>
    /// ExclusiveTo ties this interface to BorderInfo alone, so no other runtime class may implement
    /// it.
    /// </summary>
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(BorderInfo))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(1746350294u, 599, 22843, 73, 143, 167, 216, 200, 49, 5, 150)]
    internal interface IBorderInfoFactory
    {
        [global::Windows.Foundation.Metadata.Overload("CreateBorderInfo1")]
        global::evviria.pdf.annots.BorderInfo CreateBorderInfo([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.BorderInfo border_info);
        /// <summary>
        /// Callers must keep the parameter order width, style, intensity, dash_phase, then dashes,
        /// because the floats share one type and a call that swaps two of them still compiles.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CreateBorderInfo2")]
        global::evviria.pdf.annots.BorderInfo CreateBorderInfo([global::System.Runtime.InteropServices.In] float width, [global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Style style, [global::System.Runtime.InteropServices.In] float intensity, [global::System.Runtime.InteropServices.In] float dash_phase, [global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.FloatArray dashes);
    }
}
