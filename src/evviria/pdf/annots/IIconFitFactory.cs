/*
 * Constructs IconFit2 either from another IconFit2 or from a ScaleWayType, a proportional-scaling
 * flag, horizontal and vertical fractions, and a fit_bounds flag.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(IconFit2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(866744186u, 9004, 23144, 122, 248, 205, 128, 187, 15, 230, 124)]
    internal interface IIconFitFactory
    {
        [global::Windows.Foundation.Metadata.Overload("CreateIconFit1")]
        global::evviria.pdf.annots.IconFit2 CreateIconFit([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.IconFit2 icon_fit);
        /// <summary>
        /// The two bools and the two floats sit in fixed positions, so passing
        /// is_proportional_scaling where fit_bounds belongs, or the vertical fraction before the
        /// horizontal one, still compiles.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CreateIconFit2")]
        global::evviria.pdf.annots.IconFit2 CreateIconFit([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.ScaleWayType type, [global::System.Runtime.InteropServices.In] bool is_proportional_scaling, [global::System.Runtime.InteropServices.In] float horizontal_fraction, [global::System.Runtime.InteropServices.In] float vertical_fraction, [global::System.Runtime.InteropServices.In] bool fit_bounds);
    }
}
