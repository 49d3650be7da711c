/*
 * Builds PDF documents in memory, adds annotations of many subtypes to their pages through
 * PdfPage.AddAnnot and the typed wrappers, then saves to a temporary file and reopens it to check
 * that every value set survives the round trip. The helpers build solid bitmaps, quad points and
 * the list of subtypes on a page, and PixelAt from RenderHelpers checks what a rendered page shows
 * at a point. Beyond storage, the tests cover removal with popups and replies, grouping, review
 * states, hit testing, tab order, moving, redaction, an icon provider registered with the library
 * and widget appearance characteristics. Each test works on its own documents, and only the icon
 * provider test changes library-wide state.
 */
using System;
using System.IO;
using System.Linq;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.actions;
using evviria.pdf.annots;
using evviria.pdf.graphics;
using Windows.Storage.Streams;
using Xunit;
using static Evviria.Tests.RenderHelpers;

namespace Evviria.Tests
{
    // Annotations added, edited, listed, saved, reopened and removed through PdfPage and the annotation wrappers.
    public class AnnotationTests
    {
        /// <summary>
        /// Writes the document to a fresh temporary path, opens that file as a new PdfDocument and
        /// returns its first page. The new document is handed back through `reopened` so a caller
        /// can go on editing it and save again, as the first test does after removing a link. Both
        /// the save and the load are asserted, so a failure shows up here rather than as a
        /// confusing missing value later.
        /// </summary>
        static PdfPage SaveAndReopen(PdfDocument doc, out PdfDocument reopened)
        {
            // GetTempFileName creates an empty file with a unique name, and the save then writes
            // the document into that path.
            string path = System.IO.Path.GetTempFileName();
            Assert.True(doc.SaveAs(path, 0));
            reopened = new PdfDocument(path);
            Assert.Equal(evviria.common.ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            return reopened.GetPage(0);
        }

        // A bitmap of `width` x `height` pixels of one ARGB colour, given as its bytes B, G, R, A.
        static Bitmap2 Pixels(int width, int height, params byte[] bgra)
        {
            // The same four bytes are written once per pixel, so Pixels(2, 2, ...) writes 16
            // bytes. The stride passed below is width * 4, which gives 8 bytes per row for that
            // bitmap.
            var pixels = new DataWriter();
            for (int i = 0; i < width * height; i++) pixels.WriteBytes(bgra);
            // DetachBuffer hands the written bytes to the bitmap as its pixel data, in rows of
            // width * 4 bytes.
            return new Bitmap2(width, height, DIBFormat.e_DIBArgb, pixels.DetachBuffer(), width * 4);
        }

        /// <summary>
        /// Lists the subtype of each annotation in page order, index 0 to count - 1, so a test can
        /// compare the whole /Annots order in one assertion.
        /// </summary>
        static AnnotSubtype[] TypesOn(PdfPage page) =>
            Enumerable.Range(0, page.GetAnnotCount()).Select(i => page.GetAnnot(i).GetType()).ToArray();

        /// <summary>
        /// Orders the corners as first = top left, second = top right, third = bottom left, fourth
        /// = bottom right. For example, Quad(72, 680, 150, 698) gives first (72, 698) and fourth
        /// (150, 680), which is what the first test reads back.
        /// </summary>
        static QuadPoints2 Quad(float left, float bottom, float right, float top) =>
            new QuadPoints2(new PointF2(left, top), new PointF2(right, top), new PointF2(left, bottom), new PointF2(right, bottom));

        [Fact]
        public void AnnotationsOfSeveralKindsAreFoundAsSetAfterSaveAndReopen()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);

            // Rect takes left, bottom, right, top, as the read-back of this same rectangle after
            // reopening shows.
            var square = new Square2(page.AddAnnot(AnnotSubtype.e_Square, new Rect(100, 500, 200, 600)));
            square.SetContent("Check the figures");
            square.SetTitle("Alice");
            square.SetSubject("Review");
            square.SetOpacity(0.5f);
            square.SetFlags(4);
            // Colours are 0xRRGGBB: in the appearance test 0x0000FF draws as (0, 0, 255) and
            // 0x00FF00 as (0, 255, 0).
            square.SetBorderColor(0x0000FF);
            square.SetFillColor(0xFF8000);
            // AddReply puts a new note into the page's annotations at once. This is why the
            // expected order after reopening has a note at index 1, between the square and the
            // popup.
            Note2 reply = square.AddReply();
            reply.SetContent("Figures checked");
            reply.SetTitle("Bob");
            var popup = new Popup2(page.AddAnnot(AnnotSubtype.e_Popup, new Rect(220, 500, 400, 600)));
            popup.SetOpenStatus(true);
            // The popup is linked to the square only here. Its open status is later read back
            // through square.GetPopup() rather than by page index.
            square.SetPopup(popup);

            var highlight = new Highlight2(page.AddAnnot(AnnotSubtype.e_Highlight, new Rect(72, 700, 300, 720)));
            var quads = new QuadPointsArray2();
            quads.Add(Quad(72, 700, 300, 720));
            quads.Add(Quad(72, 680, 150, 698));
            highlight.SetQuadPoints(quads);

            var link = new LinkAnnot(page.AddAnnot(AnnotSubtype.e_Link, new Rect(72, 100, 200, 120)));
            link.SetHighlightingMode(HighlightMode.e_HighlightingPush);

            var note = new Note2(page.AddAnnot(AnnotSubtype.e_Note, new Rect(500, 700, 520, 720)));
            note.SetIconName("Key");
            note.SetContent("Sticky note");

            page = SaveAndReopen(doc, out PdfDocument reopened);
            // The expected order is exactly the order of the AddAnnot and AddReply calls above:
            // square, its reply, popup, highlight, link, then the sticky note.
            Assert.Equal(new[] { AnnotSubtype.e_Square, AnnotSubtype.e_Note, AnnotSubtype.e_Popup, AnnotSubtype.e_Highlight,
                                 AnnotSubtype.e_Link, AnnotSubtype.e_Note }, TypesOn(page));
            // Two notes are on the page: the reply at index 1 and the standalone note at index 5.
            Assert.Equal(new[] { 1, 5 }, Enumerable.Range(0, page.GetAnnotCount()).Where(i => page.GetAnnot(i).GetType() == AnnotSubtype.e_Note));

            Annot2 first = page.GetAnnot(0);
            Assert.True(first.IsMarkup());
            Rect rect = first.GetRect();
            Assert.Equal(new[] { 100f, 500f, 200f, 600f }, new[] { rect.left, rect.bottom, rect.right, rect.top });
            square = new Square2(first);
            Assert.Equal("Check the figures", square.GetContent());
            Assert.Equal("Alice", square.GetTitle());
            Assert.Equal("Review", square.GetSubject());
            // 0.5 is exact in binary floating point, so a plain equality check holds after the
            // value is written out and parsed back.
            Assert.Equal(0.5f, square.GetOpacity());
            Assert.Equal(4, square.GetFlags());
            Assert.Equal(0x0000FF, square.GetBorderColor());
            Assert.Equal(0xFF8000, square.GetFillColor());
            Assert.True(square.GetPopup().GetOpenStatus());
            Assert.Equal(1, square.GetReplyCount());
            reply = square.GetReply(0);
            // GetIndex gives the reply's position in the page's annotation list, which is 1
            // because the reply was added directly after the square.
            Assert.Equal(1, reply.GetIndex());
            Assert.Equal("Figures checked", reply.GetContent());
            Assert.Equal("Bob", reply.GetTitle());
            // GetReplyTo leads back to the square, so its title is the one set on the square.
            Assert.Equal("Alice", reply.GetReplyTo().GetTitle());

