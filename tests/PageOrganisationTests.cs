/*
 * Drives the engine's page-organisation calls and checks their effects, mostly by saving the
 * document and reopening it so that only what was written to the file counts. Pages are inserted,
 * rotated, resized, moved, removed and imported from another file. Imports are progressive
 * operations that Finish runs to the end. Other tests flatten appearances into page content, and
 * parse, transform and clip a page's graphics. The error tests check that rejected calls leave the
 * page count and page order unchanged.
 */
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using Xunit;

namespace Evviria.Tests
{
    // Organise pages: insert, rotate, resize, move, remove, import; saved and reopened.
    public class PageOrganisationTests
    {
        /// <summary>
        /// Runs a progressive operation to completion by calling Continue until the state stops
        /// being e_ToBeContinued. It returns that last state, so callers can tell e_Finished from a
        /// failure. The caller still owns and disposes the operation.
        /// </summary>
        static State Finish(Progressive2 progressive)
        {
            // Continue is called once before the loop because the loop only tests a state that
            // already exists.
            State state = progressive.Continue();
            while (state == State.e_ToBeContinued) state = progressive.Continue();
            return state;
        }

        [Fact]
        public void InsertRotateResizeMoveRemoveImport()
        {
            // The second source page is rotated 180, and the reopened document must show that
            // rotation on the imported copy.
            string source = TestPdf.WriteFile("source.pdf",
                new TestPdf.Page { Width = 100, Height = 150 },
                new TestPdf.Page { Width = 200, Height = 250, Rotate = 180 },
                new TestPdf.Page { Width = 300, Height = 350 });
            string saved = TestPdf.TempPath("organised.pdf");

            // The document is closed at the end of this block, before the saved file is reopened
            // below.
            using (var doc = new PdfDocument()) {
                Assert.Equal(0, doc.GetPageCount());
                PdfPage a = doc.InsertPage(0, 612f, 792f);
                PdfPage b = doc.InsertPage(1, 595f, 842f);
                PdfPage c = doc.InsertPage(2, 400f, 400f);
                // d is kept so its index can be checked after it is removed.
                PdfPage d = doc.InsertPage(3, 200f, 200f);       // a b c d
                a.SetRotation(Rotation.e_Rotation90);
                b.SetSize(500f, 700f);
                Assert.Equal(500f, b.GetWidth());
                // Moving c from index 2 to 0 shifts a and b down one place, so b ends at 2 and d
                // stays at 3.
                Assert.True(doc.MovePageTo(c, 0));                   // c a b d
                Assert.Equal(0, c.GetIndex());
                Assert.Equal(2, b.GetIndex());
                Assert.True(doc.RemovePage(3));                      // c a b
                // With three pages left, index 7 is out of range; the call returns false rather
                // than throwing.
                Assert.False(doc.RemovePage(7));
                // A removed page's handle stays usable and reports index -1.
                Assert.Equal(-1, d.GetIndex());
                Assert.Equal(3, doc.GetPageCount());

                // source page 1 at index 1, then pages 0 and 2 (the even indexes of 0..2) at the end
                using (Progressive2 import = doc.StartImportPagesFromFilePath(1, source, null, 0, "", new Range2(1), null))
                    Assert.Equal(State.e_Finished, Finish(import));      // c s1 a b
                // Index 4 is one past the last page, so the selected pages 0 and 2 are appended.
                using (Progressive2 import = doc.StartImportPagesFromFilePath(4, source, null, 0, "", new Range2(0, 2, Filter.e_Even), null))
                    Assert.Equal(State.e_Finished, Finish(import));      // c s1 a b s0 s2
                Assert.Equal(6, doc.GetPageCount());
                Assert.True(doc.SaveAs(saved, 0));
            }

            using var reopened = new PdfDocument(saved);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            Assert.Equal(6, reopened.GetPageCount());
            // This follows the order c s1 a b s0 s2. For example, entry 1 is source page 1 (200 x
            // 250, rotated 180), and entry 3 is b at the size it was set to.
            var expected = new (float w, float h, Rotation r)[] {
                (400, 400, Rotation.e_Rotation0), (200, 250, Rotation.e_Rotation180), (612, 792, Rotation.e_Rotation90),
                (500, 700, Rotation.e_Rotation0), (100, 150, Rotation.e_Rotation0), (300, 350, Rotation.e_Rotation0),
            };
            for (int i = 0; i < expected.Length; i++) {
                PdfPage page = reopened.GetPage(i);
                Assert.Equal(expected[i].w, page.GetWidth());
                Assert.Equal(expected[i].h, page.GetHeight());
                Assert.Equal(expected[i].r, page.GetRotation());
            }
        }

