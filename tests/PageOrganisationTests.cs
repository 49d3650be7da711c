using evviria.common;
using evviria.pdf;
using Xunit;

namespace Evviria.Tests
{
    // Job 3: organise pages: insert, rotate, resize, move, remove, import; saved and reopened.
    public class PageOrganisationTests
    {
        static State Finish(Progressive2 progressive)
        {
            State state = progressive.Continue();
            while (state == State.e_ToBeContinued) state = progressive.Continue();
            return state;
        }

        [Fact]
        public void InsertRotateResizeMoveRemoveImport()
        {
            string source = TestPdf.WriteFile("source.pdf",
                new TestPdf.Page { Width = 100, Height = 150 },
                new TestPdf.Page { Width = 200, Height = 250, Rotate = 180 },
                new TestPdf.Page { Width = 300, Height = 350 });
            string saved = TestPdf.TempPath("organised.pdf");

            using (var doc = new PdfDocument()) {
                Assert.Equal(0, doc.GetPageCount());
                PdfPage a = doc.InsertPage(0, 612f, 792f);
                PdfPage b = doc.InsertPage(1, 595f, 842f);
                PdfPage c = doc.InsertPage(2, 400f, 400f);
                PdfPage d = doc.InsertPage(3, 200f, 200f);       // a b c d
                a.SetRotation(Rotation.e_Rotation90);
                b.SetSize(500f, 700f);
                Assert.Equal(500f, b.GetWidth());
                Assert.True(doc.MovePageTo(c, 0));                   // c a b d
                Assert.Equal(0, c.GetIndex());
                Assert.Equal(2, b.GetIndex());
                Assert.True(doc.RemovePage(3));                      // c a b
                Assert.False(doc.RemovePage(7));
                Assert.Equal(-1, d.GetIndex());
                Assert.Equal(3, doc.GetPageCount());

                // source page 1 at index 1, then pages 0 and 2 (the even indexes of 0..2) at the end
                using (Progressive2 import = doc.StartImportPagesFromFilePath(1, source, null, 0, "", new Range2(1), null))
                    Assert.Equal(State.e_Finished, Finish(import));      // c s1 a b
                using (Progressive2 import = doc.StartImportPagesFromFilePath(4, source, null, 0, "", new Range2(0, 2, Filter.e_Even), null))
                    Assert.Equal(State.e_Finished, Finish(import));      // c s1 a b s0 s2
                Assert.Equal(6, doc.GetPageCount());
                Assert.True(doc.SaveAs(saved, 0));
            }

            using var reopened = new PdfDocument(saved);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            Assert.Equal(6, reopened.GetPageCount());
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
            Assert.Throws<System.ArgumentOutOfRangeException>(() => page.SetRotation(Rotation.e_RotationUnknown));
            string source = TestPdf.WriteFile("one.pdf", new TestPdf.Page());
            Assert.Throws<System.ArgumentOutOfRangeException>(
                () => doc.StartImportPagesFromFilePath(0, source, null, 0, "", new Range2(3), null));
            Assert.Throws<System.IO.IOException>(
                () => doc.StartImportPagesFromFilePath(0, source + ".missing", null, 0, "", new Range2(), null));
            Assert.Equal(1, doc.GetPageCount());
        }

        [Fact]
        public void ProjectionRangeReachesTheEngineThroughRange2()
        {
            var range = new Range(0, 6, Filter.e_Odd);
            range.AddSingle(9);
            Assert.Equal(2, range.GetSegmentCount());
            Assert.Equal(9, range.GetSegmentStart(1));
            range.RemoveAll();
            Assert.True(range.IsEmpty());
            range.Close();
        }
    }
}