            // Index 3 is the highlight, the fourth annotation added. Its two quads come back in
            // the order they were added.
            QuadPointsArray2 read = new Highlight2(page.GetAnnot(3)).GetQuadPoints();
            Assert.Equal(2u, read.GetSize());
            QuadPoints2 second = read.GetAt(1);
            // The second quad was Quad(72, 680, 150, 698), so first = top left (72, 698) and
            // fourth = bottom right (150, 680).
            Assert.Equal(new[] { 72f, 698f, 150f, 680f }, new[] { second.first.x, second.first.y, second.fourth.x, second.fourth.y });
            Assert.Equal(HighlightMode.e_HighlightingPush, new LinkAnnot(page.GetAnnot(4)).GetHighlightingMode());
            note = new Note2(page.GetAnnot(5));
            Assert.Equal("Key", note.GetIconName());
            Assert.Equal(0, note.GetReplyCount());

            // Removes the link at index 4. The document is then saved a second time from the
            // already reopened copy, and only the link drops out of the order.
            Assert.True(page.RemoveAnnot(page.GetAnnot(4)));
            page = SaveAndReopen(reopened, out _);
            Assert.Equal(new[] { AnnotSubtype.e_Square, AnnotSubtype.e_Note, AnnotSubtype.e_Popup, AnnotSubtype.e_Highlight,
                                 AnnotSubtype.e_Note }, TypesOn(page));
        }

        [Fact]
        public void TypedAnnotationsKeepTheirOwnPropertiesAfterSaveAndReopen()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            var circle = new Circle2(page.AddAnnot(AnnotSubtype.e_Circle, new Rect(100, 100, 200, 160)));
            circle.SetFillColor(0x00FF00);
            // The constructor takes width, style, cloud intensity, dash phase and dashes, matching
            // the fields read back below: width, style and cloud_intensity.
            circle.SetBorderInfo(new BorderInfo2(3f, BorderStyle.e_Cloudy, 2f, 0f, null));
            circle.SetUniqueID("circle-1");
            var line = new Line2(page.AddAnnot(AnnotSubtype.e_Line, new Rect(50, 300, 250, 400)));
            line.SetStartPoint(new PointF2(60, 310));
            line.SetEndPoint(new PointF2(240, 390));
            line.SetLineEndStyle(LineEndingStyle.e_EndingStyleOpenArrow);
            line.SetStyleFillColor(0x00FF00);
            var text = new FreeText2(page.AddAnnot(AnnotSubtype.e_FreeText, new Rect(300, 600, 500, 650)));
            // Sets flags 7, a bold Times font, size 14 and colour 0x0000FF.
            text.SetDefaultAppearance(new DefaultAppearance2(7, new Font2(StandardID.e_StdIDTimesB), 14f, 0x0000FF));
            // After reopening, this call leaves flags 7, the blue colour and a font in place, and
            // only the size becomes 9. So with flags 4 a null font is accepted.
            text.SetDefaultAppearance(new DefaultAppearance2(4, null, 9f, 0));   // only the size changes
            text.SetAlignment(Alignment.e_AlignmentCenter);
            new Stamp2(page.AddAnnot(AnnotSubtype.e_Stamp, new Rect(300, 100, 400, 140))).SetIconName("Approved");
            new Caret2(page.AddAnnot(AnnotSubtype.e_Caret, new Rect(10, 10, 30, 30))).SetInnerRect(new Rect(12, 12, 28, 26));
            var redact = new RedactAnnot(page.AddAnnot(AnnotSubtype.e_Redact, new Rect(72, 700, 300, 720)));
            var quads = new QuadPointsArray2();
            quads.Add(Quad(72, 700, 300, 720));
            redact.SetQuadPoints(quads);
            redact.SetFillColor(0x202020);
            new FileAttachment2(page.AddAnnot(AnnotSubtype.e_FileAttachment, new Rect(560, 10, 580, 30))).SetIconName("Paperclip");
            // The action is created on the document first and only then attached to the link,
            // which reads it back through GetAction after reopening.
            Action2 uri = Action2.Create(doc, Type2.e_TypeURI);
            new URIAction2(uri).SetURI("https://example.org/annots");
            new LinkAnnot(page.AddAnnot(AnnotSubtype.e_Link, new Rect(72, 80, 200, 95))).SetAction(uri);
            var note = new Note2(page.AddAnnot(AnnotSubtype.e_Note, new Rect(500, 700, 520, 720)));
            note.SetOpenStatus(true);
            // AddStateAnnot adds a note to the page at the next index (9 here) and marks it as a
            // state annotation. Its state is then changed before saving, and the rejected state is
            // what gets read back.
            Note2 accepted = note.AddStateAnnot(ReviewStateModel.e_StateModelReview, ReviewState.e_StateAccepted);
            Assert.True(accepted.IsStateAnnot());
            accepted.SetState(ReviewState.e_StateRejected);
            note.AddReply();
            // The last two arguments are the offset hours and minutes, here -5 and 30. After
            // reopening they appear in the string form as -05'30', and zero offsets as +00'00'.
            circle.SetModifiedDateTime(new PdfDateTime(2026, 12, 10, 19, 30, 5, 0, -5, 30));
            circle.SetCreationDateTime(new PdfDateTime(2026, 1, 2, 3, 4, 5, 0, 0, 0));
            var dashes = new DashArray();
            dashes.Add(4f);
            dashes.Add(2f);
            // The dash array is shared with the polyline's border below. The line reads back both
            // dash lengths, 4 and 2.
            line.SetBorderInfo(new BorderInfo2(2f, BorderStyle.e_Dashed, 0f, 0f, dashes));
            var polygon = new Polygon2(page.AddAnnot(AnnotSubtype.e_Polygon, new Rect(400, 300, 500, 400)));
            var vertexes = new PointFArray2();
            // Each tuple is deconstructed into x and y. The third vertex (450, 400) is the one
            // checked after reopening.
            foreach (var (x, y) in new[] { (400f, 300f), (500f, 300f), (450f, 400f) }) vertexes.Add(new PointF2(x, y));
            polygon.SetVertexes(vertexes);
            polygon.SetFillColor(0xFF8000);
            var ink = new InkAnnot(page.AddAnnot(AnnotSubtype.e_Ink, new Rect(100, 400, 300, 500)));
            var strokes = new Path2();
            strokes.MoveTo(new PointF2(100, 400));
            strokes.LineTo(new PointF2(200, 500));
            // The curve's three points are not all kept: after reopening only its end point (250,
            // 450) remains, as a line-to point.
            strokes.CubicBezierTo(new PointF2(220, 500), new PointF2(240, 480), new PointF2(250, 450));
            strokes.MoveTo(new PointF2(150, 420));
            strokes.LineTo(new PointF2(300, 420));
            ink.SetInkList(strokes);
            var polyline = new PolyLine2(page.AddAnnot(AnnotSubtype.e_PolyLine, new Rect(10, 500, 90, 580)));
            polyline.SetLineStartStyle(LineEndingStyle.e_EndingStyleCircle);
            polyline.SetLineEndStyle(LineEndingStyle.e_EndingStyleClosedArrow);
            polyline.SetStyleFillColor(0x0000FF);
            var phased = new BorderInfo2();
            // Set takes the same five values as the constructor. Here the dash phase is 1.5, and
            // the asserted value is read from the handle itself, not from the saved file.
            phased.Set(1f, BorderStyle.e_Dashed, 0f, 1.5f, dashes);
            Assert.Equal(1.5f, phased.dash_phase);              // kept in the handle: a /BS /D has no phase
            polyline.SetBorderInfo(phased);