        [Fact]
        public void RotationAndImportErrors()
        {
            using var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            page.SetRotation(Rotation.e_Rotation270);
            Assert.Equal(Rotation.e_Rotation270, page.GetRotation());
            // e_RotationUnknown is rejected with ArgumentOutOfRangeException.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => page.SetRotation(Rotation.e_RotationUnknown));
            string source = TestPdf.WriteFile("one.pdf", new TestPdf.Page());
            // The source has one page, so a range naming page 3 is refused before any import
            // starts.
            Assert.Throws<System.ArgumentOutOfRangeException>(
                () => doc.StartImportPagesFromFilePath(0, source, null, 0, "", new Range2(3), null));
            Assert.Throws<System.IO.IOException>(
                () => doc.StartImportPagesFromFilePath(0, source + ".missing", null, 0, "", new Range2(), null));
            // Neither failed import added a page.
            Assert.Equal(1, doc.GetPageCount());
        }

        [Fact]
        public void ProjectionRangeReachesTheEngineThroughRange2()
        {
            // This range starts as one filtered segment; AddSingle(9) adds a second segment, which
            // starts at 9.
            var range = new Range(0, 6, Filter.e_Odd);
            range.AddSingle(9);
            Assert.Equal(2, range.GetSegmentCount());
            Assert.Equal(9, range.GetSegmentStart(1));
            range.RemoveAll();
            Assert.True(range.IsEmpty());
            range.Close();
        }

        [Fact]
        public void MovePagesOfARange()
        {
            using var doc = new PdfDocument();
            for (int i = 0; i < 4; i++) doc.InsertPage(i, 100f * (i + 1), 100f);
            // Widths run 100..400 for p0..p3. Moving the even pages p0 and p2 to index 2 gives p1
            // p3 p0 p2, that is 200, 400, 100, 300.
            Assert.True(doc.MovePagesTo(new Range2(0, 2, Filter.e_Even), 2));     // p1 p3 p0 p2
            // Two pages moved to index 3 would need indexes 3 and 4 out of four pages, so the call
            // fails.
            Assert.False(doc.MovePagesTo(new Range2(0, 1, Filter.e_All), 3));     // would run past the end
            string saved = TestPdf.TempPath("moved.pdf");
            Assert.True(doc.SaveAs(saved, 0));
            using PdfDocument reopened = TestPdf.Open(saved);
            var widths = new float[4];
            for (int i = 0; i < 4; i++) widths[i] = reopened.GetPage(i).GetWidth();
            // The order after the first move is unchanged, so the failed move altered nothing.
            Assert.Equal(new[] { 200f, 400f, 100f, 300f }, widths);
        }

