using System;
using System.Collections.Generic;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.annots;
using evviria.pdf.objects;
using evviria.pdf.psi;
using Xunit;
using static Evviria.Tests.RenderHelpers;

namespace Evviria.Tests
{
    // Pressure-sensitive ink: points added with the host's callback refreshed, the
    // contents rectangle, and the ink converted into a PSInk annotation on a page.
    public class PSITests
    {
        /// <summary>
        /// Records each refresh rectangle and the ink's right edge at that moment. InkRight shows
        /// each point is already in the contents rectangle when Refresh runs.
        /// </summary>
        sealed class Host : IPSICallback
        {
            public readonly List<(float left, float bottom, float right, float top)> Refreshed = new();
            public readonly List<float> InkRight = new();     // the ink handed over, as far as it goes then
            public int Released;

            // (nothing here may throw: the engine calls it)
            public void Refresh(PSI2 psi, Rect rect)
            {
                Refreshed.Add((rect.left, rect.bottom, rect.right, rect.top));
                InkRight.Add(psi.GetContentsRect().right);
            }

            public bool Release()
            {
                Released++;
                return true;
            }
        }

        [Fact]
        public void InkAddedRefreshedAndConvertedToAnnotation()
        {
            string saved = TestPdf.TempPath("ink.pdf");
            using (var doc = new PdfDocument()) {
                PdfPage page = doc.InsertPage(0, 300, 200);
                var psi = new PSI2(480, 320, true);
                var host = new Host();
                psi.SetCallback(host);
                // The colour is 0xRRGGBB: 0xFF0000 paints pixels (255, 0, 0).
                psi.SetColor(0xFF0000);
                // A diameter of 6 grows every point by a radius of 3: (100, 100) refreshes (97,
                // 97, 103, 103).
                psi.SetDiameter(6);
                psi.SetOpacity(1f);
                Assert.True(psi.IsEmpty());
                psi.AddPoint(new PointF2(100, 100), PathPointType.e_TypeMoveTo, 0.5f);
                psi.AddPoint(new PointF2(200, 150), PathPointType.e_TypeLineTo, 0.5f);
                psi.AddPoint(new PointF2(300, 120), PathPointType.e_TypeLineTo, 0.5f);

                // each point refreshes its segment, grown by the pen's radius
                Assert.Equal(new[] { (97f, 97f, 103f, 103f), (97f, 97f, 203f, 153f), (197f, 117f, 303f, 153f) }, host.Refreshed);
                // Each right edge is the new point's x plus 3: 100, 200, 300 give 103, 203, 303.
                Assert.Equal(new[] { 103f, 203f, 303f }, host.InkRight);
                Assert.False(psi.IsEmpty());
                Rect contents = psi.GetContentsRect();
                Assert.Equal((97f, 97f, 303f, 153f), (contents.left, contents.bottom, contents.right, contents.top));

                // The target is 206 x 56, the same size as the contents (303 - 97, 153 - 97), so
                // no scaling is applied. Canvas (x, y) maps to page (x - 97 + 50, 106 - (y - 97)).
                PSInk2 ink = psi.ConvertToPDFAnnot(page, new Rect(50, 50, 256, 106), Rotation.e_Rotation0);
                Assert.Equal(AnnotSubtype.e_PSInk, ink.GetType());
                Assert.Equal(0, ink.GetIndex());
                Assert.True(doc.SaveAs(saved, 0));
            }

            using var reopened = new PdfDocument(saved);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            PdfPage inked = reopened.GetPage(0);
            Assert.Equal(1, inked.GetAnnotCount());
            Annot2 annot = inked.GetAnnot(0);
            Assert.Equal(AnnotSubtype.e_PSInk, annot.GetType());
            Rect r = annot.GetRect();
            Assert.Equal((50f, 50f, 256f, 106f), (r.left, r.bottom, r.right, r.top));
            // its ink list: one stroke of three points, canvas (100, 100) first at page (53, 103)
            PdfArray inkList = annot.GetDict().GetElement("InkList").GetArray();
            Assert.Equal(1, inkList.GetElementCount());
            PdfArray stroke = inkList.GetElement(0).GetArray();
            // Six numbers means three x, y pairs in one stroke.
            Assert.Equal((6, 53f, 103f), (stroke.GetElementCount(), stroke.GetElement(0).GetFloat(), stroke.GetElement(1).GetFloat()));
            // the contents rectangle maps one to one onto the annotation's (canvas y down, page y up):
            // canvas (200, 150) is page (153, 53); the stroke is red there, the page white elsewhere
            Assert.Equal((255, 0, 0), PixelAt(inked, 153, 53));
            Assert.Equal((255, 0, 0), PixelAt(inked, 103, 78));            // half way to it from canvas (100, 100), page (53, 103)
            // (153, 90) is off the stroke but inside the annotation, so it must stay white.
            Assert.Equal((255, 255, 255), PixelAt(inked, 153, 90));
        }

