/*
 * Opens documents built by the test helpers from a path, an in-memory buffer and a host read
 * callback, with and without passwords, and checks page count, size, rotation, boxes and catalog
 * flags. Most tests load, change or parse a document, save it with SaveAs or a progressive save,
 * then reopen the saved file and check the same values again, so every save is checked by reading
 * it back. AssertTwoPages is the shared check of the TwoPages layout after each way of opening it.
 * The error cases check both returned error codes and thrown exceptions.
 */
using System;
using System.IO;
using evviria.common;
using evviria.pdf;
using Windows.Storage.Streams;
using Xunit;

namespace Evviria.Tests
{
    // Open a document (path, buffer, host reader, password), read pages and page info, save.
    public class DocumentTests
    {
        /// <summary>
        /// The second page is 300 x 400 with a rotation of 90, which the checks below compare
        /// against; the first page keeps the default rotation.
        /// </summary>
        static readonly TestPdf.Page[] TwoPages = {
            new TestPdf.Page { Width = 612, Height = 792 },
            new TestPdf.Page { Width = 300, Height = 400, Rotate = 90 },
        };

        /// <summary>
        /// Only the second page is inspected, because its size and rotation differ from the first
        /// page's and from the defaults.
        /// </summary>
        static void AssertTwoPages(PdfDocument doc)
        {
            Assert.Equal(2, doc.GetPageCount());
            PdfPage page = doc.GetPage(1);
            Assert.Equal(300f, page.GetWidth());
            Assert.Equal(400f, page.GetHeight());
            Assert.Equal(Rotation.e_Rotation90, page.GetRotation());
        }

        [Fact]
        public void OpenFromPathParsePageInfoSaveAndReopen()
        {
            string path = TestPdf.WriteFile("two.pdf", TwoPages);
            string saved = TestPdf.TempPath("saved.pdf");
            using (var doc = new PdfDocument(path)) {
                // LoadW must succeed before pages can be read; the empty string serves as the
                // password for an unencrypted file.
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                AssertTwoPages(doc);

                PdfPage page = doc.GetPage(0);
                Assert.Equal(612f, page.GetWidth());
                Assert.Equal(Rotation.e_Rotation0, page.GetRotation());
                // Loading doesn't parse pages; IsParsed turns true only after StartParse has run
                // to the end.
                Assert.False(page.IsParsed());
                using Progressive2 parse = page.StartParse(0, null, false);
                // Continue is called until the state leaves e_ToBeContinued. The loop ends on
                // e_Finished or on any other state, and the next assert reports which one it was.
                State state = parse.Continue();
                while (state == State.e_ToBeContinued) state = parse.Continue();
                Assert.Equal(State.e_Finished, state);
                Assert.Equal(100, parse.GetRateOfProgress());
                Assert.True(page.IsParsed());

                using PageBasicInfo2 info = doc.GetPageBasicInfo(1);
                Assert.Equal(300f, info.get_width());
                Assert.Equal(400f, info.get_height());
                Assert.Equal(Rotation.e_Rotation90, info.get_rotation());
                // the 300 x 400 page turned a quarter clockwise fills a 400 x 300 view at one pixel per point
                var m = doc.GetPage(1).GetDisplayMatrix(0, 0, 400, 300, Rotation.e_Rotation0);
                // With x' = a x + c y + e and y' = b x + d y + f, the page corner (300, 400) lands
                // at (400, 300), the view's far corner, so width and height swap.
                Assert.Equal((0f, 1f, 1f, 0f, 0f, 0f), (m.a, m.b, m.c, m.d, m.e, m.f));

                // The save happens inside the using block, before disposal, and the reopened copy
                // below must show the same two pages.
                Assert.True(doc.SaveAs(saved, 0));
            }
            using var reopened = new PdfDocument(saved);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(null));
            AssertTwoPages(reopened);
        }

