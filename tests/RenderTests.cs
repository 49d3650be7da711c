using System;
using System.IO;
using System.Text;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.layer;
using Xunit;

namespace Evviria.Tests
{
    // A page rendered by Renderer2 into a Bitmap2, and through the projection classes
    // Renderer and Bitmap; the renderer paints what the page holds.
    public class RenderTests
    {
        // A one-page PDF (100 x 100) with the given content stream and page resources.
        static string OnePagePdf(string content, string resources = "<< >>", string catalogExtra = "", string pageExtra = "", params string[] extraObjects)
        {
            // Objects are numbered from 1 in list order: catalog 1, pages 2, page 3, content 4.
            // Extra objects start at 5, which callers refer to as 5 0 R onward.
            var objects = new System.Collections.Generic.List<string> {
                "<< /Type /Catalog /Pages 2 0 R " + catalogExtra + " >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 100 100] /Resources " + resources + " /Contents 4 0 R " + pageExtra + " >>",
                Stream("", content),
            };
            objects.AddRange(extraObjects);
            var pdf = new StringBuilder("%PDF-1.5\n");
            var offsets = new long[objects.Count];
            for (int i = 0; i < objects.Count; i++) {
                // Each xref offset is the length before that object. Char count equals byte count
                // because the file is written in Latin1.
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            long xref = pdf.Length;
            // Entry 0 is the free head, then one entry per object. Each entry is a 10-digit
            // offset, so every line has the same width.
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string path = TestPdf.TempPath("render.pdf");
            File.WriteAllText(path, pdf.ToString(), Encoding.Latin1);
            return path;
        }

        /// <summary>
        /// The data length counts chars, which equal bytes in Latin1. The newline before endstream
        /// is not counted.
        /// </summary>
        static string Stream(string dict, string data) => "<< " + dict + " /Length " + data.Length + " >>\nstream\n" + data + "\nendstream";

        static PdfPage ParsedPage(PdfDocument doc)
        {
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            PdfPage page = doc.GetPage(0);
            Progressive2 parse = page.StartParse(0, null, false);
            while (parse.Continue() == State.e_ToBeContinued) { }
            return page;
        }

        static void Render(Renderer2 renderer, PdfPage page, int size, Rotation rotation = Rotation.e_Rotation0)
        {
            using Progressive2 render = renderer.StartRender(page, page.GetDisplayMatrix(0, 0, size, size, rotation), null);
            // The loop runs while the render asks to continue. The assert then requires Finished,
            // so an error state fails the test.
            State state = State.e_ToBeContinued;
            while (state == State.e_ToBeContinued) state = render.Continue();
            Assert.Equal(State.e_Finished, state);
        }

        // (r, g, b) of the pixel at device (x, y) of a 32-bit DIB in B,G,R,A order.
        static (int, int, int) Bgra(byte[] buffer, int pitch, int x, int y)
        {
            int at = y * pitch + x * 4;
            return (buffer[at + 2], buffer[at + 1], buffer[at]);
        }

        const string BlueSquare = "q 0 0 1 rg 10 10 50 50 re f Q";

        [Fact]
        public void PageRenderedIntoBitmapAndThroughProjection()
        {
            // a blue square, a red stroked line and green text
            string path = OnePagePdf(BlueSquare + "\n1 0 0 RG 4 w 70 90 m 95 90 l S\n0 0.5 0 rg BT /F1 10 Tf 5 75 Td (Hello) Tj ET",
                                     "<< /Font << /F1 << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> >> >>");
            using var doc = new PdfDocument(path);
            PdfPage page = ParsedPage(doc);

            using (var bitmap = new Bitmap2(100, 100, DIBFormat.e_DIBRgb32, null, 0)) {
                // 100 pixels of 4 bytes each.
                Assert.Equal(400, bitmap.GetPitch());
                var renderer = new Renderer2(bitmap, false);
                Render(renderer, page, 100);
                byte[] pixels = bitmap.GetBuffer();
                Assert.Equal((0, 0, 255), Bgra(pixels, 400, 35, 65));        // inside the square (35, 35)
                Assert.Equal((255, 255, 255), Bgra(pixels, 400, 80, 50));    // the white page
                Assert.Equal((255, 0, 0), Bgra(pixels, 400, 80, 10));        // on the line at y = 90
                Assert.Equal((0, 128, 0), Bgra(pixels, 400, 10, 20));        // in the text box (5..30, 75..85)
                Assert.Equal((255, 255, 255), Bgra(pixels, 400, 40, 20));    // past the five glyphs
            }

            // the public projection classes carry the same objects; an RGB-ordered 24-bit bitmap twice the size
            var projected = new evviria.common.Bitmap(200, 200, DIBFormat.e_DIBRgb, null, 0);
            var projectedRenderer = new evviria.common.Renderer(projected, true);
            projectedRenderer.SetRenderContentFlags(1);                            // the page only
            // The projection's underlying Renderer2 is taken from its ABI reference so the same
            // Render helper drives it.
            Render(ABI.evviria.common.ObjectReference.Get<Renderer2>(projectedRenderer.__abi), page, 200);
            Assert.Equal(24, projected.GetBpp());
            byte[] rgb = projected.GetBuffer();
            int pitch = projected.GetPitch();
            // The page is drawn at twice its size, so page (35, 35) becomes device (70, 200 - 70).
            // Each pixel is 3 bytes, and the pitch is read from the bitmap.
            int at = 130 * pitch + 70 * 3;                                         // device (70, 130) = page (35, 35)
            Assert.Equal(new byte[] { 0, 0, 255 }, rgb[at..(at + 3)]);
            projectedRenderer.Close();
            projected.Close();

            // a 300 x 400 page turned a quarter by its /Rotate fills its 400 x 300 view, white to the far corner
            using var rotatedDoc = new PdfDocument(TestPdf.WriteFile("rotated.pdf", new TestPdf.Page { Width = 300, Height = 400, Rotate = 90 }));
            PdfPage rotated = ParsedPage(rotatedDoc);
            using var wide = new Bitmap2(400, 300, DIBFormat.e_DIBRgb32, null, 0);
            using (Progressive2 render = new Renderer2(wide, false).StartRender(rotated, rotated.GetDisplayMatrix(0, 0, 400, 300, Rotation.e_Rotation0), null))
                while (render.Continue() == State.e_ToBeContinued) { }
            // 1600 is 400 pixels of 4 bytes.
            Assert.Equal((255, 255, 255), Bgra(wide.GetBuffer(), 1600, 399, 299));
            using (Progressive2 paused = new Renderer2(wide, false).StartRender(rotated, rotated.GetDisplayMatrix(0, 0, 400, 300, Rotation.e_Rotation0), new AlwaysPause()))
                Assert.Equal(State.e_ToBeContinued, paused.Continue());   // the host's pause holds the render
            // The paused render stopped after its first step, so this pixel is what the earlier
            // full render left.
            Assert.Equal((0, 0, 255), Bgra(wide.GetBuffer(), 1600, 35, 35));   // its square (10..60) at the top left
        }

        [Fact]
        public void RotatedDisplayMatrixAndHiddenLayerAndAnnotationAppearance()
        {
            // the square sits in the page's lower left quarter; content in a layer that the
            // default configuration turns off is not painted; an annotation's appearance is,
            // its 10 x 10 box stretched over its rectangle (60, 10)..(90, 40)
            string path = OnePagePdf(BlueSquare + "\n/OC /L BDC 1 0 0 rg 60 60 30 30 re f EMC",
                "<< /Properties << /L 5 0 R >> >>", "/OCProperties << /OCGs [5 0 R 8 0 R] /D << /OFF [5 0 R] >> >>", "/Annots [6 0 R]",
                "<< /Type /OCG /Name (Hidden) >>",
                "<< /Type /Annot /Subtype /Square /Rect [60 10 90 40] /AP << /N 7 0 R >> /OC 8 0 R >>",
                Stream("/Type /XObject /Subtype /Form /BBox [0 0 10 10]", "0 1 0 rg 0 0 10 10 re f"),
                "<< /Type /OCG /Name (Stamp) >>");
            using var doc = new PdfDocument(path);
            PdfPage page = ParsedPage(doc);
            using var bitmap = new Bitmap2(100, 100, DIBFormat.e_DIBArgb, null, 0);
            var renderer = new Renderer2(bitmap, false);
            // a view context the host set nothing in: the default configuration's states
            var context = new LayerContext2(doc, LayerUsageKind.e_UsageView);
            renderer.SetLayerContext(context);
            Render(renderer, page, 100, Rotation.e_Rotation90);
            byte[] pixels = bitmap.GetBuffer();
            // turned 90 degrees clockwise: the page's lower left corner is at the top left
            Assert.Equal((0, 0, 255), Bgra(pixels, 400, 35, 35));
            // The square spans 10 to 60, so page x = 5 lies outside it.
            Assert.Equal((255, 255, 255), Bgra(pixels, 400, 50, 5));      // page (5, 50)
            Assert.Equal((255, 255, 255), Bgra(pixels, 400, 75, 75));     // the hidden layer's square (75, 75)
            Assert.Equal((0, 255, 0), Bgra(pixels, 400, 25, 75));         // the annotation at page (75, 25)
            // the host turns the layer on in its context: the square is painted
            Assert.True(context.SetVisible(new LayerTree2(doc).GetRootNode().GetChild(0), true));
            Render(renderer, page, 100, Rotation.e_Rotation90);
            Assert.Equal((255, 0, 0), Bgra(bitmap.GetBuffer(), 400, 75, 75));
            // the annotation's own layer (/OC) hidden: neither the page's render nor RenderAnnot draws it
            Assert.True(context.SetVisible(new LayerTree2(doc).GetRootNode().GetChild(1), false));
            Render(renderer, page, 100, Rotation.e_Rotation90);
            Assert.Equal((255, 255, 255), Bgra(bitmap.GetBuffer(), 400, 25, 75));
            // RenderAnnot returns false when the annotation's layer is hidden.
            Assert.False(renderer.RenderAnnot(page.GetAnnot(0), page.GetDisplayMatrix(0, 0, 100, 100, Rotation.e_Rotation90)));
            Assert.Equal((255, 255, 255), Bgra(bitmap.GetBuffer(), 400, 25, 75));
            // a context the host keeps no reference to, collected: the renderer still draws with its states
            SetContextShowingFirstLayer(renderer, doc);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Render(new Renderer2(renderer), page, 100, Rotation.e_Rotation90);
            Assert.Equal((255, 0, 0), Bgra(bitmap.GetBuffer(), 400, 75, 75));
        }

        /// <summary>
        /// Inlining could keep the context reachable in the caller's frame, and the check after
        /// GC.Collect would then prove nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void SetContextShowingFirstLayer(Renderer2 renderer, PdfDocument doc)
        {
            var context = new LayerContext2(doc, LayerUsageKind.e_UsageView);
            Assert.True(context.SetVisible(new LayerTree2(doc).GetRootNode().GetChild(0), true));
            renderer.SetLayerContext(context);
        }

        [Fact]
        public void OptionsChooseEdgesWidgetsAndColoursAndAnnotationsRenderAlone()
        {
            // a blue square and black text with edges at half pixels; a square annotation with a
            // normal (green) and a down (red) appearance, a signature widget (yellow), a text field widget (magenta)
            string path = OnePagePdf("0 0 1 rg 10.5 10.5 40 40 re f 0 g BT /F1 10 Tf 60.5 45 Td (Hi) Tj ET", "<< >>", "", "/Annots [5 0 R 6 0 R 7 0 R]",
                "<< /Type /Annot /Subtype /Square /Rect [60 60 90 90] /AP << /N 8 0 R /D 9 0 R >> >>",
                "<< /Type /Annot /Subtype /Widget /FT /Sig /T (S) /Rect [60 10 90 40] /AP << /N 10 0 R >> >>",
                "<< /Type /Annot /Subtype /Widget /FT /Tx /T (T) /Rect [10 60 40 90] /AP << /N 11 0 R >> >>",
                Box("0 1 0"), Box("1 0 0"), Box("1 1 0"), Box("1 0 1"));
            using var doc = new PdfDocument(path);
            PdfPage page = ParsedPage(doc);
            using var bitmap = new Bitmap2(100, 100, DIBFormat.e_DIBRgb32, null, 0);
            var renderer = new Renderer2(bitmap, false);
            Assert.False(renderer.IsEmpty());
            // the defaults: anti-aliased paths and text, form fields drawn, signatures not
            Render(renderer, page, 100);
            // The edge at 10.5 covers half of pixel 10: blue blended with white gives 128, 128,
            // 255. Device (10, 70) is page (10, 30).
            Assert.Equal((128, 128, 255), Bgra(bitmap.GetBuffer(), 400, 10, 70));    // half of the pixel in the square
            Assert.Equal((128, 128, 128), Bgra(bitmap.GetBuffer(), 400, 60, 50));    // half in the text box
            // Device (25, 25) is the text field at page (25, 75), in magenta. The signature at
            // device (75, 75) stays white by default.
            Assert.Equal((255, 0, 255), Bgra(bitmap.GetBuffer(), 400, 25, 25));
            Assert.Equal((255, 255, 255), Bgra(bitmap.GetBuffer(), 400, 75, 75));
            renderer.SetRenderPathAntiAliasing(false);
            renderer.SetRenderSignature(true);
            renderer.SetRenderFormField(false);
            Render(renderer, page, 100);
            Assert.Equal((0, 0, 255), Bgra(bitmap.GetBuffer(), 400, 10, 70));        // the pixel centre is in: all of it
            // Only path anti-aliasing is off, so the text is still blended.
            Assert.Equal((128, 128, 128), Bgra(bitmap.GetBuffer(), 400, 60, 50));
            Assert.Equal((255, 255, 255), Bgra(bitmap.GetBuffer(), 400, 25, 25));
            // The signature is now drawn and the form field is not.
            Assert.Equal((255, 255, 0), Bgra(bitmap.GetBuffer(), 400, 75, 75));
            renderer.SetRenderTextAntiAliasing(false);
            renderer.SetColorMode(ColorMode.e_ColorModeMapping);                    // white to black, black to white
            renderer.SetMappingModeColors(0xFF000000, 0xFFFFFFFF);
            Render(renderer, page, 100);
            Assert.Equal((255, 255, 255), Bgra(bitmap.GetBuffer(), 400, 60, 50));
            // The white page maps to black.
            Assert.Equal((0, 0, 0), Bgra(bitmap.GetBuffer(), 400, 95, 5));
            // Blue maps to 255 × (1 - 0.114) ≈ 226.
            Assert.Equal((226, 226, 226), Bgra(bitmap.GetBuffer(), 400, 30, 70));    // blue's luminance 0.114

            // an annotation alone, in its normal and then its down appearance; one without an appearance draws nothing
            using var alone = new Bitmap2(100, 100, DIBFormat.e_DIBRgb32, null, 0);
            var annotRenderer = new Renderer2(alone, false);
            Matrix2D2 matrix = page.GetDisplayMatrix(0, 0, 100, 100, Rotation.e_Rotation0);
            Assert.True(annotRenderer.RenderAnnot(page.GetAnnot(0), matrix));
            Assert.Equal((0, 255, 0), Bgra(alone.GetBuffer(), 400, 75, 25));
            // A new bitmap reads (0, 0, 0) where nothing was drawn.
            Assert.Equal((0, 0, 0), Bgra(alone.GetBuffer(), 400, 5, 5));             // no page painted
            annotRenderer.SetRenderAnnotAppearanceType(evviria.pdf.annots.AppearanceMode.e_AppearanceTypeDown);
            Assert.True(annotRenderer.RenderAnnot(page.GetAnnot(0), matrix));
            Assert.Equal((255, 0, 0), Bgra(alone.GetBuffer(), 400, 75, 25));
            Assert.False(annotRenderer.RenderAnnot(page.GetAnnot(1), matrix));       // a signature, not to be rendered

            // clips: nothing is painted outside them (the bitmap stays black there)
            using var clipped = new Bitmap2(100, 100, DIBFormat.e_DIBRgb32, null, 0);
            var rectClip = new Renderer2(clipped, false);
            // Device coordinates. The square covers device x 10 to 50, so (45, 70) is inside the
            // square but outside the clip.
            rectClip.SetClipRect(new DeviceRect(20, 60, 40, 80));
            Render(rectClip, page, 100);
            Assert.Equal((0, 0, 255), Bgra(clipped.GetBuffer(), 400, 30, 70));
            Assert.Equal((0, 0, 0), Bgra(clipped.GetBuffer(), 400, 45, 70));       // in the square, out of the clip
            // a ring: page squares (10, 10)..(50, 50) and (20, 20)..(40, 40), alternate fill, then winding
            var ring = new Path2();
            // Both squares are traced in the same direction. Under alternate fill the inner one
            // cuts a hole; under winding its winding number is 2, so it is filled.
            foreach (int[] sq in new[] { new[] { 10, 50 }, new[] { 20, 40 } }) {
                ring.MoveTo(new PointF2(sq[0], sq[0]));
                ring.LineTo(new PointF2(sq[1], sq[0]));
                ring.LineTo(new PointF2(sq[1], sq[1]));
                ring.LineTo(new PointF2(sq[0], sq[1]));
                ring.CloseFigure();
            }
            using var filled = new Bitmap2(100, 100, DIBFormat.e_DIBRgb32, null, 0);
            var fillClip = new Renderer2(filled, false);
            fillClip.SetClipPathFill(ring, matrix, FillMode.e_FillModeAlternate);
            Render(fillClip, page, 100);
            Assert.Equal((0, 0, 255), Bgra(filled.GetBuffer(), 400, 15, 70));       // page (15, 30), on the ring
            Assert.Equal((0, 0, 0), Bgra(filled.GetBuffer(), 400, 30, 70));         // the hole
            Assert.Equal((0, 0, 0), Bgra(filled.GetBuffer(), 400, 70, 70));         // the white page, out of the clip
            fillClip.SetClipPathFill(ring, matrix, FillMode.e_FillModeWinding);
            Render(fillClip, page, 100);
            Assert.Equal((0, 0, 255), Bgra(filled.GetBuffer(), 400, 30, 70));
            // the outlines, 10 wide, of the lines y = 30 and x = 75 of the page
            var cross = new Path2();
            cross.MoveTo(new PointF2(0, 30));
            cross.LineTo(new PointF2(100, 30));
            cross.MoveTo(new PointF2(75, 0));
            cross.LineTo(new PointF2(75, 100));
            using var stroked = new Bitmap2(100, 100, DIBFormat.e_DIBRgb32, null, 0);
            var strokeClip = new Renderer2(stroked, false);
            // The outlines are 10 wide. The y = 30 line clips page y 25 to 35, which is device
            // rows 65 to 75: row 73 is in, row 62 out. The x = 75 line clips device x 70 to 80: x
            // 78 is in, x 65 out.
            strokeClip.SetClipPathStroke(cross, matrix, new GraphState2(10, LineJoinStyle.e_LineJoinMiter, 10, LineCapStyle.e_LineCapButt, 0, null));
            strokeClip.SetRenderContentFlags(1);                                   // the page only, then the annotation alone
            Render(strokeClip, page, 100);
            Assert.Equal((0, 0, 255), Bgra(stroked.GetBuffer(), 400, 30, 73));
            Assert.Equal((0, 0, 0), Bgra(stroked.GetBuffer(), 400, 30, 62));
            Assert.True(strokeClip.RenderAnnot(page.GetAnnot(0), matrix));
            Assert.Equal((0, 255, 0), Bgra(stroked.GetBuffer(), 400, 78, 25));
            Assert.Equal((0, 0, 0), Bgra(stroked.GetBuffer(), 400, 65, 25));
        }

        static string Box(string rgb) => Stream("/Type /XObject /Subtype /Form /BBox [0 0 10 10]", rgb + " rg 0 0 10 10 re f");

        // A reflowed page drawn as the renderer draws page text: zoomed to 200%, each glyph of the
        // 10 pt text is a box 10 wide and 20 high; "aaa bb" wraps at the 40-point screen.
        [Fact]
        public void ReflowPageRenderedIntoBitmap()
        {
            using var doc = new PdfDocument(OnePagePdf("BT /F1 10 Tf 5 50 Td (aaa bb) Tj ET", "<< /Font << /F1 << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> >> >>"));
            using var reflow = new ReflowPage2(ParsedPage(doc));
            reflow.SetScreenSize(40, 100);
            reflow.SetZoom(200);
            var renderer = new Renderer2(new Bitmap2(1, 1, DIBFormat.e_DIBRgb32, null, 0), false);
            // A reflow page that has not been parsed cannot be rendered.
            Assert.Throws<ApplicationException>(() => renderer.StartRenderReflowPage(reflow, new Matrix2D2(), null));
            using (Progressive2 parse = reflow.StartParse(null)) Assert.Equal(State.e_Finished, parse.Continue());
            // Three glyphs of 10 give a width of 30. Two lines of 20 give a height of 40.
            Assert.Equal((30f, 40f), (reflow.GetContentWidth(), reflow.GetContentHeight()));

            using var bitmap = new Bitmap2(30, 40, DIBFormat.e_DIBRgb32, null, 0);
            using (Progressive2 render = new Renderer2(bitmap, false).StartRenderReflowPage(reflow, reflow.GetDisplayMatrix(0, 0, 30, 40, Rotation.e_Rotation0), null))
                Assert.Equal(State.e_Finished, render.Continue());
            byte[] pixels = bitmap.GetBuffer();
            // Device x 25 falls in the third "a". On the second line, x 15 is in the second "b"
            // and x 25 is past it.
            Assert.Equal((0, 0, 0), Bgra(pixels, bitmap.GetPitch(), 25, 10));       // "aaa"
            Assert.Equal((0, 0, 0), Bgra(pixels, bitmap.GetPitch(), 15, 30));       // "bb"
            Assert.Equal((255, 255, 255), Bgra(pixels, bitmap.GetPitch(), 25, 30)); // the content's box, white
        }

        sealed class AlwaysPause : IPauseCallback
        {
            /// <summary>
            /// Every check asks to pause, so each Continue returns after one step.
            /// </summary>
            public bool NeedToPauseNow() => true;
        }

        [Fact]
        public void QuickRenderOneObjectAndABitmap()
        {
            // a blue square with edges at half pixels, a red square, a square annotation (green appearance)
            string path = OnePagePdf(BlueSquare.Replace("10 10 50 50", "10.5 10.5 40 40") + "\n1 0 0 rg 70 70 20 20 re f", "<< >>", "", "/Annots [5 0 R]",
                "<< /Type /Annot /Subtype /Square /Rect [60 10 90 40] /AP << /N 6 0 R >> >>", Box("0 1 0"));
            using var doc = new PdfDocument(path);
            PdfPage page = ParsedPage(doc);
            Matrix2D2 matrix = page.GetDisplayMatrix(0, 0, 100, 100, Rotation.e_Rotation0);
            using var bitmap = new Bitmap2(100, 100, DIBFormat.e_DIBRgb32, null, 0);
            var renderer = new Renderer2(bitmap, false);

            // one object: the red square alone, in the colour the content before it sets
            long second = page.GetNextGraphicsObjectPosition(page.GetFirstGraphicsObjectPosition(evviria.pdf.graphics.GraphicsObjectType.e_TypeAll), evviria.pdf.graphics.GraphicsObjectType.e_TypeAll);
            Assert.True(renderer.RenderGraphicsObject(page.GetGraphicsObject(second), page, matrix));
            Assert.Equal((255, 0, 0), Bgra(bitmap.GetBuffer(), 400, 80, 20));
            Assert.Equal((0, 0, 0), Bgra(bitmap.GetBuffer(), 400, 30, 70));

            // a quick render through a copy of the renderer, paused each step and finished through a copy of
            // its progress: hard edges, no annotations
            using (Progressive2 quick = new Renderer2(renderer).StartQuickRender(page, matrix, new AlwaysPause()))
            using (var copy = new Progressive2(quick)) {
                while (copy.Continue() == State.e_ToBeContinued) { }
                Assert.Equal((State.e_Finished, 100), (quick.Continue(), quick.GetRateOfProgress()));
            }
            // The renderer copy drew into the same bitmap. Hard edges make pixel 10 fully blue,
            // and without annotations (75, 75) stays white.
            byte[] shared = new Bitmap2(bitmap).GetBuffer();
            Assert.Equal((0, 0, 255), Bgra(shared, 400, 10, 70));
            Assert.Equal((255, 255, 255), Bgra(shared, 400, 75, 75));

            // an image's frame made from a bitmap (blue, red), drawn over x 40..60, y 40..50, clipped at x 55
            var pixels = new Windows.Storage.Streams.DataWriter();
            // Two B,G,R,A pixels, blue then red, opaque. The stride is 8 = 2 × 4.
            pixels.WriteBytes(new byte[] { 255, 0, 0, 255, 0, 0, 255, 255 });
            var image = new Image2();
            Assert.True(image.AddFrame(new Bitmap2(2, 1, DIBFormat.e_DIBArgb, pixels.DetachBuffer(), 8)));
            Assert.Equal((ImageType.e_None, 1, 2), (image.GetType(), image.GetFrameCount(), image.GetWidth()));
            // The 2 x 1 bitmap is scaled to 20 x 10 and flipped in y, over x 40 to 60 and y 40 to
            // 50. Blue covers x 40 to 50 and red x 50 to 60; past x 55 the clip leaves white.
            using (Progressive2 draw = renderer.StartRenderBitmap(image.GetFrameBitmap(0), new Matrix2D2(20, 0, 0, -10, 40, 50), new DeviceRect(0, 0, 55, 100), 0, null))
                Assert.Equal(State.e_Finished, draw.Continue());
            Assert.Equal((0, 0, 255), Bgra(bitmap.GetBuffer(), 400, 45, 45));
            Assert.Equal((255, 0, 0), Bgra(bitmap.GetBuffer(), 400, 52, 45));
            Assert.Equal((255, 255, 255), Bgra(bitmap.GetBuffer(), 400, 57, 45));
        }

        [Fact]
        public void RenderErrors()
        {
            using var doc = new PdfDocument(OnePagePdf(BlueSquare));
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            PdfPage page = doc.GetPage(0);
            using var bitmap = new Bitmap2(10, 10, DIBFormat.e_DIB8bpp, null, 0);
            var renderer = new Renderer2(bitmap, false);
            var notParsed = Assert.Throws<ApplicationException>(() => renderer.StartRender(page, page.GetDisplayMatrix(0, 0, 10, 10, Rotation.e_Rotation0), null));
            // The error's name appears in the exception message.
            Assert.Contains("e_ErrNotParsed", notParsed.Message);

            Assert.Throws<ArgumentException>(() => new Bitmap2(10, 10, DIBFormat.e_DIBRgb, null, 20));    // a row is 30 bytes
            Assert.Throws<ArgumentException>(() => new Bitmap2(0, 10, DIBFormat.e_DIBRgb, null, 0));
            Assert.Throws<ArgumentException>(() => new Bitmap2(10, 10, DIBFormat.e_DIBInvalid, null, 0));
            Assert.Throws<ArgumentNullException>(() => new Renderer2(null, false));
            Assert.Throws<ArgumentException>(() => renderer.SetRenderContentFlags(4));
            Assert.Throws<ArgumentNullException>(() => renderer.SetLayerContext(null));
            Assert.Throws<ArgumentException>(() => renderer.SetColorMode((ColorMode)3));
            // None is refused as a clip fill mode.
            Assert.Throws<ArgumentException>(() => renderer.SetClipPathFill(new Path2(), page.GetDisplayMatrix(0, 0, 10, 10, Rotation.e_Rotation0), FillMode.e_FillModeNone));
            Assert.Throws<ArgumentException>(() => renderer.SetRenderAnnotAppearanceType((evviria.pdf.annots.AppearanceMode)3));
            Assert.Throws<ArgumentNullException>(() => renderer.RenderAnnot(null, page.GetDisplayMatrix(0, 0, 10, 10, Rotation.e_Rotation0)));
        }
    }
}