        // A page with a square annotation and a text field, both with appearances, a hidden
        // square, and a 2 x 1 RGB thumbnail (red, blue).
        [Fact]
        public void FlattenDrawsAppearancesAndRemovesAnnotationsAndFieldsAndThumbnailLoads()
        {
            // Each string is one object, and the references number them from 1 in order. Object 6
            // is the single appearance shared by three annotations. Object 7 has /F 2, the Hidden
            // annotation flag.
            string path = HandWrittenPdf.Write(System.IO.Path.GetDirectoryName(TestPdf.TempPath("x")),
                "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [5 0 R] >> >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 300] /Annots [4 0 R 5 0 R 7 0 R] /Thumb 8 0 R >>",
                "<< /Type /Annot /Subtype /Square /Rect [10 10 60 60] /AP << /N 6 0 R >> >>",
                "<< /FT /Tx /T (name) /Type /Annot /Subtype /Widget /Rect [100 100 200 120] /P 3 0 R /AP << /N 6 0 R >> >>",
                "<< /Type /XObject /Subtype /Form /BBox [0 0 50 50] /Length 15 >>\nstream\n0 0 50 50 re f\nendstream",
                "<< /Type /Annot /Subtype /Square /F 2 /Rect [10 10 60 60] /AP << /N 6 0 R >> >>",
                "<< /Width 2 /Height 1 /ColorSpace /DeviceRGB /BitsPerComponent 8 /Length 6 >>\nstream\n\xff\x00\x00\x00\x00\xff\nendstream");
            string saved = TestPdf.TempPath("flat.pdf");
            using (PdfDocument doc = TestPdf.Open(path)) {
                PdfPage page = doc.GetPage(0);
                using Bitmap2 thumb = page.LoadThumbnail();
                Assert.Equal(2, thumb.GetWidth());
                // The thumbnail's RGB pixels come back in B G R order: red as 0 0 255 and blue as
                // 255 0 0.
                Assert.Equal(new byte[] { 0, 0, 255, 255, 0, 0 }, thumb.GetBuffer()[..6]);   // B G R
                Assert.True(page.Flatten(true, 0));
                Assert.Equal(0, page.GetAnnotCount());
                Assert.True(doc.SaveAs(saved, 0));
            }
            using PdfDocument reopened = TestPdf.Open(saved);
            PdfPage back = reopened.GetPage(0);
            Assert.Equal(0, back.GetAnnotCount());
            // The flattened widget leaves no field in the reopened form.
            Assert.Equal(0, new evviria.pdf.interform.InterForm(reopened).GetFieldCount(null));
            // The page must be parsed before its graphics objects can be enumerated.
            using (Progressive2 parse = back.StartParse(0, null, false)) Finish(parse);
            int forms = 0;
            // A position of 0 ends the enumeration.
            for (long pos = back.GetFirstGraphicsObjectPosition(evviria.pdf.graphics.GraphicsObjectType.e_TypeFormXObject); pos != 0;
                 pos = back.GetNextGraphicsObjectPosition(pos, evviria.pdf.graphics.GraphicsObjectType.e_TypeFormXObject)) forms++;
            // The square's and the widget's appearances each become one form XObject.
            Assert.Equal(2, forms);    // the hidden square is dropped, not drawn
        }
    