        [Fact]
        public void ProgressiveLoadAndSave()
        {
            string path = TestPdf.WriteFile("two.pdf", TwoPages);
            string saved = TestPdf.TempPath("progressive.pdf");
            using (var doc = new PdfDocument(path)) {
                // For this small file, a single Continue finishes loading.
                using (Progressive2 load = doc.StartLoadW("", false, null))
                    Assert.Equal(State.e_Finished, load.Continue());
                AssertTwoPages(doc);
                using Progressive2 save = doc.StartSaveAs(saved, 0, null);
                // The progressive save also finishes in one step.
                Assert.Equal(State.e_Finished, save.Continue());
            }
            using var reopened = new PdfDocument(saved);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            AssertTwoPages(reopened);
            using var locked = new PdfDocument(WriteBytes(TestPdf.Build(TwoPages, "pw", null)));
            // Where LoadW returns e_ErrPassword, the progressive load throws when the password is
            // wrong.
            Assert.Throws<ApplicationException>(() => locked.StartLoadW("", false, null));
        }

        /// <summary>
        /// Puts built bytes into a file so that the path constructor can open encrypted documents.
        /// </summary>
        static string WriteBytes(byte[] bytes)
        {
            string path = TestPdf.TempPath("bytes.pdf");
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void OpenFromBuffer()
        {
            byte[] bytes = TestPdf.Build(TwoPages);
            // DataWriter gathers the bytes and DetachBuffer hands them over as an IBuffer, whose
            // Length is passed as the data size.
            var writer = new DataWriter();
            writer.WriteBytes(bytes);
            IBuffer buffer = writer.DetachBuffer();
            using var doc = new PdfDocument(buffer, buffer.Length);
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            AssertTwoPages(doc);
        }

        /// <summary>
        /// Serves a document from a byte array through the reader callback, with GetSize and
        /// ReadBlock as its only sources of data.
        /// </summary>
        internal sealed class ArrayReader : evviria.common.fxcrt.IFileReaderCallback
        {
            readonly byte[] data;
            public ArrayReader(byte[] data) { this.data = data; }
            public int GetSize() => data.Length;
            public bool ReadBlock(byte[] buffer, long offset, uint size)
            {
                // Requests that start before the data or run past its end return false instead of
                // copying. With 100 bytes, for example, offset 90 and size 20 end at 110 and are
                // refused.
                if (offset < 0 || offset + size > data.Length) return false;
                Array.Copy(data, offset, buffer, 0, size);
                return true;
            }
            /// <summary>
            /// Nothing is held apart from the array, so a release just reports success.
            /// </summary>
            public bool Release() => true;
        }

        [Fact]
        public void OpenFromHostReader()
        {
            using var doc = new PdfDocument(new ArrayReader(TestPdf.Build(TwoPages)), false, 0);
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            AssertTwoPages(doc);
        }

        [Fact]
        public void Password()
        {
            string path = WriteBytes(TestPdf.Build(TwoPages, "user-pw", "owner-pw"));
            using var doc = new PdfDocument(path);
            // An empty password and a wrong one both give e_ErrPassword, and the same object then
            // loads with the right one, so a failed load doesn't block a retry.
            Assert.Equal(ErrorCode.e_ErrPassword, doc.LoadW(""));
            Assert.Equal(ErrorCode.e_ErrPassword, doc.LoadW("wrong"));
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW("user-pw"));
            AssertTwoPages(doc);
            using var asOwner = new PdfDocument(path);
            // The owner password opens the document as well.
            Assert.Equal(ErrorCode.e_ErrSuccess, asOwner.LoadW("owner-pw"));
            Assert.Equal(2, asOwner.GetPageCount());
        }

        [Fact]
        public void ErrorPaths()
        {
            using (var missing = new PdfDocument(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "evviria-tests", "no-such-file.pdf")))
                Assert.Equal(ErrorCode.e_ErrFile, missing.LoadW(""));

