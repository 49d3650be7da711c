/*
 * Builds text, image, page and image-file watermarks, inserts them on new or generated pages, and
 * checks their sizes. Rendered colours are sampled at chosen points through PixelAt, along with
 * what saving, reopening and RemoveAllWatermarks leave behind. Settings and Draft supply the
 * shared configuration: one scale for both axes, no offset, and a 20-point bold red "DRAFT".
 * Expected points are traced from each watermark's size, position and rotation in page
 * coordinates, with glyphs half the font size wide.
 */
using System;
using evviria.common;
using evviria.pdf;
using evviria.pdf.watermark;
using Windows.Storage.Streams;
using Xunit;
using Position = evviria.common.Position;
using static Evviria.Tests.RenderHelpers;

namespace Evviria.Tests
{
    // Text and image watermarks inserted on a page, found there, saved, reopened and removed.
    public class WatermarkTests
    {
        /// <summary>
        /// 1 inserts the watermark as an annotation, 2 places it over the page content, and 0 asks
        /// for neither.
        /// </summary>
        const int AsAnnot = 1, OnTop = 2;      // WatermarkSettings flags

        /// <summary>
        /// Offsets are 0, and one scale is used for x and y.
        /// </summary>
        static WatermarkSettings2 Settings(Position position, int flags, float scale, float rotation, int opacity) =>
            new WatermarkSettings2((InsertPosition)position, 0, 0, flags, scale, scale, rotation, opacity);

        static Watermark2 Draft(PdfDocument doc, WatermarkSettings2 settings, string text = "DRAFT")
        {
            // Bold standard font, 20 points, red.
            var properties = new WatermarkTextProperties2(new Font2(StandardID.e_StdIDHelveticaB), 20, 0xFF0000,
                                                          InternalFontStyle.e_FontStyleNormal, 1, Alignment.e_AlignmentCenter);
            return new Watermark2(doc, text, properties, settings, 0, 0, 0);
        }

        [Fact]
        public void TextAndImageWatermarksInsertedFoundAndRemoved()
        {
            string saved = TestPdf.TempPath("watermarked.pdf");
            using (var doc = new PdfDocument()) {
                PdfPage page = doc.InsertPage(0, 600, 400);
                Assert.False(page.HasWatermark());

                // "DRAFT", 20 points, five glyphs half the size wide, in the page's centre, half opaque
                WatermarkSettings2 half = Settings(Position.e_PosCenter, 0, 1, 0, 50);
                Watermark2 text = Draft(doc, half);
                // Five glyphs of 10 points give a width of 50, and the height is the font size.
                Assert.Equal(50f, text.GetWidth());
                Assert.Equal(20f, text.GetHeight());
                Assert.Equal(((InsertPosition)Position.e_PosCenter, 50), (half.get_position(), half.get_opacity()));
                Assert.True(text.InsertToPage(page));
                Assert.True(page.HasWatermark());

                // a 4 x 2 green bitmap scaled 5 times, as an annotation in the bottom right corner
                var pixels = new DataWriter();
                for (int i = 0; i < 8; i++) pixels.WriteBytes(new byte[] { 0, 255, 0, 255 });
                // Four pixels of 4 bytes give the 16-byte stride, for 8 pixels in all.
                var bitmap = new Bitmap2(4, 2, DIBFormat.e_DIBArgb, pixels.DetachBuffer(), 16);
                var image = new Watermark2(doc, bitmap, Settings(Position.e_PosBottomRight, AsAnnot, 5, 0, 100), 0);
                // 4 pixels scaled by 5 give 20. In the bottom-right corner of the 600 x 400 page,
                // the image covers x 580..600 and y 0..10.
                Assert.Equal(20f, image.GetWidth());
                Assert.True(image.InsertToPage(page));
                Assert.True(doc.SaveAs(saved, 0));
            }

            using (var doc = new PdfDocument(saved)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                PdfPage page = doc.GetPage(0);
                Assert.True(page.HasWatermark());
                // "DRAFT" is centred at (300, 200) and spans y 190..210. Red at opacity 50 over
                // white keeps red at 255 and halves green and blue to 128.
                Assert.Equal((255, 128, 128), PixelAt(page, 300, 205));        // red at half opacity over white
                Assert.Equal((0, 255, 0), PixelAt(page, 590, 5));              // the image's corner
                Assert.Equal((255, 255, 255), PixelAt(page, 300, 300));

                Assert.True(page.RemoveAllWatermarks());
                Assert.False(page.HasWatermark());
                // A second removal finds nothing and returns false.
                Assert.False(page.RemoveAllWatermarks());
                Assert.Equal((255, 255, 255), PixelAt(page, 300, 205));
                Assert.Equal((255, 255, 255), PixelAt(page, 590, 5));
            }
        }

