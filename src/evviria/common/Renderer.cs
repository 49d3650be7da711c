/*
 * Wraps a native renderer for the Windows Runtime. A Renderer is built either from a Bitmap and an
 * is_rgb_order flag or from another Renderer. It is then configured through setters, and each
 * setter forwards one value to the matching static ABI.evviria.common.Renderer helper together
 * with _default. IRendererClass lists the instance methods and IRendererFactory the two ways to
 * construct one. The setters return nothing, and the wrapper keeps no copy of any option, so
 * IsEmpty is the only value that can be read back. Renderer has no parameterless constructor,
 * which matches its single factory-based Activatable attribute.
 */
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    /// <summary>
    /// Only Renderer may implement this interface. Each member below is met by a public method of
    /// the same name that forwards to the ABI helper.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Renderer))]
    [global::Windows.Foundation.Metadata.GuidAttribute(3624378803, 25978, 21779, 97, 82, 94, 68, 128, 78, 71, 245)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IRendererClass
    {
        bool IsEmpty();
        void SetClearType([global::System.Runtime.InteropServices.In] bool is_clear_type);
        void SetForceDownSample([global::System.Runtime.InteropServices.In] bool is_to_force_down_sample);
        void SetForceHalftone([global::System.Runtime.InteropServices.In] bool is_to_force_halftone);
        /// <summary>
        /// Both colors are passed as raw uint values; this wrapper does not interpret how they are
        /// packed.
        /// </summary>
        void SetMappingModeColors([global::System.Runtime.InteropServices.In] uint background_color, [global::System.Runtime.InteropServices.In] uint foreground_color);
        /// <summary>
        /// SetPrintTextAsGraphic and SetPrintTextAsImage are separate setters, and nothing here
        /// stops a caller from setting both to true.
        /// </summary>
        void SetPrintTextAsGraphic([global::System.Runtime.InteropServices.In] bool is_to_print_text_graphic);
        void SetPrintTextAsImage([global::System.Runtime.InteropServices.In] bool is_to_print_text_image);
        /// <summary>
        /// render_content_flags is a single int passed through unchanged, so the caller must build
        /// whatever combined value it needs before the call.
        /// </summary>
        void SetRenderContentFlags([global::System.Runtime.InteropServices.In] int render_content_flags);
        void SetRenderFormField([global::System.Runtime.InteropServices.In] bool is_render_formfield);
        void SetRenderImageAntiAliasing([global::System.Runtime.InteropServices.In] bool is_render_image_antialiasing);
        void SetRenderPathAntiAliasing([global::System.Runtime.InteropServices.In] bool is_render_path_antialiasing);
        void SetRenderPathThinLine([global::System.Runtime.InteropServices.In] bool is_render_path_thin_line);
        void SetRenderSignature([global::System.Runtime.InteropServices.In] bool is_render_signature);
        void SetRenderTextAntiAliasing([global::System.Runtime.InteropServices.In] bool is_render_text_antialiasing);
    }
    /// <summary>
    /// ExclusiveTo ties this factory to Renderer, and the class's Activatable attribute uses it for
    /// both parameterized constructors.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Renderer))]
    [global::Windows.Foundation.Metadata.GuidAttribute(928426263, 62188, 23742, 97, 131, 197, 247, 183, 40, 114, 160)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IRendererFactory
    {
        /// <summary>
        /// OverloadAttribute names the two shapes CreateRenderer1 and CreateRenderer2 so the ABI
        /// side can tell them apart.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateRenderer1")]
        global::evviria.common.Renderer CreateRenderer([global::System.Runtime.InteropServices.In] global::evviria.common.Bitmap bitmap, [global::System.Runtime.InteropServices.In] bool is_rgb_order);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateRenderer2")]
        global::evviria.common.Renderer CreateRenderer([global::System.Runtime.InteropServices.In] global::evviria.common.Renderer other);
    }
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.common.IRendererFactory), 16777216u)]
    [global::WinRT.WindowsRuntimeType]
    public sealed partial class Renderer : global::Windows.Foundation.IClosable, global::evviria.common.IRendererClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public Renderer(global::evviria.common.Bitmap bitmap, bool is_rgb_order)
        {
            // bitmap and is_rgb_order go to CreateInstance unchanged, and GetAbi turns the
            // returned instance into the value kept in __abi.
            var instance = global::ABI.evviria.common.Renderer.CreateInstance(bitmap, is_rgb_order);
            __abi = global::ABI.evviria.common.Renderer.GetAbi(instance);
            // Registration reads __abi, so it has to follow the assignment above.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Renderer(global::evviria.common.Renderer other)
        {
            // The result built from other passes through GetAbi the same way as in the bitmap
            // constructor.
            var instance = global::ABI.evviria.common.Renderer.CreateInstance(other);
            __abi = global::ABI.evviria.common.Renderer.GetAbi(instance);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public void Close()
        {
            global::ABI.evviria.common.Renderer.Close(_default);
        }
        /// <summary>
        /// The answer comes entirely from the ABI helper; this wrapper caches no state to consult.
        /// </summary>
        public bool IsEmpty()
        {
            return global::ABI.evviria.common.Renderer.IsEmpty(_default);
        }
        /// <summary>
        /// Like each setter below, this passes the flag straight through with _default and returns
        /// nothing, so a rejected value cannot be detected here.
        /// </summary>
        public void SetClearType(bool is_clear_type)
        {
            global::ABI.evviria.common.Renderer.SetClearType(_default, is_clear_type);
        }
        public void SetForceDownSample(bool is_to_force_down_sample)
        {
            global::ABI.evviria.common.Renderer.SetForceDownSample(_default, is_to_force_down_sample);
        }
        public void SetForceHalftone(bool is_to_force_halftone)
        {
            global::ABI.evviria.common.Renderer.SetForceHalftone(_default, is_to_force_halftone);
        }
        public void SetMappingModeColors(uint background_color, uint foreground_color)
        {
            global::ABI.evviria.common.Renderer.SetMappingModeColors(_default, background_color, foreground_color);
        }
        public void SetPrintTextAsGraphic(bool is_to_print_text_graphic)
        {
            global::ABI.evviria.common.Renderer.SetPrintTextAsGraphic(_default, is_to_print_text_graphic);
        }
        public void SetPrintTextAsImage(bool is_to_print_text_image)
        {
            global::ABI.evviria.common.Renderer.SetPrintTextAsImage(_default, is_to_print_text_image);
        }
        /// <summary>
        /// The int is forwarded as is, so this wrapper cannot catch invalid flag values.
        /// </summary>
        public void SetRenderContentFlags(int render_content_flags)
        {
            global::ABI.evviria.common.Renderer.SetRenderContentFlags(_default, render_content_flags);
        }
        public void SetRenderFormField(bool is_render_formfield)
        {
            global::ABI.evviria.common.Renderer.SetRenderFormField(_default, is_render_formfield);
        }
        public void SetRenderImageAntiAliasing(bool is_render_image_antialiasing)
        {
            global::ABI.evviria.common.Renderer.SetRenderImageAntiAliasing(_default, is_render_image_antialiasing);
        }
        public void SetRenderPathAntiAliasing(bool is_render_path_antialiasing)
        {
            global::ABI.evviria.common.Renderer.SetRenderPathAntiAliasing(_default, is_render_path_antialiasing);
        }
        public void SetRenderPathThinLine(bool is_render_path_thin_line)
        {
            global::ABI.evviria.common.Renderer.SetRenderPathThinLine(_default, is_render_path_thin_line);
        }
        /// <summary>
        /// The wrapper cannot confirm afterwards whether the setting took effect.
        /// </summary>
        public void SetRenderSignature(bool is_render_signature)
        {
            global::ABI.evviria.common.Renderer.SetRenderSignature(_default, is_render_signature);
        }
        public void SetRenderTextAntiAliasing(bool is_render_text_antialiasing)
        {
            global::ABI.evviria.common.Renderer.SetRenderTextAntiAliasing(_default, is_render_text_antialiasing);
        }
        /// <summary>
        /// This is an explicit IStringable implementation, so a call on a Renderer-typed variable
        /// runs object.ToString instead of this method.
        /// </summary>
        string global::Windows.Foundation.IStringable.ToString()
        {
            return global::ABI.evviria.common.Renderer.ToString(_default);
        }
    }
}
