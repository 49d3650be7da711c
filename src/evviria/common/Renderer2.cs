namespace evviria.common
{
    using global::System;
    using global::System.Runtime.InteropServices;

    /// <summary>
    /// Renderer class.
    /// </summary>
    /// 
    /// <remarks><para>Renderer class is used to render a page, an annotation or a bitmap, etc.</para>
    /// 
    /// <para>Rendering a PDF document to a raw device independent bitmap (DIB) is a very important aspect when it comes to developing shell applications or implementing PDF format support in your own device. Using the methods contained in Renderer class, a page in a PDF document can be easily drawn to different image formats. To keep the requirements of shell applications minimal, the output of this rendering has been limited to raw DIB.</para>
    /// 
    /// <para>The renderer performs the rasterization in background thread(s) and could be paused in the middle of rendering. User is able to set various flags to achieve better rendering result or performance.</para>
    /// 
    /// <para>By default, FPDFRender_StartRender rasterizes form fields, renders text as graphic, down-samples images, renders paths with anti-aliasing and uses halftone to process color space for better rendering results. Besides, it also renders normal annotation appearance but not those hidden or NoView or widget annotations. To customize these default behaviours, simply set appropriate rendering flags before starting rendering. The following is the list of rendering flags.</para>
    /// 
    /// <para>Rendering flag		      Description</para>
    /// 
    /// <para>NoFormField		Do not render formfield</para>
    /// 
    /// <para>AnnotNoView		Do render hidden, NoView or widget annotations</para>
    /// 
    /// <para>PrintReverseCustomOrder	Use reversed custom order instead of straight order to print or render a page</para>
    /// 
    /// <para><b>Starting rendering</b></para>
    /// 
    /// <para>When starting rendering by invoking FPDFRender_StartRender, the renderer will parse content stream, create rendering tasks and rasterize them in work thread(s), and return immediately.</para>
    /// 
    /// <para>Whether the rendering is completed must be examined before using the final result rendered to the bitmap.</para>
    /// 
    /// <para>Besides, before starting rendering, it's recommended to examine whether the page is able to render quickly by invoking FPDFRender_CanQuickRender.</para>
    /// 
    /// <para><b>Rendering multiple pages</b></para>
    /// 
    /// <para>A Renderer object is designed to render only one page. To ensure the integrity of every page's rendering, it must be destroyed and another must be created to render another page.</para>
    /// 
    /// <para>Moreover, to avoid that users encountering pausing problems frequently, it's suggested that only two Renderer objects are used to render pages in turn.</para>
    /// 
    /// <para><b>Rendering content and annotations</b></para>
    /// 
    /// <para>As stated above, by default FPDFRender_StartRender will render normal annotation along with content.</para>
    /// 
    /// <para>Users can render annotations separately with FPDFRender_DoRenderAnnot as needed. When rendering separate annotation with FPDFRender_DoRenderAnnot, flags are set before invoking FPDFRender_StartRender still take effect. Besides, rendering annotation with FPDFRender_DoRenderAnnot doesn't begin until FPDFRender_IsRenderDone examined. Users can separate rendering process into several parts to reduce pausing problems.</para>
    /// 
    /// <para><b>Rendering effect on text by default</b></para>
    /// 
    /// <para>By default, StartRender can get the most suitable anti-aliasing state for rendering text, that means, renderer can guess the application types that users are rendering on. For normal uses, we set SRGB as the default output color space. Two rendering flags, FPDF_CLEARTYPE and FPDF_GRAY, are ignored by renderer in this case.</para>
    /// 
    /// <para>If users want to use a customized parameter to control the rendering effort on text, they can invoke Renderer::SetRenderTextAntiAliasing to enforce the renderer to use this setting but not use the guessing one.</para></remarks>
    /// 
    /// <see cref="evviria::common::Library"/>
    internal sealed partial class Renderer2 : global::System.IDisposable, IRendererClass
    {
        /// <summary>
        /// Native renderer handle. It is zero when the wrapper refers to nothing.
        /// </summary>
        private IntPtr swigCPtr;
        /// <summary>
        /// Tells Dispose whether to delete the native renderer. Both public constructors pass true.
        /// </summary>
        private bool swigCMemOwn;

        internal Renderer2(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = cPtr;
        }

        /// <summary>
        /// Null maps to IntPtr.Zero, so an absent renderer reaches native code as a null pointer.
        /// </summary>
        internal static IntPtr getCPtr(Renderer2 obj) {
            return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
        }

        /// <summary>
        /// Frees the native renderer when the caller never disposed this wrapper.
        /// </summary>
        ~Renderer2() {
            Dispose();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// 
        /// <param name="bitmap">A valid Bitmap object.</param>
        /// <param name="is_rgb_order">A flag indicating whether using RGB order.</param>
        /// 
        /// <remarks>The Renderer takes ownership of <em>output_bitmap</em> and thus output_bitmap destructor
        /// should not be called.</remarks>
        public Renderer2(evviria.common.Bitmap2 bitmap, bool is_rgb_order) : this(CommonModulePINVOKE.new_Renderer__SWIG_0(evviria.common.Bitmap2.getCPtr(bitmap), is_rgb_order), true) {
            // A native construction error is thrown here, so the caller never receives a reference
            // to a renderer whose creation failed.
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="other"> A Renderer object.</param>
        public Renderer2(evviria.common.Renderer2 other) : this(CommonModulePINVOKE.new_Renderer__SWIG_1(evviria.common.Renderer2.getCPtr(other)), true) {
            // A null other reaches native code as a null pointer. Any resulting native error is
            // thrown before the copy is returned.
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// <para>This method is to judge whether Renderer object is empty.</para>
        /// </summary>
        /// 
        /// <returns>Returns true if it is empty, otherwise false.</returns>
        public bool IsEmpty() {
            // This is the one query here that does not check for a pending native exception
            // afterwards.
            return CommonModulePINVOKE.Renderer_IsEmpty(swigCPtr);
        }

        /// <summary>
        /// Start quick rendering a PDF page to an output bitmap with specified transformation matrix.
        /// </summary>
        /// 
        /// <param name="page">A PDF page object.</param>
        /// <param name="matrix">A transformation matrix struct.</param>
        /// <param name="pause">A pause interface used to examine whether to pause quick rendering.</param>
        /// 
        /// <returns>Whether return QuickRenderProgress object (the object may indicate render not quick and not complete).</returns>
        public evviria.common.Progressive2 StartQuickRender(evviria.pdf.PdfPage page, evviria.common.fxcrt.Matrix2D2 matrix, evviria.common.fxcrt.IPauseCallback pause) {
            // A new pause wrapper is built around the managed callback on each call. The returned
            // progressive owns its native object, so the caller steps it with Continue and then
            // disposes it.
            evviria.common.Progressive2 ret = new evviria.common.Progressive2(CommonModulePINVOKE.Renderer_StartQuickRender(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), evviria.common.fxcrt.PauseCallback.getCPtr(new evviria.common.fxcrt.PauseCallback(pause))), true);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Start rendering a PDF page to an output bitmap with specified transformation matrix.
        /// </summary>
        /// 
        /// <param name="page">A PDF page object.</param>
        /// <param name="matrix">A transformation matrix struct.</param>
        /// <param name="pause">A pause interface used to examine whether to pause rendering.</param>
        /// 
        /// <returns>Whether the call was successful.</returns>
        public evviria.common.Progressive2 StartRender(evviria.pdf.PdfPage page, evviria.common.fxcrt.Matrix2D2 matrix, evviria.common.fxcrt.IPauseCallback pause) {
            // Rendering is driven through the returned progressive rather than finishing inside
            // this call. Read the bitmap only after Continue reports completion.
            evviria.common.Progressive2 ret = new evviria.common.Progressive2(CommonModulePINVOKE.Renderer_StartRender(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), evviria.common.fxcrt.PauseCallback.getCPtr(new evviria.common.fxcrt.PauseCallback(pause))), true);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Start rendering a reflowed PDF page to an output bitmap with specified transformation matrix.
        /// </summary>
        /// 
        /// <param name="reflow_page">A reflowed PDF page object.</param>
        /// <param name="matrix">A transformation matrix struct.</param>
        /// <param name="pause">A pause interface used to examine whether to pause rendering.</param>
        /// 
        /// <returns>Whether the call was successful.</returns>
        public evviria.common.Progressive2 StartRenderReflowPage(evviria.pdf.ReflowPage2 reflow_page, evviria.common.fxcrt.Matrix2D2 matrix, evviria.common.fxcrt.IPauseCallback pause) {
            // This takes the same path as StartRender, but the source is a reflowed page. The
            // returned progressive is likewise owned by the caller.
            evviria.common.Progressive2 ret = new evviria.common.Progressive2(CommonModulePINVOKE.Renderer_StartRenderReflowPage(swigCPtr, evviria.pdf.ReflowPage2.getCPtr(reflow_page), evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), evviria.common.fxcrt.PauseCallback.getCPtr(new evviria.common.fxcrt.PauseCallback(pause))), true);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Start rendering a bitmap to an output bitmap with specified transformation matrix.
        /// </summary>
        /// 
        /// <param name="bitmap">A Bitmap object.</param>
        /// <param name="matrix">A transformation matrix struct.</param>
        /// <param name="clip_rect">A client rectangle structure measured in device pixels. It is used to clip rendered result. If clip_rect doesn't intersect with current device area (output bitmap size), this function does nothing and returns </param>
        /// <param name="interpolation">Interpolation way. It should be one of the following values defined in BitmapInterpolation enum. Default value is BILINEAR.</param>
        /// <param name="pause">A pause interface used to examine whether to pause rendering.</param>
        /// 
        /// <returns>Return the corresponding RenderProgress object.</returns>
        public evviria.common.Progressive2 StartRenderBitmap(evviria.common.Bitmap2 bitmap, evviria.common.fxcrt.Matrix2D2 matrix, evviria.common.fxcrt.DeviceRect clip_rect, int interpolation, evviria.common.fxcrt.IPauseCallback pause) {
            // Interpolation is forwarded as a raw int with no enum check here. A null clip_rect
            // becomes a null pointer.
            evviria.common.Progressive2 ret = new evviria.common.Progressive2(CommonModulePINVOKE.Renderer_StartRenderBitmap(swigCPtr, evviria.common.Bitmap2.getCPtr(bitmap), evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), evviria.common.fxcrt.DeviceRect.getCPtr(clip_rect), interpolation, evviria.common.fxcrt.PauseCallback.getCPtr(new evviria.common.fxcrt.PauseCallback(pause))), true);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Set appearance stream(s) to be rendered. If renderer doesn't retrieve page’s annotation when rendering, caller should explicitly select appearance stream(s) to be rendered. Otherwise, nothing will be rendered when annotation exists. This function supports to select multiple appearance streams to render by set appearance type value as a combination, e.g. (int)(e_AnnotNormalAp | e_AnnotRolloverAp).
        /// </summary>
        /// 
        /// <param name="ap_type">Appearance stream(s) to be rendered. It should be one of the values defined in AppearanceMode enum or combinations thereof.</param>
        ///             
        /// <remarks>For more information, refer to <see cref="evviria.pdf.annots.AppearanceMode"/></remarks>
        public void SetRenderAnnotAppearanceType(evviria.pdf.annots.AppearanceMode ap_type) {
            // Combined AppearanceMode flags are cast to one int and forwarded unchanged.
            CommonModulePINVOKE.Renderer_SetRenderAnnotAppearanceType(swigCPtr, (int)ap_type);
            // Each setter below follows the same rule: a native error becomes a managed exception
            // right after the call.
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Render an annotation to an output bitmap with specified transformation matrix.
        /// </summary>
        /// 
        /// <param name="annot">An Annot object.</param>
        /// <param name="matrix">A transformation matrix struct.</param>
        /// 
        /// <returns>Whether rendering is successful.</returns>
        public bool RenderAnnot(evviria.pdf.annots.Annot2 annot, evviria.common.fxcrt.Matrix2D2 matrix) {
            // This returns a plain bool rather than a progressive, so there is nothing to step or
            // dispose afterwards.
            bool ret = CommonModulePINVOKE.Renderer_RenderAnnot(swigCPtr, evviria.pdf.annots.Annot2.getCPtr(annot), evviria.common.fxcrt.Matrix2D2.getCPtr(matrix));
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Render a graphics object to an output bitmap with specified transformation matrix.
        /// </summary>
        /// 
        /// <param name="graphics_object">A graphics object.</param>
        /// <param name="page">A PDF page.</param>
        /// <param name="matrix">The transform matrix by caller when play content unit.</param>
        /// 
        /// <returns>Whether rendering is successful.</returns>
        public bool RenderGraphicsObject(evviria.pdf.graphics.GraphicsObject2 graphics_object, evviria.pdf.PdfPage page, evviria.common.fxcrt.Matrix2D2 matrix) {
            // The page is passed with the graphics object. A null page or matrix is sent as a null
            // pointer.
            bool ret = CommonModulePINVOKE.Renderer_RenderGraphicsObject(swigCPtr, evviria.pdf.graphics.GraphicsObject2.getCPtr(graphics_object), evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.Matrix2D2.getCPtr(matrix));
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Set a client rectangle structure measured in device pixels. It is used to clip rendered result. If clip_rect doesn't intersect with current device area (output bitmap size), all rendering actions will be treated as failed. To reset the clipping, use GetDeviceRect() to get the device rectangle, then calling renderer->SetClipRect(renderer->GetDeviceRect()).
        /// </summary>
        /// 
        /// <param name="clip_rect">A client rectangle structure measured in device pixels. It is used to clip rendered result.</param>
        /// 
        /// <remarks>The clip_rect will be clipped with the device rectangle (normalized with integer coordinates, refer to Renderer::NormalizeRect) in this function, in case that the user pass a client rectangle structure out of the device area.
        /// 
        /// Whether this function invalidates the currently rendering depends on what you pass to clip_rect, to avoid the content being clipped, e.g. when the page is getting printed, you should pass a Rect instance which has contained the paper rectangle.</remarks>
        /// 
        /// <see cref="GetDeviceRect"/>
        /// <see cref="NormalizeRect"/>
        public void SetClipRect(evviria.common.fxcrt.DeviceRect clip_rect) {
            // The rectangle is passed by pointer, and a null clip_rect becomes a null pointer.
            CommonModulePINVOKE.Renderer_SetClipRect(swigCPtr, evviria.common.fxcrt.DeviceRect.getCPtr(clip_rect));
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Set a clip path, which will be used by clipping on the following contents on page until next clipping.
        /// </summary>
        /// 
        /// <param name="clip_path">A PDF path object.</param>
        /// <param name="matrix">A transformation matrix struct.</param>
        /// <param name="fill_mode">A fill mode. Refer to FillMode enum type.</param>
        public void SetClipPathFill(evviria.common.Path2 clip_path, evviria.common.fxcrt.Matrix2D2 matrix, evviria.common.FillMode fill_mode) {
            // The fill mode crosses the native boundary as its int value.
            CommonModulePINVOKE.Renderer_SetClipPathFill(swigCPtr, evviria.common.Path2.getCPtr(clip_path), evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), (int)fill_mode);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Set a clip path, which will be used by clipping on the following contents on page until next clipping.
        /// </summary>
        /// 
        /// <param name="clip_path">A PDF path object.</param>
        /// <param name="matrix">A transformation matrix struct.</param>
        /// <param name="graph_state">A graphics state.</param>
        public void SetClipPathStroke(evviria.common.Path2 clip_path, evviria.common.fxcrt.Matrix2D2 matrix, evviria.common.GraphState2 graph_state) {
            // The stroke geometry comes from graph_state. A null graph_state is sent as a null
            // pointer.
            CommonModulePINVOKE.Renderer_SetClipPathStroke(swigCPtr, evviria.common.Path2.getCPtr(clip_path), evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), evviria.common.GraphState2.getCPtr(graph_state));
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Set rendering flags, including FormField, Annotation flags.
        /// </summary>
        /// 
        /// <param name="render_content_flags">Rendering flags. It should be one or a combination of the values defined in RenderContentFlag enum.</param>
        public void SetRenderContentFlags(int render_content_flags) {
            // Flags arrive as a raw int rather than an enum, so any bit pattern reaches native
            // code. Combine RenderContentFlag values with bitwise OR.
            CommonModulePINVOKE.Renderer_SetRenderContentFlags(swigCPtr, render_content_flags);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to ensure whether or not to render form fields. Default is true.
        /// </summary>
        /// 
        /// <param name="is_render_formfield">A flag indicating whether or not to render form fields.</param>
        public void SetRenderFormField(bool is_render_formfield) {
            CommonModulePINVOKE.Renderer_SetRenderFormField(swigCPtr, is_render_formfield);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to ensure whether or not to render signature fields. It is higher priority than RenderFormField. Default is false.
        /// </summary>
        /// 
        /// <param name="is_render_signature">A flag indicating whether or not to render signature field.</param>
        public void SetRenderSignature(bool is_render_signature) {
            CommonModulePINVOKE.Renderer_SetRenderSignature(swigCPtr, is_render_signature);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to set rendering visibility status of optional content groups or memberships. If it's not called and there is an initialized layer context from PDF document, the default visibility from optional content config dictionary in the PDF document will be applied on rendering.
        /// </summary>
        /// 
        /// <param name="layer_context">A layer context object which stores a visibility status for rendering page.</param>
        /// 
        /// <remarks>This function is used to set rendering visibility status of optional content groups or membership.
        /// 
        /// The default option of visibility status of optional content groups is "BaseState". For more information about this option, please refer to "optional content config dictionary" section in PDF Reference.
        /// 
        /// When FPDFRender_SetRenderSignature is called, this function will not affect the signature fields.
        /// 
        /// In which, this function can also be used to set menu options (all on or off and global reverse). IF the sub menu item of the specified option is not set in this function, then the final status of the sub menu is determined by option itself. For example: If you set OCContext::SetOCMenuOption(OCContext::e_ViewsMenu, true), then the visibility of all sub menu is on.
        /// 
        /// If this function is called after FPDFRender_StartRender() is actually called in queue, this function will not take effect. Therefore, it's suggested that the caller wait until the rendering job is completed by checking out the returned value in IsRenderDone().</remarks>
        /// 
        /// <see cref="OCContext.OCMenuOption"/>
        public void SetLayerContext(evviria.pdf.layer.LayerContext2 layer_context) {
            CommonModulePINVOKE.Renderer_SetLayerContext(swigCPtr, evviria.pdf.layer.LayerContext2.getCPtr(layer_context));
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Set Color mode.
        /// </summary>
        /// 
        /// <param name="color_mode">Color mode</param>
        /// 
        /// <remarks>For more information, refer to <see cref="evviria.common.ColorMode"/></remarks>
        public void SetColorMode(evviria.common.ColorMode color_mode) {
            // The color mode crosses the native boundary as its int value.
            CommonModulePINVOKE.Renderer_SetColorMode(swigCPtr, (int)color_mode);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Set Mapping Mode Colors.
        /// </summary>
        /// 
        /// <param name="background_color">Background color in mapping mode</param>
        /// <param name="foreground_color">Foreground color in mapping mode</param>
        public void SetMappingModeColors(uint background_color, uint foreground_color) {
            // Both colors are forwarded as raw uint values with no conversion here.
            CommonModulePINVOKE.Renderer_SetMappingModeColors(swigCPtr, background_color, foreground_color);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to set whether or not to allow to anti-aliasing ClearType text.
        /// </summary>
        /// 
        /// <param name="is_clear_type">Whether or not to allow to anti-aliasing ClearType text.</param>
        /// 
        /// <remarks>By default (if this function is never used), it will pick a suitable way to render (ClearType or GrayScale AA) text according to the rendering context.</remarks>
        public void SetClearType(bool is_clear_type) {
            CommonModulePINVOKE.Renderer_SetClearType(swigCPtr, is_clear_type);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to set whether or not to use graphic or path object replace text object for printing.
        /// </summary>
        /// 
        /// <param name="is_to_print_text_graphic">Whether or not to use graphic or path object replace text object.</param>
        public void SetPrintTextAsGraphic(bool is_to_print_text_graphic) {
            CommonModulePINVOKE.Renderer_SetPrintTextAsGraphic(swigCPtr, is_to_print_text_graphic);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to set whether or not to use image, including jbig2, jpeg and jpeg2000, replace text object for printing.
        /// </summary>
        /// 
        /// <param name="is_to_print_text_image">Whether or not to use image replace text object.</param>
        public void SetPrintTextAsImage(bool is_to_print_text_image) {
            CommonModulePINVOKE.Renderer_SetPrintTextAsImage(swigCPtr, is_to_print_text_image);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to set whether or not to force down sample.
        /// </summary>
        /// 
        /// <param name="is_to_force_down_sample">Whether or not to force down sample.</param>
        public void SetForceDownSample(bool is_to_force_down_sample) {
            CommonModulePINVOKE.Renderer_SetForceDownSample(swigCPtr, is_to_force_down_sample);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to set whether or not to force using high quality halftone to process color space.
        /// </summary>
        /// 
        /// <param name="is_to_force_halftone">Whether or not to force using high quality halftone.</param>
        public void SetForceHalftone(bool is_to_force_halftone) {
            CommonModulePINVOKE.Renderer_SetForceHalftone(swigCPtr, is_to_force_halftone);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to set whether or not to use thin line instead of zero-width line to render shape path. If you render the page on screen at zoom level other than 100%, it's suggested to enable this function to achieve better drawing effect.
        /// </summary>
        /// 
        /// <param name="is_render_path_thin_line">Whether or not to use thin line instead of zero line.</param>
        public void SetRenderPathThinLine(bool is_render_path_thin_line) {
            CommonModulePINVOKE.Renderer_SetRenderPathThinLine(swigCPtr, is_render_path_thin_line);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to dynamically set whether or not to make rendering use text anti-aliasing, which is on by default.
        /// </summary>
        /// 
        /// <param name="is_render_text_antialiasing">Whether or not to make rendering use text anti-aliasing.</param>
        public void SetRenderTextAntiAliasing(bool is_render_text_antialiasing) {
            CommonModulePINVOKE.Renderer_SetRenderTextAntiAliasing(swigCPtr, is_render_text_antialiasing);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to dynamically set whether or not to make rendering use path anti-aliasing, which is on by default.
        /// </summary>
        /// 
        /// <param name="is_render_path_antialiasing">Whether or not to make rendering use path anti-aliasing.</param>
        public void SetRenderPathAntiAliasing(bool is_render_path_antialiasing) {
            CommonModulePINVOKE.Renderer_SetRenderPathAntiAliasing(swigCPtr, is_render_path_antialiasing);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This function is used to dynamically set whether or not to make rendering use image anti-aliasing, which is on by default.
        /// </summary>
        /// 
        /// <param name="is_render_image_antialiasing">Whether or not to make rendering use image anti-aliasing.</param>
        public void SetRenderImageAntiAliasing(bool is_render_image_antialiasing) {
            CommonModulePINVOKE.Renderer_SetRenderImageAntiAliasing(swigCPtr, is_render_image_antialiasing);
            if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
        }

    }
}
