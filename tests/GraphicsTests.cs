using System;
using System.Collections.Generic;
using System.IO;
using evviria.common;
using evviria.pdf;
using evviria.pdf.graphics;
using Xunit;

namespace Evviria.Tests
{
    // Job 10: a page's graphics objects enumerated by position, an image and a text object
    // added, the content generated, saved and found again.
    public class GraphicsTests
    {
        const string Content = "BT /F1 12 Tf 72 720 Td (Hello graphics) Tj ET\nq 0 0 1 rg 10 10 50 50 re f Q\n";

        // 2 x 2 pixels, 24-bit, rows bottom-up: top row red, green; bottom row blue, white.
        static readonly byte[] TopDownRgb = { 255, 0, 0, 0, 255, 0, 0, 0, 255, 255, 255, 255 };

        static string WriteBmp()
        {
            var b = new MemoryStream();
            var w = new BinaryWriter(b);
            w.Write((byte)'B'); w.Write((byte)'M'); w.Write(54 + 16); w.Write(0); w.Write(54);
            w.Write(40); w.Write(2); w.Write(2); w.Write((short)1); w.Write((short)24); w.Write(0);
            w.Write(16); w.Write(2835); w.Write(2835); w.Write(0); w.Write(0);
            w.Write(new byte[] { 255, 0, 0, 255, 255, 255, 0, 0 });   // blue, white, padding
            w.Write(new byte[] { 0, 0, 255, 0, 255, 0, 0, 0 });       // red, green, padding
            string path = TestPdf.TempPath("pixels.bmp");
            File.WriteAllBytes(path, b.ToArray());
            return path;
        }

        static PdfPage ParsedPage(PdfDocument doc, int index)
        {
            PdfPage page = doc.GetPage(index);
            using Progressive2 p = page.StartParse(0, null, false);
            while (p.Continue() == State.e_ToBeContinued) { }
            return page;
        }

        static List<GraphicsObject2> Objects(PdfPage page, GraphicsObjectType filter)
        {
            var list = new List<GraphicsObject2>();
            for (long pos = page.GetFirstGraphicsObjectPosition(filter); pos != 0; pos = page.GetNextGraphicsObjectPosition(pos, filter))
                list.Add(page.GetGraphicsObject(pos));
            return list;
        }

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
                Assert.Equal(0, page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeImage));

                var image = new Image2(WriteBmp());
                Assert.Equal(1, image.GetFrameCount());
                ImageObject2 imageObject = ImageObject2.Create(doc);
                imageObject.SetImage(image, 0);
                long pos = page.InsertGraphicsObject(page.GetLastGraphicsObjectPosition(GraphicsObjectType.e_TypeAll), imageObject);
                Assert.NotEqual(0, pos);
                TextObject2 text = TextObject2.Create();
                text.SetText("Added text");
                Assert.NotEqual(0, page.InsertGraphicsObject(pos, text));
                Assert.True(page.GenerateContent());
                Assert.True(doc.SaveAs(saved, 0));
            }

            using var reopened = new PdfDocument(saved);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(null));
            PdfPage back = ParsedPage(reopened, 0);
            Assert.Equal(new[] { GraphicsObjectType.e_TypeText, GraphicsObjectType.e_TypePath, GraphicsObjectType.e_TypeImage, GraphicsObjectType.e_TypeText },
                         Objects(back, GraphicsObjectType.e_TypeAll).ConvertAll(o => o.GetType()));
            Assert.Equal(new[] { "Hello graphics", "Added text" },
                         Objects(back, GraphicsObjectType.e_TypeText).ConvertAll(o => o.GetTextObject().GetText()));
            var stream = Objects(back, GraphicsObjectType.e_TypeImage)[0].GetImageObject().GetStream();
            Assert.Equal(2, stream.GetDictionary().GetElement("Width").GetInteger());
            var samples = new byte[stream.GetDataSize(false)];
            Assert.True(stream.GetData(false, (uint)samples.Length, samples));
            Assert.Equal(TopDownRgb, samples);
        }

        [Fact]
        public void UnparsedPageHasNoObjectsAndCannotGenerate()
        {
            using var doc = new PdfDocument(ContentPdf.WriteFile("content.pdf", Content));
            doc.LoadW(null);
            PdfPage page = doc.GetPage(0);
            Assert.Equal(0, page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeAll));
            Assert.Throws<ApplicationException>(() => page.GenerateContent());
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
            Assert.Equal(0, page.InsertGraphicsObject(first, (TextObject2)null));
        }

        [Fact]
        public void ImagesAreReadFromBmpFilesOnly()
        {
            using var doc = new PdfDocument();
            string png = TestPdf.TempPath("x.png");
            File.WriteAllBytes(png, new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 });
            Assert.Throws<ApplicationException>(() => new Image2(png));
            Assert.Throws<IOException>(() => new Image2(TestPdf.TempPath("missing.bmp")));
            ImageObject2 imageObject = ImageObject2.Create(doc);
            Assert.Throws<ArgumentOutOfRangeException>(() => imageObject.SetImage(new Image2(WriteBmp()), 1));
        }
    }
}