        [Fact]
        public void WatermarkOnTopRemovedLeavesThePageContent()
        {
            // the page holds a blue square (10, 10)..(60, 60) in three content streams
            using var doc = new PdfDocument(TestPdf.WriteFile("square.pdf", new TestPdf.Page { Width = 200, Height = 200 }));
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            PdfPage page = doc.GetPage(0);
            // scaled to 100 x 40 and turned a right angle: 40 x 100 over the page's left side
            Watermark2 draft = Draft(doc, Settings(Position.e_PosCenterLeft, OnTop, 2, 90, 100));
            Assert.True(draft.InsertToPage(page));
            // Scaled twice, "DRAFT" is 100 x 40, and turned it becomes 40 x 100 on the left edge:
            // x 0..40, y 50..150. With OnTop, (30, 55) is red over the square, and (50, 30) lies
            // below the watermark on the square.
            Assert.Equal((255, 0, 0), PixelAt(page, 30, 100));
            Assert.Equal((255, 0, 0), PixelAt(page, 30, 55));           // over the square
            Assert.Equal((0, 0, 255), PixelAt(page, 50, 30));           // the square below it
            Assert.True(page.RemoveAllWatermarks());
            Assert.Equal((0, 0, 255), PixelAt(page, 30, 55));
            // Removal restores the square and leaves white where only the watermark was.
            Assert.Equal((255, 255, 255), PixelAt(page, 30, 100));

            // the page turned a quarter clockwise: "DRAFT" upright in its displayed top left corner
            page.SetRotation(Rotation.e_Rotation90);
            // After SetRotation the position is taken on the displayed page; the two samples fall
            // inside and outside the text.
            Assert.True(Draft(doc, Settings(Position.e_PosTopLeft, OnTop, 1, 0, 100)).InsertToPage(page));
            Assert.Equal((255, 0, 0), PixelAt(page, 45, 185));
            Assert.Equal((255, 255, 255), PixelAt(page, 5, 165));
        }

        // A 2 x 1 BMP file: blue, red.
        static string WriteBmp()
        {
            var b = new System.IO.MemoryStream();
            var w = new System.IO.BinaryWriter(b);
            // File header: signature, file size of 54 header bytes plus 8 pixel bytes, reserved 0,
            // and the pixel data offset 54.
            w.Write((byte)'B'); w.Write((byte)'M'); w.Write(54 + 8); w.Write(0); w.Write(54);
            // Info header of 40 bytes: 2 wide, 1 high, one plane, 24 bits per pixel, no
            // compression, then the 8-byte image size.
            w.Write(40); w.Write(2); w.Write(1); w.Write((short)1); w.Write((short)24); w.Write(0);
            w.Write(8); w.Write(2835); w.Write(2835); w.Write(0); w.Write(0);
            // Pixels are stored blue, green, red, so 255,0,0 is blue and 0,0,255 is red. Two zero
            // bytes pad the 6-byte row to a multiple of 4.
            w.Write(new byte[] { 255, 0, 0, 0, 0, 255, 0, 0 });
            string path = TestPdf.TempPath("blue-red.bmp");
            System.IO.File.WriteAllBytes(path, b.ToArray());
            return path;
        }