        [Fact]
        public void ContentsRectangleGrowsEachPointByItsOwnPen()
        {
            using var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 300, 200);
            var psi = new PSI2(200, 100, false);
            // Each stroke keeps its own diameter. Radii 3, 1 and 5 grow the strokes to (7, 7, 43,
            // 23), (19, 29, 61, 41) and (75, 45, 120, 80); their union is (7, 7, 120, 80).
            foreach (var (diameter, x0, y0, x1, y1) in new[] { (6, 10, 10, 40, 20), (2, 20, 30, 60, 40), (10, 80, 50, 115, 75) }) {
                psi.SetDiameter(diameter);
                psi.AddPoint(new PointF2(x0, y0), PathPointType.e_TypeMoveTo, 0.5f);
                psi.AddPoint(new PointF2(x1, y1), PathPointType.e_TypeLineTo, 0.5f);
            }
            Rect c = psi.GetContentsRect();
            Assert.Equal((7f, 7f, 120f, 80f), (c.left, c.bottom, c.right, c.top));
            // mapped one to one onto the same rectangle (canvas y down): canvas (10, 10) is page (10, 77)
            PdfArray stroke = psi.ConvertToPDFAnnot(page, c, Rotation.e_Rotation0).GetDict().GetElement("InkList").GetArray().GetElement(0).GetArray();
            // Canvas (10, 10): x = 10 - 7 + 7 = 10, y = 80 - (10 - 7) = 77.
            Assert.Equal((10f, 77f), (stroke.GetElement(0).GetFloat(), stroke.GetElement(1).GetFloat()));
        }

        [Fact]
        public void InkPaintedIntoTheCanvasBitmapAndTheCallbackReachedFromTheHost()
        {
            using var bitmap = new Bitmap2(100, 60, DIBFormat.e_DIBArgb, null, 0);
            // The ink paints straight into the host's bitmap, whose buffer then equals the canvas.
            var psi = new PSI2(bitmap, false);
            psi.SetColor(0x0000FF);
            psi.SetDiameter(4);
            psi.AddPoint(new PointF2(10, 10), PathPointType.e_TypeMoveTo, 0.5f);
            psi.AddPoint(new PointF2(90, 10), PathPointType.e_TypeLineTo, 0.5f);
            // A move-to with no line after it still leaves a dot.
            psi.AddPoint(new PointF2(50, 50), PathPointType.e_TypeMoveTo, 0.5f);
            var copy = new PSI2(psi);                                 // the same ink
            Bitmap2 canvas = copy.GetBitmap();
            Assert.Equal((100, 60), (canvas.GetWidth(), canvas.GetHeight()));
            byte[] px = canvas.GetBuffer();
            // Four bytes per pixel and GetPitch bytes per row.
            int At(int x, int y) => y * canvas.GetPitch() + x * 4;   // B, G, R, A; the canvas's y runs down
            Assert.Equal(new byte[] { 255, 0, 0, 255 }, px[At(50, 10)..(At(50, 10) + 4)]);   // the band of the stroke
            Assert.Equal(255, px[At(50, 50) + 3]);                                          // the second stroke's dot
            Assert.Equal((0, 0), (px[At(50, 30) + 3], px[At(70, 30) + 3]));                 // none between the strokes
            Assert.Equal(px, bitmap.GetBuffer());                                           // the host's bitmap holds it
            Bitmap2 made = new PSI2(20, 10, true).GetBitmap();
            Assert.Equal((20, 10, 32), (made.GetWidth(), made.GetHeight(), made.GetBpp()));

            // the director's members, called from C#, reach the host
            var host = new Host();
            var director = new PSICallback(host);
            director.Refresh(psi, new Rect(1, 2, 3, 4));
            // 92 is the contents' right edge: x 90 plus radius 2.
            Assert.Equal(((1f, 2f, 3f, 4f), 92f), (host.Refreshed[0], host.InkRight[0]));
            director.Release();
            Assert.Equal(1, host.Released);
        }

        [Fact]
        public void InkErrorsAndCallbackRelease()
        {
            var psi = new PSI2(100, 100, false);
            var first = new Host();
            psi.SetCallback(first);
            // Replacing the callback releases the old one exactly once.
            psi.SetCallback(new Host());                  // the engine is done with the first
            Assert.Equal(1, first.Released);

            Assert.Throws<ArgumentException>(() => new PSI2(0, 100, false));
            Assert.Throws<ArgumentException>(() => psi.SetDiameter(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => psi.SetOpacity(1.5f));
            // a stroke begins with a move-to
            Assert.Throws<ArgumentException>(() => psi.AddPoint(new PointF2(1, 1), PathPointType.e_TypeLineTo, 0.5f));

            using var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 100, 100);
            // Converting ink with no points throws; a zero-width rectangle throws too, and neither
            // failure adds an annotation.
            Assert.Throws<InvalidOperationException>(() => psi.ConvertToPDFAnnot(page, new Rect(0, 0, 10, 10), Rotation.e_Rotation0));
            psi.AddPoint(new PointF2(1, 1), PathPointType.e_TypeMoveTo, 0.5f);
            Assert.Throws<ArgumentException>(() => psi.ConvertToPDFAnnot(page, new Rect(10, 10, 10, 20), Rotation.e_Rotation0));
            Assert.Equal(0, page.GetAnnotCount());
        }
    }
}
