/*
 * Callback contract for a supplier of annotation icons, queried by annotation type and icon name.
 * Unlike the other interfaces here it carries no ExclusiveTo attribute, so any class can implement
 * it. HasIcon, the display width and height pair, CanChangeColor, GetIcon and GetShadingColor all
 * take the same annot_type and icon_name key. The provider identifies itself through GetProviderID
 * and GetProviderVersion.
 */
using System;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;

namespace evviria.pdf.annots
{
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3659543995u, 30776, 24398, 83, 12, 239, 202, 35, 241, 149, 231)]
    internal interface IIconProviderCallback
    {
        bool CanChangeColor([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.AnnotType annot_type, [global::System.Runtime.InteropServices.In] string icon_name);
        float GetDisplayHeight([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.AnnotType annot_type, [global::System.Runtime.InteropServices.In] string icon_name);
        float GetDisplayWidth([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.AnnotType annot_type, [global::System.Runtime.InteropServices.In] string icon_name);
        /// <summary>
        /// GetIcon returns the icon as a PdfPage and takes its color as uint, whereas
        /// GetShadingColor takes referenced_color as int.
        /// </summary>
        global::evviria.pdf.PdfPage GetIcon([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.AnnotType annot_type, [global::System.Runtime.InteropServices.In] string icon_name, [global::System.Runtime.InteropServices.In] uint color);
        string GetProviderID();
        string GetProviderVersion();
        bool GetShadingColor([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.AnnotType annot_type, [global::System.Runtime.InteropServices.In] string icon_name, [global::System.Runtime.InteropServices.In] int referenced_color, [global::System.Runtime.InteropServices.In] int shading_index, [global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.ShadingColor2 out_shading_color);
        bool HasIcon([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.AnnotType annot_type, [global::System.Runtime.InteropServices.In] string icon_name);
        bool Release();
    }
}