        [Fact]
        public void APageOfAnotherDocumentAndAnImageFileAreWatermarks()
        {
            string saved = TestPdf.TempPath("page-watermark.pdf");
            using (var source = TestPdf.Open(TestPdf.WriteFile("square.pdf", new TestPdf.Page { Width = 200, Height = 200 })))
            using (var doc = new PdfDocument()) {
                PdfPage page = doc.InsertPage(0, 600, 400);
                var settings = new WatermarkSettings2();
                // Bottom-right corner with offsets -10 and 20 at half scale. The 200-wide page
                // becomes 100 wide at x 490..590, y 20..120.
                settings.Set((InsertPosition)Position.e_PosBottomRight, -10, 20, 0, 0.5f, 0.5f, 0, 100);
                var watermark = new Watermark2(doc, source.GetPage(0), settings);
                Assert.Equal(200 * settings.get_scale_x(), watermark.GetWidth());
                Assert.True(watermark.InsertToPage(page));
                // the image ten times its size in the top left corner
                var image = new Watermark2(doc, new Image2(WriteBmp()), 0, Settings(Position.e_PosTopLeft, 0, 10, 0, 100), 0, 0);
                // The 2-pixel BMP scaled by 10 is 20 wide. In the top-left corner it covers x
                // 0..20 and y 390..400, blue then red.
                Assert.Equal(20f, image.GetWidth());
                Assert.True(image.InsertToPage(page));
                Assert.True(doc.SaveAs(saved, 0));
            }
            using (PdfDocument doc = TestPdf.Open(saved)) {
                // the blue square (10, 10)..(60, 60) at half size, from the corner (490, 20)
                PdfPage page = doc.GetPage(0);
                Assert.True(page.HasWatermark());
                // The square 10..60 at half size is 5..30, shifted to x 495..520 and y 25..50, so
                // x 505 is blue and x 525 white.
                Assert.Equal((0, 0, 255), PixelAt(page, 505, 35));
                Assert.Equal((255, 255, 255), PixelAt(page, 525, 35));
                Assert.Equal((0, 0, 255), PixelAt(page, 5, 395));
                Assert.Equal((255, 0, 0), PixelAt(page, 15, 395));
            }
        }

        // Settings and text properties set field by field and copied (a copy keeps its own fields);
        // a copied watermark inserts the same watermark.
        [Fact]
        public void FieldsSetOneByOneAndCopies()
        {
            using var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 200, 200);
            var settings = new WatermarkSettings2();
            settings.put_position((InsertPosition)Position.e_PosTopLeft);
            settings.put_offset_x(10);
            settings.put_offset_y(-10);
            settings.put_flags(OnTop);
            settings.put_scale_x(2);
            settings.put_scale_y(2);
            settings.put_rotation(0);
            settings.put_opacity(100);
            // The copy is taken before scale_x changes to 5, so it keeps scale 2.
            var copy = new WatermarkSettings2(settings);
            settings.put_scale_x(5);
            var properties = new WatermarkTextProperties2();
            properties.Set(new Font2(StandardID.e_StdIDHelvetica), 10, 0x0000FF, InternalFontStyle.e_FontStyleNormal, 1, Alignment.e_AlignmentLeft);
            // Set fills every field, then size 20 and green replace 10 and blue; the watermark
            // gets its own copy.
            properties.put_font_size(20);
            properties.put_color(0x00FF00);
            var text = new Watermark2(doc, "AB", new WatermarkTextProperties2(properties), copy, 0, 0, 0);
            Assert.Equal((40f, 40f), (text.GetWidth(), text.GetHeight()));     // two glyphs of 20 points, twice the size
            // A copied watermark is not empty and inserts the same green text.
            var same = new Watermark2(text);
            Assert.False(same.IsEmpty());
            Assert.True(same.InsertToPage(page));
            // in the top left corner moved 10 right and 10 down: x 10..50, y 150..190
            Assert.Equal((0, 255, 0), PixelAt(page, 30, 170));
            Assert.Equal((255, 255, 255), PixelAt(page, 30, 145));
            Assert.Equal((255, 255, 255), PixelAt(page, 5, 170));
        }

        [Fact]
        public void WatermarkErrors()
        {
            using var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 100, 100);
            WatermarkSettings2 settings = Settings(Position.e_PosCenter, 0, 1, 0, 100);

            // default text properties have no font
            var none = new WatermarkTextProperties2();
            // A font-less property set is refused by the constructor, and so is empty text.
            Assert.Null(none.get_font());
            Assert.Throws<ArgumentException>(() => new Watermark2(doc, "X", none, settings, 0, 0, 0));
            Assert.Throws<ArgumentException>(() => Draft(doc, settings, ""));
            // Position 9 and opacity 101 are out of range, while opacity 100 is accepted
            // elsewhere.
            Assert.Throws<ArgumentOutOfRangeException>(() => Draft(doc, Settings((Position)9, 0, 1, 0, 100)));
            Assert.Throws<ArgumentOutOfRangeException>(() => Draft(doc, Settings(Position.e_PosCenter, 0, 1, 0, 101)));
            // Index 1 is refused for this BMP.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Watermark2(doc, new Image2(WriteBmp()), 1, settings, 0, 0));

            using var other = new PdfDocument();
            PdfPage foreign = other.InsertPage(0, 100, 100);
            // A watermark of one document is refused on another document's page, and that page
            // stays without a watermark.
            Assert.Throws<ArgumentException>(() => Draft(doc, settings).InsertToPage(foreign));
            Assert.False(foreign.HasWatermark());
        }
    }
}