            var writer = new DataWriter();
            writer.WriteBytes(System.Text.Encoding.ASCII.GetBytes("this is not a PDF"));
            IBuffer buffer = writer.DetachBuffer();
            using (var notPdf = new PdfDocument(buffer, buffer.Length))
                Assert.Equal(ErrorCode.e_ErrFormat, notPdf.LoadW(""));

            // raised by the engine through PDFModulePINVOKE's callbacks, thrown by the wrappers
            using var unloaded = new PdfDocument(TestPdf.WriteFile("one.pdf", new TestPdf.Page()));
            // Reading the page count before any load throws.
            Assert.Throws<InvalidOperationException>(() => unloaded.GetPageCount());
            Assert.Equal(ErrorCode.e_ErrSuccess, unloaded.LoadW(""));
            // The file has one page, so index 1 is past the end.
            Assert.Throws<ArgumentOutOfRangeException>(() => unloaded.GetPage(1));
            Assert.Throws<ArgumentNullException>(() => new PdfDocument((IBuffer)null, 0));
        }

        [Fact]
        public void DocumentInformationAndPageBoxesSavedAndReadBack()
        {
            // These objects give a catalog marked as tagged and one page with a media box and a
            // smaller crop box.
            string path = HandWrittenPdf.Write(System.IO.Path.GetDirectoryName(TestPdf.TempPath("x")),
                "<< /Type /Catalog /Pages 2 0 R /MarkInfo << /Marked true >> >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 400 500] /CropBox [10 20 390 480] >>");
            string saved = TestPdf.TempPath("boxes.pdf");
            using (PdfDocument doc = TestPdf.Open(path)) {
                Assert.False(doc.IsEmpty());
                // The file size equals the byte count on disk, and the version 17 matches the 1.7
                // header.
                Assert.Equal((int)new FileInfo(path).Length, doc.GetFileSize());
                Assert.Equal(17, doc.GetFileVersion());
                Assert.Equal("%PDF-1.7", doc.GetHeader());
                Assert.True(doc.IsTaggedPDF());
                Assert.False(doc.IsLinearized());
                // The unencrypted file reports -1 for user permissions.
                Assert.Equal(-1, doc.GetUserPermissions());
                PdfPage page = doc.GetPage(0);
                Assert.Equal(390f, page.GetBox(PageBoxType.e_CropBox).right);
                Assert.Equal(20f, page.GetBox(PageBoxType.e_TrimBox).bottom);    // no trim box: the crop box
                // The fourth Rect value is the top, as the 80 and 700 read back after reopening
                // show.
                page.SetBox(PageBoxType.e_ArtBox, new evviria.common.fxcrt.Rect(50, 60, 70, 80));
                page.SetBox(PageBoxType.e_MediaBox, new evviria.common.fxcrt.Rect(0, 0, 600, 700));
                // 5 is outside the box types and is refused.
                Assert.Throws<ArgumentOutOfRangeException>(() => page.GetBox((PageBoxType)5));
                Assert.True(doc.SaveAs(saved, 0));
            }
            using PdfDocument reopened = TestPdf.Open(saved);
            PdfPage back = reopened.GetPage(0);
            Assert.Equal(80f, back.GetBox(PageBoxType.e_ArtBox).top);
            Assert.Equal(700f, back.GetBox(PageBoxType.e_MediaBox).top);
            // The bleed box, never set, falls back to the crop box's top of 480, like the trim box
            // above.
            Assert.Equal(480f, back.GetBox(PageBoxType.e_BleedBox).top);
            // A document made without a source has a file size of 0.
            Assert.Equal(0, new PdfDocument().GetFileSize());

            using var locked = new PdfDocument(WriteBytes(TestPdf.Build(TwoPages, "user-pw", "owner-pw")));
            // Load takes the password as bytes and, like LoadW, returns e_ErrPassword for a wrong
            // one.
            Assert.Equal(ErrorCode.e_ErrPassword, locked.Load(System.Text.Encoding.ASCII.GetBytes("wrong")));
            Assert.Equal(ErrorCode.e_ErrSuccess, locked.Load(System.Text.Encoding.ASCII.GetBytes("user-pw")));
            // Opened with the user password, the encrypted file reports -4 and version 14, unlike
            // the unencrypted file above.
            Assert.Equal(-4, locked.GetUserPermissions());
            Assert.Equal(14, locked.GetFileVersion());
        }
    
        // What the catalog says of the document (XFA form, portfolio, connected PDF, JavaScript at
        // open), its fonts, a second handle of it, and an object deleted; the security store created.
        [Fact]
        public void DocumentFontsKindsObjectsAndSecurityStore()
        {
            // The catalog carries an XFA form entry, a collection, connected-PDF data and an open
            // action that runs JavaScript, and the page lists two fonts in its resources, objects
            // 4 and 5.
            string path = HandWrittenPdf.Write(System.IO.Path.GetDirectoryName(TestPdf.TempPath("x")),
                "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [] /XFA [] >> /Collection << /Type /Collection >>" +
                " /ConnectedPDF << /URI (cpdf:doc-42) /Endpoint (cpdf:server) >> /OpenAction 6 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 200] /Resources << /Font << /F1 4 0 R /F2 5 0 R >> >> >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>",
                "<< /S /JavaScript /JS (this.print) >>");
            string saved = TestPdf.TempPath("kinds.pdf");
            using (PdfDocument doc = TestPdf.Open(path)) {
                // Each flag comes from its catalog entry; none of them is set in the plain
                // document below.
                Assert.True(doc.IsXFA() && doc.IsPortfolio() && doc.IsCPDF() && doc.DoJSOpenAction());
                Assert.False(doc.IsCDRM());
                Assert.Equal(("cpdf:doc-42", "cpdf:server"), (doc.GetDocURI(), doc.GetEndpoint()));
                Assert.Equal(0, doc.GetFirstAvailPageIndex());
                // The pages dictionary is the raw object, so its Count entry is read directly.
                Assert.Equal(1, doc.GetPagesDict().GetElement("Count").GetInteger());
                // With no Encrypt entry, the result is null.
                Assert.Null(doc.GetEncryptDict());
                Assert.Equal(2, doc.GetFontCount());
                Assert.NotNull(doc.GetFont(1));
                // Fonts are indexed from 0, so with two fonts index 2 is out of range.
                Assert.Throws<ArgumentOutOfRangeException>(() => doc.GetFont(2));
                // This is a second handle over the same document: deleting object 5 through it
                // drops the first handle's font count from 2 to 1.
                using var second = new PdfDocument(doc, 0, 0, 0, 0);
                second.DeleteIndirectObject(5);                      // the Courier font
                Assert.Equal(1, doc.GetFontCount());
                // CreateDSS adds a DSS dictionary to the catalog, which is found after reopening
                // with Type DSS.
                doc.CreateDSS();
                doc.ClearRenderCache();
                Assert.True(doc.SaveAs(saved, 0));
            }
            using PdfDocument reopened = TestPdf.Open(saved);
            Assert.Equal(1, reopened.GetFontCount());
            Assert.Equal("DSS", reopened.GetCatalog().GetElement("DSS").GetDict().GetElement("Type").GetName());
            using var plain = TestPdf.NewDocument(1);
            Assert.False(plain.IsXFA() || plain.IsPortfolio() || plain.IsCPDF() || plain.DoJSOpenAction());
            Assert.Equal("", plain.GetDocURI());
            using var locked = new PdfDocument(WriteBytes(TestPdf.Build(TwoPages, "pw", null)));
            Assert.Equal(ErrorCode.e_ErrSuccess, locked.LoadW("pw"));
            // The encrypted build uses the Standard security handler, as the Filter of its
            // encryption dictionary shows.
            Assert.Equal("Standard", locked.GetEncryptDict().GetElement("Filter").GetName());
        }
    }
}