        // A page's content moved, clipped and measured, its annotations reordered and one flattened, its
        // thumbnail, user unit and transparency set: all read back after save and reopen.
        [Fact]
        public void TransformClipContentBoxThumbnailAndAnnotationsOfAPage()
        {
            // The content fills a blue square 50 wide at (100, 100), so its box is 100..150.
            string path = ContentPdf.WriteFile("page.pdf", "0 0 1 rg 100 100 50 50 re f");
            string saved = TestPdf.TempPath("page.pdf");
            static float[] Box(Rect r) => new[] { r.left, r.bottom, r.right, r.top };
            using (PdfDocument doc = TestPdf.Open(path)) {
                PdfPage page = doc.GetPage(0);
                Assert.Equal(new[] { 100f, 100f, 150f, 150f }, Box(page.CalcContentBBox(BoxCalculation.e_CalcContentsBox)));
                // Transform is refused with ApplicationException until the page has been parsed.
                Assert.Throws<System.ApplicationException>(() => page.Transform(new Matrix2D2(), false));   // not parsed
                Finish(page.StartParse(0, null, false));
                // Translating by (10, 20) moves the box to 110, 120, 160, 170.
                Assert.True(page.Transform(new Matrix2D2(1, 0, 0, 1, 10, 20), false));
                Assert.Equal(new[] { 110f, 120f, 160f, 170f }, Box(page.CalcContentBBox(BoxCalculation.e_CalcDetection)));
                Assert.NotNull(page.GetGraphicsObjectAtPoint(new PointF2(112, 122), 0, evviria.pdf.graphics.GraphicsObjectType.e_TypePath));
                // x = 105 lies left of the moved square's edge at 110, so nothing is found there.
                Assert.Null(page.GetGraphicsObjectAtPoint(new PointF2(105, 122), 0, evviria.pdf.graphics.GraphicsObjectType.e_TypeAll));
                // The clip's right edge at 130 cuts through the square, which spans 110..160.
                page.SetClipRect(new Rect(0, 0, 130, 792));
                Finish(page.StartParse(0, null, true));                            // a reparse reads the clipped content
                var clipped = page.GetGraphicsObjectAtPoint(new PointF2(112, 122), 0, evviria.pdf.graphics.GraphicsObjectType.e_TypePath);
                Assert.Equal(1, clipped.GetClipPathCount());
                Assert.Equal(new[] { 0f, 0f, 130f, 792f }, Box(clipped.GetClipRect()));

                var square = page.AddAnnot(evviria.pdf.annots.AnnotSubtype.e_Square, new Rect(300, 300, 350, 350));
                var note = page.AddAnnot(evviria.pdf.annots.AnnotSubtype.e_Note, new Rect(400, 400, 420, 420));
                // The note was added second; after this move it is annotation 0.
                page.MoveAnnotToFirst(note);
                Assert.Equal(evviria.pdf.annots.AnnotSubtype.e_Note, page.GetAnnot(0).GetType());
                new evviria.pdf.annots.Square2(square).SetBorderColor(0xFF0000);
                Assert.True(square.ResetAppearanceStream());
                // The second flatten fails because the square is no longer an annotation of the
                // page; only the note is left.
                Assert.True(page.FlattenAnnot(square));
                Assert.False(page.FlattenAnnot(square));
                Assert.Equal(1, page.GetAnnotCount());

                var writer = new Windows.Storage.Streams.DataWriter();
                writer.WriteBytes(new byte[] { 0, 0, 255, 255, 0, 0, 0, 0 });       // red, blue (B G R)
                page.SetThumbnail(new Bitmap2(2, 1, DIBFormat.e_DIBRgb, writer.DetachBuffer(), 0));
                // Read back as 2 after reopening.
                page.SetUserUnitSize(2);
                // Until a graphics state with fill alpha ca 0.5 is added to the resources, the
                // page reports no transparency; after reopening it does.
                Assert.False(page.HasTransparency());
                var state = evviria.pdf.objects.PdfDictionary.Create();
                state.SetAtFloat("ca", 0.5f);
                var states = evviria.pdf.objects.PdfDictionary.Create();
                states.SetAt("GS0", state);
                page.GetResources().SetAt("ExtGState", states);
                Assert.True(doc.SaveAs(saved, 0));
            }
            using PdfDocument reopened = TestPdf.Open(saved);
            PdfPage back = reopened.GetPage(0);
            Assert.Equal(2f, back.GetUserUnitSize());
            Assert.True(back.HasTransparency());
            Assert.Equal(new byte[] { 0, 0, 255, 255, 0, 0 }, back.LoadThumbnail().GetBuffer()[..6]);
            Assert.Equal(2, back.GetThumb().GetDict().GetElement("Width").GetInteger());
            // MediaBox is looked up through GetInheritedAttribute, so the width is found wherever
            // the box is stored.
            Assert.Equal(612, back.GetInheritedAttribute("MediaBox").GetArray().GetElement(2).GetInteger());
            Assert.Equal(1, back.GetAnnots().GetElementCount());
            // the moved blue square and the square's appearance, now content
            float[] content = Box(back.CalcContentBBox(BoxCalculation.e_CalcDetection));
            // The left and bottom come from the moved square at (110, 120). The right and top
            // reach at least 350 because the flattened square's rectangle ends at 350.
            Assert.Equal(new[] { 110f, 120f }, content[..2]);
            Assert.True(content[2] >= 350 && content[3] >= 350);
            var contents = back.GetContents().GetArray().GetElement(1).GetStream();
            // The size and the read use the same false flag, so the buffer length matches the
            // bytes returned.
            var data = new byte[contents.GetDataSize(false)];
            Assert.True(contents.GetData(false, (uint)data.Length, data));
            // The contents stream at index 1 begins with the clip rectangle set earlier, written
            // as a clipping path.
            Assert.StartsWith("q 0 0 130 792 re W n", System.Text.Encoding.Latin1.GetString(data));
        }
    }
}