            page = SaveAndReopen(doc, out _);
            circle = new Circle2(page.GetAnnot(0));
            Assert.Equal(0x00FF00, circle.GetFillColor());
            BorderInfo2 border = circle.GetBorderInfo();
            // Tuple equality compares all three fields at once, so one mismatch shows every
            // expected and actual value together.
            Assert.Equal((3f, BorderStyle.e_Cloudy, 2f), (border.width, border.style, border.cloud_intensity));
            Assert.Equal("circle-1", circle.GetUniqueID());
            Assert.Equal("D:20261210193005-05'30'", circle.GetModifiedDateTime().ToString());
            Assert.Equal("D:20260102030405+00'00'", circle.GetCreationDateTime().ToString());
            line = new Line2(page.GetAnnot(1));
            PointF2 start = line.GetStartPoint(), end = line.GetEndPoint();
            Assert.Equal((60f, 310f, 240f, 390f), (start.x, start.y, end.x, end.y));
            Assert.Equal((LineEndingStyle.e_EndingStyleNone, LineEndingStyle.e_EndingStyleOpenArrow, 0x00FF00), (line.GetLineStartStyle(), line.GetLineEndStyle(), line.GetStyleFillColor()));
            border = line.GetBorderInfo();
            Assert.Equal((2f, BorderStyle.e_Dashed, 2, 4f, 2f), (border.width, border.style, border.dashes.GetSize(), border.dashes.GetAt(0), border.dashes.GetAt(1)));
            text = new FreeText2(page.GetAnnot(2));
            DefaultAppearance2 da = text.GetDefaultAppearance();
            // The flags 7 and the colour 0x0000FF come from the first SetDefaultAppearance call,
            // and only the size 9 comes from the second.
            Assert.Equal((7, 9f, 0x0000FF), (da.flags, da.text_size, da.text_color));
            Assert.NotNull(da.font);
            Assert.Equal(Alignment.e_AlignmentCenter, text.GetAlignment());
            Assert.Equal("Approved", new Stamp2(page.GetAnnot(3)).GetIconName());
            Rect inner = new Caret2(page.GetAnnot(4)).GetInnerRect();
            Assert.Equal((12f, 12f, 28f, 26f), (inner.left, inner.bottom, inner.right, inner.top));
            redact = new RedactAnnot(page.GetAnnot(5));
            Assert.Equal((1u, 0x202020), (redact.GetQuadPoints().GetSize(), redact.GetFillColor()));
            Assert.Equal("Paperclip", new FileAttachment2(page.GetAnnot(6)).GetIconName());
            Assert.Equal("https://example.org/annots", new URIAction2(new LinkAnnot(page.GetAnnot(7)).GetAction()).GetURI());
            note = new Note2(page.GetAnnot(8));
            Assert.True(note.GetOpenStatus());
            // The note has one review state and no marked state. Its reply count is 1, so the
            // state note is not counted as a reply.
            Assert.Equal((1, 0, 1), (note.GetStateAnnotCount(ReviewStateModel.e_StateModelReview),
                                     note.GetStateAnnotCount(ReviewStateModel.e_StateModelMarked), note.GetReplyCount()));
            Note2 state = note.GetStateAnnot(ReviewStateModel.e_StateModelReview, 0);
            Assert.Equal((ReviewState.e_StateRejected, ReviewStateModel.e_StateModelReview), (state.GetState(), state.GetStateModel()));
            Assert.False(note.GetReply(0).IsStateAnnot());
            // The state note at index 9 is stored with the PDF subtype name Text, which is how a
            // note is written into its dictionary.
            Assert.Equal("Text", page.GetAnnot(9).GetDict().GetElement("Subtype").GetName());
            polygon = new Polygon2(page.GetAnnot(11));
            vertexes = polygon.GetVertexes();
            Assert.Equal((3, 450f, 400f, 0xFF8000), (vertexes.GetSize(), vertexes.GetAt(2).x, vertexes.GetAt(2).y, polygon.GetFillColor()));
            polyline = new PolyLine2(page.GetAnnot(13));
            Assert.Equal((LineEndingStyle.e_EndingStyleCircle, LineEndingStyle.e_EndingStyleClosedArrow, 0x0000FF),
                         (polyline.GetLineStartStyle(), polyline.GetLineEndStyle(), polyline.GetStyleFillColor()));
            Assert.Equal((1f, BorderStyle.e_Dashed, 2), (polyline.GetBorderInfo().width, polyline.GetBorderInfo().style, polyline.GetBorderInfo().dashes.GetSize()));
            // two strokes; the curve by its end point
            strokes = new InkAnnot(page.GetAnnot(12)).GetInkList();
            // Point 0 is MoveTo (100, 400), point 1 is LineTo (200, 500), point 2 is the curve's
            // end (250, 450), point 3 is the second MoveTo (150, 420) and point 4 is LineTo (300,
            // 420). That makes five points.
            Assert.Equal(5, strokes.GetPointCount());
            Assert.Equal((250f, 450f, PathPointType.e_TypeLineTo), (strokes.GetPoint(2).x, strokes.GetPoint(2).y, strokes.GetPointType(2)));
            Assert.Equal(PathPointType.e_TypeMoveTo, strokes.GetPointType(3));
        }

        /// <summary>
        /// The page is 300 by 300 points, and each annotation is given colours and then drawn by
        /// ResetAppearanceStream. PixelAt is asked at points chosen inside and just outside each
        /// drawn shape.
        /// </summary>
        [Fact]
        public void ResetAppearanceStreamDrawsWhatTheAnnotationHolds()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 300f, 300f);
            var square = new Square2(page.AddAnnot(AnnotSubtype.e_Square, new Rect(20, 20, 120, 120)));
            square.SetFillColor(0x00FF00);
            square.SetBorderColor(0x0000FF);
            square.SetBorderInfo(new BorderInfo2(6f, BorderStyle.e_Solid, 0f, 0f, null));
            var underline = new Underline2(page.AddAnnot(AnnotSubtype.e_Underline, new Rect(150, 200, 280, 228)));
            var quads = new QuadPointsArray2();
            quads.Add(Quad(150, 200, 280, 228));
            underline.SetQuadPoints(quads);
            underline.SetBorderColor(0xFF0000);
            var text = new FreeText2(page.AddAnnot(AnnotSubtype.e_FreeText, new Rect(150, 20, 290, 60)));
            text.SetContent("WWWWWWWWWW");
            text.SetDefaultAppearance(new DefaultAppearance2(6, null, 20f, 0xFF00FF));
            var ink = new InkAnnot(page.AddAnnot(AnnotSubtype.e_Ink, new Rect(20, 140, 120, 180)));
            var stroke = new Path2();
            stroke.MoveTo(new PointF2(20, 160));
            stroke.LineTo(new PointF2(120, 160));
            ink.SetInkList(stroke);
            ink.SetBorderColor(0xFF0000);
            ink.SetBorderInfo(new BorderInfo2(4f, BorderStyle.e_Solid, 0f, 0f, null));
            var polygon = new Polygon2(page.AddAnnot(AnnotSubtype.e_Polygon, new Rect(160, 80, 280, 180)));
            var vertexes = new PointFArray2();
            foreach (var (x, y) in new[] { (160f, 80f), (280f, 80f), (220f, 180f) }) vertexes.Add(new PointF2(x, y));
            polygon.SetVertexes(vertexes);
            polygon.SetFillColor(0x00FFFF);
            // At the centre of the square, (70, 70), the page is still white, because setting the
            // colours alone draws nothing.
            Assert.Equal((255, 255, 255), PixelAt(page, 70, 70));              // no appearance yet: nothing shows

            Assert.True(square.ResetAppearanceStream());
            Assert.True(underline.ResetAppearanceStream());
            Assert.True(text.ResetAppearanceStream());
            Assert.True(ink.ResetAppearanceStream());
            Assert.True(polygon.ResetAppearanceStream());
            // A popup has no appearance to build, so the reset returns false instead of throwing.
            Assert.False(page.AddAnnot(AnnotSubtype.e_Popup, new Rect(0, 0, 10, 10)).ResetAppearanceStream());
            page = SaveAndReopen(doc, out _);
            Assert.Equal((0, 255, 0), PixelAt(page, 70, 70));                  // the fill
            // x = 22 lies 2 points inside the square's left edge at 20, so within the 6-point
            // border and not in the fill.
            Assert.Equal((0, 0, 255), PixelAt(page, 22, 70));                  // the border, 6 wide
            // The quad spans y 200 to 228. The underline shows at y 201 near its foot, while y
            // 214, in the middle, stays white.
            Assert.Equal((255, 0, 0), PixelAt(page, 215, 201));                // the underline at the quad's foot
            Assert.Equal((255, 255, 255), PixelAt(page, 215, 214));
            Assert.Equal((255, 0, 255), PixelAt(page, 220, 45));               // the text: its colour, from the left, top line
            // The ink stroke runs along y = 160 with width 4. y = 161 is 1 point from its centre
            // line and red, while y = 165 is 5 points away and white.
            Assert.Equal(((255, 0, 0), (255, 255, 255)), (PixelAt(page, 70, 161), PixelAt(page, 70, 165)));   // the ink, 4 wide
            // The triangle has corners (160, 80), (280, 80) and (220, 180). At y = 170 its left
            // edge is at x = 160 + 60 * 90 / 100 = 214, so (170, 170) lies inside the rectangle
            // but outside the triangle and stays white, while (220, 110) is filled.
            Assert.Equal(((0, 255, 255), (255, 255, 255)), (PixelAt(page, 220, 110), PixelAt(page, 170, 170)));   // the polygon's fill, inside only
        }

        /// <summary>
        /// The page starts with four annotations: the square, its reply, its popup and an unrelated
        /// note. Removing the square alone leaves only that note.
        /// </summary>
        [Fact]
        public void RemovingAMarkupTakesItsPopupAndRepliesAlong()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            Annot2 squareAnnot = page.AddAnnot(AnnotSubtype.e_Square, new Rect(100, 500, 200, 600));
            var square = new Square2(squareAnnot);
            square.AddReply();
            square.SetPopup(new Popup2(page.AddAnnot(AnnotSubtype.e_Popup, new Rect(220, 500, 400, 600))));
            page.AddAnnot(AnnotSubtype.e_Note, new Rect(500, 700, 520, 720));
            Assert.Equal(4, page.GetAnnotCount());

            Assert.True(page.RemoveAnnot(squareAnnot));
            Assert.Equal(new[] { AnnotSubtype.e_Note }, TypesOn(page));
            // The remaining note is the standalone one, which never had replies, so the reply was
            // removed rather than reattached to it.
            Assert.Equal(0, new Note2(page.GetAnnot(0)).GetReplyCount());
            // A second removal of the same handle fails because the annotation is no longer on the
            // page.
            Assert.False(page.RemoveAnnot(squareAnnot));

            var other = new PdfDocument();
            Annot2 foreign = other.InsertPage(0, 612f, 792f).AddAnnot(AnnotSubtype.e_Note, new Rect(0, 0, 20, 20));
            // An annotation on another document's page is refused, and this page keeps its one
            // annotation.
            Assert.False(page.RemoveAnnot(foreign));
            Assert.Equal(1, page.GetAnnotCount());
        }

        /// <summary>
        /// Wrapping a link in markup or square wrappers gives empty wrappers. Getters on them
        /// return empty values, setters throw, and the underlying link is not changed.
        /// </summary>
        [Fact]
        public void ConvertingToAnotherKindGivesAnEmptyAnnotationThatRefusesEdits()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            Annot2 link = page.AddAnnot(AnnotSubtype.e_Link, new Rect(72, 100, 200, 120));

            Assert.False(link.IsMarkup());
            Assert.True(new MarkupAnnot(link).IsEmpty());
            var asSquare = new Square2(link);
            Assert.True(asSquare.IsEmpty());
            Assert.Equal("", asSquare.GetContent());
            Assert.Throws<ApplicationException>(() => asSquare.SetFillColor(0xFF0000));
            Assert.Throws<ApplicationException>(() => asSquare.SetContent("lost"));
            // The link's own content is still empty, so the refused SetContent on the wrapper
            // wrote nothing through it.
            Assert.Equal("", link.GetContent());
            // A popup wrapper around a link is empty, and SetPopup rejects it with an argument
            // error even though the square is real.
            Assert.Throws<ArgumentException>(() => new Square2(page.AddAnnot(AnnotSubtype.e_Square, new Rect(0, 0, 10, 10))).SetPopup(new Popup2(link)));
        }

        [Fact]
        public void LinesFreeTextsLinksAndArraysKeepTheIssueMembersAfterSaveAndReopen()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            Annot2 lineAnnot = page.AddAnnot(AnnotSubtype.e_Line, new Rect(50, 300, 250, 400));
            var line = new Line2(lineAnnot);
            line.EnableCaption(true);
            line.SetCaptionPositionType(CaptionPosition.e_CapPosTop);
            line.SetCaptionOffset(new PointF2(4, -2));
            line.SetLeaderLineLength(12f);
            line.SetLeaderLineExtensionLength(3f);
            line.SetLeaderLineOffset(1.5f);
            line.SetMeasureRatio("1 in = 10 ft");
            // The unit and its conversion factor are set at index 2. After reopening, index 0
            // reads an empty unit and a factor of 1.
            line.SetMeasureUnit(2, "ft");
            line.SetMeasureConversionFactor(2, 0.125f);
            line.SetIntent("LineDimension");
            var text = new FreeText2(page.AddAnnot(AnnotSubtype.e_FreeText, new Rect(300, 600, 500, 650)));
            text.SetFillColor(0xFFFF00);
            text.SetInnerRect(new Rect(310, 605, 490, 640));
            var callout = new PointFArray2();
            foreach (var (x, y) in new[] { (250f, 500f), (280f, 620f), (300f, 620f) }) callout.Add(new PointF2(x, y));
            text.SetCalloutLinePoints(callout);
            text.SetCalloutLineEndingStyle(LineEndingStyle.e_EndingStyleOpenArrow);
            text.SetTextMatrix(new Matrix2D2(1, 0, 0, 1, 5, 7));
            // Flags 4 with a null font change only the size to 10. The text matrix with
            // translation (5, 7) set just before is still read back.
            text.SetDefaultAppearance(new DefaultAppearance2(4, null, 10f, 0));   // keeps the text matrix
            text.SetRotation(Rotation.e_Rotation90);
            Annot2 squareAnnot = page.AddAnnot(AnnotSubtype.e_Square, new Rect(100, 100, 200, 200));
            var square = new Square2(squareAnnot);
            square.SetInnerRect(new Rect(110, 120, 190, 180));
            square.SetFillColor(0x00FF00);
            // The fill set on the line before is removed here, so after reopening GetFillColor
            // returns 0.
            Assert.True(square.RemoveProperty(AnnotProperty.e_PropertyFillColor));
            var link = new LinkAnnot(page.AddAnnot(AnnotSubtype.e_Link, new Rect(72, 80, 200, 95)));
            var quads = new QuadPointsArray2();
            quads.Add(Quad(72, 80, 200, 95));
            // The copy starts from quad 0, and Set then replaces all four corners with a box from
            // (72, 70) to (100, 75). InsertAt puts it in front, so the original quad becomes index
            // 1.
            var moved = new QuadPoints2(quads.GetAt(0));
            moved.Set(new PointF2(72, 75), new PointF2(100, 75), new PointF2(72, 70), new PointF2(100, 70));
            quads.InsertAt(0, moved);
            link.SetQuadPoints(quads);
            link.SetAction(Action2.Create(doc, Type2.e_TypeURI));
            Assert.True(link.RemoveAction());
            Assert.False(link.RemoveAction());

            // The array holds [square, line] after the insert, and the copy taken next keeps both.
            // Removing index 0 from the first array leaves only the line, and the copy still has
            // two entries.
            var annots = new AnnotArray2();
            annots.Add(lineAnnot);
            annots.InsertAt(0, squareAnnot);
            var kept = new AnnotArray2(annots);
            annots.RemoveAt(0);
            Assert.Equal((1u, 2u, AnnotSubtype.e_Line), (annots.GetSize(), kept.GetSize(), annots.GetAt(0).GetType()));
            // Index 2 is past the copy's two entries, and the call returns an empty annotation
            // instead of throwing.
            Assert.True(kept.GetAt(2).IsEmpty());

            page = SaveAndReopen(doc, out _);
            line = new Line2(page.GetAnnot(0));
            PointF2 offset = line.GetCaptionOffset();
            Assert.Equal((true, CaptionPosition.e_CapPosTop, 4f, -2f), (line.HasCaption(), line.GetCaptionPositionType(), offset.x, offset.y));
            Assert.Equal((12f, 3f, 1.5f), (line.GetLeaderLineLength(), line.GetLeaderLineExtensionLength(), line.GetLeaderLineOffset()));
            Assert.Equal(("1 in = 10 ft", "ft", 0.125f, "", 1f), (line.GetMeasureRatio(), line.GetMeasureUnit(2), line.GetMeasureConversionFactor(2),
                                                               line.GetMeasureUnit(0), line.GetMeasureConversionFactor(0)));
            Assert.Equal("LineDimension", line.GetIntent());
            text = new FreeText2(page.GetAnnot(1));
            Rect inner = text.GetInnerRect();
            Assert.Equal((0xFFFF00, 310f, 640f), (text.GetFillColor(), inner.left, inner.top));
            callout = text.GetCalloutLinePoints();
            Assert.Equal((3, 280f, 620f, LineEndingStyle.e_EndingStyleOpenArrow), (callout.GetSize(), callout.GetAt(1).x, callout.GetAt(1).y, text.GetCalloutLineEndingStyle()));
            Matrix2D2 tm = text.GetTextMatrix();
            Assert.Equal((5f, 7f, 10f, Rotation.e_Rotation90), (tm.e, tm.f, text.GetDefaultAppearance().text_size, text.GetRotation()));
            square = new Square2(page.GetAnnot(2));
            inner = square.GetInnerRect();
            Assert.Equal((110f, 120f, 190f, 180f, 0), (inner.left, inner.bottom, inner.right, inner.top, square.GetFillColor()));
            link = new LinkAnnot(page.GetAnnot(3));
            quads = link.GetQuadPoints();
            // Quad 0 is the inserted box, whose bottom right corner is (100, 70). Quad 1 is the
            // original, whose top right x is 200.
            Assert.Equal((2u, 100f, 70f, 200f), (quads.GetSize(), quads.GetAt(0).fourth.x, quads.GetAt(0).fourth.y, quads.GetAt(1).second.x));
            // RemoveAction returned true once and false the second time, and after reopening the
            // link has no action.
            Assert.True(link.GetAction().IsEmpty());

            // a free text turned a quarter: its rectangle and margins turn about the centre
            text.Rotate(Rotation.e_Rotation90);
            Rect turned = text.GetRect(), turnedInner = text.GetInnerRect();
            // The rectangle (300, 600, 500, 650) has its centre at (400, 625) and is 200 wide by
            // 50 high. A quarter turn makes it 50 wide by 200 high about that centre, so it
            // becomes (375, 525, 425, 725). The rotation steps from 90 to 180.
            Assert.Equal((375f, 525f, 425f, 725f, Rotation.e_Rotation180), (turned.left, turned.bottom, turned.right, turned.top, text.GetRotation()));
            // The inner margins (left, bottom, right, top) were (10, 5, 10, 10) and turn with the
            // rectangle to (5, 10, 10, 10). With the new rectangle that gives (380, 535, 415,
            // 715).
            Assert.Equal((380f, 535f, 415f, 715f), (turnedInner.left, turnedInner.bottom, turnedInner.right, turnedInner.top));
        }

        /// <summary>
        /// A 60-point square with a built appearance and a highlight are moved. The test checks
        /// where the quad points go, how the square maps to device pixels at half scale, and what
        /// the reopened page shows.
        /// </summary>
        [Fact]
        public void MovingAnAnnotationTakesItsAppearanceAndPointsAlong()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 300f, 300f);
            Annot2 square = page.AddAnnot(AnnotSubtype.e_Square, new Rect(20, 20, 80, 80));
            new Square2(square).SetFillColor(0x00FF00);
            // The appearance is built at the old 20 to 80 square before the move, so the move has
            // to carry an existing appearance along.
            Assert.True(square.ResetAppearanceStream());
            var highlight = new Highlight2(page.AddAnnot(AnnotSubtype.e_Highlight, new Rect(20, 200, 80, 220)));
            var quads = new QuadPointsArray2();
            quads.Add(Quad(20, 200, 80, 220));
            highlight.SetQuadPoints(quads);

            Assert.True(square.Move(new Rect(150, 150, 270, 270)));           // twice the size
            Assert.True(highlight.Move(new Rect(120, 100, 180, 120)));
            QuadPoints2 moved = highlight.GetQuadPoints().GetAt(0);
            // The rectangle moves from (20, 200, 80, 220) to (120, 100, 180, 120) at the same
            // size. The quad's top left becomes (120, 120) and its bottom right (180, 100).
            Assert.Equal((120f, 120f, 180f, 100f), (moved.first.x, moved.first.y, moved.fourth.x, moved.fourth.y));
            // the page shown at half size: the annotation's device box and the matrix its appearance is drawn with
            Matrix2D2 half = page.GetDisplayMatrix(0, 0, 150, 150, Rotation.e_Rotation0);
            DeviceRect box = square.GetDeviceRect(half);
            // At half scale the new square (150 to 270 on each axis) becomes 60 by 60 device
            // pixels. Page y = 270 maps to device 150 - 135 = 15, and its left edge is at x = 75,
            // so (75, 15) is inside and (74, 15) is not.
            Assert.Equal((60, 60, true, false), (box.Width(), box.Height(), box.Contains(75, 15), box.Contains(74, 15)));
            Matrix2D2 shown = square.GetDisplayMatrix(half);
            // With a = 1, d = -1, e = 55 and f = 95, the form point (20, 20) goes to device (75,
            // 75) and (80, 80) goes to (135, 15). These are the corners of the device box, so the
            // scale is 1 because the square doubled while the page is halved.
            Assert.Equal((1f, -1f, 55f, 95f), (shown.a, shown.d, shown.e, shown.f));
            Assert.NotNull(square.GetAppearanceStream(AppearanceMode.e_AppearanceTypeRollover, ""));   // the normal one stands in

            page = SaveAndReopen(doc, out _);
            // The old place (50, 50) is white again, and points near both corners of the new
            // rectangle are green.
            Assert.Equal(((255, 255, 255), (0, 255, 0), (0, 255, 0)), (PixelAt(page, 50, 50), PixelAt(page, 160, 160), PixelAt(page, 262, 262)));
        }

        /// <summary>
        /// The circle and the first note are made members of a group by writing /IRT, a reference
        /// to the square's dictionary, and /RT /Group straight into their dictionaries. The last
        /// note stays outside the group.
        /// </summary>
        [Fact]
        public void UngroupingTheHeaderEndsTheGroupWhileAMemberOnlyLeavesIt()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            var header = new Square2(page.AddAnnot(AnnotSubtype.e_Square, new Rect(100, 100, 200, 200)));
            foreach (AnnotSubtype kind in new[] { AnnotSubtype.e_Circle, AnnotSubtype.e_Note }) {
                var member = page.AddAnnot(kind, new Rect(300, 100, 320, 120)).GetDict();
                member.SetAtReference("IRT", header.GetDict(), doc);
                member.SetAtName("RT", "Group");
            }
            page.AddAnnot(AnnotSubtype.e_Note, new Rect(400, 100, 420, 120));
            // `doc` is replaced by the reopened document, so later edits apply to the copy that
            // was read back.
            page = SaveAndReopen(doc, out doc);
            var circle = new Circle2(page.GetAnnot(1));
            var note = new Note2(page.GetAnnot(2));
            Assert.True(note.IsGrouped());
            Assert.False(new Note2(page.GetAnnot(3)).IsGrouped());
            Assert.Equal(0, circle.GetGroupHeader().GetIndex());
            MarkupArray2 group = circle.GetGroupElements();
            // The group has three elements, listed from the header: the square first, then the
            // circle, then the note at position 2.
            Assert.Equal((3u, AnnotSubtype.e_Square, AnnotSubtype.e_Note), (group.GetSize(), group.GetAt(0).GetType(), group.GetAt(2).GetType()));

            Assert.True(note.Ungroup());
            // The note leaving the group removes only itself, and the circle still sees a group of
            // two.
            Assert.Equal((false, 2u), (note.IsGrouped(), circle.GetGroupElements().GetSize()));
            header = new Square2(page.GetAnnot(0));
            Assert.True(header.Ungroup());
            // Ungrouping the header ends the whole group. The circle is no longer grouped and has
            // no header, and a second Ungroup on the header returns false.
            Assert.Equal((false, false, true), (header.IsGrouped(), circle.IsGrouped(), circle.GetGroupHeader().IsEmpty()));
            Assert.False(header.Ungroup());

            // replies and review states removed with what answers them
            header.AddReply().SetContent("first");
            header.AddReply().SetContent("second");
            // A reply to a third reply. The nested one is a reply of that reply, not of the
            // header.
            header.AddReply().AddReply();
            header.AddStateAnnot(ReviewStateModel.e_StateModelReview, ReviewState.e_StateAccepted);
            // Removes the reply with content "first", and "second" moves to index 0. The state
            // note added above is not among the replies.
            Assert.True(header.RemoveReply(0));
            Assert.Equal((2, "second"), (header.GetReplyCount(), header.GetReply(0).GetContent()));
            // Only indexes 0 and 1 remain after the removal, so index 2 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => header.RemoveReply(2));
            Assert.True(header.RemoveAllStateAnnots());
            Assert.Equal((0, 2), (header.GetStateAnnotCount(ReviewStateModel.e_StateModelReview), header.GetReplyCount()));
            Assert.True(header.RemoveAllReplies());
            // The page is back to its four original annotations. The three replies, the nested
            // reply and the state note, five in all, are gone.
            Assert.Equal(4, page.GetAnnotCount());
        }

        [Fact]
        public void PageAndMarkupRejectWhatTheyCannotHold()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            // A widget cannot be added this way, and neither this nor the null rectangle adds
            // anything to the page.
            Assert.Throws<ApplicationException>(() => page.AddAnnot(AnnotSubtype.e_Widget, new Rect(0, 0, 10, 10)));
            Assert.Throws<ArgumentNullException>(() => page.AddAnnot(AnnotSubtype.e_Square, null));
            Assert.Equal(0, page.GetAnnotCount());

            var square = new Square2(page.AddAnnot(AnnotSubtype.e_Square, new Rect(0, 0, 10, 10)));
            Assert.Throws<ArgumentOutOfRangeException>(() => page.GetAnnot(1));
            Assert.Throws<ArgumentOutOfRangeException>(() => square.SetOpacity(1.5f));
            // The refused opacity leaves the default value 1 in place.
            Assert.Equal(1f, square.GetOpacity());
            Assert.Throws<ArgumentOutOfRangeException>(() => square.GetReply(0));

            var highlight = new Highlight2(page.AddAnnot(AnnotSubtype.e_Highlight, new Rect(0, 20, 10, 30)));
            Assert.Throws<ArgumentException>(() => highlight.SetQuadPoints(new QuadPointsArray2()));
            // The empty array is refused and the highlight keeps no quads at all.
            Assert.Equal(0u, highlight.GetQuadPoints().GetSize());

            // a review state fits its model; only a state note has a state
            Assert.Throws<ArgumentException>(() => square.AddStateAnnot(ReviewStateModel.e_StateModelMarked, ReviewState.e_StateAccepted));
            Note2 marked = square.AddStateAnnot(ReviewStateModel.e_StateModelMarked, ReviewState.e_StateMarked);
            Assert.Equal(ReviewStateModel.e_StateModelMarked, marked.GetStateModel());
            // The completed state does not fit the marked model of this state note.
            Assert.Throws<ArgumentException>(() => marked.SetState(ReviewState.e_StateCompleted));
            // A plain reply is not a state note, so it has no state to set.
            Assert.Throws<ApplicationException>(() => square.AddReply().SetState(ReviewState.e_StateMarked));
            // The square has only a marked-model state note, so the review model has no entry at
            // index 0.
            Assert.Throws<ArgumentOutOfRangeException>(() => square.GetStateAnnot(ReviewStateModel.e_StateModelReview, 0));
            var caret = new Caret2(page.AddAnnot(AnnotSubtype.e_Caret, new Rect(10, 10, 30, 30)));
            // An inner rectangle must lie within the caret's rectangle (10, 10, 30, 30). Its left
            // edge at 5 falls outside it.
            Assert.Throws<ArgumentException>(() => caret.SetInnerRect(new Rect(5, 12, 28, 26)));
            Assert.Throws<ArgumentOutOfRangeException>(() => new Line2(page.AddAnnot(AnnotSubtype.e_Line, new Rect(0, 0, 10, 10)))
                                                                 .SetLineStartStyle((LineEndingStyle)12));
            // With flags 1 a null font is refused, while flags 4 and 6 accept a null font
            // elsewhere in this file.
            Assert.Throws<ArgumentNullException>(() => new DefaultAppearance2(1, null, 9f, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => square.SetBorderInfo(new BorderInfo2(1f, (BorderStyle)9, 0f, 0f, null)));
            Assert.Throws<ArgumentException>(() => square.SetModifiedDateTime(new PdfDateTime()));
            // Month 13, day 45 and hour 30 are each out of range.
            Assert.Throws<ArgumentException>(() => square.SetCreationDateTime(new PdfDateTime(2020, 13, 45, 30, 0, 0, 0, 0, 0)));
        }

        // Of overlapping annotations the hit test finds the topmost: the last in /Annots, drawn last.
        [Fact]
        public void HitTestFindsTheTopmostOfOverlappingAnnotations()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 200f, 200f);
            Annot2 under = page.AddAnnot(AnnotSubtype.e_Square, new Rect(10, 10, 100, 100));
            page.AddAnnot(AnnotSubtype.e_Circle, new Rect(50, 50, 150, 150));
            // (60, 60) lies in both the square (10 to 100) and the circle (50 to 150). The circle
            // was added later, so it is found.
            Assert.Equal(AnnotSubtype.e_Circle, page.GetAnnotAtPoint(new PointF2(60, 60), 0).GetType());
            Assert.Equal(AnnotSubtype.e_Square, page.GetAnnotAtPoint(new PointF2(20, 20), 0).GetType());
            // x = 104 is 4 points right of the square's edge at 100. With tolerance 0 nothing is
            // hit there, and with a tolerance of 5 the square is found.
            Assert.True(page.GetAnnotAtPoint(new PointF2(104, 20), 0).IsEmpty());
            Assert.Equal(AnnotSubtype.e_Square, page.GetAnnotAtPoint(new PointF2(104, 20), 5).GetType());
            // Moving the square to the end of the list makes it topmost, so it now wins at the
            // shared point.
            page.MoveAnnotToLast(under);
            Assert.Equal(AnnotSubtype.e_Square, page.GetAnnotAtPoint(new PointF2(60, 60), 0).GetType());
            // the page shown at two pixels a point: device (280, 120) is page (140, 140)
            Matrix2D2 m = page.GetDisplayMatrix(0, 0, 400, 400, Rotation.e_Rotation0);
            // Page (140, 140) lies only inside the circle, so the reordering above does not affect
            // this hit.
            Assert.Equal(AnnotSubtype.e_Circle, page.GetAnnotAtDevicePoint(new PointF2(280, 120), 0, m).GetType());
        }

        // Tab order by row (top to bottom, then left to right) and by column, kept in /Tabs.
        [Fact]
        public void TabOrderByRowAndByColumn()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            page.AddAnnot(AnnotSubtype.e_Square, new Rect(300, 700, 350, 750));   // top right
            page.AddAnnot(AnnotSubtype.e_Square, new Rect(100, 100, 150, 150));   // bottom left
            page.AddAnnot(AnnotSubtype.e_Square, new Rect(100, 700, 150, 750));   // top left
            static string Order(TabOrderManager tabs)
            {
                string order = "";
                // Walks from the first annotation through GetNextAnnot until an empty one comes
                // back, and records each rectangle's left and top.
                for (Annot2 a = tabs.GetFirstAnnot(); !a.IsEmpty(); a = tabs.GetNextAnnot(a)) order += a.GetRect().left + "," + a.GetRect().top + " ";
                return order;
            }
            var tabs = new TabOrderManager(page);
            Assert.Equal("300,750 100,150 100,750 ", Order(tabs));     // no order: the /Annots order
            tabs.SetOrderType(ArrangementKind.e_Row);
            // By rows the top row (top 750) comes first, left before right, so 100 comes before
            // 300, and then the bottom row.
            Assert.Equal("100,750 300,750 100,150 ", Order(tabs));
            tabs.SetOrderType(ArrangementKind.e_Column);
            page = SaveAndReopen(doc, out PdfDocument reopened);
            tabs = new TabOrderManager(page);
            Assert.Equal(ArrangementKind.e_Column, tabs.GetOrderType());
            // By columns the left column (x = 100) comes first, top before bottom, and then the
            // column at 300. The order type was set before saving and is read back from the file.
            Assert.Equal("100,750 100,150 300,750 ", Order(tabs));
            // The one before the last in column order is the bottom-left square, whose top is 150.
            Assert.Equal(150f, tabs.GetPrevAnnot(tabs.GetLastAnnot()).GetRect().top);
            Assert.True(tabs.GetPrevAnnot(tabs.GetFirstAnnot()).IsEmpty());
            // This annotation is on a new page of the same document. The manager, built for page
            // 0, has neither a previous nor a next annotation for it.
            Annot2 elsewhere = reopened.InsertPage(1, 100f, 100f).AddAnnot(AnnotSubtype.e_Square, new Rect(10, 10, 50, 50));
            Assert.True(tabs.GetPrevAnnot(elsewhere).IsEmpty());
            Assert.True(tabs.GetNextAnnot(elsewhere).IsEmpty());
        }

        [Fact]
        public void StampScreenAndRedactionKeepTheirPropertiesAfterSaveAndReopen()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 300f, 300f);
            var stamp = new Stamp2(page.AddAnnot(AnnotSubtype.e_Stamp, new Rect(20, 20, 120, 70)));
            // The bytes are B 0, G 255, R 0, A 255, so the bitmap is opaque green.
            stamp.SetBitmap(Pixels(2, 2, 0, 255, 0, 255));
            stamp.SetOpacity(0.5f);
            stamp.SetRotation(30);
            // Rotate adds to the current rotation: 30 - 60 = -30, which reads back as 330.
            stamp.Rotate(-60);
            var screen = new ScreenAnnotation(page.AddAnnot(AnnotSubtype.e_Screen, new Rect(150, 150, 250, 250)));
            screen.SetImage(new Image2(GraphicsTests.WriteBmp()), 0, 0);
            screen.SetOpacity(0.5f);
            screen.SetRotation(Rotation.e_Rotation180);
            Action2 uri = Action2.Create(doc, Type2.e_TypeURI);
            new URIAction2(uri).SetURI("https://example.org/screen");
            // The action is attached and then removed, so after reopening the screen has no
            // action.
            screen.SetAction(uri);
            screen.RemoveAction();
            var redact = new RedactAnnot(page.AddAnnot(AnnotSubtype.e_Redact, new Rect(20, 200, 120, 220)));
            redact.SetOverlayText("Withheld");
            redact.SetOverlayTextAlignment(Alignment.e_AlignmentRight);
            redact.SetDefaultAppearance(new DefaultAppearance2(7, new Font2(StandardID.e_StdIDCourier), 10f, 0xFFFFFF));
            redact.SetApplyFillColor(0x000080);
            redact.SetFillColor(0x808080);

            page = SaveAndReopen(doc, out _);
            Assert.Equal(330, new Stamp2(page.GetAnnot(0)).GetRotation());
            // Opaque green at half opacity over white gives (255 + 0) / 2 ≈ 128 for red and blue
            // and 255 for green.
            Assert.Equal((128, 255, 128), PixelAt(page, 70, 45));              // the bitmap, turned within the rectangle, half opaque
            screen = new ScreenAnnotation(page.GetAnnot(1));
            Assert.Equal((0.5f, Rotation.e_Rotation180), (screen.GetOpacity(), screen.GetRotation()));
            // The screen's rotation of 180 is stored as /R in its appearance characteristics
            // dictionary.
            Assert.Equal(180, screen.GetMKDict().GetElement("R").GetInteger());
            Assert.True(screen.GetAction().IsEmpty());
            Assert.Equal((255, 128, 128), PixelAt(page, 170, 230));            // the image's top left pixel, half opaque
            redact = new RedactAnnot(page.GetAnnot(2));
            Assert.Equal(("Withheld", Alignment.e_AlignmentRight, 0x000080, 0x808080),
                         (redact.GetOverlayText(), redact.GetOverlayTextAlignment(), redact.GetApplyFillColor(), redact.GetFillColor()));
            DefaultAppearance2 da = redact.GetDefaultAppearance();
            Assert.Equal((10f, 0xFFFFFF), (da.text_size, da.text_color));
        }

        [Fact]
        public void RedactionRemovesOnlyWhatLiesInsideItsAreas()
        {
            // Two text objects and two filled rectangles. The first text and the blue rectangle
            // lie in the redaction's quads, and the second text and the green rectangle lie
            // outside them.
            PdfDocument doc = TestPdf.Open(ContentPdf.WriteFile("redact.pdf",
                "BT /F1 12 Tf 72 700 Td (Secret) Tj ET\nBT /F1 12 Tf 72 600 Td (Public) Tj ET\n0 0 1 rg 300 690 40 20 re f\n0 1 0 rg 300 500 40 20 re f"));
            PdfPage page = doc.GetPage(0);
            var redact = new RedactAnnot(page.AddAnnot(AnnotSubtype.e_Redact, new Rect(60, 680, 360, 720)));
            var quads = new QuadPointsArray2();
            quads.Add(Quad(70, 695, 120, 715));                                 // "Secret"
            // The quad spans x 290 to 350 and y 680 to 720, wider than the blue square itself (300
            // to 340, 690 to 710).
            quads.Add(Quad(290, 680, 350, 720));                                // the blue square
            redact.SetQuadPoints(quads);
            redact.SetApplyFillColor(0xFF0000);
            redact.SetOverlayText("X");
            redact.SetDefaultAppearance(new DefaultAppearance2(7, new Font2(StandardID.e_StdIDHelvetica), 6f, 0xFFFFFF));
            // Applying the redaction also removes the redaction annotation itself, leaving the
            // page with no annotations.
            Assert.True(redact.Apply());
            Assert.Equal(0, page.GetAnnotCount());

            page = SaveAndReopen(doc, out _);
            // (345, 685) lies inside the second quad but outside the old blue square, so the apply
            // fill covers the whole quad.
            Assert.Equal((255, 0, 0), PixelAt(page, 345, 685));                // the areas filled
            // (200, 700) is inside the annotation's rectangle but in no quad, so nothing is filled
            // there.
            Assert.Equal((255, 255, 255), PixelAt(page, 200, 700));            // between the areas: nothing
            // its overlay "X" in white, 6 points (a glyph box 3 wide from (292, 714)), on the fill
            Assert.Equal(((255, 255, 255), (255, 0, 0)), (PixelAt(page, 293, 716), PixelAt(page, 296, 710)));
            using var text = new TextPage2(page, 0);
            Assert.Contains("Public", text.GetChars(0, -1));
            Assert.DoesNotContain("Secret", text.GetChars(0, -1));
            long path = page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypePath);
            // The first path left is the green square, whose fill reads back in ARGB form as
            // opaque green.
            Assert.Equal(0xFF00FF00u, page.GetGraphicsObject(path).GetFillColor());   // the green square, outside, stays
            // After the green square the page has no further path object, so the blue square is
            // gone.
            Assert.Equal(0, page.GetNextGraphicsObjectPosition(path, GraphicsObjectType.e_TypePath));
        }

        /// <summary>
        /// Answers the library's icon queries for one stamp name only. It hands back a preset page
        /// as the icon, records the arguments of the shading colour query in Asked and reports a
        /// display size of 60 by 30.
        /// </summary>
        sealed class SealProvider : IIconProviderCallback
        {
            public PdfPage Icon;
            public (AnnotType, string, int, int) Asked;
            public bool HasIcon(AnnotType type, string name) => type == AnnotType.e_Stamp && name == "EvviriaSeal";
            public bool CanChangeColor(AnnotType type, string name) => true;
            public PdfPage GetIcon(AnnotType type, string name, uint color) => Icon;
            public bool GetShadingColor(AnnotType type, string name, int referenced, int index, ShadingColor2 colors)
            {
                Asked = (type, name, referenced, index);
                // Fills the caller's ShadingColor2 with two colours and reports success.
                colors.Set(0xFFFF0000, 0xFF00FF00);
                return true;
            }
            public float GetDisplayWidth(AnnotType type, string name) => 60;
            public float GetDisplayHeight(AnnotType type, string name) => 30;
            public string GetProviderID() => "seal";
            public string GetProviderVersion() => "1";
            public bool Release() => true;
        }

        [Fact]
        public void AProvidersIconIsDrawnInAStampsAppearance()
        {
            // The four strings form objects that refer to each other as 1 to 4 in the order given.
            // The page is 100 by 50 and its content fills the whole page blue, while the stream
            // length of 24 matches the 24 bytes of that content line.
            var provider = new SealProvider { Icon = TestPdf.Open(HandWrittenPdf.Write(System.IO.Path.GetTempPath(),
                "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 100 50] /Contents 4 0 R /Resources << /Shading << /Sh0 << /ShadingType 2 " +
                "/ColorSpace /DeviceGray /Coords [0 0 100 0] /Function << /FunctionType 2 /Domain [0 1] /C0 [0] /C1 [1] /N 1 >> >> >> >> >>",
                "<< /Length 24 >>\nstream\n0 0 1 rg 0 0 100 50 re f\nendstream")).GetPage(0) };
            // The provider is registered for the whole library, so every stamp drawn after this in
            // the process can ask it for icons.
            Assert.True(Library2.SetAnnotIconProviderCallback(provider));
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 300f, 300f);
            var stamp = new Stamp2(page.AddAnnot(AnnotSubtype.e_Stamp, new Rect(20, 100, 220, 200)));
            stamp.SetIconName("EvviriaSeal");
            stamp.SetBorderColor(0x800000);
            Assert.True(stamp.ResetAppearanceStream());
            // The referenced colour passed to the provider is the border colour 0x800000 with an
            // opaque alpha byte added, and the index is 0.
            Assert.Equal((AnnotType.e_Stamp, "EvviriaSeal", unchecked((int)0xFF800000), 0), provider.Asked);

            page = SaveAndReopen(doc, out _);
            Rect rect = page.GetAnnot(0).GetRect();
            // The stamp keeps its left (20) and top (200) and takes its size from the provider: 20
            // + 60 = 80 on the right and 200 - 30 = 170 at the bottom.
            Assert.Equal(new[] { 20f, 170f, 80f, 200f }, new[] { rect.left, rect.bottom, rect.right, rect.top });   // the display size
            Assert.Equal((0, 0, 255), PixelAt(page, 50, 185));                 // the icon page's content
            // (100, 150) is outside the resized stamp, so it stays white.
            Assert.Equal((255, 255, 255), PixelAt(page, 100, 150));
        }

        [Fact]
        public void WidgetAppearanceCharacteristicsStayAfterSaveAndReopen()
        {
            // A form with one button field whose widget has normal appearances named Yes and Off.
            // Both point at the same empty form XObject.
            PdfDocument doc = TestPdf.Open(HandWrittenPdf.Write(System.IO.Path.GetTempPath(),
                "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [4 0 R] >> >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 300] /Annots [4 0 R] >>",
                "<< /FT /Btn /T (agree) /Type /Annot /Subtype /Widget /Rect [10 40 30 60] /P 3 0 R /AP << /N << /Yes 5 0 R /Off 5 0 R >> >> >>",
                "<< /Type /XObject /Subtype /Form /BBox [0 0 20 20] /Length 0 >>\nstream\n\nendstream"));
            var widget = new Widget2(doc.GetPage(0).GetAnnot(0));
            // The on-state name comes from the appearance dictionary, and after reopening the
            // state reads "Yes".
            widget.SetAppearanceState(widget.GetAppearanceOnStateName());
            widget.SetMKBorderColor(0xFF0000);
            widget.SetMKBackgroundColor(0x00FF00);
            widget.SetMKNormalCaption("Agree");
            widget.SetMKDownCaption("Agreed");
            // The down caption set just before is removed. It then reads back as an empty string,
            // and HasMKEntry reports it absent.
            widget.RemoveMKEntry(AppearanceCharacteristic.e_MKEntryDownCaption);
            widget.SetMKRotation(Rotation.e_Rotation90);
            // The bytes are B 255, G 0, R 0, A 255, an opaque blue bitmap 3 wide and 2 high.
            widget.SetMKNormalIconBitmap(Pixels(3, 2, 255, 0, 0, 255));
            widget.SetMKIconFit(new IconFit2(IconScaleWay.e_ScaleWaySmaller, false, 0.25f, 1f, true));
            widget.SetMKIconCaptionRelation(IconCaptionRelation.e_MKRelationCaptionBelowIcon);
            widget.SetHighlightingMode(HighlightMode.e_HighlightingPush);
            Action2 uri = Action2.Create(doc, Type2.e_TypeURI);
            new URIAction2(uri).SetURI("https://example.org/widget");
            widget.SetAction(uri);

            widget = new Widget2(SaveAndReopen(doc, out _).GetAnnot(0));
            Assert.Equal(("Yes", 0xFF0000, 0x00FF00, "Agree", ""), (widget.GetAppearanceState(), widget.GetMKBorderColor(),
                         widget.GetMKBackgroundColor(), widget.GetMKNormalCaption(), widget.GetMKDownCaption()));
            Assert.False(widget.HasMKEntry(AppearanceCharacteristic.e_MKEntryDownCaption));
            Assert.Equal(Rotation.e_Rotation90, widget.GetMKRotation());
            Bitmap2 icon = widget.GetMKNormalIconBitmap();
            Assert.Equal((3, 2), (icon.GetWidth(), icon.GetHeight()));
            Assert.Equal(new byte[] { 255, 0, 0, 255 }, icon.GetBuffer().Take(4));             // blue, opaque
            // No rollover icon was set, so an empty bitmap comes back.
            Assert.True(widget.GetMKRolloverIconBitmap().IsEmpty());
            IconFit2 fit = widget.GetMKIconFit();
            Assert.Equal((IconScaleWay.e_ScaleWaySmaller, false, 0.25f, 1f, true), (fit.get_scale_way_type(), fit.get_is_proportional_scaling(),
                         fit.get_horizontal_fraction(), fit.get_vertical_fraction(), fit.get_fit_bounds()));
            Assert.Equal((IconCaptionRelation.e_MKRelationCaptionBelowIcon, HighlightMode.e_HighlightingPush),
                         (widget.GetMKIconCaptionRelation(), widget.GetHighlightingMode()));
            Assert.Equal("https://example.org/widget", new URIAction2(widget.GetAction()).GetURI());
            // The action set before saving is still present after reopening, and removing it
            // leaves GetAction empty.
            widget.RemoveAction();
            Assert.True(widget.GetAction().IsEmpty());
        }
    }
}
