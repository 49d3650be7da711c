/*
 * Each test builds a small PDF, parses a page with ParsedPage and walks its graphics objects
 * through opaque long positions with Objects. It then edits or adds objects and calls
 * GenerateContent so the edits reach the content stream, saves, reopens and checks what was
 * written. A position of 0 means none: the end of a walk, a failed insert, or "insert first" when
 * passed in. Parsing must come first, since an unparsed page lists nothing and refuses to
 * generate. Expected boxes follow from simple numbers, such as 6 pt per glyph at 12 pt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.graphics;
using evviria.pdf.objects;
using Xunit;

namespace Evviria.Tests
{
    // A page's graphics objects enumerated by position, an image and a text object
    // added, the content generated, saved and found again.
    public class GraphicsTests
    {
        /// <summary>
        /// One text object, "Hello graphics" at (72, 720) in 12 pt, and a 50 x 50 square at (10,
        /// 10) filled blue by "0 0 1 rg" inside q/Q.
        /// </summary>
        const string Content = "BT /F1 12 Tf 72 720 Td (Hello graphics) Tj ET\nq 0 0 1 rg 10 10 50 50 re f Q\n";

        // 2 x 2 pixels, 24-bit, rows bottom-up: top row red, green; bottom row blue, white.
        static readonly byte[] TopDownRgb = { 255, 0, 0, 0, 255, 0, 0, 0, 255, 255, 255, 255 };

        /// <summary>
        /// Writes a 2 x 2, 24-bit BMP. A 14-byte file header and a 40-byte info header give the
        /// 54-byte pixel offset, and each 6-byte row is padded to 8, so there are 16 bytes of
        /// pixels and the file is 70 bytes.
        /// </summary>
        internal static string WriteBmp()
        {
            var b = new MemoryStream();
            var w = new BinaryWriter(b);
            // "BM", then the file size, a reserved zero and the pixel offset.
            w.Write((byte)'B'); w.Write((byte)'M'); w.Write(54 + 16); w.Write(0); w.Write(54);
            // Info header size 40, width 2, height 2 (positive, so rows are stored bottom-up), 1
            // plane, 24 bits per pixel, no compression.
            w.Write(40); w.Write(2); w.Write(2); w.Write((short)1); w.Write((short)24); w.Write(0);
            // Pixel data size 16, 2835 pixels per metre on both axes (about 72 dpi), and zero
            // palette counts.
            w.Write(16); w.Write(2835); w.Write(2835); w.Write(0); w.Write(0);
            w.Write(new byte[] { 255, 0, 0, 255, 255, 255, 0, 0 });   // blue, white, padding
            w.Write(new byte[] { 0, 0, 255, 0, 255, 0, 0, 0 });       // red, green, padding
            string path = TestPdf.TempPath("pixels.bmp");
            File.WriteAllBytes(path, b.ToArray());
            return path;
        }

        /// <summary>
        /// StartParse returns a progressive task. Continue is called until the task leaves
        /// ToBeContinued, and the task is disposed before the now-parsed page is returned.
        /// </summary>
        static PdfPage ParsedPage(PdfDocument doc, int index)
        {
            PdfPage page = doc.GetPage(index);
            using Progressive2 p = page.StartParse(0, null, false);
            while (p.Continue() == State.e_ToBeContinued) { }
            return page;
        }

        static void AssertRect(GraphicsObject2 obj, float left, float bottom, float right, float top)
        {
            Rect r = obj.GetRect();
            // Compares the four edges with a tolerance of 0.01 to absorb float rounding.
            Assert.Equal(new[] { left, bottom, right, top }, new[] { r.left, r.bottom, r.right, r.top }, (a, b) => Math.Abs(a - b) < 0.01f);
        }

        static List<GraphicsObject2> Objects(PdfPage page, GraphicsObjectType filter)
        {
            var list = new List<GraphicsObject2>();
            // Positions chain from GetFirst through GetNext under the same filter until 0.
            for (long pos = page.GetFirstGraphicsObjectPosition(filter); pos != 0; pos = page.GetNextGraphicsObjectPosition(pos, filter))
                list.Add(page.GetGraphicsObject(pos));
            return list;
        }

        /// <summary>
        /// A text object, two images, a text with its own state and a path are added to a parsed
        /// page. After reopening, the six objects' order, states, colours, font and raw image
        /// samples are checked.
        /// </summary>
        [Fact]
        public void EnumerateAddImageAndTextSaveAndFindThem()
        {
            string saved = TestPdf.TempPath("graphics.pdf");
            using (var doc = new PdfDocument(ContentPdf.WriteFile("content.pdf", Content))) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(null));
                PdfPage page = ParsedPage(doc, 0);
                List<GraphicsObject2> all = Objects(page, GraphicsObjectType.e_TypeAll);
                Assert.Equal(new[] { GraphicsObjectType.e_TypeText, GraphicsObjectType.e_TypePath }, all.ConvertAll(o => o.GetType()));
                Assert.Equal("Hello graphics", all[0].GetTextObject().GetText());
                Assert.Null(all[1].GetTextObject());
                AssertRect(all[0], 72, 720, 156, 732);                 // 14 glyphs, each half of 12 pt wide
                AssertRect(all[1], 10, 10, 60, 60);
                // Fill colours read as ARGB with opaque alpha, so "0 0 1 rg" gives 0xFF0000FF.
                Assert.Equal(0xFF0000FFu, all[1].GetFillColor());
                Assert.Equal(12, all[0].GetTextObject().GetTextState(page).font_size);
                // The page has no image, so the first image position is 0.
                Assert.Equal(0, page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeImage));

                var image = new Image2(WriteBmp());
                Assert.Equal(1, image.GetFrameCount());
                ImageObject2 imageObject = ImageObject2.Create(doc);
                imageObject.SetImage(image, 0);
                // InsertGraphicsObject places the object after the position given, so the image
                // follows the square and becomes object 2.
                long pos = page.InsertGraphicsObject(page.GetLastGraphicsObjectPosition(GraphicsObjectType.e_TypeAll), imageObject);
                Assert.NotEqual(0, pos);
                TextObject2 text = TextObject2.Create();
                text.SetText("Added text");
                var state = new TextState2();
                // Times-Bold at 24 pt, character spacing 2, word spacing 3, stroked, origin (300,
                // 500) and matrix [1 0 0 2]; the reopened text keeps each of these.
                state.Set(1, new Font2(StandardID.e_StdIDTimesB), 24, 2, 3, TextRenderingMode.e_ModeStroke, new PointF2(300, 500), new float[] { 1, 0, 0, 2 });
                text.SetTextState(page, state, false, 0);
                ((GraphicsObject2)text).SetFillColor(0x00FF00);
                // Inserted after the image, the text becomes object 3. AddImage then appends the
                // second image, 40 x 20 at (100, 200), as object 4.
                Assert.NotEqual(0, page.InsertGraphicsObject(pos, text));
                Assert.True(page.AddImage(image, 0, new PointF2(100, 200), 40, 20, false));
                // Three points and a close make the path. Its matrix moves it by (50, 50), so its
                // box spans 50 to 60 on both axes, and it is inserted last as object 5.
                var square = new evviria.common.Path2();
                square.MoveTo(new PointF2(0, 0));
                square.LineTo(new PointF2(10, 0));
                square.LineTo(new PointF2(10, 10));
                square.CloseFigure();
                PathObject2 pathObject = PathObject2.Create();
                pathObject.SetPathData(square);
                pathObject.SetFillMode(FillMode.e_FillModeWinding);
                ((GraphicsObject2)pathObject).SetMatrix(new Matrix2D2(1, 0, 0, 1, 50, 50));
                Assert.NotEqual(0, page.InsertGraphicsObject(page.GetLastGraphicsObjectPosition(GraphicsObjectType.e_TypeAll), pathObject));
                // GenerateContent writes the changed object list into the page's content stream
                // before the save.
                Assert.True(page.GenerateContent());
                Assert.True(doc.SaveAs(saved, 0));
            }

            using var reopened = new PdfDocument(saved);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(null));
            PdfPage back = ParsedPage(reopened, 0);
            List<GraphicsObject2> backAll = Objects(back, GraphicsObjectType.e_TypeAll);
            Assert.Equal(new[] { GraphicsObjectType.e_TypeText, GraphicsObjectType.e_TypePath, GraphicsObjectType.e_TypeImage, GraphicsObjectType.e_TypeText, GraphicsObjectType.e_TypeImage, GraphicsObjectType.e_TypePath },
                         backAll.ConvertAll(o => o.GetType()));
            evviria.common.Path2 squareBack = backAll[5].GetPathObject().GetPathData();
            // CloseFigure adds no point: three points come back, with the last marked as
            // line-to-and-close.
            Assert.Equal(3, squareBack.GetPointCount());
            Assert.Equal(PathPointType.e_TypeLineToCloseFigure, squareBack.GetPointType(2));
            Assert.Equal(FillMode.e_FillModeWinding, backAll[5].GetPathObject().GetFillMode());
            AssertRect(backAll[5], 50, 50, 60, 60);
            TextState2 added = backAll[3].GetTextObject().GetTextState(back);
            Assert.NotNull(added.font);
            Assert.Equal((24f, 2f, 3f, TextRenderingMode.e_ModeStroke), (added.font_size, added.charspace, added.wordspace, added.textmode));
            Assert.Equal((300f, 500f), (added.origin_position.x, added.origin_position.y));
            PdfDictionary fonts = back.GetDict().GetElement("Resources").GetDict().GetElement("Font").GetDict();
            var baseFonts = new List<string>();
            // MoveNext(0) starts the walk over the font dictionary and 0 ends it. Each value is
            // resolved through GetDirectObject before its BaseFont is read.
            for (long f = fonts.MoveNext(0); f != 0; f = fonts.MoveNext(f)) baseFonts.Add(fonts.GetValue(f).GetDirectObject().GetDict().GetElement("BaseFont").GetName());
            // StandardID.e_StdIDTimesB is written as the standard font Times-Bold.
            Assert.Contains("Times-Bold", baseFonts);
            // 0x00FF00 was set without alpha and reads back as opaque green.
            Assert.Equal(0xFF00FF00u, backAll[3].GetFillColor());
            AssertRect(backAll[3], 300, 500, 440, 548);               // at the state's origin, 10 glyphs of 12 + 2 pt, twice as high
            AssertRect(backAll[4], 100, 200, 140, 220);
            Assert.Equal(0xFF0000FFu, backAll[1].GetFillColor());
            Assert.Equal(new[] { "Hello graphics", "Added text" },
                         Objects(back, GraphicsObjectType.e_TypeText).ConvertAll(o => o.GetTextObject().GetText()));
            // The first image is the one from the BMP. Its stream holds the top row first, so the
            // BMP's bottom-up rows come out reversed: red, green, then blue, white.
            var stream = Objects(back, GraphicsObjectType.e_TypeImage)[0].GetImageObject().GetStream();
            Assert.Equal(2, stream.GetDictionary().GetElement("Width").GetInteger());
            var samples = new byte[stream.GetDataSize(false)];
            Assert.True(stream.GetData(false, (uint)samples.Length, samples));
            Assert.Equal(TopDownRgb, samples);
        }

        // A page drawing a 50 x 50 form in red, moved by (100, 100): "q 1 0 0 1 100 100 cm 1 0 0 rg /Fm1 Do Q".
        static string FormPagePdf()
        {
            // The /Length values come from the strings' lengths, which equal their byte counts
            // because the text is ASCII.
            const string form = "0 0 50 50 re f", content = "q 1 0 0 1 100 100 cm 1 0 0 rg /Fm1 Do Q";
            return HandWrittenPdf.Write(System.IO.Path.GetDirectoryName(TestPdf.TempPath("form.pdf")),
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /XObject << /Fm1 5 0 R >> >> /Contents 4 0 R >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /XObject /Subtype /Form /BBox [0 0 50 50] /Length " + form.Length + " >>\nstream\n" + form + "\nendstream");
        }

        /// <summary>
        /// Text and a path made from its glyph boxes are inserted after a form XObject, and a whole
        /// page is imported as a form. After reopening, each keeps its own matrix and colours
        /// rather than the form's cm and red.
        /// </summary>
        [Fact]
        public void ObjectsInsertedAfterAFormAreDrawnInTheirOwnPlaceAndColours()
        {
            string saved = TestPdf.TempPath("after-form.pdf");
            using (var doc = TestPdf.Open(FormPagePdf()))
            using (var source = TestPdf.Open(ContentPdf.WriteFile("source.pdf", Content))) {
                PdfPage page = ParsedPage(doc, 0);
                GraphicsObject2 form = Objects(page, GraphicsObjectType.e_TypeAll)[0];
                Assert.NotNull(form.GetFormXObject());
                AssertRect(form, 100, 100, 150, 150);
                // The red set by "rg" before Do is reported as the form object's fill colour.
                Assert.Equal(0xFFFF0000u, form.GetFillColor());
                Assert.Equal(100, form.GetMatrix().e);
                GraphicsObjects2 inForm = form.GetFormXObject().GetGraphicsObjects();
                GraphicsObject2 square = inForm.GetGraphicsObject(inForm.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeAll));
                Assert.Equal(GraphicsObjectType.e_TypePath, square.GetType());
                AssertRect(square, 0, 0, 50, 50);                     // in the form's own space

                TextObject2 text = TextObject2.Create();
                text.SetText("own");
                ((GraphicsObject2)text).SetFillColor(0x0000FF);
                ((GraphicsObject2)text).SetMatrix(new Matrix2D2(1, 0, 0, 1, 300, 400));
                long pos = page.InsertGraphicsObject(page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeAll), text);
                // CreateFromTextObject builds a path from the text's glyph boxes. The path is
                // filled in alternate mode, stroked green, moved down 100, and keeps the text's
                // blue fill.
                PathObject2 boxes = PathObject2.CreateFromTextObject(page, text);
                boxes.SetFillMode(FillMode.e_FillModeAlternate);
                boxes.SetStrokeState(true);
                ((GraphicsObject2)boxes).SetStrokeColor(0x00FF00);
                Assert.True(((GraphicsObject2)boxes).Transform(new Matrix2D2(1, 0, 0, 1, 0, -100), false));
                // Inserted after the text, so the path ends up last.
                page.InsertGraphicsObject(pos, boxes);

                FormXObject2 imported = FormXObject2.Create(doc);
                // The whole source page, text and square, becomes the new form's content.
                Assert.True(imported.ImportPageContent(ParsedPage(source, 0), false));
                // A page that inherits a 200 x 300 media box, a crop box of 180 x 280 and /Rotate
                // 90. Its imported form is only measured, never inserted. "0 0 1 1 re f" is 12
                // bytes, matching /Length.
                using (var turnedDoc = TestPdf.Open(HandWrittenPdf.Write(System.IO.Path.GetDirectoryName(saved),
                    "<< /Type /Catalog /Pages 2 0 R >>",
                    "<< /Type /Pages /Kids [3 0 R] /Count 1 /MediaBox [0 0 200 300] /CropBox [10 10 190 290] /Rotate 90 >>",
                    "<< /Type /Page /Parent 2 0 R /Contents 4 0 R >>", "<< /Length 12 >>\nstream\n0 0 1 1 re f\nendstream"))) {
                    FormXObject2 turned = FormXObject2.Create(doc);
                    // Turning the 180 wide, 280 high crop box by 90 degrees swaps it to 280 x 180.
                    Assert.True(turned.ImportPageContent(ParsedPage(turnedDoc, 0), false));
                    AssertRect(turned, 0, 0, 280, 180);               // the turned crop box, at the origin
                }
                // Position 0 inserts the imported page first, ahead of the original form.
                Assert.NotEqual(0, page.InsertGraphicsObject(0, imported));
                Assert.True(page.GenerateContent());
                Assert.True(doc.SaveAs(saved, 0));
            }

            using var reopened = TestPdf.Open(saved);
            PdfPage back = ParsedPage(reopened, 0);
            List<GraphicsObject2> all = Objects(back, GraphicsObjectType.e_TypeAll);
            Assert.Equal(new[] { GraphicsObjectType.e_TypeFormXObject, GraphicsObjectType.e_TypeFormXObject, GraphicsObjectType.e_TypeText, GraphicsObjectType.e_TypePath },
                         all.ConvertAll(o => o.GetType()));
            AssertRect(all[0], 0, 0, 612, 792);                       // the imported page
            GraphicsObjects2 inImported = all[0].GetFormXObject().GetGraphicsObjects();
            Assert.Equal("Hello graphics", inImported.GetGraphicsObject(inImported.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeText)).GetTextObject().GetText());
            AssertRect(all[1], 100, 100, 150, 150);
            Assert.Equal(0xFFFF0000u, all[1].GetFillColor());
            // The box is 18 x 12: three glyphs of 6 pt, 12 pt high.
            AssertRect(all[2], 300, 400, 318, 412);                   // where its matrix puts it, not moved by the form's cm
            Assert.Equal(400, all[2].GetMatrix().f, 2);
            Assert.Equal((0, 0, 255), RenderHelpers.PixelAt(back, 306, 406));   // drawn there, in blue
            Assert.Equal((255, 0, 0), RenderHelpers.PixelAt(back, 125, 125));   // the form, in red
            Assert.Equal(0xFF0000FFu, all[2].GetFillColor());         // not the form's red
            AssertRect(all[3], 300, 300, 318, 312);                   // the text's glyph boxes, moved down by Transform
            PathObject2 path = all[3].GetPathObject();
            Assert.Equal(FillMode.e_FillModeAlternate, path.GetFillMode());
            Assert.True(path.GetStrokeState());
            Assert.Equal(0xFF00FF00u, all[3].GetStrokeColor());
            Assert.Equal(0xFF0000FFu, all[3].GetFillColor());
            PdfDictionary xobjects = back.GetDict().GetElement("Resources").GetDict().GetElement("XObject").GetDict();
            // The imported page's form is stored under the resource name FmEv1. Its stream keeps
            // the source's text operators, and its own resources keep the F1 font.
            PdfStream importedStream = xobjects.GetElement("FmEv1").GetDirectObject().GetStream();
            var bytes = new byte[importedStream.GetDataSize(false)];
            importedStream.GetData(false, (uint)bytes.Length, bytes);
            Assert.Contains("(Hello graphics) Tj", System.Text.Encoding.Latin1.GetString(bytes));
            Assert.True(importedStream.GetDictionary().GetElement("Resources").GetDict().GetElement("Font").GetDict().HasKey("F1"));
        }

        // The square's clip rectangle, clip path, clip text, opacity, blend mode and line width, and a
        // clone moved with its clips, written by GenerateContent and read back after reopening.
        [Fact]
        public void ClipsOpacityAndBlendModeAreKeptAfterSaveAndReopen()
        {
            string saved = TestPdf.TempPath("clipped.pdf");
            using (var doc = TestPdf.Open(ContentPdf.WriteFile("content.pdf", Content))) {
                PdfPage page = ParsedPage(doc, 0);
                GraphicsObject2 square = Objects(page, GraphicsObjectType.e_TypePath)[0];
                // The clip rectangle, the corner triangle and the clip text are all attached to
                // the blue square.
                square.SetClipRect(new Rect(0, 0, 40, 40));
                var corner = new evviria.common.Path2();
                corner.MoveTo(new PointF2(0, 0));
                corner.LineTo(new PointF2(30, 0));
                corner.LineTo(new PointF2(0, 30));
                corner.CloseFigure();
                Assert.True(square.AddClipPath(corner, FillMode.e_FillModeAlternate));
                TextObject2 word = TextObject2.Create();
                word.SetText("clip");
                Assert.True(square.AddClipTextObject(word));
                square.SetFillOpacity(0.5f);
                square.SetBlendMode(BlendMode.e_BlendMultiply);
                // Line width 3, round join, miter limit 10, butt cap and no dashes; the content
                // stream must hold these as "3 w 0 J 1 j 10 M [] 0 d".
                square.SetGraphState(new GraphState2(3, LineJoinStyle.e_LineJoinRound, 10, LineCapStyle.e_LineCapButt, 0, null));
                // Fill opacity 0.5 and the Multiply blend make the object report transparency.
                Assert.True(square.HasTransparency());
                // The clone keeps the clips. Transform with true moves them with it by 200 in x,
                // so the clone's clip box starts at x = 200.
                GraphicsObject2 moved = square.Clone();
                Assert.True(moved.Transform(new Matrix2D2(1, 0, 0, 1, 200, 0), true));
                Assert.NotEqual(0, page.InsertGraphicsObject(page.GetLastGraphicsObjectPosition(GraphicsObjectType.e_TypeAll), moved));
                Assert.True(page.GenerateContent());
                Assert.True(doc.SaveAs(saved, 0));
            }

            using var reopened = TestPdf.Open(saved);
            PdfPage back = ParsedPage(reopened, 0);
            Assert.Single(Objects(back, GraphicsObjectType.e_TypeText));   // the clip text only clips
            List<GraphicsObject2> paths = Objects(back, GraphicsObjectType.e_TypePath);
            Assert.Equal(2, paths.Count);
            for (int i = 0; i < 2; i++) {
                GraphicsObject2 p = paths[i];
                // Each path keeps two clip paths and one clip text; the second clip path, index 1,
                // carries the alternate mode the corner was added with.
                Assert.Equal((2, 1), (p.GetClipPathCount(), p.GetClipTextObjectCount()));
                Assert.Equal(FillMode.e_FillModeAlternate, p.GetClipPathFillMode(1));
                Assert.Equal("clip", p.GetClipTextObject(0).GetText());
                Rect clip = p.GetClipRect();                          // the text's box: 4 glyphs of 6 x 12 pt
                Assert.Equal(new[] { 200f * i, 0, 200f * i + 24, 12 }, new[] { clip.left, clip.bottom, clip.right, clip.top }, (a, b) => Math.Abs(a - b) < 0.01f);
                // Stroke opacity was never set and stays 1.
                Assert.Equal((0.5f, 1f, BlendMode.e_BlendMultiply), (p.GetFillOpacity(), p.GetStrokeOpacity(), p.GetBlendMode()));
                Assert.Equal(0xFF0000FFu, p.GetFillColor());
            }
            // ClearClips acts on the object in memory; the saved stream read below still holds the
            // written state.
            Assert.True(paths[0].ClearClips());
            Assert.Equal(0, paths[0].GetClipPathCount());
            PdfStream content = back.GetDict().GetElement("Contents").GetDirectObject().GetStream();
            var bytes = new byte[content.GetDataSize(false)];
            content.GetData(false, (uint)bytes.Length, bytes);
            // The content stream's text is searched for the graphics-state operators: width, cap,
            // join, miter limit and empty dash.
            Assert.Contains("3 w 0 J 1 j 10 M [] 0 d", System.Text.Encoding.Latin1.GetString(bytes));
        }

        // A text object inserted into a form's list is written into the form's stream.
        [Fact]
        public void GenerateContentWritesTheFormsOwnList()
        {
            string saved = TestPdf.TempPath("form-text.pdf");
            using (var doc = TestPdf.Open(FormPagePdf())) {
                GraphicsObjects2 inForm = Objects(ParsedPage(doc, 0), GraphicsObjectType.e_TypeAll)[0].GetFormXObject().GetGraphicsObjects();
                TextObject2 text = TextObject2.Create();
                text.SetText("in the form");
                // Inserting after the form's first object, the square, puts the text second.
                Assert.NotEqual(0, inForm.InsertGraphicsObject(inForm.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeAll), text));
                // GenerateContent on the form's own list writes the new text into the form's
                // stream.
                Assert.True(inForm.GenerateContent());
                Assert.True(doc.SaveAs(saved, 0));
            }
            using var reopened = TestPdf.Open(saved);
            GraphicsObjects2 back = Objects(ParsedPage(reopened, 0), GraphicsObjectType.e_TypeAll)[0].GetFormXObject().GetGraphicsObjects();
            long first = back.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeAll);
            Assert.Equal(GraphicsObjectType.e_TypePath, back.GetGraphicsObject(first).GetType());
            Assert.Equal("in the form", back.GetGraphicsObject(back.GetNextGraphicsObjectPosition(first, GraphicsObjectType.e_TypeAll)).GetTextObject().GetText());
        }

        // An image object made from a bitmap and a mask: its colour space, soft mask and pixels read back.
        [Fact]
        public void ImageFromBitmapAndMaskIsReadBackWithItsPixels()
        {
            string saved = TestPdf.TempPath("bitmap.pdf");
            using (var doc = TestPdf.Open(ContentPdf.WriteFile("content.pdf", Content))) {
                PdfPage page = ParsedPage(doc, 0);
                ImageObject2 image = ImageObject2.Create(doc);
                // Three RGB pixels stored as blue, green, red bytes in a row of stride 12: nine
                // bytes of pixels and three of padding.
                var pixels = new Bitmap2(3, 1, DIBFormat.e_DIBRgb, Buffer(new byte[] { 0, 0, 255, 255, 0, 0, 255, 0, 0, 0, 0, 0 }), 12);   // red, blue, blue
                // An 8-bit mask of stride 4 gives the three pixels alphas 255, 51 and 0.
                image.SetBitmap(pixels, new Bitmap2(3, 1, DIBFormat.e_DIB8bppMask, Buffer(new byte[] { 255, 51, 0, 0 }), 4));
                Assert.Equal(ColorSpaceType.e_ColorSpaceDeviceRGB, image.GetColorSpace());
                Assert.True(image.HasTransparency());
                // Add puts the page's first object at index 0. InsertAt(0, null, 2) puts two null
                // entries before it and moves it to index 2, so Find from index 0 returns 2.
                var array = new GraphicsObjectArray2();
                Assert.True(array.Add(page.GetGraphicsObject(page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeAll))));
                Assert.True(array.InsertAt(0, null, 2));
                Assert.Equal(2, array.Find(array.GetAt(2), 0));
                // Position 0 places the image first on the page.
                Assert.NotEqual(0, page.InsertGraphicsObject(0, image));
                Assert.True(page.GenerateContent());
                Assert.True(doc.SaveAs(saved, 0));
            }
            using var reopened = TestPdf.Open(saved);
            PdfPage back = ParsedPage(reopened, 0);
            ImageObject2 read = back.GetGraphicsObject(back.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeImage)).GetImageObject();
            Assert.False(read.IsImageMask());
            // The mask is stored as a separate stream, not as an image mask.
            Assert.Equal(PdfValueKind.e_Stream, read.GetMask().GetType());
            // CloneBitmap gives 32-bit pixels, one byte each of B, G, R and alpha.
            Bitmap2 bitmap = read.CloneBitmap(null);
            Assert.Equal((3, 1, 32), (bitmap.GetWidth(), bitmap.GetHeight(), bitmap.GetBpp()));
            Assert.Equal(new byte[] { 0, 0, 255, 255, 255, 0, 0, 51, 255, 0, 0, 0 }, bitmap.GetBuffer()[..12]);   // B, G, R, A; a pixel of alpha 0 keeps its colour
        }

        /// <summary>
        /// Copies the bytes into a WinRT IBuffer through a DataWriter, the form in which Bitmap2
        /// takes its pixels.
        /// </summary>
        static Windows.Storage.Streams.IBuffer Buffer(byte[] bytes)
        {
            var w = new Windows.Storage.Streams.DataWriter();
            w.WriteBytes(bytes);
            return w.DetachBuffer();
        }

        [Fact]
        public void RemovedObjectsLeaveThePage()
        {
            string saved = TestPdf.TempPath("removed.pdf");
            using (var doc = TestPdf.Open(ContentPdf.WriteFile("content.pdf", Content))) {
                PdfPage page = ParsedPage(doc, 0);
                long text = page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeText);
                GraphicsObject2 path = page.GetGraphicsObject(page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypePath));
                // Removing by position succeeds once; the same position is then gone and removal
                // returns false. Removing by object behaves the same way, and after generating and
                // reopening, the page has no objects.
                Assert.True(page.RemoveGraphicsObjectByPosition(text));
                Assert.False(page.RemoveGraphicsObjectByPosition(text));
                Assert.True(page.RemoveGraphicsObject(path));
                Assert.False(page.RemoveGraphicsObject(path));
                Assert.True(page.GenerateContent());
                Assert.True(doc.SaveAs(saved, 0));
            }
            using var reopened = TestPdf.Open(saved);
            Assert.Equal(0, ParsedPage(reopened, 0).GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeAll));
        }

        [Fact]
        public void APointOnAThickLinesStrokeFindsTheLine()
        {
            // Width 4 from (200, 300) to (300, 300): the stroke covers y 298 to 302, so with
            // tolerance 0 the point at 301.5 hits and the point at 302.5 misses.
            using var doc = TestPdf.Open(ContentPdf.WriteFile("line.pdf", "4 w 200 300 m 300 300 l S"));
            PdfPage page = ParsedPage(doc, 0);
            Assert.NotNull(page.GetGraphicsObjectAtPoint(new PointF2(250, 301.5f), 0, GraphicsObjectType.e_TypePath));   // within half its width
            Assert.Null(page.GetGraphicsObjectAtPoint(new PointF2(250, 302.5f), 0, GraphicsObjectType.e_TypePath));
        }

        [Fact]
        public void UnparsedPageHasNoObjectsAndCannotGenerate()
        {
            // LoadW without StartParse leaves the page unparsed: it lists nothing, GenerateContent
            // and AddImage throw ApplicationException, and removal at a position reports false.
            using var doc = new PdfDocument(ContentPdf.WriteFile("content.pdf", Content));
            doc.LoadW(null);
            PdfPage page = doc.GetPage(0);
            Assert.Equal(0, page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeAll));
            Assert.Throws<ApplicationException>(() => page.GenerateContent());
            Assert.Throws<ApplicationException>(() => page.AddImage(new Image2(WriteBmp()), 0, new PointF2(0, 0), 10, 10, true));
            Assert.False(page.RemoveGraphicsObjectByPosition(1));
        }

        [Fact]
        public void ObjectIsInsertedOnceAndPositionsMustExist()
        {
            using var doc = new PdfDocument(ContentPdf.WriteFile("content.pdf", Content));
            doc.LoadW(null);
            PdfPage page = ParsedPage(doc, 0);
            TextObject2 text = TextObject2.Create();
            text.SetText("once");
            Assert.Equal(0, page.InsertGraphicsObject(12345, text));    // no such position
            long first = page.InsertGraphicsObject(0, text);            // 0: insert first
            Assert.Equal(first, page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeAll));
            Assert.Equal(0, page.InsertGraphicsObject(first, text));    // already in the page
            // A null object is refused with 0 too.
            Assert.Equal(0, page.InsertGraphicsObject(first, (TextObject2)null));
            // GetPathObject and GetFormXObject return null for a text object, as GetTextObject
            // does for a path.
            Assert.Null(page.GetGraphicsObject(first).GetPathObject());           // a text object is no path
            Assert.Null(page.GetGraphicsObject(first).GetFormXObject());
            Assert.Throws<ArgumentException>(() => text.SetTextState(page, new TextState2(), false, 0));   // no font size
            // A FillMode value of 3 is rejected with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => PathObject2.Create().SetFillMode((FillMode)3));
        }

        [Fact]
        public void ImagesAreReadFromBmpFilesOnly()
        {
            using var doc = new PdfDocument();
            string png = TestPdf.TempPath("x.png");
            // The eight bytes of the PNG signature. Image2 rejects that file with
            // ApplicationException, a missing file raises IOException, and frame 1 of a one-frame
            // BMP is out of range.
            File.WriteAllBytes(png, new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 });
            Assert.Throws<ApplicationException>(() => new Image2(png));
            Assert.Throws<IOException>(() => new Image2(TestPdf.TempPath("missing.bmp")));
            ImageObject2 imageObject = ImageObject2.Create(doc);
            Assert.Throws<ArgumentOutOfRangeException>(() => imageObject.SetImage(new Image2(WriteBmp()), 1));
        }
    }
}
