/*
 * Two constructors for DefaultAppearance: one takes an existing DefaultAppearance, the other
 * assembles it from flags, a Font, a text size and a text color.
 */
using System;
using evviria.common;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(DefaultAppearance))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(4156629101u, 61004, 21010, 80, 36, 168, 247, 143, 29, 72, 243)]
    internal interface IDefaultAppearanceFactory
    {
        [global::Windows.Foundation.Metadata.Overload("CreateDefaultAppearance1")]
        global::evviria.pdf.annots.DefaultAppearance CreateDefaultAppearance([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.DefaultAppearance default_appearance);
        /// <summary>
        /// flags and text_color are both int, so a call that swaps them still compiles; text_size
        /// is the only float and sits between the Font and the color.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CreateDefaultAppearance2")]
        global::evviria.pdf.annots.DefaultAppearance CreateDefaultAppearance([global::System.Runtime.InteropServices.In] int flags, [global::System.Runtime.InteropServices.In] global::evviria.common.Font font, [global::System.Runtime.InteropServices.In] float text_size, [global::System.Runtime.InteropServices.In] int text_color);
    }
}
